/*
 * The response for ordinal 0x0000006F has no body fields; both constructors set the ordinal, and
 * ToString is inherited.
 */
using TpmOrdinals.Ordinals.Response;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// response to physical enable.
    /// </summary>
    public class TPM_PhysicalEnableResp : TPM_ORD_GEN_RESP
    {
        public TPM_PhysicalEnableResp()
        {
            _ordinal = 0x0000006F;
        }

        public TPM_PhysicalEnableResp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x0000006F;
        }
    }
}
