/*
 * Holds the TPM_CertifySelfTest request fields on top of the one-authorization request base. Its
 * own fields are numbered from 2 by Order attributes. Only the nonce carries the Sha1 attribute;
 * the key handle does not.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// TPM_Certifyselftest Request structure
    /// </summary>
    public class TPM_CertifySelfTestReq : TPM_ORD_REQ_AUTH1
    {
        /// <summary>
        /// Key handle of identity key.
        /// </summary>
        [Order(Order = 2)]
        private uint _keyHandle;
        /// <summary>
        /// The nonce to be used in the quote signature
        /// </summary>        
        [Sha1()]
        [Order(Order = 3)]
        private TPM_NONCE _antiReplay;

        /// <summary>
        /// Starts with a zero key handle and a new empty nonce, so the caller must set both before
        /// sending.
        /// </summary>
        public TPM_CertifySelfTestReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CertifySelfTest;
            _keyHandle = 0;
            _antiReplay = new TPM_NONCE();

        }

        /// <summary>
        /// The base constructor runs first with the given header, and then the same defaults as the
        /// parameterless constructor are applied.
        /// </summary>
        public TPM_CertifySelfTestReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_CertifySelfTest;
            _keyHandle = 0;
            _antiReplay = new TPM_NONCE();

        }

        /// <summary>
        /// Each field is put on its own line after the base output, and the inherited _trailer1
        /// comes last.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + Common.NEW_LINE
                + " KeyHandle: " + Common.ValueOutput(_keyHandle)
                + Common.NEW_LINE
                + " Nonce: " + _antiReplay.ToString()
                + Common.NEW_LINE
                + " Trailer : " + _trailer1.ToString();

        }

        public uint KeyHandle
        {
            get
            {
                return _keyHandle;
            }
            set
            {
                _keyHandle = value;
            }
        }


        /// <summary>
        /// The nonce is exposed as Nonce although the field is named _antiReplay.
        /// </summary>
        public TPM_NONCE Nonce
        {
            get
            {
                return _antiReplay;
            }
            set
            {
                _antiReplay = value;
            }
        }  
    }
}
