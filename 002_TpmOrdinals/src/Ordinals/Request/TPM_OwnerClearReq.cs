/*
 * Builds the one-auth request for ordinal 0x0000005B, which adds no fields of its own. ToString
 * prints the base text followed by the _trailer1 authorization trailer.
 */
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// request for TPM_OwnerClear. takes no parameters
    /// </summary>
    public class TPM_OwnerClearReq : TPM_ORD_REQ_AUTH1
    {
        public TPM_OwnerClearReq()
        {
            _ordinal = 0x0000005B;
        }

        public TPM_OwnerClearReq(TPM_HEADER header) 
            :
            base(header)
        {
            _ordinal = 0x0000005B;      
        }

        public override string ToString()
        {
            return base.ToString() + "Trailer1: " + _trailer1.ToString() + Common.NEW_LINE;
        }
    }
}
