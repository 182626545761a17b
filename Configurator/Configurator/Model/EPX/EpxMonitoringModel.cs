/*
 * Holds the EPX monitoring settings: the power-loss report delay, the sleep voltage threshold with
 * its enable flag, the non-volatile FIFO flag, and the event list with per-transition option
 * masks. InitModel fills in defaults and builds the events from a conversion table. LoadDeviceData
 * then overwrites these from device parameters, mapping each event ID through the device's
 * translation table. SaveDeviceData writes them back, sending the translation table before the
 * event options. InitModel must run before loading, because loading only updates events that are
 * already in the list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Configurator.Memory;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Model.EPX
{
  public class EpxMonitoringModel
  {
    public List<EpxEvent> Events = new List<EpxEvent>();

    private UInt32 reportPowerLoss;
    private UInt32 reportVoltageSleep;
    public bool VoltageSleepEnable;
    public bool NonVolatileFifo;

    /// <summary>
    /// The raw field holds the device value, and the property converts it with the Functions
    /// helpers.
    /// </summary>
    public decimal ReportPowerLoss
    {
      get { return Functions.TenMiliSecondToSecond(reportPowerLoss); }
      set { reportPowerLoss = Functions.SecondToTenMiliSecond(value); }
    }

    public decimal ReportVoltageSleep
    {
      // The field is stored scaled by 1000: 12000 reads back as 12.0, and setting 11.5 stores
      // 11500.
      get { return (decimal)(reportVoltageSleep * 0.001); }
      set { reportVoltageSleep = (UInt32)(value * (decimal)1000); }
    }

    public void InitModel(ArrayList convTable)
    {
      reportPowerLoss = 600;
      reportVoltageSleep = 12000;  //12V
      VoltageSleepEnable = false;
      NonVolatileFifo = false;
      Events.Clear();

      foreach (event_info evt in convTable)
      {
        // Table entries with a negative on or off ID get no event.
        if (evt.evt_id_on > -1 && evt.evt_id_off > -1)
        {
          EpxEvent ev = new EpxEvent((int)evt.type_on, evt.evt_id_on, evt.evt_id_off, evt.evt_name);
          ev.EthOff = true;
          ev.EthOn = true;
          ev.GprsOff = true;
          ev.GprsOn = true;
          ev.ShowOnMonitoring = evt.showOnMonitoring();
          // Ethernet and GPRS bits are always set, but SMS bits are set only for events shown on
          // monitoring.
          if (ev.ShowOnMonitoring)
          {
            ev.SmsOff = ev.SmsOn = true;
          }

          ev.SkipInitialState = true;
          ev.SkipInitialVisible = evt.IniVisible();
          Events.Add(ev);
        }
      }
    }

    public void LoadDeviceData(Memory.Device device)
    {
      POWERLOST_DELAY cmdptime = new POWERLOST_DELAY(0);
      if (device.GetParam(cmdptime)) { reportPowerLoss = cmdptime.Get(); }
      DEVICE_SLEEP_VOLTAGE cmdrep_vol = new DEVICE_SLEEP_VOLTAGE(0);
      // A stored voltage of zero means disabled, and in that case the InitModel values are kept.
      if (device.GetParam(cmdrep_vol) && cmdrep_vol.Get() > 0)
      {
        reportVoltageSleep = cmdrep_vol.Get();
        VoltageSleepEnable = true;
      }
      device.GetParam(new OPT_NV_EVENTS_ENABLE(false), ref NonVolatileFifo);

      EVENT_OPTIONS cmdopts = new EVENT_OPTIONS(device.getEventCount());
      EVENT_TRANSLATION_TBL cmdevtn = new EVENT_TRANSLATION_TBL(0);
      device.GetParam(cmdevtn);
      cmdevtn.PrepareByteListFromValue();

      LxDevice lxdevice = device as LxDevice;

      // If the options cannot be read, every event keeps its InitModel masks.
      if (device.GetParam(cmdopts))
      {
        cmdopts.PrepareFromValue();
        foreach (EpxEvent ev in Events)
        {
          int idtrans_on = lxdevice.getTranslatedEventIdForDevice( cmdevtn, ev.IdOn );
          int idtrans_off = lxdevice.getTranslatedEventIdForDevice( cmdevtn, ev.IdOff );

          // A negative translated ID means the device has no such event, so that mask is cleared.
          if( idtrans_on < 0 )
          {
            ev.MaskOn = 0;
          }
          if( idtrans_off < 0 )
          {
            ev.MaskOff = 0;
          }

          // A translated ID beyond the option count leaves the mask as it was; for example, with a
          // count of 64, an ID of 70 changes nothing.
          if (idtrans_on >= 0 && cmdopts.Count > idtrans_on )
          {
            ev.MaskOn = cmdopts.Get(idtrans_on);
          }
          if (idtrans_off >= 0 && cmdopts.Count > idtrans_off )
          {
            ev.MaskOff = cmdopts.Get(idtrans_off);
          }
        }
      }
    }

    public void SaveDeviceData(Memory.Device device)
    {
      POWERLOST_DELAY cmdptime = new POWERLOST_DELAY(reportPowerLoss);
      device.SetParam(cmdptime);
      // The voltage is rounded to one decimal before scaling: 11.57 becomes 11.6, which becomes
      // 11600.
      DEVICE_SLEEP_VOLTAGE cmdrep_vol = new DEVICE_SLEEP_VOLTAGE((UInt16)(Math.Round(ReportVoltageSleep, 1) * 1000));

      if (VoltageSleepEnable)
      {
        device.SetParam(cmdrep_vol);
      }
      else
      {
        // A disabled threshold is written as zero, which matches the load rule that zero means
        // disabled.
        device.SetParam(new DEVICE_SLEEP_VOLTAGE(0));
      }
      OPT_NV_EVENTS_ENABLE cmd_nonvol_events = new OPT_NV_EVENTS_ENABLE(NonVolatileFifo);
      device.SetParam(cmd_nonvol_events);

      EVENT_OPTIONS cmdopts = new EVENT_OPTIONS(device.getEventCount());
      LxDevice lxdevice = device as LxDevice;
      // The table's data length and allocation are set to its full size before it is written.
      EVENT_TRANSLATION_TBL cmdevtn = lxdevice.prepareTranslationTable();
      int cmdevtnarrlen = cmdevtn.GetSize();
      cmdevtn.SetDtaLength(cmdevtnarrlen);
      cmdevtn.SetDtaAllocated(cmdevtnarrlen);
      lxdevice.SetParam(cmdevtn);

        foreach ( EpxEvent ev in Events )
      {
        cmdopts.Set(ev.IdOn, ev.MaskOn);
        // When the on and off IDs are equal, only the on mask is written, so the off mask does not
        // overwrite it.
        if (ev.IdOn != ev.IdOff)
        {
          cmdopts.Set(ev.IdOff, ev.MaskOff);
        }
      }

      // The options are packed into their value before being sent to the device.
      cmdopts.PrepareValue();
      device.SetParam(cmdopts);
    }

  }  //end of class EpxMonitoringModel
}
