/*
 * Holds the power-loss delay, the sleep-voltage threshold and the per-event report masks, and
 * moves them between the UI and a device. InitModel must run first, because it builds the Events
 * list from a conversion table and LoadDeviceData only updates masks of events already in that
 * list. Loading maps each event id through the device's translation table to find its slot in the
 * event-options block. Saving writes the translation table and then the masks indexed by event id.
 */
using Functions = Configurator.Functions;
using System;
using System.Collections;
using System.Collections.Generic;

namespace ProgramatorLX.Model.EPX
{
    public class EpxMonitoringModel
    {
        uint reportPowerLoss;
        /// <summary>
        /// The sleep threshold is stored in thousandths: 12000 reads as 12, and setting 12.3456
        /// stores 12345 because the cast to uint drops the fraction.
        /// </summary>
        uint reportVoltageSleep;

        public decimal ReportPowerLoss
        {
            get { return Functions.TenMiliSecondToSecond(reportPowerLoss); }
            set { reportPowerLoss = Functions.SecondToTenMiliSecond(value); }
        }
        public decimal ReportVoltageSleep
        {
            get { return (decimal)(reportVoltageSleep * 0.001); }
            set { reportVoltageSleep = (uint)(value * 1000); }
        }

        public bool VoltageSleepEnable;

        public List<EpxEvent> Events = new List<EpxEvent>();

        public void InitModel(ArrayList convTable)
        {
            reportPowerLoss = 600;
            reportVoltageSleep = 12000;
            VoltageSleepEnable = false;
            Events.Clear();

            EpxEvent evt;
            foreach (Memory.event_info eventInfo in convTable)
            {
                // Entries missing either id (a negative value) are skipped. The rest start with
                // Ethernet and GPRS reporting on both edges, SMS only when shown on monitoring,
                // and the skip-initial bit set in both masks.
                if (eventInfo.evt_id_on > -1 && eventInfo.evt_id_off > -1)
                {
                    evt = new EpxEvent((int)eventInfo.type_on, eventInfo.evt_id_on, eventInfo.evt_id_off, eventInfo.evt_name);
                    evt.EthOff = true;
                    evt.EthOn = true;
                    evt.GprsOff = true;
                    evt.GprsOn = true;
                    evt.ShowOnMonitoring = eventInfo.showOnMonitoring();
                    if (evt.ShowOnMonitoring)
                      {
                          evt.SmsOff = evt.SmsOn = true;
                      }
                    evt.SkipInitialState = true;
                    evt.SkipInitialVisible = eventInfo.IniVisible();
                    Events.Add(evt);
                }
            }
        }

        public void LoadDeviceData(Memory.Device device)
        {   //конфигурация длительности короткого отключения питания
            Memory.POWERLOST_DELAY powerLostDelay = new Memory.POWERLOST_DELAY(0);
            if (device.GetParam(powerLostDelay))
                reportPowerLoss = powerLostDelay.Get();
            //конфигурация длительности дежурного режима
            Memory.DEVICE_SLEEP_VOLTAGE sleepTime = new Memory.DEVICE_SLEEP_VOLTAGE(0);
            // A failed read or a zero threshold leaves both the threshold and VoltageSleepEnable
            // as they were. The flag therefore becomes true only when the device holds a nonzero
            // value.
            if (device.GetParam(sleepTime) && sleepTime.Get() > 0)
            {
                reportVoltageSleep = sleepTime.Get();
                VoltageSleepEnable = true;
            }

            //настройки событий для отчетов
            Memory.EVENT_OPTIONS eo = new Memory.EVENT_OPTIONS(device.getEventCount());
            Memory.EVENT_TRANSLATION_TBL ett = new Memory.EVENT_TRANSLATION_TBL(0);
            device.GetParam(ett);
            ett.PrepareByteListFromValue();
            Memory.LxDevice lxDevice = device as Memory.LxDevice;

            if (device.GetParam(eo))
            {
                eo.PrepareFromValue();
                int tevid;
                int tevid_off;

                foreach (EpxEvent ev in Events)
                {
                    tevid = lxDevice.getTranslatedEventIdForDevice(ett, ev.IdOn);
                    tevid_off = lxDevice.getTranslatedEventIdForDevice(ett, ev.IdOff);
                    // A negative translated id means the event has no slot on this device, so its
                    // mask is cleared. An id past the end of the options block leaves the mask set
                    // by InitModel in place.
                    if (tevid<0) ev.MaskOn = 0;
                    if (tevid_off<0) ev.MaskOff = 0;
                    if (tevid>=0 && eo.Count > tevid) ev.MaskOn = eo.Get(tevid);
                    if (tevid_off>=0 && eo.Count > tevid_off) ev.MaskOff = eo.Get(tevid_off);
                }
            }
        }

        public void SaveDeviceData(Memory.Device device)
        {
            //конфигурация длительности короткого отключения питания
            Memory.POWERLOST_DELAY powerLostDelay = new Memory.POWERLOST_DELAY(reportPowerLoss);
            device.SetParam(powerLostDelay);
            //конфигурация длительности дежурного режима
            Memory.DEVICE_SLEEP_VOLTAGE sleepTime = new Memory.DEVICE_SLEEP_VOLTAGE((ushort)(Math.Round(ReportVoltageSleep, 1) * 1000));
            if (VoltageSleepEnable)
                device.SetParam(sleepTime);
            else
                device.SetParam(new Memory.DEVICE_SLEEP_VOLTAGE(0));
            //настройки событий для отчетов
            Memory.EVENT_OPTIONS eo = new Memory.EVENT_OPTIONS(device.getEventCount());
            Memory.LxDevice lxDevice = device as Memory.LxDevice;
            device.SetParam(lxDevice.prepareTranslationTable());
            foreach (EpxEvent ev in Events)
            {
                eo.Set(ev.IdOn, ev.MaskOn);
                // When both edges share one id, only MaskOn is written for that id.
                if (ev.IdOn != ev.IdOff)
                    eo.Set(ev.IdOff, ev.MaskOff);
            }
            // PrepareValue runs after all the Set calls and before SetParam, mirroring
            // PrepareFromValue on load.
            eo.PrepareValue();
            device.SetParam(eo);
        }
    }
}
