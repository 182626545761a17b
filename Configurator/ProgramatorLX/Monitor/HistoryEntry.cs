/*
 * Wraps one decoded monitor event and renders it for the history log, either as a tab-separated
 * display line whose body text depends on device type and event subclass, or as a
 * semicolon-separated CSV row. Both renderers start with the device timestamp plus hundredths and
 * the event's SQ and BER values, and both return null when no event is held.
 */
using System;
using System.Drawing;

using ProgramatorLX.Common;

namespace ProgramatorLX.Monitor
{
    class HistoryEntry
    {
        /// <summary>
        /// The wrapped event; every formatter and accessor reads from it, and nothing here replaces
        /// it after construction.
        /// </summary>
        MonitorEvent me;

        public HistoryEntry(MonitorEvent m)
        {
            this.me = m;
        }

        /// <summary>
        /// The parameterless overload always throws, so display code has to call the overload that
        /// takes a device type.
        /// </summary>
        public override string ToString()
        {
            throw new System.Exception("Deprecated");
        }

        /// <summary>
        /// Returns "date time.hh (sq,ber)", a tab, then the body text, e.g. "2000-01-03 00:00:00.05
        /// (20,0)\t..." for hundredths 5, SQ 20 and BER 0.
        /// </summary>
        public string ToString(ENDeviceType devType)
        {
            if (this.me != null)
            {
                String s = null;


                // GD30 gets the GD30-specific text only for MonitorEventEvent; any other event on
                // GD30 falls back to its own ToString.
                if (devType == ENDeviceType.GD30)
                {
                    if (this.me is MonitorEventEvent)
                    {
                        MonitorEventEvent evt = this.me as MonitorEventEvent;
                        if (evt != null)
                        {
                            s = evt.ToStringGD30();
                        }
                        else
                        {
                            s = this.me.ToString();
                        }
                    }
                    else
                    {
                        s = this.me.ToString();
                    }
                }
                else if (devType == ENDeviceType.GD30v2
                    || devType == ENDeviceType.CPX200N
                    || devType == ENDeviceType.CPX200NB
                    || devType == ENDeviceType.CPX200NW
                    || devType == ENDeviceType.CPX200NWB
                    || devType == ENDeviceType.CPX220NWB)
                {
                    // For GD30v2 and the CPX200/CPX220 family the checks run wireless, then GPRS
                    // report, then event, so the first subclass that matches picks the text.
                    if (this.me is MonitorEventWireless)
                    {
                        MonitorEventWireless evt = this.me as MonitorEventWireless;
                        if (evt != null)
                        {
                            s = evt.ToString();
                        }
                        else
                        {
                            s = this.me.ToString();
                        }
                    }
                    else if (this.me is MonitorEventReportGPRS)
                    {
                        MonitorEventReportGPRS evt = this.me as MonitorEventReportGPRS;
                        if (evt != null)
                        {
                            s = evt.ToStringCPX();
                        }
                        else
                        {
                            s = this.me.ToString();
                        }
                    }
                    else if (this.me is MonitorEventEvent)
                    {
                        MonitorEventEvent evt = this.me as MonitorEventEvent;
                        if (evt != null)
                        {
                            s = evt.ToStringCPX();
                        }
                        else
                        {
                            s = this.me.ToString();
                        }

                    }
                    else
                    {
                        s = this.me.ToString();
                    }
                }
                else
                {
                    s = this.me.ToString();
                }

                // The D2 format pads hundredths to two digits, so 5 prints as "05".
                return this.me.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + this.me.getHundreth().ToString("D2") + " (" + this.me.getSQ + "," + this.me.getBER + ")\t" + s;
            }
            return null;
        }

        /// <summary>
        /// Events of the extended type give 19 fields: time, SQ, BER, battery, power, acceleration,
        /// twelve status flags as 1 or 0, then text. Any other event gives 4 fields: time, SQ, BER,
        /// text.
        /// </summary>
        public string ToExtendedCSVString()
        {
            if (this.me != null)
            {
                if (this.me is MonitorEventEx)
                {
                    MonitorEventEx tmp = this.me as MonitorEventEx;
                    // Tabs in the event text become two spaces, and the text here is the plain
                    // ToString, not the device-specific one.
                    return  tmp.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + tmp.getHundreth().ToString("D2") + ";" + tmp.getSQ + ";" + tmp.getBER + ";" + tmp.getBatt + ";" + tmp.getPower + ";" + tmp.getAcceleration + ";" + (tmp.IsGSMStatus ? "1" : "0") + ";" + (tmp.IsGPRSStatus ? "1" : "0") + ";" + (tmp.IsServerStatus ? "1" : "0") + ";" + (tmp.IsSMSModeStatus ? "1" : "0") + ";" + (tmp.IsDataCallStatus ? "1" : "0") + ";" + (tmp.IsVoiceCallStatus ? "1" : "0") + ";" + (tmp.IsLowPowerStatus ? "1" : "0") + ";" + (tmp.IsLowBatteryStatus ? "1" : "0") + ";" + (tmp.IsVeryLowBatteryStatus ? "1" : "0") + ";" + (tmp.IsChargeInProgressStatus ? "1" : "0") + ";" + (tmp.IsChargerConnectedStatus ? "1" : "0") + ";" + (tmp.IsServiceStatus ? "1" : "0") + ";" + tmp.ToString().Replace("\t", "  ");
                }
                else
                {
                    return this.me.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + this.me.getHundreth().ToString("D2") + ";" + this.me.getSQ + ";" + this.me.getBER + ";" + this.me.ToString().Replace("\t", "  ");
                }
            }
            return null;
        }

        public Color getColorForLogGUI()
        {
            return me.getColorForLogGUI();
        }

        /// <summary>
        /// Returns the wrapped event itself, so callers work on the same object this entry formats.
        /// </summary>
        public MonitorEvent getEvent()
        {
            return me;
        }
    }
}
