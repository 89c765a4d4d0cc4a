using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// describes which PCRs to be used and the desired value of these PCRs when the data is sealed.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_PCR_INFO : TPM_PCR_GEN
    {
        /// <summary>
        /// There are no serialization attributes, so Pack = 1 sequential order sets the layout:
        /// selection, then release digest, then creation digest.
        /// </summary>
        private TPM_PCR_SELECTION _pcrSelection;
        private TPM_DIGEST _digestAtRelease;
        private TPM_DIGEST _digestAtCreation;

        /// <summary>
        /// Default constructor
        /// </summary>
        public TPM_PCR_INFO()
        {
            _pcrSelection = new TPM_PCR_SELECTION();
            _digestAtRelease = new TPM_DIGEST();
            _digestAtCreation = new TPM_DIGEST();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="pcrSelection">Indicates the PCRs and the length in bytes diges</param>
        /// <param name="digestAtRelease">PCR Digest at release</param>
        /// <param name="digestAtCreation">PCR digest at creation</param>
        public TPM_PCR_INFO(TPM_PCR_SELECTION pcrSelection, TPM_DIGEST digestAtRelease, TPM_DIGEST digestAtCreation)
        {
            // Each argument is assigned to its matching field despite the different order. The
            // field declaration order, not this order, governs the layout.
            _pcrSelection = pcrSelection;
            _digestAtCreation = digestAtCreation;
            _digestAtRelease = digestAtRelease;
        }

        public override string ToString()
        {
            // The printout shows the creation digest before the release digest, which is the
            // reverse of the field order.
            return "pcr selection " + _pcrSelection.ToString() + Common.NEW_LINE +
                "digest at creation " + _digestAtCreation.ToString() + Common.NEW_LINE +
                "digest at release " + _digestAtRelease.ToString();
        }

        public TPM_PCR_SELECTION PcrSelection
        {
            get { return _pcrSelection; }
            set { _pcrSelection = value; }
        }

        public TPM_DIGEST DigestAtRelease
        {
            get { return _digestAtRelease; }
            set { _digestAtRelease = value; }
        }

        public TPM_DIGEST DigestAtCreation
        {
            get { return _digestAtCreation; }
            set { _digestAtCreation = value; }
        }
    }
}
