/*
 * Holds the TPM_DirWriteAuth request: the DIR index to write and the digest to write there. Both
 * are Sha1-marked, on top of the one-authorization request base. Both constructors set the same
 * defaults, and the header overload hands its header to the base first.
 */
using TpmOrdinals.Utils;
using TpmOrdinals.DataStructure;

namespace TpmOrdinals.Ordinals.Request
{
    /// <summary>
    /// Defines the behavior for writing to a DIR.
    /// </summary>
    public class TPM_DirWriteAuthReq : TPM_ORD_REQ_AUTH1
    {
        /// <summary>
        /// The target index in the DIR to write.
        /// </summary>
        [Sha1()]
        [Order(Order = 2)]
        private uint _dirIndex;

        /// <summary>
        /// The value to write. 
        /// </summary>
        [Sha1()]
        [Order(Order = 3)]
        private TPM_DIGEST _newContents;

        
        /// <summary>
        /// Defaults to DIR index 0 and an empty digest.
        /// </summary>
        public TPM_DirWriteAuthReq()
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_DirWriteAuth;
            _dirIndex = 0;
            _newContents = new TPM_DIGEST();
        }

        public TPM_DirWriteAuthReq(TPM_HEADER header)
            : base(header)
        {
            _ordinal = (uint)TPM_COMMANDS._TPM_ORD.TPM_ORD_DirWriteAuth;
            _dirIndex = 0;
            _newContents = new TPM_DIGEST();
        }

        /// <summary>
        /// No line breaks are placed between the index, contents and trailer, so they run together
        /// on one line, and a single line break follows at the end.
        /// </summary>
        public override string ToString()
        {
            return base.ToString()
                + "DIR INDEX:" + Common.ValueOutput(_dirIndex)
                + "NEW CONTENTS: " + _newContents.ToString()
                + "TRAILER AUTH1:" + _trailer1.ToString()
                + Common.NEW_LINE;
        }

        /// <summary>
        /// The lower-case property names dirIndex and newContents stand as they are; callers refer
        /// to them by these names.
        /// </summary>
        public uint dirIndex
        {
            get { return _dirIndex; }
            set { _dirIndex = value; }
        }

        public TPM_DIGEST newContents
        {
            get { return _newContents; }
            set { _newContents = value; }
        }
    }
}
