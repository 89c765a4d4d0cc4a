/*
 * Holds the response for ordinal 0x0000001A: a single digest of directory contents. Both
 * constructors create it empty, and ToString prints it after the base text unless Size is 10.
 */
using TpmOrdinals.Ordinals.Response;
using TpmOrdinals.DataStructure;
using TpmOrdinals.Utils;

namespace TpmOrdinals.Ordinals.Response
{
    /// <summary>
    /// response to dir read
    /// </summary>
    public class TPM_DirReadResp : TPM_ORD_GEN_RESP
    {
        /// <summary>
        /// Public, unlike the other fields, so it can be read directly or through the lowercase
        /// dirContent property.
        /// </summary>
        [Order(Order = 2)]
        [Sha1]
        public TPM_DIGEST _dirContents;

        public TPM_DirReadResp()
        {
            _ordinal = 0x0000001A;
            _dirContents = new TPM_DIGEST();
        }

        public TPM_DirReadResp(TPM_HEADER header)
            :
            base(header)
        {
            _ordinal = 0x0000001A;
            _dirContents = new TPM_DIGEST();
        }

        public override string ToString()
        {
            if (Size == 10)
                return base.ToString();

            return base.ToString() +
                "DIR CONTENTS: " + _dirContents.ToString() + Common.NEW_LINE;
        }

        public TPM_DIGEST dirContent
        {
            get { return _dirContents; }
            set { _dirContents = value; }
        }
    }
}
