/*
 * Holds the one-auth request for ordinal 0x0000000F: two handles, an entity type, an auth link
 * digest and two encrypted byte arrays, each array preceded by its uint length. Fields are
 * numbered with Order 2 to 9. Every field from the entity type on carries the Sha1 tag, and the
 * two handles do not. Each size field and its array are set through separate properties, and
 * nothing in the class keeps a size equal to its array's length.
 */
using System.Linq;
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// request for TPM_ChangeAuthAsymFinish. 
    /// </summary>
    public class TPM_ChangeAuthAsymFinishReq : TPM_ORD_REQ_AUTH1
    {

        /// <summary>
        /// Numbered 2 and, like _ephHandle, it has no Sha1 tag.
        /// </summary>
        [Order(Order = 2)]
        private uint _parentHandle;

        /// <summary>
        /// the handle of the TPM entity that was obtained from the TPM_ChangeAuthAsymStart command
        /// </summary>
        [Order(Order = 3)]
        private uint _ephHandle;

        /// <summary>
        /// The type must be TPM_ET_XXX
        /// </summary>
        [Sha1]
        [Order(Order = 4)]
        private ushort _entityType;

        /// <summary>
        /// The authorization data that the TPM will validate
        /// </summary>
        [Sha1]
        [Order(Order = 5)]
        private TPM_DIGEST _newAuthLink;

        /// <summary>
        /// Length of _encNewAuth, linked to it by name through the Size attribute below; it starts
        /// at 0.
        /// </summary>
        [Order(Order = 6)]
        [Sha1]
        private uint _newAuthSize;

        /// <summary>
        /// The new authorization data for the target encrypted by symmetric algorithm using the secret
        /// </summary>
        [Size(VariableSize = "_newAuthSize")]
        [Sha1]
        [Order(Order = 7)]
        private byte[] _encNewAuth;

        /// <summary>
        /// Length of _encData, linked the same way; assign it together with EncData.
        /// </summary>
        [Sha1]
        [Order(Order = 8)]
        private uint _encDataSize;
        /// <summary>
        /// The encrypted TPM_AsymCaContents structure, encrypted using symmetric algorithm using K1
        /// </summary>
        [Order(Order = 9)]
        [Size(VariableSize = "_encDataSize")]
        [Sha1]
        private byte[] _encData;

        /// <summary>
        /// Both constructors apply the same defaults, and _encNewAuth and _encData stay null until
        /// they are assigned.
        /// </summary>
        public TPM_ChangeAuthAsymFinishReq()
        {
            _ordinal = 0x0000000F;
            _parentHandle = 0;
            _ephHandle = 0;
            _entityType = 0;
            _newAuthLink = new TPM_DIGEST();
            _newAuthSize = 0;
            _encDataSize = 0;
        }

        /// <summary>
        /// Passes the header to the base constructor, then sets the same ordinal and defaults as
        /// the parameterless constructor.
        /// </summary>
        public TPM_ChangeAuthAsymFinishReq(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x0000000F;
            _parentHandle = 0;
            _ephHandle = 0;
            _entityType = 0;
            _newAuthLink = new TPM_DIGEST();
            _newAuthSize = 0;
            _encDataSize = 0;
        }

        /// <summary>
        /// Prints the fields in Order sequence, then _trailer1 from the base, and ends with a
        /// single Common.NEW_LINE.
        /// </summary>
        public override string ToString()
        {
            return base.ToString() +
                "ParentHandle: " + Common.ValueOutput(_parentHandle) +
                "EphHandle: " + Common.ValueOutput(_ephHandle) +
                "EntityType: " + Common.EntityTypeOutput(_entityType) +
                "NewAuthLink: " + _newAuthLink.ToString() +
                "NewAuthSize: " + Common.ValueOutput(_newAuthSize) +
                "EncNewAuth: " + HexEncoding.ToString(_encNewAuth) +
                "EncDataSize: " + Common.ValueOutput(_encDataSize) +
                "EncData: " + HexEncoding.ToString(_encData) +
                "Trailer1: " + _trailer1.ToString() +
                Common.NEW_LINE;
        }

        public uint ParentHandle
        {
            get { return _parentHandle; }
            set { _parentHandle = value; }
        }

        public uint EphHandle
        {
            get { return _ephHandle; }
            set { _ephHandle = value; }
        }

        public ushort EntityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }

        public TPM_DIGEST NewAuthLink
        {
            get { return _newAuthLink; }
            set { _newAuthLink = value; }
        }

        /// <summary>
        /// Changing this does not resize EncNewAuth; for example, a 20-byte EncNewAuth should be
        /// paired with NewAuthSize 20.
        /// </summary>
        public uint NewAuthSize
        {
            get { return _newAuthSize; }
            set { _newAuthSize = value; }
        }

        public byte[] EncNewAuth
        {
            get { return _encNewAuth; }
            set { _encNewAuth = value; }
        }

        public uint EncDataSize
        {
            get { return _encDataSize; }
            set { _encDataSize = value; }
        }

        public byte[] EncData
        {
            get { return _encData; }
            set { _encData = value; }
        }
    }
}
