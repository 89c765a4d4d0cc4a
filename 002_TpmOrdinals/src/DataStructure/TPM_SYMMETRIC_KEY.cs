/*
 * Describes a symmetric key as an algorithm id, an encryption scheme and a byte block whose length
 * is held in _size, and gives it value equality. Equals and GetHashCode both read only the first
 * _size bytes of _data, so two keys with equal header fields and equal leading bytes match even if
 * their arrays differ past that point. Both loops index _data up to _size, so _data must hold at
 * least _size bytes whenever _size is non-zero.
 */
using System;
using System.Runtime.InteropServices;
using TpmOrdinals.DataType;
using TpmOrdinals.Utils;



namespace TpmOrdinals.DataStructure
{
    //p 50 TPM Main Part 2
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_SYMMETRIC_KEY
    {
        UInt32 _algId;
        UInt16 _encScheme;
        UInt16 _size;
        [Size(VariableSize = "_size")]
        Byte[] _data;

        public TPM_SYMMETRIC_KEY()
        {
            // Defaults are the RSA algorithm id and the OAEP SHA-1 scheme with size zero and null
            // data; with _size at zero, Equals and GetHashCode skip the byte loop.
            _algId = (UInt32)TPM_ALGORITHM_ID._TPM_ALGORITHM_ID.TPM_ALG_RSA;
            _encScheme = (UInt16)TPM_KEY_USAGE._TPM_ENC_SCHEME.TPM_ES_RSAESOAEP_SHA1_MGF1;
            _size = 0;
        }

        public TPM_SYMMETRIC_KEY(UInt32 algId, UInt16 encScheme, UInt16 size, Byte[] data)
        {
            _algId = algId;
            _encScheme = encScheme;
            _size = size;
            _data = data;
        }

        public override string ToString()
        {
            return "ALG ID:" + Common.AlgorithmIdOutput(_algId) + Common.NEW_LINE +
                "ENC SCHEME:" + Common.EncSchemeOutput(_encScheme) + Common.NEW_LINE +
                "SIZE:" + Common.ValueOutput(_size) + Common.NEW_LINE +
                "DATA:" + HexEncoding.ToString(_data) + Common.NEW_LINE;

        }

        /// <summary>
        /// Hashes the first _size bytes of the data, the bytes that Equals compares.
        /// </summary>
        public override int GetHashCode()
        {
            int dataHash = 0;
            for (int i = 0; i < _size; i++)
            {
                // Example: data {1, 2} with _size 2 gives (0 * 31 + 1) * 31 + 2 = 33.
                dataHash = dataHash * 31 + _data[i];
            }
            // XOR of the field hashes and the byte hash keeps equal keys at equal codes, as Equals
            // requires.
            return _algId.GetHashCode() ^ dataHash ^ _encScheme.GetHashCode() ^ _size.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The exact type test means an instance of a derived class never equals a
            // TPM_SYMMETRIC_KEY, which keeps the comparison symmetric.
            if (obj == null || obj.GetType() != typeof(TPM_SYMMETRIC_KEY))
            {
                return false;
            }
            TPM_SYMMETRIC_KEY tempObj = (TPM_SYMMETRIC_KEY)obj;
            // Header fields are compared first, so the byte loop only runs when both sides declare
            // the same _size.
            if (tempObj._algId != _algId || tempObj._encScheme != _encScheme || tempObj._size != _size)
                return false;
            for (int i = 0; i < _size; i++)
            {
                if (tempObj._data[i] != _data[i])
                {
                    return false;
                }

            }
            return true;
        }

        public UInt32 AlgId
        {
            get { return _algId; }
            set { _algId = value; }
        }
        public UInt16 EncScheme
        {
            get { return _encScheme; }
            set { _encScheme = value; }
        }
        public UInt16 Size
        {
            get { return _size; }
            set { _size = value; }
        }
        public Byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
