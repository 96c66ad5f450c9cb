/*
 * GetUnixTime returns whole seconds since a local-time Unix epoch, while GetDateTime adds the
 * timestamp as milliseconds to an unconverted epoch and maps zero to null.
 */
using System;

namespace Keystroke.Utilities
{
    public static class DateConverter
    {
        public static long GetUnixTime(DateTime date)
        {
            return (long)(date - new DateTime(1970, 1, 1).ToLocalTime()).TotalSeconds;
        }

        public static DateTime? GetDateTime(long timestamp)
        {
            if (timestamp == 0) return null;
            DateTime dtDateTime = new DateTime(1970, 1, 1);
            dtDateTime = dtDateTime.AddMilliseconds(timestamp);
            return dtDateTime;
        }
    }
}
