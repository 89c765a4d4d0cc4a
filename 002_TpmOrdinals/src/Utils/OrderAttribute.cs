using System;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// Position of a field on the wire; Pack puts the fields of a class that carries it in
    /// ascending Order.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class OrderAttribute : Attribute
    {
        public double Order { get; set; }
    }
}
