/*
 * Response for the ReleaseCounter ordinal that adds no fields; each constructor only sets the
 * ordinal.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_ReleaseCounterResp : TPM_ORD_RESP_AUTH1
    {
        public TPM_ReleaseCounterResp() : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseCounter;
        }

        public TPM_ReleaseCounterResp(TPM_HEADER header) : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseCounter;
        }

    }
}
