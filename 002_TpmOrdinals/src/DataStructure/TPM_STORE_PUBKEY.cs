using System;
using System.Linq;

using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// Public storage key as a length-prefixed byte blob.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_STORE_PUBKEY
    {
        UInt32 _keyLength;
        //p50 Structure Specification Main Part 2 TPM Structures.
        [Size(VariableSize = "_keyLength")]
        Byte[] _key;

        public TPM_STORE_PUBKEY()
        {
            _keyLength = 0;
        }
        //from TcgTpmSpecification part 2 Structures v.1.2 Level 8 Revision 103 02-10-2011 c. Structure Description
        public TPM_STORE_PUBKEY(byte[] key)
            : this((uint)key.Length, key)
        {
        }
        public TPM_STORE_PUBKEY(UInt32 keyLength, Byte[] key)
        {
            _keyLength = keyLength;
            _key = key;
        }
        /// <summary>
        /// Deep copy: the key bytes are cloned so that later edits to either object do not affect
        /// the other; a null source key stays null.
        /// </summary>
        public TPM_STORE_PUBKEY(TPM_STORE_PUBKEY pubKey)
        {
            _keyLength = pubKey.KeyLength;
            _key = pubKey.Key == null ? null : (Byte[])pubKey.Key.Clone();
        }

        public void Copy(TPM_STORE_PUBKEY pubKey)
        {
            _keyLength = pubKey.KeyLength;
            // A null source key stays null instead of being cloned.
            _key = pubKey.Key == null ? null : (Byte[])pubKey.Key.Clone();
        }

        public override string ToString()
        {
            return "KEY LENGTH: " + Common.ValueOutput(_keyLength) + Common.NEW_LINE +
                "KEY: " + HexEncoding.ToString(_key) + Common.NEW_LINE;
        }

        public UInt32 KeyLength
        {
            get { return _keyLength; }
            set { _keyLength = value; }
        }
        public Byte[] Key
        {
            get { return _key; }
            set { _key = value; }
        }
    }
}
