/*
 * Holds a 20-byte digest and renders it as bare hex with no trailing newline, which is why the
 * structures that embed it add NEW_LINE after it.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// A 20-byte SHA-1 digest.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_DIGEST
    {
        [Size(FixedSize = 20)]
        private byte[] _digest;

        public TPM_DIGEST()
        {
            _digest = new byte[20];
        }

        public TPM_DIGEST(byte[] digest)
        {
            // Clone gives this object its own bytes; a null argument throws, and the length is
            // kept as given.
            _digest = (byte[])digest.Clone();
        }

        /// <summary>
        /// Copy: the digest bytes are cloned.
        /// </summary>
        public TPM_DIGEST(TPM_DIGEST digest)
            : this(digest.Digest)
        {
        }

        public override string ToString()
        {
            return HexEncoding.ToString(_digest);
        }

        public byte[] Digest { get { return _digest; } set { _digest = value; } }
    }
}
