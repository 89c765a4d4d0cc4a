/*
 * Represents the request that creates an endorsement key pair. Both constructors fix the ordinal
 * and give the anti-replay nonce and key parameters fresh empty objects. ToString appends those
 * two values after the base header text.
 */
using System;
using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    public class TPM_CreateEndorsementKeyPairReq :TPM_ORD_GEN_REQ 
    {
        public TPM_CreateEndorsementKeyPairReq():base()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CreateEndorsementKeyPair;
            _antiReplay = new TPM_NONCE();
            _keyInfo = new TPM_KEY_PARMS();
        }

        /// <summary>
        /// The ordinal is assigned after base(header) runs. Any value the base took from the header
        /// is replaced, so this object always carries this command's ordinal.
        /// </summary>
        public TPM_CreateEndorsementKeyPairReq(TPM_HEADER header):base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CreateEndorsementKeyPair;
            _antiReplay = new TPM_NONCE();
            _keyInfo = new TPM_KEY_PARMS();
        }

        public override String ToString()
        { 
            return base.ToString()+"Anti Replay "+ _antiReplay.ToString()+"Key Info "+_keyInfo.ToString()+Common.NEW_LINE;
        }

        #region properties

        /// <summary>
        /// Both fields carry Sha1. Their Order values, 2 and 3, follow declaration order.
        /// </summary>
        [Order(Order = 2)]
        [Sha1]
        private TPM_NONCE _antiReplay;
        [Order(Order = 3)]
        [Sha1]
        private TPM_KEY_PARMS _keyInfo;
        public TPM_NONCE AntiReplay
        {
            get { return this._antiReplay; }
            set { this._antiReplay = value; }
        }

        public TPM_KEY_PARMS KeyInfo
        {
            get { return this._keyInfo; }
            set { this._keyInfo = value; }
        }
        #endregion
    }
}
