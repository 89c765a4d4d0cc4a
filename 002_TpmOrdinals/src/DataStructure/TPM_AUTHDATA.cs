/*
 * Holds a 20-byte authorization value and renders it as hex; the byte[] constructor clones its
 * argument so the caller's array stays separate, and a null argument throws.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// 20 bytes of authorization data: a secret, or the HMAC that proves it.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_AUTHDATA
    {
        [Size(FixedSize = 20)]
        private byte[] _authData;

        public TPM_AUTHDATA()
        {
            _authData = new byte[20];
        }

        public TPM_AUTHDATA(byte[] authData)
        {
            _authData = (byte[])authData.Clone();
        }

        public override string ToString()
        {
            return HexEncoding.ToString(_authData);
        }

        /// <summary>
        /// The setter keeps the given array itself, not a copy, and does not check its length.
        /// </summary>
        public byte[] AuthData { get { return _authData; } set { _authData = value; } }
    }
}
