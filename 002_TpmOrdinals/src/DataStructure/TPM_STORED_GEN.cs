/*
 * Holds two length-prefixed byte arrays, seal info and then encrypted data, each paired with a
 * UInt32 count field that its Size attribute names. ToString renders the counts as values and the
 * arrays as hex text. TPM_STORED_DATA12 derives from it and places its own fields at lower order
 * values.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// Reference: tpm spec
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_STORED_GEN
    {        
        [Order(Order = 2)]
        protected UInt32 _sealInfoSize; //"data.c"
        
        /// <summary>
        /// The Size attribute links this array's length to the _sealInfoSize field by name, so
        /// renaming that field means updating the string too.
        /// </summary>
        [Order(Order = 3)]
        [Size(VariableSize = "_sealInfoSize")]
        protected byte[] _sealInfo;
        
        [Order(Order = 4)]
        protected UInt32 _encDataSize; //"data.c"
        [Size(VariableSize = "_encDataSize")]
        [Order(Order = 5)]
        protected byte[] _encData;
        
        /// <summary>
        /// Both counts start at zero, while both arrays stay null until they are assigned.
        /// </summary>
        public TPM_STORED_GEN()
        {
            _sealInfoSize = 0x00000000;
            _encDataSize = 0x00000000;
        }

        /// <summary>
        /// Counts and arrays are taken separately and are not compared here, so a caller passing a
        /// 20-byte array should also pass 20 as its size.
        /// </summary>
        public TPM_STORED_GEN(UInt32 sealInfoSize, byte[] sealInfo, UInt32 encDataSize, byte[] encData)
        {            
            _sealInfoSize = sealInfoSize;
            _sealInfo = sealInfo;
            _encDataSize = encDataSize;
            _encData = encData;
        }

        public override string ToString()
        {
            return "SEAL INFO SIZE:" + Common.ValueOutput(_sealInfoSize) + Common.NEW_LINE +
                    "SEAL INFO:" + HexEncoding.ToString(_sealInfo) + Common.NEW_LINE +
                    "ENC DATA SIZE:" + Common.ValueOutput(_encDataSize) + Common.NEW_LINE +
                    "ENC DATA:" + HexEncoding.ToString(_encData) + Common.NEW_LINE;
        }

        public UInt32 SealInfoSize { get { return _sealInfoSize; } set { _sealInfoSize = value; } }
        public byte[] SealInfo { get { return _sealInfo; } set { _sealInfo = value; } }
        public UInt32 EncDataSize { get { return _encDataSize; } set { _encDataSize = value; } }
        public byte[] EncData { get { return _encData; } set { _encData = value; } }
    }
}
