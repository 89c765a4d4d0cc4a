using System;

namespace TpmOrdinals.DataEnum
{
    /// <summary>
    /// The type of the blob that a TPM_EK_BLOB wraps.
    /// </summary>
    public class TPM_EK_TYPE
    {
        public enum _TPM_EK_TYPE : UInt16
        {
            /// <summary>
            /// Not in the spec: the blob holds neither of the two types below.
            /// </summary>
            TPM_EK_TYPE_UNDEFINED = 0x0000,
            TPM_EK_TYPE_ACTIVATE = 0x0001,
            TPM_EK_TYPE_AUTH = 0x0002
        };
    }
}
