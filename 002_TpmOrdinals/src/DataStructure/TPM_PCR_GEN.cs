using System;
using System.Runtime.InteropServices;

namespace TpmOrdinals.DataStructure
{
    /// <summary>
    /// Base of the PCR info structures; it adds no bytes of its own.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class TPM_PCR_GEN
    {
    }
}
