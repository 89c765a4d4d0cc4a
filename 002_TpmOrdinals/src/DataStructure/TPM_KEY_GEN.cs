/*
 * Holds a key structure: version, usage, flags and auth usage, the algorithm parameters, a
 * size-prefixed PCR blob, the public key and a size-prefixed encrypted part. The constructor
 * creates the nested objects and zeroes both sizes, leaving the PCR and encrypted arrays null.
 * Sequential, Pack = 1 layout keeps this declared order with no padding, so reordering fields
 * changes that layout.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// A key as the TPM hands it out and takes it back (TPM_KEY): its public part, the PCRs it is
    /// bound to and its private part, encrypted.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_KEY_GEN
    {
        private TPM_STRUCT_VER _ver;
        private UInt16 _keyUsage;
        private UInt32 _keyFlags;
        private byte _authDataUsage;
        private TPM_KEY_PARMS _algorithmParms;
        private UInt32 _pcrInfoSize;
        /// <summary>
        /// The PCR info is kept as raw bytes sized by _pcrInfoSize, not as a TPM_PCR_INFO_SHORT
        /// object, so ToString shows it as hex.
        /// </summary>
        [Size(VariableSize = "_pcrInfoSize")]
        private byte[] _pcrInfo;
        private TPM_STORE_PUBKEY _pubKey;
        private UInt32 _encSize;
        /// <summary>
        /// Paired with _encSize; a caller that sets EncData must also set EncSize to the array's
        /// length, for example 256 bytes with EncSize = 256, since the setters don't keep them in
        /// step.
        /// </summary>
        [Size(VariableSize = "_encSize")]
        private byte[] _encData;

        public TPM_KEY_GEN()
        {
            _ver = new TPM_STRUCT_VER();
            _keyUsage = 0;
            _keyFlags = 0;
            _authDataUsage = 0;
            _algorithmParms = new TPM_KEY_PARMS();
            _pcrInfoSize = 0;
            _pubKey = new TPM_STORE_PUBKEY();
            _encSize = 0;
        }

        public override string ToString()
        {
            // AlgorithmParms gets no NEW_LINE here because TPM_KEY_PARMS.ToString ends with one.
            return "Ver: " + _ver.ToString() +
                "KeyUsage: " + Common.ValueOutput(_keyUsage) + Common.NEW_LINE +
                "KeyFlags: " + Common.ValueOutput(_keyFlags) + Common.NEW_LINE +
                "AuthDataUsage: " + Common.ValueOutput(_authDataUsage) + Common.NEW_LINE +
                "AlgorithmParms: " + _algorithmParms.ToString() +
                "PCRInfoSize: " + Common.ValueOutput(_pcrInfoSize) + Common.NEW_LINE +
                "PCRInfo: " + HexEncoding.ToString(_pcrInfo) + Common.NEW_LINE +
                "PubKey: " + _pubKey.ToString() +
                "EncSize: " + Common.ValueOutput(_encSize) + Common.NEW_LINE +
                "EncData: " + HexEncoding.ToString(_encData) + Common.NEW_LINE;
        }

        public TPM_STRUCT_VER Ver { get { return _ver; } set { _ver = value; } }
        public UInt16 KeyUsage { get { return _keyUsage; } set { _keyUsage = value; } }
        public UInt32 KeyFlags { get { return _keyFlags; } set { _keyFlags = value; } }
        public byte AuthDataUsage { get { return _authDataUsage; } set { _authDataUsage = value; } }
        public TPM_KEY_PARMS AlgorithmParms { get { return _algorithmParms; } set { _algorithmParms = value; } }
        public UInt32 PCRInfoSize { get { return _pcrInfoSize; } set { _pcrInfoSize = value; } }
        public byte[] PCRInfo { get { return _pcrInfo; } set { _pcrInfo = value; } }
        public TPM_STORE_PUBKEY PubKey { get { return _pubKey; } set { _pubKey = value; } }
        public UInt32 EncSize { get { return _encSize; } set { _encSize = value; } }
        public byte[] EncData { get { return _encData; } set { _encData = value; } }
    }
}
