/*
 * Response for the ConvertMigrationBlob ordinal: one length-prefixed output block followed by the
 * authorization trailer from the base. The Size attribute ties the array's length to _outDataSize,
 * and Order values 2 and 3 put the size before the bytes. Both constructors start with a zero size
 * and a null block.
 */
using System;

using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_ConvertMigrationBlobResp : TPM_ORD_RESP_AUTH1
    {

        [Sha1()]
        [Order(Order = 2)]
        UInt32 _outDataSize;

        [Sha1()]
        [Size(VariableSize="_outDataSize")]
        [Order(Order = 3)]
        Byte[] _outData;


        public TPM_ConvertMigrationBlobResp()
            : base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ConvertMigrationBlob;
            _outDataSize = 0;
            _outData = null;
        }

        public TPM_ConvertMigrationBlobResp(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ConvertMigrationBlob;
            _outDataSize = 0;
            _outData = null;
        }

        public override string ToString()
        {
            // When Size equals 10 only the base text is returned, without the output block or the
            // trailer.
            if (this.Size == 10)
            {
                return base.ToString();
            }
            else
            {
                return base.ToString() + "OutDataSize: " + Common.ValueOutput(_outDataSize) + Common.NEW_LINE +
                    "OutData: " + HexEncoding.ToString(_outData) + Common.NEW_LINE +
                    "Trailer1: " + Trailer1.ToString() + Common.NEW_LINE;
            }
        }
     
        
        public UInt32 OutDataSize
        {
            get { return _outDataSize; }
            set { _outDataSize = value; }
        }

        public Byte[] OutData
        {
            get { return _outData; }
            set { _outData = value; }
        }
    }
}
