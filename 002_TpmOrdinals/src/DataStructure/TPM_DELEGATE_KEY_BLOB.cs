/*
 * Holds a key delegation blob: the tag 0x0027, the public delegation part, two digests and two
 * size-prefixed byte areas. The constructor builds the nested parts and zeroes the sizes but
 * leaves both areas null, so a caller that fills an area must also set its size field to the
 * array's length. ToString prints the public part's own lines under the Pub label.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// A key delegation: its public part, the digest of the key it is for, and its sensitive part, encrypted.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_DELEGATE_KEY_BLOB
    {
        private UInt16 _tag;
        private TPM_DELEGATE_PUBLIC _pub;
        private TPM_DIGEST _integrityDigest;
        /// <summary>
        /// Sits between the integrity digest and the additional size; this field is what the owner
        /// blob lacks, so the two classes' layouts differ from here on.
        /// </summary>
        private TPM_DIGEST _pubKeyDigest;
        private UInt32 _additionalSize;
        [Size(VariableSize = "_additionalSize")]
        private byte[] _additionalArea;
        private UInt32 _sensitiveSize;
        /// <summary>
        /// Paired with _sensitiveSize by the Size attribute, as _additionalArea is with
        /// _additionalSize.
        /// </summary>
        [Size(VariableSize = "_sensitiveSize")]
        private byte[] _sensitiveArea;

        public TPM_DELEGATE_KEY_BLOB()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_DELG_KEY_BLOB;
            _pub = new TPM_DELEGATE_PUBLIC();
            _integrityDigest = new TPM_DIGEST();
            _pubKeyDigest = new TPM_DIGEST();
            _additionalSize = 0;
            _sensitiveSize = 0;
        }

        public override string ToString()
        {
            // TPM_DELEGATE_PUBLIC.ToString ends with NEW_LINE, so none is added after it; the line
            // reads "Pub: Tag: ..." because the nested first label follows on the same line.
            return "Tag: " + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                "Pub: " + _pub.ToString() +
                "IntegrityDigest: " + _integrityDigest.ToString() + Common.NEW_LINE +
                "PubKeyDigest: " + _pubKeyDigest.ToString() + Common.NEW_LINE +
                "AdditionalSize: " + Common.ValueOutput(_additionalSize) + Common.NEW_LINE +
                "AdditionalArea: " + HexEncoding.ToString(_additionalArea) + Common.NEW_LINE +
                "SensitiveSize: " + Common.ValueOutput(_sensitiveSize) + Common.NEW_LINE +
                "SensitiveArea: " + HexEncoding.ToString(_sensitiveArea) + Common.NEW_LINE;
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public TPM_DELEGATE_PUBLIC Pub { get { return _pub; } set { _pub = value; } }
        public TPM_DIGEST IntegrityDigest { get { return _integrityDigest; } set { _integrityDigest = value; } }
        public TPM_DIGEST PubKeyDigest { get { return _pubKeyDigest; } set { _pubKeyDigest = value; } }
        public UInt32 AdditionalSize { get { return _additionalSize; } set { _additionalSize = value; } }
        public byte[] AdditionalArea { get { return _additionalArea; } set { _additionalArea = value; } }
        public UInt32 SensitiveSize { get { return _sensitiveSize; } set { _sensitiveSize = value; } }
        public byte[] SensitiveArea { get { return _sensitiveArea; } set { _sensitiveArea = value; } }
    }
}
