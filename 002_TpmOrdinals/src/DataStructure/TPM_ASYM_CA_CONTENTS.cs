/*
 * Pairs a symmetric session key with an identity digest, laid out sequentially with single-byte
 * packing for marshaling.
 */
using System;
using System.Runtime.InteropServices;
namespace TpmOrdinals.DataStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_ASYM_CA_CONTENTS
    {
        private TPM_SYMMETRIC_KEY _sessionKey;
        private TPM_DIGEST _idDigest;
        #region Constructors

        /// <summary>
        /// Creates a TPM_ASYM_CA_CONTENTS
        /// </summary>
        public TPM_ASYM_CA_CONTENTS()
            : this(new TPM_SYMMETRIC_KEY(), new TPM_DIGEST())
        {
        }

        /// <summary>
        /// Creates a TPM_ASYM_CA_CONTENTS
        /// </summary>
        public TPM_ASYM_CA_CONTENTS(TPM_SYMMETRIC_KEY sessionKey, TPM_DIGEST digest)
        {
            _sessionKey = sessionKey;
            // The digest's byte array is cloned, so later changes to the caller's array don't
            // reach this instance; a null digest or Digest array throws here.
            _idDigest = new TPM_DIGEST((byte[])digest.Digest.Clone());
        }
        #endregion

        public override string ToString()
        {
            return "SessionKey: " + _sessionKey.ToString() + "IdDigest: " + _idDigest.ToString();
        }
        public TPM_SYMMETRIC_KEY SessionKey
        {
            get { return _sessionKey; }
            set { _sessionKey = value; }
        }
        public TPM_DIGEST IdDigest
        {
            get { return _idDigest; }
            // Unlike the constructor, the setter stores the given digest without cloning its
            // bytes.
            set { _idDigest = value; }
        }
    }
}
