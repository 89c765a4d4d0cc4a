/*
 * Holds the TPM_MakeIdentity response, which derives from the two-authorization response base and
 * so carries Trailer1 and Trailer2. It holds the new identity key as a TPM_KEY_GEN and an identity
 * binding whose length the Size attribute ties to _identityBindingSize. All three are Sha1-marked.
 */
using System;
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;


namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// TPM_MakeIdentity Response
    /// </summary>
    public class TPM_MakeIdentityResp : TPM_ORD_RESP_AUTH2
    {
        /// <summary>
        /// The TPM_KEY_GEN structure that holds the public portion of the new identity key.
        /// </summary>
        [Order(Order = 2)]
        [Sha1()]
        private TPM_KEY_GEN _idKey;
        /// <summary>
        /// Size of the identity binding signature.
        /// </summary>
        [Order(Order = 3)]
        [Sha1()]
        private System.UInt32 _identityBindingSize;
        /// <summary>
        /// The TPM_IDENTITY_CONTENTS signed with the PRIVATEEK
        /// </summary>
        [Order(Order = 4)]
        [Sha1()]
        [Size(VariableSize = "_identityBindingSize")]
        private byte[] _identityBinding;

        /// <summary>
        /// Only the ordinal and an empty TPM_KEY_GEN are set. _identityBindingSize is left at 0 and
        /// _identityBinding at null until the response is unpacked.
        /// </summary>
        public TPM_MakeIdentityResp()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_MakeIdentity;
            _idKey = new TPM_KEY_GEN();
        }

        public TPM_MakeIdentityResp(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_MakeIdentity;
            _idKey = new TPM_KEY_GEN();
        }

        /// <summary>
        /// A Size of 0x000A means only the 10-byte header came back, so only the base output is
        /// printed. Otherwise the key, the binding and both trailers are appended, each on its own
        /// line.
        /// </summary>
        public override string ToString()
        {
            if (Size == 0x000A)
            {
                return base.ToString();
            }
            else
            {
                // The binding is hex-printed on the same line as its size, while the key and each
                // trailer get their own lines.
                return base.ToString()
                    + Common.NEW_LINE
                    + "IdKey: " + _idKey.ToString()
                    + Common.NEW_LINE
                    + "IdentityBindingSize: " + Common.ValueOutput(_identityBindingSize)
                    + " IdentityBinding: " + HexEncoding.ToString(_identityBinding)
                    + Common.NEW_LINE
                    + "Trailer1: " + Trailer1
                    + Common.NEW_LINE
                    + "Trailer2: " + Trailer2;
            }
        }

        public TPM_KEY_GEN IdKey
        {
            get { return _idKey; }
            set { _idKey = value; }
        }

        public uint IdentityBindingSize
        {
            get { return _identityBindingSize; }
            set { _identityBindingSize = value; }
        }

        /// <summary>
        /// This getter returns null on an object that was built but never filled from a response.
        /// </summary>
        public byte[] IdentityBinding
        {
            get { return _identityBinding; }
            set { _identityBinding = value; }
        }
    }
}
