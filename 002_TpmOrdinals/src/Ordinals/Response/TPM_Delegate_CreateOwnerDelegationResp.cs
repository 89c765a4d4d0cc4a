/*
 * Holds the TPM_Delegate_CreateOwnerDelegation response on top of the one-authorization response
 * base: a blob size and a TPM_DELEGATE_OWNER_BLOB, both Sha1-marked. Unlike byte-array fields
 * elsewhere, _blob is a structure with no Size attribute, so _blobSize is not tied to it by an
 * attribute.
 */
using System;
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;


namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_Delegate_CreateOwnerDelegationResp : TPM_ORD_RESP_AUTH1
    {
        /// <summary>
        /// The size of the blob returned.
        /// </summary>
        [Order(Order = 2)]
        [Sha1()]
        private System.UInt32 _blobSize;
        /// <summary>
        /// The TPM_DELEGATE_OWNER_BLOB containing the delegate definition and cryptographic signature over the delegate definition.
        /// </summary>
        [Order(Order = 3)]
        [Sha1()]
        private TPM_DELEGATE_OWNER_BLOB _blob;

        /// <summary>
        /// Unlike the DAA_Sign response, this constructor does not chain to the header overload, so
        /// the base is built with its own default header.
        /// </summary>
        public TPM_Delegate_CreateOwnerDelegationResp()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_CreateOwnerDelegation;
            _blobSize = 0;
            _blob = new TPM_DELEGATE_OWNER_BLOB();
        }

        public TPM_Delegate_CreateOwnerDelegationResp(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Delegate_CreateOwnerDelegation;
            _blobSize = 0;
            _blob = new TPM_DELEGATE_OWNER_BLOB();
        }

        /// <summary>
        /// Returns only the base output for a bare 10-byte (0x000A) response. Otherwise it appends
        /// the blob size and the blob's own ToString, but not the trailer.
        /// </summary>
        public override string ToString()
        {
            if (Size == 0x000A)
            {
                return base.ToString();
            }
            else
            {
                return base.ToString()
                    + "Blob Size: " + Common.ValueOutput(_blobSize)
                    + Common.NEW_LINE
                    + "Blob: " + _blob.ToString()
                    + Common.NEW_LINE;
            }
        }

        public uint BlobSize
        {
            get
            {
                return _blobSize;
            }
            set
            {
                _blobSize = value;
            }
        }

        /// <summary>
        /// Replacing Blob does not update BlobSize; the two are set independently.
        /// </summary>
        public TPM_DELEGATE_OWNER_BLOB Blob
        {
            get
            {
                return _blob;
            }
            set
            {
                _blob = value;
            }
        }
    }
}
