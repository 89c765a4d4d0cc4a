using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;
using System.Runtime.InteropServices;
using System;
using TpmOrdinals.DataType;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// TPM_EK_BLOB is a storage structure used to transfer external data that will become internal data to the TPM
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_EK_BLOB
    {
        /// <summary>
        /// TPM_STRUCTURE_TAG
        ///  MUST be equal to TPM_TAG_EK_BLOB
        /// </summary>
        private ushort _tag;
        /// <summary>
        /// TPM_EK_TYPE (Y) The type of the blob.
        /// </summary>
        private ushort _ekType;
        /// <summary>
        /// UINT32 (Y) The internal size of the ekBlob parameter
        /// </summary>
        private UInt32 _blobSize;
        /// <summary>
        /// BYTE (Y) ekBlob parameter is used to hold the TPM_EK_BLOB_ACTIVATE structure.
        /// A wrapped structure, the encrypted portion of the blob, For example: TPM_EK_BLOB_ACTIVATE
        /// </summary>
        [Size(VariableSize = "_blobSize")]
        private byte[] _blob;

        /// <summary>
        /// Only the tag is set; the type, the size and the blob keep their defaults, with the blob
        /// left null.
        /// </summary>
        public TPM_EK_BLOB()
        {
            _tag = (ushort)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_EK_BLOB;
        }

        public TPM_EK_BLOB(ushort ekType)
            : this()
        {
            _ekType = ekType;
        }

        /// <summary>
        /// Infers the type from the exact runtime type, so subclasses count as UNDEFINED; a null
        /// argument throws on GetType.
        /// </summary>
        public TPM_EK_BLOB(object ekBlob)
            : this()
        {
            if (ekBlob.GetType() == typeof(TPM_EK_BLOB_AUTH))
            {
                _ekType = (ushort)TPM_EK_TYPE._TPM_EK_TYPE.TPM_EK_TYPE_AUTH;
            }
            else if (ekBlob.GetType() == typeof(TPM_EK_BLOB_ACTIVATE))
            {
                _ekType = (ushort)TPM_EK_TYPE._TPM_EK_TYPE.TPM_EK_TYPE_ACTIVATE;
            }
            else
            {
                _ekType = (ushort)TPM_EK_TYPE._TPM_EK_TYPE.TPM_EK_TYPE_UNDEFINED;
            }
            // Packs the structure first, then sets BlobSize from the packed length so the two
            // agree.
            _blob = Pack.ToBuffer(ekBlob);
            _blobSize = (uint)_blob.Length;
        }

        public override string ToString()
        {
            // Casting to the enums prints their names, or the raw number when a value has no name.
            return "Tag: " + (TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG)_tag +
                Common.NEW_LINE +
                "Blob Type: " + (TPM_EK_TYPE._TPM_EK_TYPE)_ekType +
                Common.NEW_LINE +
                "Blob Size: " + Common.ValueOutput(_blobSize) +
                " Blob: " + HexEncoding.ToString(_blob);
        }

        /// <summary>
        /// Tag: TPM_STRUCTURE_TAG defining the type of structure sent.
        /// </summary>
        public ushort Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// TPM_EK_TYPE The type of the blob.
        /// </summary>
        public ushort EkType
        {
            get { return _ekType; }
            set { _ekType = value; }
        }

        /// <summary>
        /// BlobSize: The internal size of the ekBlob parameter
        /// </summary>
        public UInt32 BlobSize
        {
            // Sizes Blob on the wire; keep it equal to Blob.Length when either is set by hand.
            get { return _blobSize; }
            set { _blobSize = value; }
        }

        /// <summary>
        /// Blob: A wrapped structure, the encrypted portion of the blob
        /// </summary>
        public byte[] Blob
        {
            get { return _blob; }
            set { _blob = value; }
        }
    }
}
