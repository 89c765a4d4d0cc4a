/*
 * Response for the PhysicalSetDeactivated ordinal that adds no fields; each constructor only sets
 * the ordinal on top of the base response.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_PhysicalSetDeactivatedResp : TPM_ORD_GEN_RESP
    {
        public TPM_PhysicalSetDeactivatedResp()
            : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_PhysicalSetDeactivated;
        }

        public TPM_PhysicalSetDeactivatedResp(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_PhysicalSetDeactivated;
        }
    }
}
