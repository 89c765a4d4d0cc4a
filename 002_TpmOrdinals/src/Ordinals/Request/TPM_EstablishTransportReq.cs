using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_EstablishTransport Request structure
    /// </summary>
    public class TPM_EstablishTransportReq : TPM_ORD_REQ_AUTH1
    {
        /// <summary>
        /// This will be the handle in the SESSION CONTEXT. The handle MUST have the value 1073741827 (0x40000003)
        /// </summary>
        [Order(Order = 2)]
        private uint _encHandle;
        /// <summary>
        /// The desired properties for the new transport session that the caller wants TPM to create
        /// </summary>
        [Sha1()]
        [Order(Order = 3)]
        private TPM_TRANSPORT_PUBLIC _transPublic;
        /// <summary>
        /// The size of the secret parameter 
        /// </summary>
        [Sha1()]
        [Order(Order = 4)]
        private uint _secretSize;
        /// <summary>
        /// The secret created by hashing a PUB key similar to how a AuthData field is used
        /// </summary>
        [Order(Order = 5)]
        [Sha1()]
        [Size(VariableSize = "_secretSize")]
        private byte[] _secret;

        /// <summary>
        /// The handle is fixed at 0x40000003 as the field comment requires, and the secret gets
        /// 0x14 (20) zeroed bytes so it matches SecretSize from the start.
        /// </summary>
        public TPM_EstablishTransportReq() 
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_EstablishTransport;
            _transPublic = new TPM_TRANSPORT_PUBLIC();
            // The encryption handle is not hashed; only the transport properties, the secret size
            // and the secret go into the authorization digest.
            _encHandle = 0x40000003;
            _secretSize = 0x14;
            // Sized from _secretSize, so the array and the count agree at construction; after
            // that, changing either one needs the other changed too.
            _secret = new byte[_secretSize];
        }

        public TPM_EstablishTransportReq(TPM_HEADER header)
            :base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_EstablishTransport;
            _transPublic = new TPM_TRANSPORT_PUBLIC();
            _encHandle = 0x40000003;
            _secretSize = 0x14;
            _secret = new byte[_secretSize];
        }

        public override string ToString()
        {
            return base.ToString()
                + "EncHandle: " + Common.ValueOutput(_encHandle)
                + Common.NEW_LINE
                + "TransPublic: " + _transPublic.ToString()
                + Common.NEW_LINE
                + "SecretSize: " + Common.ValueOutput(_secretSize)
                + Common.NEW_LINE
                + "Secret: " + HexEncoding.ToString(_secret)
                + Common.NEW_LINE
                + "Trailer1: " + _trailer1.ToString();
        }

        public uint EncHandle
        {
            get { return _encHandle; }
            set { _encHandle = value; }
        }

        public TPM_TRANSPORT_PUBLIC TransPublic
        {
            get { return _transPublic; }
            set { _transPublic = value; }
        }

        /// <summary>
        /// Sizes Secret on the wire; keep it equal to Secret.Length, since the constructor's 20 is
        /// only a default.
        /// </summary>
        public uint SecretSize
        {
            get { return _secretSize; }
            set { _secretSize = value; }
        }

        /// <summary>
        /// Replacing the array does not update SecretSize.
        /// </summary>
        public byte[] Secret
        {
            get { return _secret; }
            set { _secret = value; }
        }
    }
}
