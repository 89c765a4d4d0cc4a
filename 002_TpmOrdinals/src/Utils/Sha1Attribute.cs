using System;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// Marks a field that belongs to the parameter digest of a command or reply.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class Sha1Attribute : Attribute
    {
    }
}
