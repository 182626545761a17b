/*
 * Decodes the periodic status record: eleven 16-bit values covering inputs, lock, outputs,
 * partitions, battery, AC and PSTN voltages, the PSTN threshold, failures, timeouts and input
 * tampers. It adds no text of its own to ToString and opts out of the log through ShowOnLog, so
 * only ToDebugString exposes the values.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Logic.Common;
    using Configurator.Logic.Device.Events;

    public class MonitorEventStatus : MonitorEvent
    {        
        public ushort Inputs { get; set; }

        public ushort Lock { get; set; }

        public ushort Outputs { get; set; }

        public ushort Partitions { get; set; }

        public ushort BatteryVoltage { get; set; }

        public ushort AcVoltage { get; set; }

        public ushort PstnVoltage { get; set; }

        public ushort PstnThreshold { get; set; }

        public ushort Failures { get; set; }

        public ushort Timeouts { get; set; }

        public ushort InputTampers { get; set; }

        public MonitorEventStatus(DateTime dateTime, byte signal, byte ber) : 
            base(dateTime, signal, ber) 
        {
        }

        public MonitorEventStatus(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : 
            base(dateTime, signal, ber)
        {
            // Each value is read by Functions.getLEUshort from two consecutive bytes, at offsets
            // 0, 2 and so on up to 18. The first ten values need 20 bytes past offset and are left
            // at 0 when fewer are present.
            if (data.Length >= offset + 20)
            {
                this.Inputs = Functions.getLEUshort(data, offset + 0);
                this.Lock = Functions.getLEUshort(data, offset + 2);
                this.Outputs = Functions.getLEUshort(data, offset + 4);
                this.Partitions = Functions.getLEUshort(data, offset + 6);
                this.BatteryVoltage = Functions.getLEUshort(data, offset + 8);
                this.AcVoltage = Functions.getLEUshort(data, offset + 10);
                this.PstnVoltage = Functions.getLEUshort(data, offset + 12);
                this.PstnThreshold = Functions.getLEUshort(data, offset + 14);
                this.Failures = Functions.getLEUshort(data, offset + 16);
                this.Timeouts = Functions.getLEUshort(data, offset + 18);
            }
            // InputTampers needs two more bytes. A record of 20 or 21 bytes fills the first ten
            // values and leaves InputTampers at 0; with 22 or more, both checks pass and all
            // eleven are read.
            if (data.Length >= offset + 22)
            {
                this.InputTampers = Functions.getLEUshort(data, offset + 20);
            }
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            return base.ToString(deviceEventManager);
        }

        public override string ToDebugString()
        {
            return ("Status: {Inputs " + this.Inputs + ", " + 
                    "Lock " + this.Lock + ", " + 
                    "Outputs " + this.Outputs + ", " + 
                    "Partitions " + this.Partitions + ", " + 
                    "BatteryVoltage " + this.BatteryVoltage + ", " + 
                    "AcVoltage " + this.AcVoltage + ", " + 
                    "PstnVoltage " + this.PstnVoltage + ", " + 
                    "PstnThreshold " + this.PstnThreshold + ", " + 
                    "Failures " + this.Failures + ", " + 
                    "Timeouts " + this.Timeouts + ", " +
                    "InputTampers " + this.InputTampers + "}, " + 
                    base.ToDebugString());
        }
        /// <summary>
        /// Returning false keeps status events out of any log display that consults ShowOnLog.
        /// </summary>
        public override bool ShowOnLog()
        {
            return false;
        }
    }
}
