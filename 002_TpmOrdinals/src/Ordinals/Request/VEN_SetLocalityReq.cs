/*
 * Request for the vendor SetLocality ordinal that carries a single locality byte, zero until set.
 * Being a byte, the locality always lies between 0 and 255.
 */
using System;

using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    public class VEN_SetLocalityReq : TPM_ORD_GEN_REQ
    {
        [Order(Order = 2)]
        byte _locality;

        public VEN_SetLocalityReq()
            : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.VENDOR_SetLocality;
            _locality = 0;
        }

        public VEN_SetLocalityReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.VENDOR_SetLocality;
            _locality = 0;
        }

        public override string ToString()
        {
            return base.ToString() + 
                "locality: " + Common.ValueOutput(_locality) + Common.NEW_LINE;
        }

        public byte Locality
        {
            get { return _locality; }
            set { _locality = value; }
        }
    }
}
