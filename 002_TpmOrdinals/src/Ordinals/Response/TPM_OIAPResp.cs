/*
 * Represents the response to the OIAP command, adding an auth handle and an even nonce after the
 * base header. Both constructors start these at 0 and an empty nonce.
 */
using System;
using TpmOrdinals.DataStructure;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_OIAPResp :TPM_ORD_GEN_RESP
    {
        public TPM_OIAPResp():base()
        {
            this._ordinal =(uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_OIAP;
            this._authHandle = 0;
            this._nonceEven = new TPM_NONCE();
        }

        public TPM_OIAPResp(TPM_HEADER header):base(header)
        {
            this._ordinal =(uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_OIAP;
            this._authHandle = 0;
            this._nonceEven = new TPM_NONCE();
        }

        public override String ToString()
        {
            // A Size of exactly 10 prints only the base text. Any other value prints both fields,
            // even when they still hold their defaults.
            if (this.Size == 10)	//only header, no more params
                return base.ToString();
            else
                return base.ToString() + "AuthHandle: " + Common.ValueOutput(this._authHandle) + Common.NEW_LINE +
                    "NonceEven: " + this._nonceEven.ToString() + Common.NEW_LINE;
        }

        #region properties

        /// <summary>
        /// Order 2 and 3 place the handle before the nonce. Neither field carries the Sha1 mark
        /// that the request fields use.
        /// </summary>
        [Order(Order = 2)]
        private UInt32 _authHandle;
        [Order(Order = 3)]
        private TPM_NONCE _nonceEven;

        public UInt32 AuthHandle
        {
            get { return this._authHandle; }
            set { this._authHandle = value; }
        }

        public TPM_NONCE NonceEven
        {
            get { return this._nonceEven; }
            set { _nonceEven = value; }
        }
        #endregion
    }
}
