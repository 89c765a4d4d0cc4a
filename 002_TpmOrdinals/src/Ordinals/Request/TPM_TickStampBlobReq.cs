/*
 * Holds the TPM_TickStampBlob request on top of the one-authorization base: a signing key handle,
 * an anti-replay nonce and the digest to stamp. The key handle has no Sha1 attribute, while the
 * nonce and digest do. Both constructors set the same defaults, and the header overload lets the
 * base handle its header first.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;


namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_TickStampBlobReq Request structure
    /// </summary>
    public class TPM_TickStampBlobReq : TPM_ORD_REQ_AUTH1
    {
        /// <summary>
        /// Keyhandle identifier of a loaded key that can perform digital signature.
        /// </summary>
        [Order(Order = 2)]
        private uint _keyHandle;
        /// <summary>
        /// The nonce supplied for inclusion in the returned structures.
        /// </summary>
        [Order(Order = 3)]
        [Sha1()]
        private TPM_NONCE _antiReplay;
        /// <summary>
        /// The data the TPM stamps with the ticks, TPM_CURRENT_TICKS, obtains from the TPM.
        /// </summary>
        [Sha1()]
        [Order(Order = 4)]
        private TPM_DIGEST _digestToStamp;

        /// <summary>
        /// Starts with a zero key handle, an empty nonce and an empty digest, so all three must be
        /// filled in before sending.
        /// </summary>
        public TPM_TickStampBlobReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_TickStampBlob;
            _keyHandle = 0;
            _antiReplay = new TPM_NONCE();
            _digestToStamp = new TPM_DIGEST();

        }

        public TPM_TickStampBlobReq(TPM_HEADER header) :base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_TickStampBlob;
            _keyHandle = 0;
            _antiReplay = new TPM_NONCE();
            _digestToStamp = new TPM_DIGEST();

        }

        /// <summary>
        /// Prints the key handle, nonce and digest after the base output, each followed by a line
        /// break. The inherited _trailer1 is not printed here.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() +
                " KeyHandle: " + Common.ValueOutput(_keyHandle)
                + Common.NEW_LINE
                + " AntiReplay: " + _antiReplay.ToString()
                + Common.NEW_LINE
                + " DigestToStamp: " + _digestToStamp.ToString()
                + Common.NEW_LINE;

        }

        public uint KeyHandle
        {
            get
            {
                return _keyHandle;
            }
            set
            {
                _keyHandle = value;
            }
        }

        /// <summary>
        /// Each property reads or replaces the field reference directly, so a caller that changes a
        /// returned nonce or digest object changes the request itself.
        /// </summary>
        public TPM_NONCE AntiReplay
        {
            get
            {
                return _antiReplay;
            }
            set
            {
                _antiReplay = value;
            }
        }

        public TPM_DIGEST DigestToStamp
        {
            get
            {
                return _digestToStamp;
            }
            set
            {
                _digestToStamp = value;
            }
        }
    }
}
