/*
 * Splits a flat byte buffer into an array of fixed-size TPM_FAMILY_TABLE_ENTRY rows by cutting it
 * at the packed entry size and unpacking each slice with Pack.ToObject. A null buffer, like the
 * default constructor, leaves the row array null rather than empty.
 */
using System;
using TpmOrdinals.Utils;
using TpmOrdinals.DataEnum;
using System.Runtime.InteropServices;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// TPM_FAMILY_TABLE
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_FAMILY_TABLE
    {
        /// <summary>
        /// The rows of the table.
        /// </summary>
        private TPM_FAMILY_TABLE_ENTRY[] _famTableRow;

        public TPM_FAMILY_TABLE()
        {
            _famTableRow = null;
        }

        public TPM_FAMILY_TABLE(byte[] familyTable)
        {
            if (familyTable == null)
            {
                _famTableRow = null;
            }
            else
            {
                UInt32 famTableEntrySize = Pack.Size(new TPM_FAMILY_TABLE_ENTRY());
                // Integer division drops any trailing partial entry: if an entry packed to 10
                // bytes, a 25-byte buffer would give 2 rows and its last 5 bytes would be ignored.
                _famTableRow = new TPM_FAMILY_TABLE_ENTRY[familyTable.Length / famTableEntrySize];
                for (int i = 0; i < _famTableRow.Length; ++i)
                {
                    byte[] item = new byte[famTableEntrySize];
                    Array.Copy(familyTable, i * famTableEntrySize, item, 0, famTableEntrySize);
                    _famTableRow[i] = new TPM_FAMILY_TABLE_ENTRY();
                    Pack.ToObject(item, _famTableRow[i]);
                }
            }
        }

        public TPM_FAMILY_TABLE_ENTRY[] FamilyTableRow
        {
            get { return _famTableRow; }
            set { _famTableRow = value; }
        }
    }
}
