using System;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// A field that Pack neither writes nor reads: it stays in the object only.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class BypassAttribute : Attribute
    {
    }
}
