/*
 * Turns a zone mode and up to two numbers from a multi-binding into Visible or Collapsed, using
 * Functions.IsNotZeroNumber for the numeric tests. The mode test and the numeric tests set
 * separate flags, which are combined only in the final expression. The binding is one-way, because
 * converting back throws.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Configurator.Logic.Common;
using Domain.Device.Inputs.ZoneMode;

namespace DeviceMonitor.Core.Converters
{
    /// <summary>
    /// Visible only for a Wireless-mode zone when the second value is a non-zero number and any third
    /// value is also non-zero.
    /// </summary>
    public class ModeAndZeroToVisibilityConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            bool isBreak24InputMode = false;
            // value[0] is read without a length check, so the binding must supply at least one
            // value. A first value that is not an IInputZoneMode leaves the result Collapsed.
            if (value[0] is IInputZoneMode mode && mode.Type == InputZoneModeType.Wireless)
                isBreak24InputMode = true;
            bool hiddenByIsNumberNotNull = true;
            // With only one bound value the hidden flag stays true, so the result is Collapsed.
            if (value.Length > 1)
            {
                if (Functions.IsNotZeroNumber(value[1]))
                    hiddenByIsNumberNotNull = false;
            }
            if (value.Length > 2)
            {
                // The third value can only hide again. For example, [Wireless mode, 5, 0] becomes
                // visible at the second value, is hidden again here and ends Collapsed.
                if (!Functions.IsNotZeroNumber(value[2]))
                    hiddenByIsNumberNotNull = true;
            }
            return isBreak24InputMode && !hiddenByIsNumberNotNull ? Visibility.Visible : Visibility.Collapsed;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
