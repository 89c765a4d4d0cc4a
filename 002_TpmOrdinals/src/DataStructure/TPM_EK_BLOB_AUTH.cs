/*
 * Holds the AUTH payload: tag 0x000D and a 20-byte auth value that starts zeroed, printed as two
 * labeled lines.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The auth value that a TPM_EK_BLOB of type AUTH carries.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_EK_BLOB_AUTH
    {
        private UInt16 _tag;
        private TPM_AUTHDATA _authValue;

        public TPM_EK_BLOB_AUTH()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_EK_BLOB_AUTH;
            // The default TPM_AUTHDATA allocates 20 zero bytes, so ToString has an array to render
            // before any value is set.
            _authValue = new TPM_AUTHDATA();
        }

        public override string ToString()
        {
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "AuthValue: " + _authValue.ToString() + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public TPM_AUTHDATA AuthValue { get { return _authValue; } set { _authValue = value; } }
    }
}
