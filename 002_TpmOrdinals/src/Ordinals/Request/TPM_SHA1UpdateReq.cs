/*
 * Holds the TPM_SHA1Update request: a byte count and the data to hash, both Sha1-marked. The Size
 * attribute ties the length of _hashData to _numBytes.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_SHA1Update Request structure
    /// </summary>
    public class TPM_SHA1UpdateReq : TPM_ORD_GEN_REQ
    {
        /// <summary>
        /// The number of bytes in hashData.
        /// </summary>
        [Sha1()]
        [Order(Order = 2)]
        private uint _numBytes;
        /// <summary>
        /// Needed for SHA-1 hashing and HMAC calculations     
        /// </summary>
        [Order(Order = 3)]
        [Sha1()]
        [Size(VariableSize = "_numBytes")]        
        private byte[] _hashData;
       

        /// <summary>
        /// _hashData is not assigned and stays null, while numBytes starts at 0. Set both together
        /// so they agree, for example numBytes 64 for a 64-byte HashData.
        /// </summary>
        public TPM_SHA1UpdateReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SHA1Update;
            _numBytes = 0;
        }

        public TPM_SHA1UpdateReq(TPM_HEADER header)
            :base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SHA1Update;
            _numBytes = 0;
        }

        /// <summary>
        /// HexEncoding.ToString receives _hashData as it is, which is null until HashData is set.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + " numBytes: " + Common.ValueOutput(_numBytes) +
                " hashData: " + HexEncoding.ToString(_hashData) + Common.NEW_LINE;
        }

        public uint numBytes
        {
            get { return _numBytes; }
            set { _numBytes = value; }
        }

        public byte[] HashData
        {
            get { return _hashData; }
            set { _hashData = value; }
        }

    }
}
