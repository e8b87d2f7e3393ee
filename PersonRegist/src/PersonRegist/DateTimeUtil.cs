using System;
using System.Globalization;

namespace PersonRegist
{
    /// <summary>
    /// Turns the face server's UTC time stamps (registration_date, ...) into local time.
    /// </summary>
    public static class DateTimeUtil
    {
        /// <summary>Local time of a UTC time stamp such as "2024-05-01T09:30:00.000".</summary>
        public static DateTime LocalDateTime(string utcText)
        {
            return DateTime.Parse(utcText, CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal).ToLocalTime();
        }

        /// <summary>Local time of the server's UTC time stamp; an empty stamp gives DateTime.MinValue.</summary>
        public static DateTime ConvUTCToLocalDateTime(string utcText)
        {
            if (string.IsNullOrEmpty(utcText))
            {
                return DateTime.MinValue;
            }
            return LocalDateTime(utcText);
        }
    }
}
