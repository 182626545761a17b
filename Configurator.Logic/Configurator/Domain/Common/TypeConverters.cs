/*
 * Static helpers that convert between display values and device units: percent strings, brush
 * colours, and times that the device counts in ten-millisecond units (100 per second, 6,000 per
 * minute, 360,000 per hour). Methods that convert decimals to units truncate toward zero, and
 * methods that convert units back to decimals divide exactly.
 */
using System;
using System.Globalization;

using System.Windows.Media;
using System.Threading;

namespace Domain.Common
{
    public static class TypeConverters
    {
        public static string StringToPercentValue(string value)
        {
            // Only the exact UI culture name tr-TR puts the sign first, giving "%50"; every other
            // culture gives "50%".
            if (Thread.CurrentThread.CurrentUICulture.Name == "tr-TR")
            {
                return "%" + value;
            }
            return value + "%";
        }

        public static Color BrushToColor(this Brush brush)
        {
            if (brush == null)
                throw new ArgumentNullException("BrushToColor");
            // Reads SolidColorBrush.ColorProperty through GetValue, so the brush is treated as a
            // solid colour, and the rebuilt Color carries the same four channels.
            byte alpha = ((Color)(brush.GetValue(SolidColorBrush.ColorProperty))).A;
            byte green = ((Color)(brush.GetValue(SolidColorBrush.ColorProperty))).G;
            byte red = ((Color)(brush.GetValue(SolidColorBrush.ColorProperty))).R;
            byte blue = ((Color)(brush.GetValue(SolidColorBrush.ColorProperty))).B;
            return Color.FromArgb(alpha, red, green, blue);
        }


        public static int MilisecondsToSeconds(int miliseconds)
        {
            // Integer division truncates toward zero: 1999 gives 1 and -1500 gives -1.
            return miliseconds / 1000;
        }

        internal static uint SecondToTenMiliSecond(decimal dSeconds)
        {
            // Fractions below one unit are dropped, so 1.234 s gives 123. The decimal-to-uint cast
            // throws OverflowException for negative or too large values, in checked and unchecked
            // code alike.
            return (uint)(dSeconds * 100);
        }

        internal static decimal TenMiliSecondToSecond(uint iTenMiliSec)
        {
            return (decimal)iTenMiliSec / 100;
        }

        internal static uint MinuteToTenMiliSecond(decimal dMinutes)
        {
            return (uint)(dMinutes * 100 * 60);
        }

        internal static decimal TenMiliSecondToMinute(uint iTenMiliSec)
        {
            return (decimal)iTenMiliSec / (100 * 60);
        }

        internal static uint HourToTenMiliSecond(decimal dHours)
        {
            return (uint)(dHours * 100 * 60 * 60);
        }

        internal static decimal TenMiliSecondToHour(uint iTenMiliSec)
        {
            return (decimal)iTenMiliSec / (100 * 60 * 60);
        }

        public static string SecondsToHMS(int seconds, string ifLessThanZero = "")
        {
            string timeSince;

            var timeSpan = TimeSpan.FromSeconds(seconds);

            // 86,400 seconds or more shows days, so 90061 gives "1.01:01:01"; 0 to 86,399 gives
            // unpadded hours, so 3725 gives "1:02:05"; negative input returns ifLessThanZero.
            if (seconds >= 24 * 60 * 60)
            {
                timeSince = timeSpan.ToString(@"d\.hh\:mm\:ss");
            }
            else if (seconds >= 0)
            {
                timeSince = timeSpan.ToString(@"h\:mm\:ss");
            }
            else
            {
                timeSince = ifLessThanZero;
            }

            return timeSince;
        }


        public static DateTime TenMilisecondsToHM(uint iTenMiliSec)
        {
            // The first remainder drops whole days (8,640,000 units) and the second drops whole
            // hours, and seconds are lost: 9,090,000 leaves 450,000 for 1 hour and 90,000 for 15
            // minutes, giving 01:15 on a fixed calendar day.
            uint StripHours = iTenMiliSec % (24 * 360000);
            uint StripMinutes = iTenMiliSec % (360000);
            uint hour = (uint)TenMiliSecondToHour(StripHours);
            uint minute = (uint)TenMiliSecondToMinute(StripMinutes);

            return DateTime.ParseExact("2001-01-01 " + hour.ToString("D2") + ":" + minute.ToString("D2"), "yyyy-MM-dd HH:mm",
                                       CultureInfo.InvariantCulture);
        }

        public static uint HoursMinutesToTenMiliSecond(DateTime value)
        {
            // Inverse of TenMilisecondsToHM for the time of day only; seconds and the date are
            // ignored, so 01:15 gives 450,000.
            return (uint)((value.Hour * 3600 + value.Minute * 60) * 100);
        }

    }
}
