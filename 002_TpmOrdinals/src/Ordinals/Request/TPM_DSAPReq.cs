using TpmOrdinals.Ordinals.Request;
using TpmOrdinals.DataStructure;
using TpmOrdinals.DataType;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// describes a delegated secure authentication protocol session.
    /// </summary>
    public class TPM_DSAPReq : TPM_ORD_GEN_REQ
    {
        /// <summary>
        /// the TPM entity that this session will be created for must be TPM_ET_XXX
        /// </summary>
        [Order(Order = 2)]
        private ushort _entityType;

        /// <summary>
        /// the encrypted key to use
        /// </summary>
        [Order(Order = 3)]
        private uint _keyHandle;

        /// <summary>
        /// the nonce for the session. used for computing HMACs
        /// </summary>
        [Order(Order = 4)]
        private TPM_NONCE _nonceOddDSAP;

        /// <summary>
        /// the size of the entityValue parameter
        /// </summary>
        [Order(Order = 5)]
        private uint _entityValueSize;

        /// <summary>
        /// the sha1 of the Entity + auth for the Key
        /// </summary>
        [Order(Order = 6)]
        [Sha1]
        [Size(VariableSize = "_entityValueSize")]
        private byte[] _entityValue;

        /// <summary>
        /// The entity type defaults to the owner and the key handle to 0. Set both before sending.
        /// </summary>
        public TPM_DSAPReq()
        {
            _ordinal = 0x00000011;
            _entityType = (ushort)TPM_ENTITY_TYPE._TPM_ENTITY_TYPE.TPM_ET_OWNER;
            _keyHandle = 0;
            _nonceOddDSAP = new TPM_NONCE();
            _entityValueSize = 0;
            // Left null until set. _entityValueSize must then be set to match its length.
            _entityValue = null;        
        }

        public TPM_DSAPReq(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x00000011;
            _entityType = (ushort)TPM_ENTITY_TYPE._TPM_ENTITY_TYPE.TPM_ET_OWNER;
            _keyHandle = 0;
            _nonceOddDSAP = new TPM_NONCE();
            _entityValueSize = 0;
            _entityValue = null;
        }

        public override string ToString()
        {
            return  base.ToString() + 
                    "EntityType: " + Common.EntityTypeOutput(_entityType) + Common.NEW_LINE +
                    "KeyHandle: " + Common.KeyHandleOutput(_keyHandle) + Common.NEW_LINE +
                    "NonceOddDSAP: " + _nonceOddDSAP.ToString() + Common.NEW_LINE +
                    "EntityValueSize: " + Common.ValueOutput(_entityValueSize) + Common.NEW_LINE +
                    "EntityValue: " + HexEncoding.ToString(_entityValue) + Common.NEW_LINE;
        }


        public ushort EntityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }

        public uint KeyHandle
        {
            get { return _keyHandle; }
            set { _keyHandle = value; }
        }

        public TPM_NONCE NonceOddDSAP
        {
            get { return _nonceOddDSAP; }
            set { _nonceOddDSAP = value; }
        }

        public uint EntityValueSize
        {
            get { return _entityValueSize; }
            set { _entityValueSize = value; }
        }

        public byte[] EntityValue
        {
            get { return _entityValue; }
            set { _entityValue = value; }
        }
    }
}
