using System;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// Length of an array on the wire: the value of the field named by VariableSize, which comes
    /// before the array, or FixedSize elements.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SizeAttribute : Attribute
    {
        public string VariableSize { get; set; }
        public int FixedSize { get; set; }
    }
}
