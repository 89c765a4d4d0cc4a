/*
 * Represents the one-auth request for ordinal 0x0000006E, which carries a single byte,
 * DisableState. Both constructors start it at 0, and ToString prints it together with the trailer.
 */
using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// request for TPM_OwnerSetDisable.
    /// </summary>
    public class TPM_OwnerSetDisableReq : TPM_ORD_REQ_AUTH1
    {
        /// <summary>
        /// A single byte numbered 2 and tagged Sha1; the class accepts any byte value and does not
        /// restrict it to 0 or 1.
        /// </summary>
        [Sha1]
        [Order(Order = 2)]
        private byte _disableState;

        public TPM_OwnerSetDisableReq()
        {
            _ordinal = 0x0000006E;
            _disableState = 0;
        }

        public TPM_OwnerSetDisableReq(TPM_HEADER header) 
            :
            base(header)
        {
            _ordinal = 0x0000006E;
            _disableState = 0;
        }

        public override string ToString()
        {
            return base.ToString() +
                "Disable state " + Common.ValueOutput(_disableState) + Common.NEW_LINE +
                "Trailer1: " + _trailer1.ToString() + Common.NEW_LINE;
        }

        public byte DisableState
        {
            get { return _disableState; }
            set { _disableState = value; }
        }
    }
}
