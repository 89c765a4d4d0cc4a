using System;
using System.Runtime.InteropServices;
using TpmOrdinals.Utils;

namespace TpmOrdinals
{
    /// <summary>
    /// Base of the auth trailers that follow a command's or reply's parameters.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_TRAILER_GEN
    {
        /// <summary>
        /// False where a parsed reply ended before its trailer; not on the wire.
        /// </summary>
        [Bypass]
        private bool _present;

        public TPM_TRAILER_GEN()
        {
            _present = true;
        }

        public bool Present { get { return _present; } set { _present = value; } }
    }
}
