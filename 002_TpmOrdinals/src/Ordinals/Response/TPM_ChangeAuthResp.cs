/*
 * Models the ChangeAuth response with two auth trailers. Construction fixes the ordinal to
 * TPM_ORD_ChangeAuth, and the class adds an output-data count and byte array that ToString prints
 * only when the response is larger than its bare fields.
 */
using System;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    public class TPM_ChangeAuthResp : TPM_ORD_RESP_AUTH2
    {
        [Sha1]
        [Order(Order = 2)]        
        private UInt32 _outDataSize;
        /// <summary>
        /// The Size attribute ties this array's length to _outDataSize by name, and the array stays
        /// null until it is assigned.
        /// </summary>
        [Sha1]
        [Order(Order = 3)]
        [Size(VariableSize = "_outDataSize")]
        private byte[] _outData;

        public TPM_ChangeAuthResp(): base()
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ChangeAuth;
            _outDataSize = 0x00000000;
        }

        public TPM_ChangeAuthResp(TPM_HEADER header): base(header)
        {
            _ordinal = (UInt32)TPM_COMMANDS._TPM_ORD.TPM_ORD_ChangeAuth;
            _outDataSize = 0x00000000;
        }

        public override string ToString()
        {
            // A Size of 0x0A is 10 bytes, which matches 2 for the header tag, 4 for the size and 4
            // for the return code, so in that case nothing else is printed.
            if (Size == 0x0000000A)
            {
                return base.ToString();
            }
            else
            {
                return base.ToString() +
                    "OutDataSize: " + Common.ValueOutput(_outDataSize) + Common.NEW_LINE +
                    "OutData: " + HexEncoding.ToString(_outData) + Common.NEW_LINE +
                    "TrailerAuth1: " + _trailer1.ToString() + Common.NEW_LINE +
                    "TrailerAuth2: " + _trailer2.ToString() + Common.NEW_LINE;
            }
        }

        public UInt32 OutDataSize { get { return _outDataSize; } set { _outDataSize = value; } }
        public byte[] OutData { get { return _outData; } set { _outData = value; } }
    }
}
