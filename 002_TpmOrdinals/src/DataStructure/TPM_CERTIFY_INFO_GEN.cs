/*
 * Holds the fields a TPM signs when it certifies a key, in declared order under Sequential, Pack =
 * 1 layout, with nested TPM_KEY_PARMS, TPM_DIGEST and TPM_NONCE objects and a trailing
 * size-prefixed PCR blob. The constructor builds every nested object and zeroes the scalars, so
 * ToString can call into the nested objects right after construction.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// What the TPM signs when it certifies a key (TPM_CERTIFY_INFO).
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_CERTIFY_INFO_GEN
    {
        private TPM_STRUCT_VER _version;
        private UInt16 _keyUsage;
        private UInt32 _keyFlags;
        private byte _authDataUsage;
        private TPM_KEY_PARMS _algorithmParms;
        private TPM_DIGEST _pubkeyDigest;
        private TPM_NONCE _data;
        /// <summary>
        /// Printed through Common.TpmBoolOutput in ToString, unlike the other byte fields, which go
        /// through ValueOutput.
        /// </summary>
        private byte _parentPCRStatus;
        private UInt32 _pcrInfoSize;
        /// <summary>
        /// Marked with _pcrInfoSize as its length; the constructor leaves it null with a size of
        /// zero, and a caller that fills it must set the size to the array's length, since neither
        /// setter updates the other.
        /// </summary>
        [Size(VariableSize = "_pcrInfoSize")]
        private byte[] _pcrInfo;

        public TPM_CERTIFY_INFO_GEN()
        {
            _version = new TPM_STRUCT_VER();
            _keyUsage = 0;
            _keyFlags = 0;
            _authDataUsage = 0;
            _algorithmParms = new TPM_KEY_PARMS();
            _pubkeyDigest = new TPM_DIGEST();
            _data = new TPM_NONCE();
            _parentPCRStatus = 0;
            _pcrInfoSize = 0;
        }

        public override string ToString()
        {
            // AlgorithmParms gets no NEW_LINE because TPM_KEY_PARMS.ToString ends with one; the
            // digest and the nonce print bare hex, so a NEW_LINE is added after each of them.
            return "Version: " + _version.ToString() +
                "KeyUsage: " + Common.ValueOutput(_keyUsage) + Common.NEW_LINE +
                "KeyFlags: " + Common.ValueOutput(_keyFlags) + Common.NEW_LINE +
                "AuthDataUsage: " + Common.ValueOutput(_authDataUsage) + Common.NEW_LINE +
                "AlgorithmParms: " + _algorithmParms.ToString() +
                "PubkeyDigest: " + _pubkeyDigest.ToString() + Common.NEW_LINE +
                "Data: " + _data.ToString() + Common.NEW_LINE +
                "ParentPCRStatus: " + Common.TpmBoolOutput(_parentPCRStatus) + Common.NEW_LINE +
                "PCRInfoSize: " + Common.ValueOutput(_pcrInfoSize) + Common.NEW_LINE +
                "PCRInfo: " + HexEncoding.ToString(_pcrInfo) + Common.NEW_LINE;
        }

        public TPM_STRUCT_VER Version { get { return _version; } set { _version = value; } }
        public UInt16 KeyUsage { get { return _keyUsage; } set { _keyUsage = value; } }
        public UInt32 KeyFlags { get { return _keyFlags; } set { _keyFlags = value; } }
        public byte AuthDataUsage { get { return _authDataUsage; } set { _authDataUsage = value; } }
        public TPM_KEY_PARMS AlgorithmParms { get { return _algorithmParms; } set { _algorithmParms = value; } }
        public TPM_DIGEST PubkeyDigest { get { return _pubkeyDigest; } set { _pubkeyDigest = value; } }
        public TPM_NONCE Data { get { return _data; } set { _data = value; } }
        public byte ParentPCRStatus { get { return _parentPCRStatus; } set { _parentPCRStatus = value; } }
        public UInt32 PCRInfoSize { get { return _pcrInfoSize; } set { _pcrInfoSize = value; } }
        public byte[] PCRInfo { get { return _pcrInfo; } set { _pcrInfo = value; } }
    }
}
