/*
 * Names the NV storage index values in a uint-backed enum, which lets TPM_NV_INDEX_LOCK hold
 * 0xFFFFFFFF, a value too large for an int-backed enum.
 */
namespace TpmOrdinals.DataType
{
    /// <summary>
    /// TPM_NV_INDEX
    /// </summary>
    public class TPM_NV_INDEX
    {
        public enum _TPM_NV_INDEX : uint
        {
            TPM_NV_INDEX_LOCK = 0xFFFFFFFF,
            TPM_NV_INDEX0 = 0,
            TPM_NV_INDEX_DIR = 0x10000001,
            TPM_NV_INDEX_EKCert = 0x0000F000,
            TPM_NV_INDEX_TPM_CC = 0x0000F001,
            TPM_NV_INDEX_PlatformCert = 0x0000F002,
            TPM_NV_INDEX_Platform_CC = 0x0000F003,
            TPM_NV_INDEX_TRIAL = 0x0000F004
        }      
    }
}
