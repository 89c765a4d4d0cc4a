/*
 * Holds the one-auth response for ordinal 0x000000D4: a blob size followed by a
 * TPM_DELEGATE_KEY_BLOB, both tagged Sha1. Both constructors zero the size and create an empty
 * blob.
 */
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// a TPM_Delegate_CreateKeyDelegation response
    /// </summary>
    public class TPM_Delegate_CreateKeyDelegationResp : TPM_ORD_RESP_AUTH1
    {
        /// <summary>
        /// The blob is a structure rather than a byte array, and no Size attribute links it to this
        /// count; the class never updates _blobSize from the blob.
        /// </summary>
        [Order(Order = 2)]
        [Sha1]
        private uint _blobSize;
        [Sha1]
        [Order(Order = 3)]
        private TPM_DELEGATE_KEY_BLOB _blob;

        public TPM_Delegate_CreateKeyDelegationResp()
        {
            _ordinal = 0x000000D4;
            _blobSize = 0;
            _blob = new TPM_DELEGATE_KEY_BLOB();
        }

        public TPM_Delegate_CreateKeyDelegationResp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x000000D4;
            _blobSize = 0;
            _blob = new TPM_DELEGATE_KEY_BLOB();
        }

        public override string ToString()
        {
            // When Size is 10 only the base text is returned; otherwise the blob size and the blob
            // follow it.
            if (Size == 10)
                return base.ToString();

            return base.ToString() +
                "Blob Size: " + Common.ValueOutput(_blobSize) + Common.NEW_LINE +
                "Blob: " + _blob.ToString() + Common.NEW_LINE;
        }

        public uint BlobSize
        {
            get { return _blobSize; }
            set { _blobSize = value; }
        }

        public TPM_DELEGATE_KEY_BLOB Blob
        {
            get { return _blob; }
            set { _blob = value; }
        }
    }
}
