/*
 * Both constructors fix the ordinal and start with empty nonces, default key parameters and a
 * generate-reset flag of zero. Callers then fill these in through the properties. ToString prints
 * the four parameters in the same sequence as their Order values, 2 to 5.
 */
using System;

using TpmOrdinals.DataEnum;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;
namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// This request message is used to create a revocable endorsement key.
    /// </summary>
    public class TPM_CreateRevocableEKReq :TPM_ORD_GEN_REQ
    {
        public TPM_CreateRevocableEKReq():base()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CreateRevocableEK;
            _antiReplay = new TPM_NONCE();
            _keyInfo = new TPM_KEY_PARMS();
            // Zero is the false value for this flag. ToString renders it through
            // Common.TpmBoolOutput, not as a number.
            _generateReset = 0;
            _inputEKreset = new TPM_NONCE();
        }

        public TPM_CreateRevocableEKReq(TPM_HEADER header):base(header)
        {
            // This runs after base(header), so the ordinal always ends up as this command's,
            // whatever the header held.
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CreateRevocableEK;
            _antiReplay = new TPM_NONCE();
            _keyInfo = new TPM_KEY_PARMS();
            _generateReset = 0;
            _inputEKreset = new TPM_NONCE();
        }

        public override String ToString()
        {
            return base.ToString()+"AntiReplay: "+this._antiReplay.ToString() +
                   "KeyInfo: " + this._keyInfo.ToString() +
                   "GenerateReset: " + Common.TpmBoolOutput(this._generateReset) +
                   "InputEKreset: " + this._inputEKreset.ToString() + Common.NEW_LINE;
        }

        #region properties
        [Order(Order = 2)]
        [Sha1]
        private TPM_NONCE _antiReplay;
        [Sha1]
        [Order(Order = 3)]
        private TPM_KEY_PARMS _keyInfo;
        /// <summary>
        /// The flag is one byte, and the setter stores any value from 0 to 255 without checking it.
        /// All four parameter fields are marked Sha1, and each has its own Order number.
        /// </summary>
        [Sha1]
        [Order(Order = 4)]
        private byte _generateReset;
        [Sha1]
        [Order(Order = 5)]
        private TPM_NONCE _inputEKreset;

        public TPM_NONCE AntiReplay
        {
            get { return _antiReplay; }
            set { _antiReplay = value; }
        }

        public TPM_KEY_PARMS KeyInfo
        {
            get { return _keyInfo; }
            set { _keyInfo = value; }
        }

        public byte GenerateReset
        {
            get { return _generateReset; }
            set { _generateReset = value; }
        }

        public TPM_NONCE InputEKreset
        {
            get { return _inputEKreset; }
            set { _inputEKreset = value; }
        }
        #endregion
    }
}
