/*
 * Response for the Extend ordinal whose only added field is the output digest. Both constructors
 * create an empty digest so ToString can print it without a null check.
 */
using System;


using TpmOrdinals.Utils;
using TpmOrdinals;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_ExtendResp : TPM_ORD_GEN_RESP
    {
        [Order(Order = 2)]
        [Sha1()]
        TPM_DIGEST _outDigest;

        public TPM_ExtendResp()
            : base()
        {
            _outDigest = new TPM_DIGEST();
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_Extend;
        }

        public TPM_ExtendResp(TPM_HEADER header)
            : base(header)
        {
            _outDigest = new TPM_DIGEST();
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_Extend;
        }

        public override string ToString()
        {
            // When Size equals 10 only the base text is returned and the digest is not printed.
            if (this.Size == 10)
            {
                return base.ToString();
            }
            else
            {
                return base.ToString() + "OutDigest: " + _outDigest.ToString() +
                    Common.NEW_LINE;
            }


        }
        public TPM_DIGEST OutDigest
        {
            get { return _outDigest; }
            set { _outDigest = value; }
        }
    }
}
