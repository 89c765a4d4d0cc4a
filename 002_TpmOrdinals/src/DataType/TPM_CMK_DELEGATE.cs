namespace TpmOrdinals.DataType
{
    /// <summary>
    /// Flag bits, one per key usage, that are meant to be combined in a single 32-bit value.
    /// </summary>
    public class TPM_CMK_DELEGATE
    {
        /// <summary>
        /// Each member is a distinct high bit, so these values can be ORed together and tested with
        /// a bitwise AND.
        /// </summary>
        public enum _TPM_CMK_DELEGATE : uint
        { 
            /// <summary>
            ///It is acceptable to delegate signing
            /// </summary>
            TPM_CMK_DELEGATE_SIGNING = 0x80000000,

            /// <summary>
            ///It is acceptable to delegate storage
            /// </summary>
            TPM_CMK_DELEGATE_STORAGE = 0x40000000,

            /// <summary>
            ///It is acceptable to delegate binding
            /// </summary>
            TPM_CMK_DELEGATE_BIND = 0x20000000,

            /// <summary>
            ///It is acceptable to delegate legacy usage
            /// </summary>
            TPM_CMK_DELEGATE_LEGACY = 0x10000000,

            /// <summary>
            ///It is acceptable to delegate migration
            /// </summary>
            TPM_CMK_DELEGATE_MIGRATE = 0x08000000
        }
    }
}
