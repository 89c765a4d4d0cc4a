namespace TpmOrdinals.DataType
{
    /// <summary>
    /// Algorithm identifiers sent as 32-bit values; the reserved entries keep the numbering
    /// continuous and should not be reused.
    /// </summary>
    public class TPM_ALGORITHM_ID
    {
        public enum _TPM_ALGORITHM_ID : uint
        { 
            /// <summary>
            /// TPM_ALG_RSA rsa
            /// </summary>
            TPM_ALG_RSA = 0x00000001,

            /// <summary>
            /// reserved
            /// </summary>
            reserved = 0x00000002,

            /// <summary>
            /// reserved
            /// </summary>
            reserved1 = 0x00000003,

            /// <summary>
            /// TPM_ALG_SHA
            /// </summary>
            TPM_ALG_SHA = 0x00000004,

            /// <summary>
            /// TPM_ALG_HMAC
            /// </summary>
            TPM_ALG_HMAC = 0x00000005,

            /// <summary>
            /// TPM_ALG_AES128
            /// </summary>
            TPM_ALG_AES128 = 0x00000006,

            /// <summary>
            /// TPM_ALG_MGF1
            /// </summary>
            TPM_ALG_MGF1 = 0x00000007,

            /// <summary>
            /// TPM_ALG_AES192
            /// </summary>
            TPM_ALG_AES192 = 0x00000008,

            /// <summary>
            /// TPM_ALG_AES256
            /// </summary>
            TPM_ALG_AES256 = 0x00000009,

            /// <summary>
            /// TPM_ALG_XOR
            /// </summary>
            TPM_ALG_XOR = 0x0000000A
        }
        /// <summary>
        /// Zero is kept outside the enum as a constant, so an unset enum value and the
        /// no-encryption identifier are distinct concepts.
        /// </summary>
        public const uint TPM_ALG_NO_ENC = 0x00000000;
    }
}
