/*
 * Holds one authorization session's command trailer. Pack drops the base's Present field because
 * it is Bypass, and the fields carry no Order, so the wire order is the declaration order: handle,
 * odd nonce, one continue byte, auth value. Reordering these fields changes the bytes sent.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals
{
    /// <summary>
    /// Trailer of a command that carries one authorization session.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_TRAILER_REQ_AUTH1 : TPM_TRAILER_GEN
    {
        private UInt32 _authHandle;
        private TPM_NONCE _nonceOdd;
        /// <summary>
        /// One byte on the wire; ToString prints any non-zero value as TRUE.
        /// </summary>
        private byte _continueAuthSession;
        private TPM_AUTHDATA _authValue;

        public TPM_TRAILER_REQ_AUTH1()
        {
            _authHandle = 0;
            // The nested structures are created up front, so Pack's Read fills these instances in
            // place rather than allocating new ones, and ToString never meets a null.
            _nonceOdd = new TPM_NONCE();
            _continueAuthSession = 0;
            _authValue = new TPM_AUTHDATA();
        }

        public override string ToString()
        {
            return "AuthHandle: " + Common.ValueOutput(_authHandle) + Common.NEW_LINE +
                "NonceOdd: " + _nonceOdd.ToString() + Common.NEW_LINE +
                "ContinueAuthSession: " + Common.TpmBoolOutput(_continueAuthSession) + Common.NEW_LINE +
                "AuthValue: " + _authValue.ToString() + Common.NEW_LINE;
        }

        public UInt32 AuthHandle { get { return _authHandle; } set { _authHandle = value; } }
        public TPM_NONCE NonceOdd { get { return _nonceOdd; } set { _nonceOdd = value; } }
        public byte ContinueAuthSession { get { return _continueAuthSession; } set { _continueAuthSession = value; } }
        public TPM_AUTHDATA AuthValue { get { return _authValue; } set { _authValue = value; } }
    }
}
