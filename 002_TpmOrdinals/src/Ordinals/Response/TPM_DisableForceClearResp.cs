/*
 * A response type with no fields of its own; the ordinal comes from TPM_ORD_DisableForceClear, and
 * with no ToString override the base text is used.
 */
using TpmOrdinals.Ordinals.Response;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// response for TPM_DisableForceclear
    /// </summary>
    public class TPM_DisableForceClearResp : TPM_ORD_GEN_RESP
    {
        public TPM_DisableForceClearResp()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_DisableForceClear;
        }
        public TPM_DisableForceClearResp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_DisableForceClear;
        }
    }
}
