/*
 * Represents the signed transport-release request, built on the two-authorization request base.
 * The key handle defaults to the SRK handle constant and the anti-replay nonce starts empty.
 */
using System;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    public class TPM_ReleaseTransportSignedReq :TPM_ORD_REQ_AUTH2
    {
        public TPM_ReleaseTransportSignedReq():base()
        {
            _ordinal =(uint) TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseTransportSigned;
            // SRK is only the default handle; callers point the request at another key through
            // KeyHandle.
            _keyHandle =(uint) TPM_KH._TPM_KH.TPM_KH_SRK;
            _antiReplay = new TPM_NONCE();
        }

        public TPM_ReleaseTransportSignedReq(TPM_HEADER header):base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_ReleaseTransportSigned;
            _keyHandle = (uint)TPM_KH._TPM_KH.TPM_KH_SRK;
            _antiReplay = new TPM_NONCE();
        }

        public override String ToString()
        {
            // _trailer1 and _trailer2 are inherited and are never set here. They must be non-null
            // before this call, or it throws.
            return base.ToString()+"KeyHandle: " + Common.KeyHandleOutput(this._keyHandle) + Common.NEW_LINE +
                "AntiReplay: " + this._antiReplay.ToString() + Common.NEW_LINE+
                "Trailer1: " + this._trailer1.ToString() + Common.NEW_LINE+
                "Trailer2: " + this._trailer2.ToString() + Common.NEW_LINE;
        }

        #region properties

        /// <summary>
        /// The key handle carries an Order but no Sha1 mark, unlike the nonce that follows it.
        /// </summary>
        [Order(Order = 2)]
        private UInt32 _keyHandle;
        [Order(Order = 3)]
        [Sha1]
        private TPM_NONCE _antiReplay;

        public UInt32 KeyHandle
        {
            get { return this._keyHandle; }
            set { this._keyHandle = value; }
        }
        public TPM_NONCE AntiReplay
        {
            get { return this._antiReplay; }
            set { this._antiReplay = value; }
        }
        #endregion
    }
}
