namespace TpmOrdinals.TBS.DataType
{
    /// <summary>
    /// Priority that TBS schedules a command with (TBS_COMMAND_PRIORITY_*).
    /// </summary>
    public enum Priority : uint
    {
        NORMAL = 200
    }
}
