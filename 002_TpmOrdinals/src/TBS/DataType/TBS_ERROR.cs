using System;

namespace TpmOrdinals.TBS.DataType
{
    /// <summary>
    /// Result codes of the TPM Base Services calls.
    /// </summary>
    public class TBS_ERROR
    {
        public enum _TBS_ERROR : UInt32
        {
            TBS_SUCCESS = 0,
            TBS_E_INTERNAL_ERROR = 0x80284001,
            TBS_E_BAD_PARAMETER = 0x80284002
        };
    }
}
