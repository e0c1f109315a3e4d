using System;

/// <summary>
/// Turns the server's times, UTC milliseconds since the Unix epoch, into DateTime.
/// </summary>
public class ServerTimeMaster
{
    public static DateTime FromUnixTime(long unixTimeMillis)
    {
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(unixTimeMillis);
    }
}
