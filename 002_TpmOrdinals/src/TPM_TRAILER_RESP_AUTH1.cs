/*
 * Holds the authorization trailer of a one-session response: the even and odd nonces, the
 * continue-session flag and the returned auth value, laid out sequentially with one-byte packing.
 * Both constructors set all four fields, the parameterless one using fresh empty objects and 0.
 * ToString returns "N/A" when Present is false, and otherwise prints every field except the odd
 * nonce.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_TRAILER_RESP_AUTH1 : TPM_TRAILER_GEN
    {
        /// <summary>
        /// Fields marked Hmac1 feed the response HMAC. _resAuth is left unmarked because
        /// it holds the result of that HMAC.
        /// </summary>
        [Hmac1]
        private TPM_NONCE _nonceEven;
        /// <summary>
        /// Carries Bypass in addition to Hmac1, and is the only field here with that tag.
        /// </summary>
        [Bypass]
        [Hmac1]
        private TPM_NONCE _nonceOdd;
        [Hmac1]
        private byte _continueAuthSession;
        private TPM_AUTHDATA _resAuth;

        public TPM_TRAILER_RESP_AUTH1()
        {
            _nonceEven = new TPM_NONCE();
            _nonceOdd = new TPM_NONCE();
            _continueAuthSession = 0;
            _resAuth = new TPM_AUTHDATA();
        }

        public TPM_TRAILER_RESP_AUTH1(TPM_NONCE nonceEven, TPM_NONCE nonceOdd, byte continueAuthSession, TPM_AUTHDATA resAuth)
        {
            _nonceEven = nonceEven;
            _nonceOdd = nonceOdd;
            _continueAuthSession = continueAuthSession;
            _resAuth = resAuth;
        }

        public override string ToString()
        {
            // Present comes from the base type, and a trailer that is not present prints as "N/A"
            // instead of its fields.
            if (!Present)
                return "N/A";
            return "NonceEven: " + _nonceEven.ToString() + Common.NEW_LINE +
                "ContinueAuthSession: " + Common.TpmBoolOutput(_continueAuthSession) + Common.NEW_LINE +
                "ResAuth: " + _resAuth.ToString() + Common.NEW_LINE;
        }

        public TPM_NONCE NonceEven
        {
            get { return _nonceEven; }
            set { _nonceEven = value; }
        }

        public TPM_NONCE NonceOdd
        {
            get { return _nonceOdd; }
            set { _nonceOdd = value; }
        }

        public byte ContinueAuthSession
        {
            get { return _continueAuthSession; }
            set { _continueAuthSession = value; }
        }

        public TPM_AUTHDATA ResAuth
        {
            get { return _resAuth; }
            set { _resAuth = value; }
        }
    }
}
