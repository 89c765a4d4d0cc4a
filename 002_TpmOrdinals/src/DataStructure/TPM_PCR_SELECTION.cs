/*
 * Holds a PCR selection as a big-endian UInt16 count followed by that many bitmap bytes. Pack
 * writes and reads exactly _sizeOfSelect bytes of _pcrSelect, so the count must match the array
 * before packing.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// Which PCRs are meant: bit n of byte i selects PCR 8 * i + n.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_PCR_SELECTION
    {
        private UInt16 _sizeOfSelect;
        [Size(VariableSize = "_sizeOfSelect")]
        private byte[] _pcrSelect;

        public TPM_PCR_SELECTION()
        {
            // With a size of 0, Pack writes no select bytes even while _pcrSelect is null, reads
            // an empty array, and ToString prints an empty PcrSelect.
            _sizeOfSelect = 0;
        }

        public override string ToString()
        {
            return "SizeOfSelect: " + Common.ValueOutput(_sizeOfSelect) + Common.NEW_LINE +
                "PcrSelect: " + HexEncoding.ToString(_pcrSelect) + Common.NEW_LINE;
        }

        public UInt16 SizeOfSelect { get { return _sizeOfSelect; } set { _sizeOfSelect = value; } }
        public byte[] PcrSelect { get { return _pcrSelect; } set { _pcrSelect = value; } }
    }
}
