using System;

namespace TpmOrdinals.DataEnum
{
    /// <summary>
    /// Reserved key handles.
    /// </summary>
    public class TPM_KH
    {
        public enum _TPM_KH : UInt32
        {
            TPM_KH_SRK = 0x40000000
        };
    }
}
