using System.Windows.Media;

namespace DeviceMonitor.Core.Styles
{
    public class OwnBrushes
    {
        /// <summary>
        /// Each property parses its hex string with BrushConverter on every read, so each access
        /// creates a new brush instance.
        /// </summary>
        public static SolidColorBrush Red => (SolidColorBrush)new BrushConverter().ConvertFrom("#e81b3a");
        public static SolidColorBrush Green => (SolidColorBrush)new BrushConverter().ConvertFrom("#2ca51c");
        public static SolidColorBrush Orange => (SolidColorBrush)new BrushConverter().ConvertFrom("#ed9810");
        public static SolidColorBrush OrangeRed => (SolidColorBrush)new BrushConverter().ConvertFrom("#ed590f");
        public static SolidColorBrush Gray => (SolidColorBrush)new BrushConverter().ConvertFrom("#77726a");
        public static SolidColorBrush Blue => (SolidColorBrush)new BrushConverter().ConvertFrom("#0b51c1");
        public static SolidColorBrush Yellow => (SolidColorBrush)new BrushConverter().ConvertFrom("#ebef04");
        public static SolidColorBrush White => (SolidColorBrush)new BrushConverter().ConvertFrom("#ffffff");
        /// <summary>
        /// Unlike the others, this returns the shared stock IndianRed brush rather than a new one.
        /// </summary>
        public static SolidColorBrush WarrningBrush => Brushes.IndianRed;
        /// <summary>
        /// The eight-digit form puts alpha first, so 0x22 out of 255 makes the same gray as Gray
        /// largely transparent.
        /// </summary>
        public static SolidColorBrush UnusedButtonBrush => (SolidColorBrush)new BrushConverter().ConvertFrom("#2277726a");
    }
}
