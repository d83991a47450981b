/*
 * Checks that a string is a timestamp of the form YYYY-MM-DDTHH:MM:SS, with an optional fraction
 * of one to nine digits and a required Z or ±HH:MM offset. The fields must form a real calendar
 * time, and its UTC equivalent must fit in DateTime. The file also defines an exception whose
 * message states that a raw put document must carry a storedAt stamp.
 */
using System;

namespace PelbeLio.Networking
{
    internal static class CultNetStoredAtStamp
    {
        public static bool IsStamp(string text)
        {
            // Twenty characters is the shortest accepted form: nineteen for the date and time plus
            // a single Z.
            if (text == null || text.Length < 20)
                return false;
            if (!Digits(text, 0, 4, out var year) || text[4] != '-'
                || !Digits(text, 5, 2, out var month) || text[7] != '-'
                || !Digits(text, 8, 2, out var day) || text[10] != 'T'
                || !Digits(text, 11, 2, out var hour) || text[13] != ':'
                || !Digits(text, 14, 2, out var minute) || text[16] != ':'
                || !Digits(text, 17, 2, out var second))
                return false;
            // The range tests run before DaysInMonth, which throws for a year or month out of
            // range, so short-circuit order reaches that call only with valid values.
            if (year < 1 || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month)
                || hour > 23 || minute > 59 || second > 59)
                return false;
            var index = 19;
            if (index < text.Length && text[index] == '.')
            {
                index++;
                var fractionStart = index;
                while (index < text.Length && IsDigit(text[index]))
                    index++;
                var fractionLength = index - fractionStart;
                if (fractionLength < 1 || fractionLength > 9)
                    return false;
            }
            if (index >= text.Length)
                return false;
            if (text[index] == 'Z')
                return index == text.Length - 1;
            // An offset must be exactly six characters (sign, HH, colon, MM) with nothing after
            // it.
            if (text.Length - index != 6)
                return false;
            var sign = text[index] == '+' ? 1L : text[index] == '-' ? -1L : 0L;
            if (sign == 0L || !Digits(text, index + 1, 2, out var offsetHour) || text[index + 3] != ':'
                || !Digits(text, index + 4, 2, out var offsetMinute) || offsetHour > 23 || offsetMinute > 59)
                return false;
            // For +05:30, 330 minutes of ticks are subtracted from the local ticks to get UTC; a
            // minus sign makes the product negative, so those ticks are added instead.
            var offsetTicks = (offsetHour * 60L + offsetMinute) * TimeSpan.TicksPerMinute * sign;
            var ticks = new DateTime(year, month, day, hour, minute, second).Ticks - offsetTicks;
            // A time near either end of DateTime's range can leave it after the offset shift; for
            // example, midnight on the first day of year 1 at +01:00 gives negative ticks.
            return ticks >= DateTime.MinValue.Ticks && ticks <= DateTime.MaxValue.Ticks;
        }

        private static bool IsDigit(char c) => c >= '0' && c <= '9';

        private static bool Digits(string text, int start, int count, out int value)
        {
            value = 0;
            for (var i = start; i < start + count; i++)
            {
                if (i >= text.Length || !IsDigit(text[i]))
                    return false;
                // Digits accumulate left to right, so "07" gives 0 and then 7.
                value = value * 10 + (text[i] - '0');
            }
            return true;
        }
    }

    internal sealed class CultNetStoredAtStampException : Exception
    {
        public CultNetStoredAtStampException() : base("a raw put document must carry a storedAt stamp")
        {
        }
    }
}
