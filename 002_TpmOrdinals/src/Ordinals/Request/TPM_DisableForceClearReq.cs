/*
 * Request for the DisableForceClear ordinal that adds no parameters; each constructor only sets
 * the ordinal, the header form after the base has taken the header.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    public class TPM_DisableForceClearReq : TPM_ORD_GEN_REQ
    {

        public TPM_DisableForceClearReq()
            : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_DisableForceClear;
        }

        public TPM_DisableForceClearReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_DisableForceClear;
        }
    }
}
