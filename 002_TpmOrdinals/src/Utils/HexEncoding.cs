using System;

namespace TpmOrdinals.Utils
{
    /// <summary>
    /// Prints bytes as upper-case hex.
    /// </summary>
    public class HexEncoding
    {
        /// <summary>
        /// A null or empty array prints as an empty string.
        /// </summary>
        public static string ToString(byte[] bytes)
        {
            if (bytes == null)
                return "";
            return Convert.ToHexString(bytes);
        }
    }
}
