using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;
using TpmOrdinals.DataType;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_SetOwnerPointer Request structure
    /// </summary>
    public class TPM_SetOwnerPointerReq : TPM_ORD_GEN_REQ
    {
        /// <summary>
        /// The type of the entity being moved 
        /// </summary>
        [Sha1()]
        [Order(Order = 2)]
        private ushort _entityType;
        /// <summary>
        /// The position value of the entity in the TPM
        /// </summary>
        [Order(Order = 3)]
        [Sha1()]
        private uint _entityValue;

        /// <summary>
        /// The entity type defaults to the owner and the value to zero; both are hashed, so set them
        /// before computing the authorization.
        /// </summary>
        public TPM_SetOwnerPointerReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOwnerPointer;
            _entityType = (ushort)TPM_ENTITY_TYPE._TPM_ENTITY_TYPE.TPM_ET_OWNER;
            _entityValue = 0;
        }

        
        public TPM_SetOwnerPointerReq(TPM_HEADER header)
            :base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_SetOwnerPointer;
            _entityType = (ushort)TPM_ENTITY_TYPE._TPM_ENTITY_TYPE.TPM_ET_OWNER;
            _entityValue = 0;
        }

        /// <summary>
        /// The entity value is printed through the key-handle formatter, and the type through the
        /// entity-type formatter.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + "EntityType: " + Common.EntityTypeOutput(_entityType) + Common.NEW_LINE
                + "EntityValue: " + Common.KeyHandleOutput(_entityValue) + Common.NEW_LINE;
        }

        public uint EntityValue
        {
            get { return _entityValue; }
            set { _entityValue = value; }
        }

        public ushort EntityType
        {
            get { return _entityType; }
            set { _entityType = value; }
        }
    }
}
