using System;
using System.Runtime.InteropServices;

namespace TpmOrdinals.TBS.DataStructure
{
    /// <summary>
    /// Parameters of a TBS context: only the version of the structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TBS_CONTEXT_PARAMS
    {
        private UInt32 _version;

        public UInt32 Version { get { return _version; } set { _version = value; } }
    }
}
