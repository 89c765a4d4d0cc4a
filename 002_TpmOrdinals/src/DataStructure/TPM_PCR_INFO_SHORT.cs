/*
 * Holds a PCR selection, a locality byte and a 20-byte digest, all set up by the constructor so
 * ToString can print them; its output ends with NEW_LINE, which lets the structures that embed it
 * append it directly.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The PCRs, the localities and the PCR digest that a release depends on.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_PCR_INFO_SHORT
    {
        private TPM_PCR_SELECTION _pcrSelection;
        /// <summary>
        /// Printed through Common.LocalitySelectionOutput rather than as a plain number.
        /// </summary>
        private byte _localityAtRelease;
        private TPM_DIGEST _digestAtRelease;

        public TPM_PCR_INFO_SHORT()
        {
            _pcrSelection = new TPM_PCR_SELECTION();
            _localityAtRelease = 0;
            // Starts as 20 zero bytes from the default TPM_DIGEST constructor.
            _digestAtRelease = new TPM_DIGEST();
        }

        public override string ToString()
        {
            return "PcrSelection: " + _pcrSelection.ToString() +
                "LocalityAtRelease: " + Common.LocalitySelectionOutput(_localityAtRelease) + Common.NEW_LINE +
                "DigestAtRelease: " + _digestAtRelease.ToString() + Common.NEW_LINE;
        }

        public TPM_PCR_SELECTION PcrSelection { get { return _pcrSelection; } set { _pcrSelection = value; } }
        public byte LocalityAtRelease { get { return _localityAtRelease; } set { _localityAtRelease = value; } }
        public TPM_DIGEST DigestAtRelease { get { return _digestAtRelease; } set { _digestAtRelease = value; } }
    }
}
