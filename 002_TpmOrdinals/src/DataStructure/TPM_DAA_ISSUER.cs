/*
 * Holds the issuer settings for DAA as one fixed record: a structure tag, six TPM_DIGEST values
 * and a 26-byte generic q value. The constructor sets the tag and creates empty digests and a
 * zeroed array, so a new instance never holds a null. ToString prints one labelled line for each
 * member. Sequential layout with Pack = 1 keeps the fields in declaration order with no padding
 * between them.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;
namespace TpmOrdinals.DataStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_DAA_ISSUER
    {
        public TPM_DAA_ISSUER()
        {
            // The tag is stored as its raw ushort value. ToString casts it back to the enum, so a
            // tag set to an undefined value prints as a plain number.
            _tag =(ushort) TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_DAA_ISSUER;
            _DAA_digest_R0 = new TPM_DIGEST();
            _DAA_digest_R1 = new TPM_DIGEST();
            _DAA_digest_S0 = new TPM_DIGEST();
            _DAA_digest_S1 = new TPM_DIGEST();
            _DAA_digest_n = new TPM_DIGEST();
            _DAA_digest_gamma = new TPM_DIGEST();
            // This length has to match FixedSize = 26 on the field below. A new instance therefore
            // starts as 26 zero bytes.
            _DAA_generic_q = new byte[26];
        }

        public override String ToString()
        {
            // Every digest and the q array must be non-null here, because each one is
            // dereferenced. A null assigned through a setter makes this call throw.
            return "Tag: " +(TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG)_tag+ Common.NEW_LINE+
            "DAA_digest_R0: " + _DAA_digest_R0.ToString() + Common.NEW_LINE+
            "DAA_digest_R1: " + _DAA_digest_R1.ToString() + Common.NEW_LINE+
            "DAA_digest_S0: " + _DAA_digest_S0.ToString() + Common.NEW_LINE+
            "DAA_digest_S1: " + _DAA_digest_S1.ToString() + Common.NEW_LINE+
            "DAA_digest_n: " + _DAA_digest_n.ToString() + Common.NEW_LINE+
            "DAA_digest_gamma: " + _DAA_digest_gamma.ToString() + Common.NEW_LINE+
            "DAA_Generic_Q: " + HexEncoding.ToString(_DAA_generic_q);
        }
         #region properties
        public UInt16 Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public TPM_DIGEST DAA_Digest_R0
        {
            get { return _DAA_digest_R0; }
            set { _DAA_digest_R0 = value; }
        }

        public TPM_DIGEST DAA_Digest_R1
        {
            get { return _DAA_digest_R1; }
            set { _DAA_digest_R1 = value; }
        }

        public TPM_DIGEST DAA_Digest_S0
        {
            get { return _DAA_digest_S0;  }
            set { _DAA_digest_S0 = value;  }
        }

        public TPM_DIGEST DAA_Digest_S1
        {
            get { return _DAA_digest_S1; }
            set { _DAA_digest_S1 = value; }
        }

        public TPM_DIGEST DAA_Digest_N
        {
            get { return _DAA_digest_n; }
            set { _DAA_digest_n = value; }
        }

        public TPM_DIGEST DAA_Digest_Gamma
        {
            get { return _DAA_digest_gamma; }
            set { _DAA_digest_gamma = value; }
        }

        /// <summary>
        /// The setter accepts an array of any length, or null. Keep it at 26 bytes to match the
        /// Size attribute on the field.
        /// </summary>
        public byte[] DAA_Generic_Q
        {
            get { return _DAA_generic_q; }
            set { _DAA_generic_q = value; }
        }

        #endregion

        #region fileds
        private UInt16 _tag;
        private TPM_DIGEST _DAA_digest_R0;
        private TPM_DIGEST _DAA_digest_R1;
        private TPM_DIGEST _DAA_digest_S0;
        private TPM_DIGEST _DAA_digest_S1;
        private TPM_DIGEST _DAA_digest_n;
        private TPM_DIGEST _DAA_digest_gamma;
        [Size(FixedSize = 26)]
        private byte[] _DAA_generic_q;
        #endregion
    }
}
