namespace DataStruct
{
    /// <summary>
    /// Names of the custom tracking events.
    /// </summary>
    public enum EventType
    {
        UserFlow,
    }
}
