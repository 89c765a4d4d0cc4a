/*
 * Holds the one-auth response for TPM_ORD_Quote2: a short PCR info, a version-info blob and a
 * signature, each blob with its uint length ahead of it. The version info is stored as raw bytes
 * and exposed as a TPM_CAP_VERSION_INFO object through the Pack helper, with a conversion on every
 * get and set. ToString prints only the base text when Size is 10.
 */
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// response to quote2. almost same as the response for quote,
    /// with the exception of the version, and sigsize and sig
    /// </summary>
    public class TPM_Quote2Resp : TPM_ORD_RESP_AUTH1
    {
        [Order(Order = 2)]
        [Sha1]
        private TPM_PCR_INFO_SHORT _pcrData;

        [Order(Order = 3)]
        [Sha1]
        private uint _versionInfoSize;

        [Sha1]
        [Order(Order = 4)]
        [Size(VariableSize = "_versionInfoSize")]
        private byte[] _versionInfo;

        [Order(Order = 5)]
        [Sha1]
        private uint _sigSize;

        [Sha1]
        [Order(Order = 6)]
        [Size(VariableSize = "_sigSize")]
        private byte[] _sig;

        public TPM_Quote2Resp()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote2;
            _pcrData = new TPM_PCR_INFO_SHORT();
            _versionInfoSize = 0;
            // An empty array rather than null, so the VersionInfo getter returns null on a fresh
            // instance; _sig stays null.
            _versionInfo = new byte[0];
            _sigSize = 0;
        }
        public TPM_Quote2Resp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_Quote2;
            _pcrData = new TPM_PCR_INFO_SHORT();
            _versionInfoSize = 0;
            _versionInfo = new byte[0];
            _sigSize = 0;
        }

        public override string ToString()
        {
            if (Size == 10)
                return base.ToString();

            return base.ToString() +
                "PcrData: " + _pcrData.ToString() + Common.NEW_LINE +
                "VersionInfoSize: " + Common.ValueOutput(_versionInfoSize) + Common.NEW_LINE +
                "VersionInfo: " + VersionInfo + Common.NEW_LINE +
                "SigSize: " + Common.ValueOutput(_sigSize) + Common.NEW_LINE +
                "Sig: " + HexEncoding.ToString(_sig) + Common.NEW_LINE +
                "Trailer1: " + _trailer1.ToString();
        }

        public TPM_PCR_INFO_SHORT PcrData
        {
            get { return _pcrData; }
            set { _pcrData = value; }
        }

        public uint VersionInfoSize
        {
            get { return _versionInfoSize; }
            set { _versionInfoSize = value; }
        }

        public TPM_CAP_VERSION_INFO VersionInfo
        {
            get
            {
                // A null or zero-length buffer yields null, which ToString prints as an empty
                // string because C# concatenation treats null as empty.
                if ((_versionInfo == null) || (_versionInfo.Length == 0))
                    return null;
                TPM_CAP_VERSION_INFO resp = new TPM_CAP_VERSION_INFO();
                // Pack.ToObject fills a new object from the stored bytes, and a new object is
                // built on each get, so assign it back through the setter to store any changes.
                Pack.ToObject(_versionInfo, resp);
                return resp;
            }
            set
            {
                if (value == null)
                {
                    _versionInfo = new byte[0];
                    return;
                }

                // Only the buffer is replaced and _versionInfoSize is not touched here, so also
                // set VersionInfoSize to the new buffer length.
                _versionInfo = Pack.ToBuffer(value);
            }
        }

        public uint SigSize
        {
            get { return _sigSize; }
            set { _sigSize = value; }
        }

        public byte[] Sig
        {
            get { return _sig; }
            set { _sig = value; }
        }
    }
}
