using System;
using System.Runtime.InteropServices;

namespace TpmOrdinals
{
    /// <summary>
    /// Trailer of a command's second authorization session, laid out as the first.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_TRAILER_REQ_AUTH2 : TPM_TRAILER_REQ_AUTH1
    {
    }
}
