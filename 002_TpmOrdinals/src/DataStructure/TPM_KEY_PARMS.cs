/*
 * Holds a key's algorithm ID, encryption and signature schemes and a size-prefixed parameter blob.
 * The default constructor zeroes everything and leaves the blob null; the copy constructor gives
 * the new object its own copy of the blob. ToString prints five labeled lines ending in NEW_LINE,
 * which the key structures rely on when they embed it.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// The algorithm and schemes of a key, with the parameters that the algorithm needs.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_KEY_PARMS
    {
        private UInt32 _algorithmID;
        private UInt16 _encScheme;
        private UInt16 _sigScheme;
        private UInt32 _parmSize;
        [Size(VariableSize = "_parmSize")]
        private byte[] _parms;

        public TPM_KEY_PARMS()
        {
            _algorithmID = 0;
            _encScheme = 0;
            _sigScheme = 0;
            _parmSize = 0;
        }

        /// <summary>
        /// Copy: the parameter bytes are cloned.
        /// </summary>
        public TPM_KEY_PARMS(TPM_KEY_PARMS keyParms)
        {
            _algorithmID = keyParms.AlgorithmID;
            _encScheme = keyParms.EncScheme;
            _sigScheme = keyParms.SigScheme;
            _parmSize = keyParms.ParmSize;
            // A null blob stays null instead of throwing; otherwise the clone means that editing
            // one object's bytes leaves the other's alone, so a 12-byte blob copied and then
            // changed in the copy keeps the source's 12 bytes as they were.
            _parms = keyParms.Parms == null ? null : (byte[])keyParms.Parms.Clone();
        }

        public override string ToString()
        {
            return "AlgorithmID: " + Common.AlgorithmIdOutput(_algorithmID) + Common.NEW_LINE +
                "EncScheme: " + Common.EncSchemeOutput(_encScheme) + Common.NEW_LINE +
                "SigScheme: " + Common.ValueOutput(_sigScheme) + Common.NEW_LINE +
                "ParmSize: " + Common.ValueOutput(_parmSize) + Common.NEW_LINE +
                "Parms: " + HexEncoding.ToString(_parms) + Common.NEW_LINE;
        }

        public UInt32 AlgorithmID { get { return _algorithmID; } set { _algorithmID = value; } }
        public UInt16 EncScheme { get { return _encScheme; } set { _encScheme = value; } }
        public UInt16 SigScheme { get { return _sigScheme; } set { _sigScheme = value; } }
        public UInt32 ParmSize { get { return _parmSize; } set { _parmSize = value; } }
        public byte[] Parms { get { return _parms; } set { _parms = value; } }
    }
}
