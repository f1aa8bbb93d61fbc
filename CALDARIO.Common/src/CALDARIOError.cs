namespace CALDARIO.Common
{
    /// <summary>
    /// Result codes of the data layer, returned as int; NONE is success.
    /// </summary>
    public enum CALDARIOError
    {
        NONE = 0,
        DATABASE_NO_MATCH = 1
    }
}
