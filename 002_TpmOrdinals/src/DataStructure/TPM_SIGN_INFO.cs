/*
 * Holds the fields of a signing-info structure: a structure tag, four fixed bytes, a replay nonce
 * and a length-prefixed data block. The Size attributes tell the serializer that _fixed spans four
 * bytes and that _data spans as many bytes as _dataLen holds. ToString renders the fields in
 * declaration order.
 */
using System;

using TpmOrdinals.DataEnum;
using TpmOrdinals.Utils;

namespace TpmOrdinals.DataStructure
{
    public class TPM_SIGN_INFO
    {
        UInt16 _tag;
        [Size(FixedSize=4)]
        Byte[] _fixed;
        TPM_NONCE _replay;
        UInt32 _dataLen;
        [Size(VariableSize="_dataLen")]
        Byte[] _data;

        /// <summary>
        /// The default tag is the sign-info structure tag; _data stays null and _dataLen stays
        /// zero, so length and block agree on an empty block.
        /// </summary>
        public TPM_SIGN_INFO()
        {
            _tag = (UInt16)TPM_STRUCTURE_TAG._TPM_STRUCTURE_TAG.TPM_TAG_SIGNINFO;
            _fixed = new byte[4];
            _replay = new TPM_NONCE();
            _dataLen = 0;
        }

        /// <summary>
        /// The arguments are stored as given; nothing here checks that dataLen equals data.Length
        /// or that fixd has four bytes, so callers must keep them consistent.
        /// </summary>
        public TPM_SIGN_INFO(UInt16 tag, Byte[] fixd, TPM_NONCE replay, UInt32 dataLen, Byte[] data)
        {
            _tag = tag;
            _fixed = fixd;
            _replay = replay;
            _dataLen = dataLen;
            _data = data;
        }

        public override string ToString()
        {
            return "Tag: " + Common.StructureTagOutput(_tag) +
                "Fixed: " + HexEncoding.ToString(_fixed) +
                "Replay: " + _replay.ToString() +
                "DataLen: " + Common.ValueOutput(_dataLen) +
                "Data: " + HexEncoding.ToString(_data) + Common.NEW_LINE;
        }

        public UInt16 Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        public Byte[] Fixed
        {
            get { return _fixed; }
            set { _fixed = value; }
        }
        public TPM_NONCE Replay
        {
            get { return _replay; }
            set { _replay = value; }
        }
        public UInt32 DataLen
        {
            get { return _dataLen; }
            set { _dataLen = value; }
        }
        public Byte[] Data
        {
            get { return _data; }
            set { _data = value; }
        }
    }
}
