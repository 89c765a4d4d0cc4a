/*
 * Request for the DisablePubekRead ordinal that adds no parameters to its single-authorization
 * base. Both constructors only set the ordinal, and ToString appends the trailer text to the base
 * output.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    public class TPM_DisablePubekReadReq : TPM_ORD_REQ_AUTH1
    {
        public TPM_DisablePubekReadReq()
            : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_DisablePubekRead;
        }

        public TPM_DisablePubekReadReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_DisablePubekRead;
        }

        public override string ToString()
        {

            return base.ToString() + "Trailer: " + _trailer1.ToString() + Common.NEW_LINE;
                   
        }
    }
}
