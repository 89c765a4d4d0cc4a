/*
 * Holds the TPM_DAA_Sign response on top of the one-authorization response base: a size and the
 * output data it measures, both Sha1-marked. The Size attribute ties the length of _outputData to
 * _outputSize. The output stays null and the size stays 0 until a response is unpacked into the
 * object.
 */
using System;
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;


namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// TPM_DAA_Sign Response
    /// </summary>
    public class TPM_DAA_SignResp : TPM_ORD_RESP_AUTH1
    {
        /// <summary>
        /// Size of the output data.
        /// </summary>
        [Order(Order = 2)]
        [Sha1()]
        private System.UInt32 _outputSize;
        /// <summary>
        /// The output data of the DAA signing stage.
        /// </summary>
        [Order(Order = 3)]
        [Sha1()]
        [Size(VariableSize = "_outputSize")]
        private byte[] _outputData;

        /// <summary>
        /// Chains to the header constructor with an RSP_AUTH1 tag and a size of 0, so both
        /// constructors go through the same set-up.
        /// </summary>
        public TPM_DAA_SignResp()
            : this(new TPM_HEADER((ushort)TpmOrdinals.DataEnum.TPM_TAG._TPM_TAG.TPM_TAG_RSP_AUTH1_COMMAND, 0))
        {
      
        }

        public TPM_DAA_SignResp(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_DAA_Sign;
            _outputSize = 0;
            _outputData = null;
        }
        
        public override string ToString()
        {
            // A Size of 0x000A (10) covers only the 2-byte tag, the 4-byte size and the 4-byte
            // return code. Such a response has no parameters, so only the base output is printed.
            if (Size == 0x000A)
            {
                return base.ToString();
            }
            else
            {
                return base.ToString()
                     + "OutputSize: " + Common.ValueOutput(_outputSize) +
                     " OutputData: " + HexEncoding.ToString(_outputData) + Common.NEW_LINE
                      + "Trailer: " + Trailer1;
            }
        }

        public uint OutputSize
        {
            get { return _outputSize; }
            set { _outputSize = value; }
        }

        public byte[] OutputData
        {
            get { return _outputData; }
            set { _outputData = value; }
        }
    }
}
