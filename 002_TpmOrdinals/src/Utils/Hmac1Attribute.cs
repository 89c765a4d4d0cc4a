using System;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// Marks a trailer field that belongs to the HMAC input of the first auth session.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class Hmac1Attribute : Attribute
    {
    }
}
