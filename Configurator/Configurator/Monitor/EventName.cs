/*
 * Turns monitor events into readable text for logs and CSV export. ToString picks a formatter from
 * the device type, then from the event's runtime type, and falls back to the event's own ToString
 * or ToStringDt. ToExtendedCSVString prefixes a timestamp and signal values. It then writes either
 * the extended event's own fields or the text produced by ToString for the device type that
 * deviceEventManager reports.
 */
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using ProgramatorLX.Monitor;

namespace Configurator.Monitor
{
    /// <summary>
    /// Holds only static methods and keeps no state, so calls can come in any order.
    /// </summary>
    public class EventName
    {
		/// <summary>
		/// Return string representation of event. May be used for TCB form.
		/// </summary>
		/// <param name="me">Monitor event</param>
		/// <returns>String representation of the event</returns>
		public static string ToString(DeviceType devType, MonitorEvent me)
		{
			// A null event gives null rather than an empty string, so callers must check for it.
			if (me == null) return null;

			string name = null;
			// On GD30 only plain event records get a special formatter; every other event type
			// uses its default text.
			if (devType == DeviceType.TCB_GD30)
			{
				if (me is MonitorEventEvent)
				{
					name = (me as MonitorEventEvent).ToStringGD30();
				}
				else
					name = me.ToString();
			}
			else if (devType == DeviceType.PX_PULT || devType == DeviceType.PX_PULT_GBS) // PX
			{
				// Within each device branch the first matching type check wins, so the order of
				// these checks decides the formatter for an event that matches more than one type.
				if (me is MonitorEventEvent)
				{
					// On PX devices output numbers count from 1.
					name = (me as MonitorEventEvent).ToStringByFirstOutputNum(1);
				}
				else if (me is MonitorEventWireless)
				{
					name = (me as MonitorEventWireless).ToStringByFirstOutputNum(1);
				}
				else if (me is MonitorEventReportGPRS)
				{
					name = (me as MonitorEventReportGPRS).ToStringByFirstOutputNum(1);
				}
				else if (me is MonitorEventReportSMS)
				{
					name = (me as MonitorEventReportSMS).ToStringByFirstOutputNum(1);
				}
				else if (me is MonitorEventReportETH)
				{
					name = (me as MonitorEventReportETH).ToStringByFirstOutputNum(1);
				}
				else
					name = me.ToString();
			}
			else if (devType == DeviceType.CP_01 || devType == DeviceType.CP_01_GBS || devType == DeviceType.CP_01_ETH || devType == DeviceType.TCB_CP_01
				|| devType == DeviceType.TCB_CP_02 || devType == DeviceType.PRIUS || devType == DeviceType.PRIUS_LSM)
			{
				// Unlike the PX branch, this branch also covers SMS, GPRS and modem response
				// events, and its fallback passes the device type on.
				if (me is MonitorEventWireless)
				{
					name = (me as MonitorEventWireless).ToStringCPX();
				}
				else if (me is MonitorEventReportGPRS)
				{
					name = (me as MonitorEventReportGPRS).ToStringCPX();
				}
				else if (me is MonitorEventReportSMS)
				{
					name = (me as MonitorEventReportSMS).ToStringCPX();
				}
				else if (me is MonitorEventSMS)
				{
					name = (me as MonitorEventSMS).ToStringCPX();
				}
				else if (me is MonitorEventGPRS)
				{
					name = (me as MonitorEventGPRS).ToStringCPX();
				}
				else if (me is MonitorEventModemResponse)
				{
					name = (me as MonitorEventModemResponse).ToStringCPX();
				}
				else if (me is MonitorEventEvent)
				{
					name = (me as MonitorEventEvent).ToStringCPX();
				}
				else
					name = me.ToStringDt(devType);
			}
			else if (devType == DeviceType.GD_24 || devType == DeviceType.GD_47B || devType == DeviceType.FPX_1 
				|| devType == DeviceType.CSM)
				name = me.ToStringDt(devType);
			else if (devType == DeviceType.TCB_CPi)
			{
				// Wireless events get no numbering from 1 here and go to the default text.
				if (me is MonitorEventEvent)
				{
					name = (me as MonitorEventEvent).ToStringByFirstOutputNum(1);
				}
				else if (me is MonitorEventReportGPRS)
				{
					name = (me as MonitorEventReportGPRS).ToStringByFirstOutputNum(1);
				}
				else if (me is MonitorEventReportSMS)
				{
					name = (me as MonitorEventReportSMS).ToStringByFirstOutputNum(1);
				}
				else
					name = me.ToString();
			}
			else
				name = me.ToString();

			return name;
		}

		/// <summary>
		/// deviceEventManager is only read when the event is not extended.
		/// </summary>
		public static string ToExtendedCSVString(IDeviceEventManager deviceEventManager, MonitorEvent me)
		{
			if(me == null) return null;

			// The time has hundredths added as two digits, followed by signal quality and bit
			// error values in parentheses.
			string extendedName = me.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss")+"."+me.getHundreth().ToString("D2") + " ("+me.getSQ+","+me.getBER+")   ";

			// Extended events repeat SQ and BER as separate CSV fields even though they already
			// appear in the prefix.
			if (me is MonitorEventEx)
			{
				MonitorEventEx mee = me as MonitorEventEx;
				// Extended events give one semicolon-separated field per value, with flags written
				// as 0 or 1 and tabs in the text replaced by two spaces so the columns stay
				// intact.
				return extendedName + ";" + mee.getSQ
					+ ";" + mee.getBER
					+ ";" + mee.getBatt 
					+ ";" + mee.getPower
					+ ";" + mee.getAcceleration
					+ ";" + mee.IsGSMStatus.ToString01()
					+ ";" + mee.IsGPRSStatus.ToString01()
					+ ";" + mee.IsServerStatus.ToString01()
					+ ";" + mee.IsSMSModeStatus.ToString01()
					+ ";" + mee.IsDataCallStatus.ToString01()
					+ ";" + mee.IsVoiceCallStatus.ToString01()
					+ ";" + mee.IsLowPowerStatus.ToString01()
					+ ";" + mee.IsLowBatteryStatus.ToString01()
					+ ";" + mee.IsVeryLowBatteryStatus.ToString01()
					+ ";" + mee.IsChargeInProgressStatus.ToString01()
					+ ";" + mee.IsChargerConnectedStatus.ToString01()
					+ ";" + mee.IsServiceStatus.ToString01()
					+ ";" + mee.ToString().Replace("\t", "  ");
			}

			// The non-extended path reuses the device-specific formatting above, so a null from it
			// would add nothing after the prefix.
			return extendedName + ToString(deviceEventManager.GetDeviceType(), me);
		}
    }
}
