using System;

/// <summary>
/// The server's clock: the device clock plus the offset seen in the last server answer.
/// </summary>
public class ServerTime
{
    public static readonly ServerTime Instance = new ServerTime();

    private long m_lOffset;

    public uint CurrentTimeStamp
    {
        get { return (uint)(LocalTimeStamp() + m_lOffset); }
    }

    public void checkServerTime(string serverTime)
    {
        m_lOffset = long.Parse(serverTime) - LocalTimeStamp();
    }

    private static long LocalTimeStamp()
    {
        return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }
}
