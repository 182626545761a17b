/*
 * IntObject wraps a single int, while TenMiliSeconds stores a duration as a count of
 * 10-millisecond units in ms10. TenMiliSeconds converts that count to and from seconds, minutes,
 * hours and an hour-minute DateTime through Domain.Common.TypeConverters. Value reads and writes
 * ms10 directly, and the Seconds and Minutes properties route through the converters. Min and Max
 * are set and copied, but no member here checks ms10 against them.
 */
using System;

namespace Configurator.Logic.Common
{
    public class IntObject
    {
        public int Value { get; set; }
    }

    public class TenMiliSeconds
    {
        public UInt32 ms10;
        public static UInt32 MaxValue { get { return UInt32.MaxValue; } }
        public UInt32 Min { get; set; }
        public UInt32 Max { get; set; }
        public UInt32 Value { get { return ms10; } set { ms10 = value; } }
        /// <summary>
        /// The converter returns a decimal, and the cast to UInt32 drops any fractional part.
        /// </summary>
        public UInt32 Seconds { get { return (UInt32)ToSeconds(); } set { FromSeconds(value); } }
        public UInt32 Minutes { get { return (UInt32)ToMinutes(); } set { FromMinutes(value); } }

        public TenMiliSeconds()
        {
            ms10 = 0;
            Min = 0;
            // Without explicit limits, the range defaults to 0 up to UInt32.MaxValue.
            Max = MaxValue;
        }

        public TenMiliSeconds(UInt32 ms10)
        {
            this.ms10 = ms10;
            Min = 0;
            Max = MaxValue;
        }

        /// <summary>
        /// Copies the value together with the Min and Max limits, so the new object starts with the
        /// same range as the source.
        /// </summary>
        public TenMiliSeconds(TenMiliSeconds tms)
        {
            ms10 = tms.Value;
            Min = tms.Min;
            Max = tms.Max;
        }

        #region Seconds

        public decimal ToSeconds()
        {
            return Domain.Common.TypeConverters.TenMiliSecondToSecond(ms10);
        }

        public void FromSeconds(decimal seconds)
        {
            ms10 = Domain.Common.TypeConverters.SecondToTenMiliSecond(seconds);
        }
#endregion

        #region Minutes
        public decimal ToMinutes()
        {
            return Domain.Common.TypeConverters.TenMiliSecondToMinute(ms10);
        }

        public void FromMinutes(decimal seconds)
        {
            ms10 = Domain.Common.TypeConverters.MinuteToTenMiliSecond(seconds);
        }
        #endregion
        #region Hours
        public decimal ToHours()
        {
            return Domain.Common.TypeConverters.TenMiliSecondToHour(ms10);
        }

        public void FromHours(decimal seconds)
        {
            ms10 = Domain.Common.TypeConverters.HourToTenMiliSecond(seconds);
        }
        #endregion
        #region Hours.Minutes
        public DateTime ToHoursMinutes()
        {
            return Domain.Common.TypeConverters.TenMilisecondsToHM(ms10);
        }

        public void FromHoursMinutes(DateTime dt)
        {
            ms10 = Domain.Common.TypeConverters.HoursMinutesToTenMiliSecond(dt);
        }
        #endregion
    }
}
