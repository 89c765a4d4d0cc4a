/*
 * Describes a stored-data blob that puts a 16-bit tag and an entity type in front of the seal-info
 * and encrypted-data fields inherited from TPM_STORED_GEN. ToString prints these two values
 * through Common helpers and then appends the base text.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataType;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// Reference: tpmspec
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_STORED_DATA12 : TPM_STORED_GEN
    {
        /// <summary>
        /// Order values 0 and 1 sit below the 2 to 5 used by TPM_STORED_GEN, so by order the tag
        /// and entity type rank ahead of the inherited fields.
        /// </summary>
        [Order(Order = 0)]
        private UInt16 _tag; //"data.c"
        [Order(Order = 1)]
        private UInt16 _et; //"data.c"

        public TPM_STORED_DATA12(): base()
        {
            _tag = 0x0016;
            _et = (UInt16)TPM_ENTITY_TYPE._TPM_ENTITY_TYPE.TPM_ET_DEL_OWNER_BLOB;
        }

        public TPM_STORED_DATA12(UInt16 tag, UInt16 et, UInt32 sealInfoSize, byte[] sealInfo, UInt32 encDataSize, byte[] encData):
            base(sealInfoSize, sealInfo, encDataSize, encData)
        {
            _tag = tag;
            _et = et;
        }

        public override string ToString()
        {
            return "TAG:" + Common.StructureTagOutput(_tag) + Common.NEW_LINE +
                   "ET:" + Common.EntityTypeOutput(_et) + Common.NEW_LINE +
                   base.ToString();
        }

        public UInt16 Tag { get { return _tag; } set { _tag = value; } }
        public UInt16 Et { get { return _et; } set { _et = value; } }
    }
}
