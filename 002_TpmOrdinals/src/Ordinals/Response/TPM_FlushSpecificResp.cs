/*
 * The response for ordinal 0x000000BA has no fields of its own. Both constructors set only the
 * ordinal, and ToString adds nothing to the base text.
 */
using TpmOrdinals.Ordinals.Response;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// TPM_FlushSpecific response
    /// </summary>
    public class TPM_FlushSpecificResp : TPM_ORD_GEN_RESP
    {
        public TPM_FlushSpecificResp()
        {
            _ordinal = 0x000000BA;
        }

        public TPM_FlushSpecificResp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x000000BA;
        }

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
