using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// A 20-byte nonce, fresh for each use.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_NONCE
    {
        [Size(FixedSize = 20)]
        private byte[] _nonce;

        public TPM_NONCE()
        {
            _nonce = new byte[20];
        }

        /// <summary>
        /// Copy: the nonce bytes are cloned.
        /// </summary>
        public TPM_NONCE(TPM_NONCE nonce)
        {
            _nonce = (byte[])nonce.Nonce.Clone();
        }

        public override string ToString()
        {
            return HexEncoding.ToString(_nonce);
        }

        public byte[] Nonce { get { return _nonce; } set { _nonce = value; } }
    }
}
