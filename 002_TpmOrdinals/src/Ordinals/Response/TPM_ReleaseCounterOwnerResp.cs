/*
 * Response for the ReleaseCounterOwner ordinal that adds no fields to its single-authorization
 * base.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_ReleaseCounterOwnerResp : TPM_ORD_RESP_AUTH1
    {

        public TPM_ReleaseCounterOwnerResp() : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseCounterOwner;
        }

        public TPM_ReleaseCounterOwnerResp(TPM_HEADER header) : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseCounterOwner;
        }

        public override string ToString()
        {
            // When Size equals 10 only the base text is returned; otherwise the trailer follows on
            // a new line.
            if (this.Size == 10)
            {
                return base.ToString();
            }
            else
            {
                return base.ToString() + Common.NEW_LINE +
                    " Trailer : " + _trailer1.ToString();
            }
        }

    }
}
