/*
 * Builds the four EPX tabs (link control, access, monitoring, transmission), docks each to fill
 * its parent, and passes init, locale, load and save calls to all four in that same order. Grade 3
 * support comes from the device model given to InitTabs, and Grade 3 progress is held in one
 * shared Grade3 object. Whenever an item in that object changes, the summary text shown on the
 * Access tab is rebuilt. Validation and global options come only from the Access tab, and the
 * watchdog values come only from the link control tab.
 */
using System;
using System.Collections;

using Domain.Security;

using Memory;
using Configurator.Logic.Common;
using Configurator.Logic.Device;
using Configurator.Tabs.EPX;

namespace Configurator.Model.EPX
{
  public class EpxController
  {
    public EpxLinkControlTab LinkControl;
    public EpxAccessTab Access;
    public EpxMonitoringTab Monitoring;
    public EpxTransmissionTab Transmission;

    IDeviceModel _deviceModel;
    Grade3 _grade3;

    public EpxController()
    {
      LinkControl = new EpxLinkControlTab();
      LinkControl.Dock = System.Windows.Forms.DockStyle.Fill;
      // Access and Monitoring get a reference back to this controller; the other two tabs are
      // built without one.
      Access = new EpxAccessTab(this);
      Access.Dock = System.Windows.Forms.DockStyle.Fill;
      Monitoring = new EpxMonitoringTab(this);
      Monitoring.Dock = System.Windows.Forms.DockStyle.Fill;
      Transmission = new EpxTransmissionTab();
      Transmission.Dock = System.Windows.Forms.DockStyle.Fill;

      _grade3 = new Grade3();
    }

    public void InitTabs(IDeviceModel deviceModel, bool desiredInstallerViewMode)
    {
      LinkControl.Init(false, null);
      Access.Init(false, null);
      Monitoring.Init(false, null);
      Transmission.Init(false, null);

      LinkControl.SetInstallerViewMode(desiredInstallerViewMode);
      Access.SetInstallerViewMode(desiredInstallerViewMode);
      Monitoring.SetInstallerViewMode(desiredInstallerViewMode);
      Transmission.SetInstallerViewMode(desiredInstallerViewMode);

      // The device model must be stored before SetGrade3 runs, because SetGrade3 reads it.
      _deviceModel = deviceModel;
      SetGrade3();
      SetGrade3Info();
    }

    public void SetGrade3()
    {
      // A null device model counts as having no Grade 3 support, so SetGrade3 is safe to call
      // before InitTabs.
      bool isGrade3DeviceSupport = _deviceModel != null && _deviceModel.Has.Grade3;
      LinkControl.SetGrade3(isGrade3DeviceSupport);
      Access.SetGrade3(isGrade3DeviceSupport);
      Monitoring.SetGrade3(isGrade3DeviceSupport);
      Transmission.SetGrade3(isGrade3DeviceSupport);
    }

    public void SetLocale(System.Globalization.CultureInfo cu)
    {
      LinkControl.SetLocale();
      Access.SetLocale();
      Monitoring.SetLocale();
      Transmission.SetLocale();
    }

    public void LoadData(Device device)
    {
      LinkControl.LoadData(device);
      Access.LoadData(device);
      Monitoring.LoadData(device);
      Transmission.LoadData(device);
    }

    public void SaveData(Device device)
    {
      LinkControl.SaveData(device);
      Access.SaveData(device);
      Monitoring.SaveData(device);
      Transmission.SaveData(device);
    }

    /// <summary>
    /// Only the Access tab takes part in validating the configuration.
    /// </summary>
    public bool ValidateConfig(ConfigurationAction action)
    {
      return Access.ValidateConfig(action);
    }

    public void SetEvtConvTable(ArrayList evtConvTable)
    {
      Monitoring.SetEvtConvTable(evtConvTable);
    }

    public UInt32 GetGlobalOptions()
    {
      return Access.GetGlobalOptions();
    }


    /// <summary>
    /// These values are read from the link control tab each time they are used, so they reflect
    /// what the tab holds at that moment.
    /// </summary>
    public UInt32 GprsWatchdogOptions { get { return LinkControl.GprsWatchdogOptions; } }
    public UInt32 GprsWatchdogTimeout { get { return LinkControl.GprsWatchdogTimeout; } }
    public UInt32 GsmWatchdogOptions { get { return LinkControl.GsmWatchdogOptions; } }
    public UInt32 GsmWatchdogTimeout { get { return LinkControl.GsmWatchdogTimeout; } }

    /// <summary>
    /// Records one Grade 3 item, then rebuilds the whole summary so the Access tab stays in step.
    /// </summary>
    public void SetGrade3(Grade3Item item, bool value)
    {
      _grade3.Set(item, value);
      SetGrade3Info();
    }

    /// <summary>
    /// Writes one line per item. The two Met_ items print "Not met:" when false and the three Opt_
    /// items print "Unset:"; for example, Met_Codes true and Met_Service false give "OK: All
    /// codes…" followed by "Not met: Service code…".
    /// </summary>
    public void SetGrade3Info()
    {
      string info = "";
      bool Met_Codes = _grade3.Get(Grade3Item.Met_Codes);
      info += (Met_Codes ? "OK: " : "Not met: ") + "All codes used and have minimum 6 characters" + Environment.NewLine;
      bool Met_Service = _grade3.Get(Grade3Item.Met_Service);
      info += (Met_Service ? "OK: " : "Not met: ") + "Service code is not default" + Environment.NewLine;
      bool Opt_AccHold = _grade3.Get(Grade3Item.Opt_AccHold);
      info += (Opt_AccHold ? "OK: " : "Unset: ") + "Temporary block access after failed attempts" + Environment.NewLine;
      bool Opt_Events = _grade3.Get(Grade3Item.Opt_Events);
      info += (Opt_Events ? "OK: " : "Unset: ") + "Monitoring - non-volatile events FIFO" + Environment.NewLine;
      bool Opt_Phone = _grade3.Get(Grade3Item.Opt_Phone);
      info += (Opt_Phone ? "OK: " : "Unset: ") + "Phone line - non-volatile messages FIFO" + Environment.NewLine;

      string stat = _grade3.AllMet() ? "Grade 3: OK" : "Grade 3: not met";
      stat = "Grade 3";

      // The status and the text are shown together on the Access tab.
      Access.SetGrade3Info(stat, info);
    }

  }  //end of class
}
