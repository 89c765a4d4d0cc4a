/*
 * Holds a PCR selection followed by a size-prefixed block of PCR values; the constructor creates
 * the selection and sets the size to zero, leaving the value array null.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The values of the selected PCRs, 20 bytes each, in the order of the selection.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_PCR_COMPOSITE
    {
        private TPM_PCR_SELECTION _select;
        private UInt32 _valueSize;
        /// <summary>
        /// At 20 bytes per PCR, three selected PCRs give 60 bytes here with _valueSize = 60; the
        /// setters do not compute the size.
        /// </summary>
        [Size(VariableSize = "_valueSize")]
        private byte[] _pcrValue;

        public TPM_PCR_COMPOSITE()
        {
            _select = new TPM_PCR_SELECTION();
            _valueSize = 0;
        }

        public override string ToString()
        {
            return "Select: " + _select.ToString() +
                "ValueSize: " + Common.ValueOutput(_valueSize) + Common.NEW_LINE +
                "PcrValue: " + HexEncoding.ToString(_pcrValue) + Common.NEW_LINE;
        }

        public TPM_PCR_SELECTION Select { get { return _select; } set { _select = value; } }
        public UInt32 ValueSize { get { return _valueSize; } set { _valueSize = value; } }
        public byte[] PcrValue { get { return _pcrValue; } set { _pcrValue = value; } }
    }
}
