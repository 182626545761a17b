/*
 * Base type for decoded monitor events: it holds the timestamp and a clamped signal level and bit
 * error rate, and supplies the log line prefix, debug text, log colour and the log and save
 * switches that subclasses override.
 */
using System;
using System.Windows.Media;
using Configurator.Devices.Events;

namespace Configurator.Logic.Monitor.MonitorTypes
{
	using Configurator.Logic.Device.Events;
	using Configurator.Logic.Monitor;

	public class MonitorEvent
	{
        public DateTime DateTime { get; private set; }
		public byte Signal
		{
			get;
            set;
        }
		public byte Ber
        {
			get;
            set;
        }
        /// <summary>
        /// Shared colours, parsed once from hex strings, returned by subclasses from
        /// GetColorForLogGUI.
        /// </summary>
        protected static Color Green = (Color)ColorConverter.ConvertFromString("#2ca51c");
        protected static Color Blue = (Color)ColorConverter.ConvertFromString("#14838b");
        protected static Color Black = Colors.Black;
        protected static Color BlueViolet = (Color)ColorConverter.ConvertFromString("#b94bd6");
        protected static Color White = Colors.White;

        public MonitorEvent(DateTime dateTime, byte signal, byte ber)
        {
            DateTime = dateTime;
            // 0 and 99 both map to 0 and anything above 32 is capped: 99 gives 0, 40 gives 32, 15
            // stays 15.
            this.Signal = (signal == 0x00 || signal == 99) ? (byte) 0 : (signal > 32 ? (byte)32 : signal);
            this.Ber = ber;
        }

        public virtual string ToString(IDeviceEventManager deviceEventManager)
        {
            return DateTime.ToString("yyyy-MM-dd HH:mm:ss.ff") + String.Format("\t({0},{1})\t", Signal, Ber);
        }

        public virtual string ToDebugString()
        {
            // Uses a 12-hour clock without hundredths, unlike ToString.
            return "{DateTime " + DateTime.ToString("yyyy-MM-dd hh:mm:ss") + ", Signal " + Signal + ", BER " + Ber + "}";
        }

        public virtual Color GetColorForLogGUI()
        {
            return Black;
        }

        public virtual bool SaveToFile()
        {
            return ShowOnLog();
        }

        public virtual bool ShowOnLog()
        {
            return true;
        }

    }
};
