/*
 * Holds the TPM_RevokeTrust request, which extends the general request base, not the authorization
 * one. Its only field is a Sha1-marked nonce at Order 2.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_RevokeTrust Request structure
    /// </summary>
    public class TPM_RevokeTrustReq : TPM_ORD_GEN_REQ
    {
        /// <summary>
        /// A nonce used to prove physical presence of the TPM Owner. 
        /// </summary>
        [Sha1()]
        [Order(Order = 2)]
        private TPM_NONCE _ekReset;

        /// <summary>
        /// Starts with a new empty nonce, so the value must be set before sending.
        /// </summary>
        public TPM_RevokeTrustReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_RevokeTrust;
            _ekReset = new TPM_NONCE();
        }

        public TPM_RevokeTrustReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_RevokeTrust;
            _ekReset = new TPM_NONCE();
        }

        /// <summary>
        /// Only the nonce is appended after the base output.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + "EK reset " + _ekReset.ToString() + Common.NEW_LINE;
        }

        /// <summary>
        /// The nonce is exposed as EKreset.
        /// </summary>
        public TPM_NONCE EKreset
        {
            get { return _ekReset; }
            set { _ekReset = value; }
        }
    }
}
