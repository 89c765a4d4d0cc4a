/*
 * Holds no parameters of its own. Both constructors only set the ordinal to the
 * reset-establishment-bit command.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    public class TSC_ResetEstablishmentBitReq :TPM_ORD_GEN_REQ
    {
        public TSC_ResetEstablishmentBitReq():base()
        {
            this._ordinal =(uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_TSC_ResetEstablishmentBit;
        }

        public TSC_ResetEstablishmentBitReq(TPM_HEADER header):base(header)
        {
            // The ordinal is set after base(header), so it replaces anything the base took from
            // the header.
            this._ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_TSC_ResetEstablishmentBit;
        }
    }
}
