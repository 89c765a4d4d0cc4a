/*
 * Builds the request for the CMK_SetRestrictions ordinal on top of a base that carries one
 * authorization trailer. Both constructors set the ordinal and a zero restriction; the header form
 * hands the header to the base first. ToString prints the restriction through
 * Common.CmkDelegateOutput, then the trailer.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    public class TPM_CMK_SetRestrictionsReq : TPM_ORD_REQ_AUTH1
    {
        [Order(Order = 2)]
        [Sha1()]
        uint _restriction;

        public TPM_CMK_SetRestrictionsReq()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_CMK_SetRestrictions;
            _restriction = 0;
        }

        public TPM_CMK_SetRestrictionsReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_CMK_SetRestrictions;
            _restriction = 0;
        }

        public override string ToString()
        {
            return base.ToString() +
                "Restriction: " + Common.CmkDelegateOutput(_restriction) + Common.NEW_LINE +
                "Trailer1: " + _trailer1.ToString() + Common.NEW_LINE;
        }

        public uint Restriction
        {
            get { return _restriction; }
            set { _restriction = value; }
        }
    }
}
