/*
 * Holds the response to ordinal 0x00000032, which has two authorization trailers: a certify-info
 * structure, then an output data array whose length is kept in OutDataSize. ToString prints only
 * the base text when Size is 10, and otherwise prints every field plus both trailers.
 */
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// response to certify key
    /// </summary>
    public class TPM_CertifyKeyResp : TPM_ORD_RESP_AUTH2
    {
        /// <summary>
        /// Both constructors set this to a new TPM_CERTIFY_INFO_GEN, so ToString can call it on a
        /// fresh instance.
        /// </summary>
        [Order(Order = 2)]
        [Sha1]
        private TPM_CERTIFY_INFO_GEN _certifyInfo;
        [Sha1]
        [Order(Order = 3)]
        private uint _outDataSize;
        /// <summary>
        /// Its length is given by _outDataSize through the Size attribute; both constructors leave
        /// it null.
        /// </summary>
        [Size(VariableSize = "_outDataSize")]
        [Sha1]
        [Order(Order = 4)]
        private byte[] _outData;

        public TPM_CertifyKeyResp()
        {
            _ordinal = 0x00000032;
            _certifyInfo = new TPM_CERTIFY_INFO_GEN();
            _outDataSize = 0;
        }

        public TPM_CertifyKeyResp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x00000032;
            _certifyInfo = new TPM_CERTIFY_INFO_GEN();
            _outDataSize = 0;
        }

        public override string ToString()
        {
            // A Size of 10 short-circuits to the base text, so the body fields and trailers print
            // only when Size has another value.
            if (Size == 10)
                return base.ToString();

            return base.ToString() + " CertifyInfo: " + _certifyInfo.ToString() +
                " OutDataSize: " + Common.ValueOutput(_outDataSize) + Common.NEW_LINE +
                " OutData: " + HexEncoding.ToString(_outData) + Common.NEW_LINE +
                " TrailerAuth1: " + _trailer1.ToString() + Common.NEW_LINE +
                " TrailerAuth2: " + _trailer2.ToString() + Common.NEW_LINE;
        }

        public TPM_CERTIFY_INFO_GEN CertifyInfo
        {
            get { return _certifyInfo; }
            set { _certifyInfo = value; }
        }

        public uint OutDataSize
        {
            get { return _outDataSize; }
            set { _outDataSize = value; }
        }

        public byte[] OutData
        {
            get { return _outData; }
            set { _outData = value; }
        }
    }
}
