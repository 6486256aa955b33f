/*
 * Converts a DateTime to seconds since the Unix epoch, shifting it to UTC first; times before the
 * epoch give negative values.
 */
using System;

public static class cUtils
{
	private static readonly DateTime unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Seconds since 1 January 1970 (UTC).
	/// </summary>
	public static double ConvertFromTimeToUnix(DateTime time)
	{
		return (time.ToUniversalTime() - unixEpoch).TotalSeconds;
	}
}
