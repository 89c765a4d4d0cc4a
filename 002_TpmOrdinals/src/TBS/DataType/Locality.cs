namespace TpmOrdinals.TBS.DataType
{
    /// <summary>
    /// Locality that TBS submits a command at (TBS_COMMAND_LOCALITY_*).
    /// </summary>
    public enum Locality : byte
    {
        ANY = 0
    }
}
