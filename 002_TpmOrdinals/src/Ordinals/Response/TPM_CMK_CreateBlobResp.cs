/*
 * Response for the CMK_CreateBlob ordinal: two length-prefixed byte blocks, a random block and an
 * output block, followed by the authorization trailer from the base. The Size attributes tie each
 * array's length to the size field declared before it, and Order values 2 to 5 give the sequence
 * size, bytes, size, bytes. Both constructors start the blocks null with zero sizes until they are
 * filled in.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_CMK_CreateBlobResp : TPM_ORD_RESP_AUTH1
    {
                      
        [Sha1()]                
        [Order(Order = 2)]
        UInt32 _randomSize;

        [Sha1()]
        [Size(VariableSize = "_randomSize")]
        [Order(Order = 3)]
        Byte[] _random;

        [Sha1()]        
        [Order(Order = 4)]
        UInt32 _outDataSize;

        [Sha1()]
        [Size(VariableSize = "_outDataSize")]
        [Order(Order = 5)]
        Byte[] _outData;

        public TPM_CMK_CreateBlobResp()
            : base()
        {
            _ordinal =(UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_CMK_CreateBlob;
            _randomSize = 0;
            _random = null;
            _outDataSize = 0;
            _outData = null;
        }

        public TPM_CMK_CreateBlobResp(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_CMK_CreateBlob;
            _randomSize = 0;
            _random = null;
            _outDataSize = 0;
            _outData = null;
        }

        public override string ToString()
        {
            // When Size equals 10 only the base text is returned, so the size fields, both blocks
            // and the trailer are left out of the output.
            if (this.Size == 10)
            {
                return base.ToString();
            }
            else
            {
                // Each block is printed after its size, in the same order as the Order attributes.
                return base.ToString() + "RandomSize: " + Common.ValueOutput(_randomSize) + Common.NEW_LINE +
                    "Random: " + HexEncoding.ToString(_random) + Common.NEW_LINE +
                    "OutDataSize: " + Common.ValueOutput(_outDataSize) + Common.NEW_LINE +
                    "OutData: " + HexEncoding.ToString(_outData) + Common.NEW_LINE +
                    "Trailer1: " + Trailer1.ToString() + Common.NEW_LINE;
            }
        }


        public Byte[] Random
        {
            get { return _random; }
            set { _random = value; }
        }

        public UInt32 RandomSize
        {
            get { 
                return _randomSize; 
            }
            set { _randomSize = value; }
        }

        public UInt32 OutDataSize
        {
            get { return _outDataSize; }
            set { 
                _outDataSize = value; }
        }

        public Byte[] OutData
        {
            get { return _outData; }
            set { _outData = value; }
        }
    }
}
