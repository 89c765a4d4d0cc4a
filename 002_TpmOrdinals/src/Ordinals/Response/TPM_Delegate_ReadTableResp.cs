/*
 * Holds the response for ordinal 0x000000DB, which carries two variable-length tables, family and
 * delegate, each preceded by its uint length and kept as raw bytes. It derives from the general
 * response type, so there is no authorization trailer. The constructors set only the ordinal, so
 * the sizes stay 0 and the arrays stay null until filled.
 */
using System;
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// a TPM_Delegate_ReadTable response
    /// </summary>
    public class TPM_Delegate_ReadTableResp : TPM_ORD_GEN_RESP
    {
        [Order(Order = 2)]
        [Sha1]
        private uint _familyTableSize;
        /// <summary>
        /// The byte count comes from _familyTableSize, and the bytes are stored without further
        /// decoding here.
        /// </summary>
        [Size(VariableSize = "_familyTableSize")]
        [Order(Order = 3)]
        [Sha1]
        private byte[] _familyTable;
        [Sha1]
        [Order(Order = 4)]
        private uint _delegateTableSize;
        /// <summary>
        /// Linked to _delegateTableSize in the same way as the family table is to its size.
        /// </summary>
        [Size(VariableSize = "_delegateTableSize")]
        [Sha1]
        [Order(Order = 5)]
        private byte[] _delegateTable;

        /// <summary>
        /// Only the ordinal is set; the numeric fields keep the C# default of 0 and the arrays keep
        /// null.
        /// </summary>
        public TPM_Delegate_ReadTableResp()
        {
            _ordinal = 0x000000DB;
        }

        public TPM_Delegate_ReadTableResp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x000000DB;
        }

        public override string ToString()
        {
            if (Size == 10)
                return base.ToString();

            return base.ToString() +
                "Family Table Size: " + Common.ValueOutput(_familyTableSize) + Common.NEW_LINE +
                "Family Table: " + HexEncoding.ToString(_familyTable) + Common.NEW_LINE +
                "Delegate Table Size " + Common.ValueOutput(_delegateTableSize) + Common.NEW_LINE +
                "Delegate Table " + HexEncoding.ToString(_delegateTable) + Common.NEW_LINE;
        }

        public uint FamilyTableSize
        {
            get { return _familyTableSize; }
            set { _familyTableSize = value; }
        }

        public byte[] FamilyTable
        {
            get { return _familyTable; }
            set { _familyTable = value; }
        }

        public uint DelegateTableSize
        {
            get { return _delegateTableSize; }
            set { _delegateTableSize = value; }
        }

        public byte[] DelegateTable
        {
            get { return _delegateTable; }
            set { _delegateTable = value; }
        }
    }
}
