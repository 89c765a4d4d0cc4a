using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// This is the gen structure for all different structures that are
    /// patterned the way the changeauth is patterned.
    /// 
    /// Reference: tpm spec
    /// </summary>    
    public class TPM_CHANGEAUTH_VALIDATE
    {
        /// <summary>
        /// Neither field has an Order attribute, so this class is not set up for the ordered
        /// packing the other classes use.
        /// </summary>
        private TPM_AUTHDATA _newAuthSecret;
        private TPM_NONCE _n1;

        public TPM_CHANGEAUTH_VALIDATE()
        {
            _newAuthSecret = new TPM_AUTHDATA();
            _n1 = new TPM_NONCE();
        }

        /// <summary>
        /// Keeps the references it is given, so later changes to those objects appear here too.
        /// </summary>
        public TPM_CHANGEAUTH_VALIDATE(TPM_AUTHDATA newAuthSecret, TPM_NONCE n1)
        {
            _newAuthSecret = newAuthSecret;
            _n1 = n1;
        }

        public override string ToString()
        {
            return "NewAuthSecret: " + _newAuthSecret.ToString() +
                "N1: " + _n1.ToString() + Common.NEW_LINE;
        }

        public TPM_AUTHDATA NewAuthSecret { get { return _newAuthSecret; } set { _newAuthSecret = value; } }
        public TPM_NONCE N1 { get { return _n1; } set { _n1 = value; } }
    }
}
