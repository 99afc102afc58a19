/*
 * String helpers that clip text from either end, plus a formatter that prints a ModelHourSpan's
 * start and stop times as a lowercase range such as "9:00a - 5:30p".
 */
using System;
using Common.Mobile.Models.Helper;

namespace Common.Mobile.Models.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Keeps the last length characters; shorter strings come back unchanged, and null throws.
        /// </summary>
        public static string Right(this string value, int length)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            if (value.Length > length)
                value = value.Substring(value.Length - length, length);

            return value;
        }

        public static string Left(this string value, int count) => TakeFirst(value, count);

        /// <summary>
        /// Unlike Right, null or empty input is returned as is instead of throwing.
        /// </summary>
        public static string TakeFirst(this string value, int count)
        {
            if (string.IsNullOrEmpty(value)) return value;
            if (value.Length <= count) return value;
            return value.Substring(0, count);
        }

        public static string ToFormattedString(this ModelHourSpan hourSpan)
        {
            // The base date only anchors the times; just hour, minute and the lowercased first
            // AM/PM letter are printed.
            var time = DateTime.Parse("2015-01-01");
            string start = time.Add(hourSpan.StartTime).ToString("h:mmt").ToLower();
            string end = time.Add(hourSpan.StopTime).ToString("h:mmt").ToLower();

            return $"{start} - {end}";
        }
    }
}
