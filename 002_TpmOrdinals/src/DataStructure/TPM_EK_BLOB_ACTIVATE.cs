/*
 * Holds the ACTIVATE payload with tag 0x002B, creating its symmetric key, digest and PCR info in
 * the constructor so that none of them is null. ToString ends with the PCR info's own output,
 * which already closes with NEW_LINE.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The session key, identity digest and PCRs that a TPM_EK_BLOB of type ACTIVATE carries.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_EK_BLOB_ACTIVATE
    {
        private UInt16 _tag;
        private TPM_SYMMETRIC_KEY _sessionKey;
        private TPM_DIGEST _idDigest;
        /// <summary>
        /// TPM_PCR_INFO_SHORT holds a selection, then one locality byte and a 20-byte digest at
        /// release.
        /// </summary>
        private TPM_PCR_INFO_SHORT _pcrInfo;

        public TPM_EK_BLOB_ACTIVATE()
        {
            // 0x002B is TPM_TAG_EK_BLOB_ACTIVATE, not TPM_TAG_EK_BLOB (0x000C), which tags the
            // wrapping blob.
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_EK_BLOB_ACTIVATE;
            _sessionKey = new TPM_SYMMETRIC_KEY();
            _idDigest = new TPM_DIGEST();
            _pcrInfo = new TPM_PCR_INFO_SHORT();
        }

        public override string ToString()
        {
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "SessionKey: " + _sessionKey.ToString() +
                "IdDigest: " + _idDigest.ToString() + Common.NEW_LINE +
                "PcrInfo: " + _pcrInfo.ToString();
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public TPM_SYMMETRIC_KEY SessionKey { get { return _sessionKey; } set { _sessionKey = value; } }
        public TPM_DIGEST IdDigest { get { return _idDigest; } set { _idDigest = value; } }
        public TPM_PCR_INFO_SHORT PcrInfo { get { return _pcrInfo; } set { _pcrInfo = value; } }
    }
}
