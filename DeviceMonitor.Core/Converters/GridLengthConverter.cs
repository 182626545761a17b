/*
 * Converts a boxed double into a pixel-unit GridLength for binding, and converts back by reading
 * the length's Value.
 */
using System;
using System.Windows;
using System.Windows.Data;

namespace DeviceMonitor.Core.Converters
{
    [ValueConversion(typeof(GridLength), typeof(double))]
    public class GridLengthConverter : IValueConverter
    {
        #region Public methods

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast needs a boxed double. A null source or any other boxed type, such as an
            // int, throws here.
            double gridLength = (double)value;
            var ret = new GridLength(gridLength);

            return ret;

        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Value drops the unit type, so a star length of 2* comes back as plain 2.
            return ((GridLength)value).Value;
        }

        #endregion
    }
}
