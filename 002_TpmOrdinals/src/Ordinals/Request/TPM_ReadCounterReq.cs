/*
 * Request for the ReadCounter ordinal whose only added parameter is a 32-bit counter id, zero
 * until set. Both constructors set the ordinal and reset the id.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    public class TPM_ReadCounterReq : TPM_ORD_GEN_REQ
    {
        [Sha1()]
        [Order(Order = 2)]
        UInt32 _countID;

        public TPM_ReadCounterReq()
            : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReadCounter;
            _countID = 0;
        }

        public TPM_ReadCounterReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReadCounter;
            _countID = 0;
        }


        public override string ToString()
        {

            // An extra line break separates the base text from the counter id line.
            return   base.ToString() + Common.NEW_LINE +
                    "Counter ID: " + Common.ValueOutput(_countID) + Common.NEW_LINE;
            
        }
        public UInt32 CountID
        {
            get { return _countID; }
            set { _countID = value; }
        }
    }
}
