/*
 * Renders a stream of device monitor events onto a fixed layout of group boxes for power,
 * communication, device description, inputs, outputs and log. Display sorts each event by its
 * runtime type. Individual input, output and malfunction events set a single button and mark it as
 * set by an event. Status snapshots repaint all buttons through the IfNotTriggeredByEvent helpers,
 * and also the voltage bars. Description events write the detected device type into
 * MonitorFactory.frm._lxConfiguration, which later Display calls read to choose the output index
 * offset and the voltage scaling, so the order in which event types arrive affects what is drawn.
 * Prepare disables the controls and resets the bars, Start enables them, and SetLocale passes a
 * culture to the child boxes.
 */
using System;
using System.Windows.Forms;
using ProgramatorLX.Forms.Monitor.Controls;
using System.Threading;
using System.Globalization;
using System.ComponentModel;
using ProgramatorLX.Properties;
using ProgramatorLX.Common;
using ProgramatorLX.Monitor;
using Memory;

namespace ProgramatorLX.Forms.Monitor
{
    public partial class DefaultMonitor : MonitorFactory
    {
        #region Constructor

        /// <summary>
        /// Builds the layout and captures the starting culture, then widens the communication box
        /// for one device type.
        /// </summary>
        public DefaultMonitor()
        {
            // Must run first, because every later statement reads the group box fields that the
            // designer code creates.
            InitializeComponent();

            // The resource manager is bound to the runtime type of this control, so a derived
            // monitor gets its own resources.
            resManager = new ComponentResourceManager(this.GetType());
            // Starts from the thread's UI culture until SetLocale replaces it.
            currentCul = Thread.CurrentThread.CurrentUICulture;

            // Reads frm._currentDeviceType here, whereas Display reads
            // frm._lxConfiguration.DeviceType; the GSM range bar is switched on only when the
            // former is LX20B.
            if (MonitorFactory.frm._currentDeviceType == ENDeviceType.LX20B)
            {
                getCommunicationGroupBox().WithGSMRange = true;
            }
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Nastavuje základní stav ovládacích prvků.
        /// </summary>
        public override void Prepare()
        {
            // Disables all controls before any events arrive; Start later enables them with the
            // same flag pattern.
            MonitorFunc.enabledAllControls(this, false, true, true);

            // Resets the signal bar to its lower bound so that no stale reading from an earlier
            // session stays on screen.
            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;

            powerGroupBox.prgAC.Value = powerGroupBox.prgAC.Minimum;
            // Hides the numeric label; the Status and MultiStatus branches for the LX2NB, LX2N,
            // LX1NB and PX200NB types turn it back on.
            powerGroupBox.prgAC.ShowNumericValue = false;
            powerGroupBox.prgBattery.Value = powerGroupBox.prgAC.Minimum;
            powerGroupBox.prgBattery.ShowNumericValue = false;
        }

        /// <summary>
        /// Zobrazí událost v monitoru.
        /// </summary>
        /// <param name="mevent">Událost.</param>
        public override void Display(MonitorEvent mevent)
        {
            // Read again on each event, because a description event can change DeviceType between
            // two calls.
            bool hasSupervisorModule = MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX20B;

            // Any incoming event hides the no-connection notice.
            noConnectionPanel.Visible = false;

            // Stores the UTC arrival time of this event in the inherited field, before any branch
            // can return.
            _deviceMonitorLastEventDate = DateTime.UtcNow;

            // zobrazení času zařízení
            deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");


            // zobrazení síly komunikačního signálu
            communicationGroupBox.prgGSMRange.Value = (mevent.getSQ == 99) ? 0 //pokud neni modul obsazen
                : (communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ) / 32; //jinak vypočítej procenta
            //zobrazeni ber
            communicationGroupBox.txtGSMBER.Text = (mevent.getBER == 99) ? "--" : mevent.getBER.ToString();


            // Wireless events are tested before plain events; any wireless event type not listed
            // below falls through and returns without further change.
            if (mevent is MonitorEventWireless)
            {
                MonitorEventWireless ew = mevent as MonitorEventWireless;

                MonitorEventEvent.EVT_TYPE et = ew.getEvtType();

                if ((et == MonitorEventEvent.EVT_TYPE.STATUS) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_OFF) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_LOCK) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER) ||
                    (et == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE)
                    )
                {
                    int index = ew.getEvtNum();

                    // The signal label is written only for indexes 1 to 16, for example
                    // signal_level 73 shows "73%". The button calls below use the index without
                    // this check.
                    if ((index >= 1) && (index <= 16))
                    {
                        inputsFirstGroupBox.getLabel(index).Text = ew.signal_level.ToString() + "%";
                    }

                    // Lock and unlock change only the lock mark; state events pass two flags: the
                    // first is true for INPUT_OFF or TAMPER_RESTORE, the second for INPUT_TAMPER
                    // or TAMPER_RESTORE.
                    if ((et == MonitorEventEvent.EVT_TYPE.INPUT_LOCK) || (et == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK))
                    {
                        MonitorFunc.setButtonLock(inputsFirstGroupBox.getButton(index), (et == MonitorEventEvent.EVT_TYPE.INPUT_LOCK));
                    }
                    else
                    {
                        MonitorFunc.setButtonState(inputsFirstGroupBox.getButton(index),
                            ((et == MonitorEventEvent.EVT_TYPE.INPUT_OFF) || (et == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE)),
                            ((et == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER) || (et == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE)));
                        // Marks the button as driven by an event; the status branches below update
                        // buttons only through the IfNotTriggeredByEvent helpers.
                        MonitorFunc.setButtonTriggeredByEvent(inputsFirstGroupBox.getButton(index), true);
                    }
                    // Returns early so that later branches for the same event cannot overwrite the
                    // button.
                    return;
                }
            }
            else if (mevent is MonitorEventEvent)
            {
                MonitorEventEvent e = mevent as MonitorEventEvent;
                MonitorEventEvent.EVT_TYPE et = e.getEvtType();

                if ((et == MonitorEventEvent.EVT_TYPE.STATUS) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_OFF) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_LOCK) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK) ||
                    (et == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER) ||
                    (et == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE)
                    )
                {
                    // Wired input events are handled like the wireless ones above, but they carry
                    // no signal level, so no label is written.
                    Button b = inputsFirstGroupBox.getButton(e.getEvtNum());

                    if ((et == MonitorEventEvent.EVT_TYPE.INPUT_LOCK) || (et == MonitorEventEvent.EVT_TYPE.INPUT_UNLOCK))
                    {
                        MonitorFunc.setButtonLock(b, (et == MonitorEventEvent.EVT_TYPE.INPUT_LOCK));
                    }
                    else
                    {
                        MonitorFunc.setButtonState(b,
                            ((et == MonitorEventEvent.EVT_TYPE.INPUT_OFF) || (et == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE)),
                            ((et == MonitorEventEvent.EVT_TYPE.INPUT_TAMPER) || (et == MonitorEventEvent.EVT_TYPE.TAMPER_RESTORE))
                            );
                        MonitorFunc.setButtonTriggeredByEvent(b, true);
                    }

                    return;
                }
                else if ((et == MonitorEventEvent.EVT_TYPE.OUTPUT_ON) || (et == MonitorEventEvent.EVT_TYPE.OUTPUT_OFF))
                {
                    // Output numbering differs per device: without the supervisor module event 0
                    // maps to button 1, with LX20B event 1 maps to button 1.
                    Button b = outsGroupBox.getButton(e.getEvtNum() + (hasSupervisorModule ? 0 : 1));
                    // The state flag is inverted, so OUTPUT_ON passes false and OUTPUT_OFF passes
                    // true.
                    MonitorFunc.setButtonState(b, !(et == MonitorEventEvent.EVT_TYPE.OUTPUT_ON));
                    MonitorFunc.setButtonTriggeredByEvent(b, true);
                    return;
                }
                else if ((et == MonitorEventEvent.EVT_TYPE.MALFUNCTION_ON) || (et == MonitorEventEvent.EVT_TYPE.MALFUNCTION_OFF))
                {
                    // Malfunction numbers map straight to power box buttons; MALFUNCTION_OFF
                    // passes true.
                    Button b = powerGroupBox.getButton(e.getEvtNum());
                    MonitorFunc.setButtonState(b, (et == MonitorEventEvent.EVT_TYPE.MALFUNCTION_OFF));
                    MonitorFunc.setButtonTriggeredByEvent(b, true);
                    return;
                }
            }
            else if (mevent is MonitorEventStatus)
            {
                MonitorEventStatus es = mevent as MonitorEventStatus;

                // nastev pole tlačítek zón
                for (int i = 1, index = 0; i <= (1 << 8); i <<= 1, index++)
                {
                    Button b = inputsFirstGroupBox.getButton(index);
                    if (b == null)
                        break;

                    // A locked input only gets the lock mark and skips the state update, so its
                    // input and tamper bits are ignored in this snapshot.
                    if ((es.getLocks() & i) != 0)
                    {
                        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent(b, true);
                        continue;
                    }
                    else
                    {
                        // Flags are true when the bit is clear: with getInputs() = 5, buttons 0
                        // and 2 get false and button 1 gets true.
                        MonitorFunc.setButtonStateIfNotTriggeredByEvent(b, ((es.getInputs() & i) == 0), ((es.getInputTampers() & i) == 0));
                    }
                }

                // nastev pole tlačítek výstupů
                int outputs = es.getOutputs() >> (hasSupervisorModule ? 1 : 0);
                // Three bits, 1, 2 and 4, cover output buttons 1 to 3.
                for (int i = 1, index = 1; i <= (1 << 2); i <<= 1, index++)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(outsGroupBox.getButton(index), ((outputs & i) == 0));
                }

                // The same three bits of the failures mask cover power buttons 1 to 3.
                for (int i = 1, index = 1; i <= 1 << 2; i <<= 1, index++)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.getButton(index), ((es.getFailures() & i) == 0));
                }

                if ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX2NB) ||
                    (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX2N) || (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX1NB))
                {
                    // The reported AC value is divided by 1000, so 12000 becomes 12.0 before
                    // scaling.
                    double ACvoltage = (double)es.getACVoltage() / 1000;

                    // Maps 9 to 15 onto 0 to 100, for example 12.0 gives 100*3/6 = 50; values
                    // outside that range are clamped to the bar limits below.
                    int barValueAC = (int)(100 * (ACvoltage - 9.0) / 6.0);

                    //zobrazeni ac napeti
                    powerGroupBox.prgAC.ShowNumericValue = true;
                    powerGroupBox.prgAC.NumericValue = ((decimal)es.getACVoltage()) / 1000.0m;
                    // Clamps to Minimum and Maximum, because setting a bar Value outside its range
                    // would fail.
                    powerGroupBox.prgAC.Value = (barValueAC < powerGroupBox.prgAC.Maximum)
                        ? ((barValueAC > powerGroupBox.prgAC.Minimum) ? barValueAC : powerGroupBox.prgAC.Minimum)
                        : powerGroupBox.prgAC.Maximum;
                }
                else if (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.PX200NB)
                {
                    double ACvoltage = (double)es.getACVoltage() / 1000;

                    // This type uses the range 14 to 22: 18.0 gives 100*4/8 = 50.
                    int barValueAC = (int)(100 * (ACvoltage - 14.0) / 8.0);

                    //zobrazeni ac napeti
                    powerGroupBox.prgAC.ShowNumericValue = true;
                    powerGroupBox.prgAC.NumericValue = ((decimal)es.getACVoltage()) / 1000.0m;
                    powerGroupBox.prgAC.Value = (barValueAC < powerGroupBox.prgAC.Maximum)
                        ? ((barValueAC > powerGroupBox.prgAC.Minimum) ? barValueAC : powerGroupBox.prgAC.Minimum)
                        : powerGroupBox.prgAC.Maximum;

                    double batVolt = MonitorFunc.getBatVoltage(es.getBatVoltage());



                    // The battery bar covers 10 to 15: a value of 12.5 gives 100*2.5/5 = 50.
                    int barValueBT2 = (int)(100 * (batVolt - 10.0) / 5.0);
                    powerGroupBox.prgBattery2.Value = (barValueBT2 < powerGroupBox.prgBattery2.Minimum) ? powerGroupBox.prgBattery2.Minimum :
                        (barValueBT2 < powerGroupBox.prgBattery2.Maximum) ? barValueBT2 : powerGroupBox.prgBattery2.Maximum;
                    // Below 10.0 the label reads "None" instead of a voltage, even though the bar
                    // is clamped to Minimum.
                    powerGroupBox.prgBattery2.Text = (batVolt >= 10.0) ? MonitorFunc.showVoltage(batVolt) : "None";


                    // Returns after the power boxes; nothing later in the method applies to status
                    // events.
                    return;
                }
                else
                {
                    double batVolt = MonitorFunc.getBatVoltage(es.getBatVoltage());

                    // The default battery span is 3.8, so 11.9 gives 100*1.9/3.8 = 50 and 13.8 or
                    // more fills the bar.
                    int barValueBT2 = (int)(100 * (batVolt - 10.0) / 3.8);
                    powerGroupBox.prgBattery2.Value = (barValueBT2 < powerGroupBox.prgBattery2.Minimum) ? powerGroupBox.prgBattery2.Minimum :
                        (barValueBT2 < powerGroupBox.prgBattery2.Maximum) ? barValueBT2 : powerGroupBox.prgBattery2.Maximum;
                    powerGroupBox.prgBattery2.Text = (batVolt >= 10.0) ? MonitorFunc.showVoltage(batVolt) : "None";


                    // For these types the percentage comes from MonitorFunc.calculateACVoltage,
                    // and negative results are raised to 0 before clamping.
                    int AcPct = MonitorFunc.calculateACVoltage(es.getACVoltage());
                    if (AcPct < 0) AcPct = 0;

                    // Only the bar is shown for these devices; the numeric label stays hidden.
                    powerGroupBox.prgAC.ShowNumericValue = false;

                    powerGroupBox.prgAC.Value = (AcPct < powerGroupBox.prgAC.Maximum)
                        ? ((AcPct > powerGroupBox.prgAC.Minimum) ? AcPct : powerGroupBox.prgAC.Minimum)
                        : powerGroupBox.prgAC.Maximum;

                    return;
                }
            }
            else if (mevent is MonitorEventMultiStatus)
            {
                MonitorEventMultiStatus es = mevent as MonitorEventMultiStatus;

                // nastev pole tlačítek zón
                for (int i = 1, index = 0; i <= (1 << 8); i <<= 1, index++)
                {
                    Button b = inputsFirstGroupBox.getButton(index);
                    if ((es.getLocks() & i) != 0)
                    {
                        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent(b, true);
                        continue;
                    }
                    else
                    {
                        MonitorFunc.setButtonStateIfNotTriggeredByEvent(b, ((es.getInputs() & i) == 0), ((es.getInputTampers() & i) == 0));
                    }
                }

                // nastev pole tlačítek výstupů
                int outputs = es.getOutputs() >> (hasSupervisorModule ? 1 : 0);
                // Output and power failure mapping are the same as for single status events.
                for (int i = 1, index = 1; i <= (1 << 2); i <<= 1, index++)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(outsGroupBox.getButton(index), ((outputs & i) == 0));
                }

                for (int i = 1, index = 1; i <= 1 << 2; i <<= 1, index++)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.getButton(index), ((es.getFailures() & i) == 0));
                }

                // The voltage scaling repeats the Status branch; here the branches do not return
                // early, so control reaches the mobile technology update below.
                if ((MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX2NB) ||
                    (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX2N) || (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX1NB))
                {
                    double ACvoltage = (double)es.getACVoltage() / 1000;

                    int barValueAC = (int)(100 * (ACvoltage - 9.0) / 6.0);

                    //zobrazeni ac napeti
                    powerGroupBox.prgAC.ShowNumericValue = true;
                    powerGroupBox.prgAC.NumericValue = ((decimal)es.getACVoltage()) / 1000.0m;
                    powerGroupBox.prgAC.Value = (barValueAC < powerGroupBox.prgAC.Maximum)
                        ? ((barValueAC > powerGroupBox.prgAC.Minimum) ? barValueAC : powerGroupBox.prgAC.Minimum)
                        : powerGroupBox.prgAC.Maximum;
                }
                else if (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.PX200NB)
                {
                    double ACvoltage = (double)es.getACVoltage() / 1000;

                    int barValueAC = (int)(100 * (ACvoltage - 14.0) / 8.0);

                    //zobrazeni ac napeti
                    powerGroupBox.prgAC.ShowNumericValue = true;
                    powerGroupBox.prgAC.NumericValue = ((decimal)es.getACVoltage()) / 1000.0m;
                    powerGroupBox.prgAC.Value = (barValueAC < powerGroupBox.prgAC.Maximum)
                        ? ((barValueAC > powerGroupBox.prgAC.Minimum) ? barValueAC : powerGroupBox.prgAC.Minimum)
                        : powerGroupBox.prgAC.Maximum;

                    double batVolt = MonitorFunc.getBatVoltage(es.getBatVoltage());

                    int barValueBT2 = (int)(100 * (batVolt - 10.0) / 5.0);
                    powerGroupBox.prgBattery2.Value = (barValueBT2 < powerGroupBox.prgBattery2.Minimum) ? powerGroupBox.prgBattery2.Minimum :
                        (barValueBT2 < powerGroupBox.prgBattery2.Maximum) ? barValueBT2 : powerGroupBox.prgBattery2.Maximum;
                    powerGroupBox.prgBattery2.Text = (batVolt >= 10.0) ? MonitorFunc.showVoltage(batVolt) : "None";
                }
                else
                {
                    double batVolt = MonitorFunc.getBatVoltage(es.getBatVoltage());

                    int barValueBT2 = (int)(100 * (batVolt - 10.0) / 3.8);
                    powerGroupBox.prgBattery2.Value = (barValueBT2 < powerGroupBox.prgBattery2.Minimum) ? powerGroupBox.prgBattery2.Minimum :
                        (barValueBT2 < powerGroupBox.prgBattery2.Maximum) ? barValueBT2 : powerGroupBox.prgBattery2.Maximum;
                    powerGroupBox.prgBattery2.Text = (batVolt >= 10.0) ? MonitorFunc.showVoltage(batVolt) : "None";


                    int AcPct = MonitorFunc.calculateACVoltage(es.getACVoltage());
                    if (AcPct < 0) AcPct = 0;

                    powerGroupBox.prgAC.ShowNumericValue = false;

                    powerGroupBox.prgAC.Value = (AcPct < powerGroupBox.prgAC.Maximum)
                        ? ((AcPct > powerGroupBox.prgAC.Minimum) ? AcPct : powerGroupBox.prgAC.Minimum)
                        : powerGroupBox.prgAC.Maximum;
                }

                // Only for LX20B is the GSM range caption changed to the reported mobile
                // technology.
                if (MonitorFactory.frm._lxConfiguration.DeviceType == ENDeviceType.LX20B)
                {
                    communicationGroupBox.changeGSMRangeText(es.getMobileTech());
                }

                return;
            }
            else if (mevent is MonitorEventDesc)
            {
                MonitorEventDesc ed = mevent as MonitorEventDesc;

                // This composite key of product ID, product version and serial number detects a
                // change of the connected device.
                String name = ed.getProductID().ToString() + "/" + ed.getProductVersion().ToString() + "/" + ed.getSerialNo();

                // Firmware and board versions are each passed through RSSnap.GetFirmware and
                // parseVersionNumber, then joined with "/".
                deviceDescriptionGroupBox.txtFirmwareHardware.Text = frmProgLX.parseVersionNumber(RSSnap.GetFirmware(ed.getFirmwareVersion())) + "/" + frmProgLX.parseVersionNumber(RSSnap.GetFirmware(ed.getBoardVersion()));

                ENDeviceType currentDevice = LxDevice.getDeviceTypeUsingProdIDAndProdVer((int)ed.getProductID(), (int)ed.getProductVersion(), (int)ed.getSoftModules(), "0");
                // Overwrites the shared configuration type; later events read it to choose output
                // offsets and voltage scaling.
                MonitorFactory.frm._lxConfiguration.DeviceType = currentDevice;

                Configurator.Logic.Device.DeviceCaps caps = Configurator.Logic.Device.DeviceCapsFactory.GetDeviceCaps(currentDevice);
                // The Ethernet display follows the capability record for the detected type.
                this.getCommunicationGroupBox().WithEth = caps.IsEthernetDevice;

                // Input counts are reset only when the stored name is blank or differs from the
                // new key, so repeated descriptions of the same device keep the current layout.
                if ((deviceDescriptionGroupBox.deviceName.Trim().Length == 0) || (!deviceDescriptionGroupBox.deviceName.Equals(name)))
                {
                    if (caps.InputCount <= 9)
                    {
                        // These five types show every input from the capability record; any other
                        // type with at most nine inputs shows one fewer, for example 9 becomes 8.
                        // Types with more than nine inputs leave the count unchanged.
                        if ((currentDevice == ENDeviceType.LX2NB) || (currentDevice == ENDeviceType.LX2N) || (currentDevice == ENDeviceType.LX1NB) || (currentDevice == ENDeviceType.EPX400) || (currentDevice == ENDeviceType.LX20B))
                        {
                            inputsFirstGroupBox.InputsCount = caps.InputCount;
                        }
                        else
                        {
                            inputsFirstGroupBox.InputsCount = caps.InputCount - 1;
                        }
                    }
                }

                // The output count is applied on every description event, even when the device is
                // unchanged.
                outsGroupBox.OutputsCount = caps.OutputCount;

                // The AC bar is hidden for LX10, LX20, LX20G, LX20GL and LX20B and shown for all
                // other types.
                powerGroupBox.prgAC.Visible = (currentDevice != ENDeviceType.LX10)
                    && (currentDevice != ENDeviceType.LX20)
                    && (currentDevice != ENDeviceType.LX20G)
                    && (currentDevice != ENDeviceType.LX20GL)
                    && (currentDevice != ENDeviceType.LX20B);

                // Storing the key here makes the comparison above see this device as unchanged
                // next time.
                deviceDescriptionGroupBox.deviceName = name;
                deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = currentDevice + "/" + ed.getSerialNo();
            }

            else if (mevent is MonitorEventState)
            {
                MonitorEventState es = mevent as MonitorEventState;

                // Only category 0 drives the Ethernet state; states in other categories are
                // ignored.
                if (es.getCategory() == 0)
                    getCommunicationGroupBox().changeEthState(es.getState());
            }
        }

        /// <summary>
        /// Zahájí činnost monitoru.
        /// </summary>
        public override void Start()
        {
            // Switches the port box to its started layout before the other controls are enabled.
            portGroupBox.setStartStopSettings(true);

            MonitorFunc.enabledAllControls(this, true, true, true);
        }

        /// <summary>
        /// Nastaví jazyk prvků tohoto formuláře.
        /// </summary>
        /// <param name="cul">Jazyk.</param>
        public override void SetLocale(CultureInfo cul)
        {
            // Kept in currentCul before the children are updated.
            currentCul = cul;

            this.SuspendLayout();
            // Only direct children of pMonitor are visited, and any child that does not implement
            // IControls keeps its text.
            foreach (Control control in pMonitor.Controls)
            {
                if (control is IControls)
                    (control as IControls).SetLocale(cul);
            }
            // Layout is suspended and resumed around the loop so that all children are laid out
            // once, after their texts change.
            this.ResumeLayout();
        }

        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro nastavení sériového portu.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro nastavení sériového portu.</returns>
        public override PortGroupBox getPortGroupBox()
        {
            // Each getter returns the designer-created instance, so callers and this class work on
            // the same control.
            return portGroupBox;
        }

        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro zobrazení napájení zařízení.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro zobrazení napájení zařízení.</returns>
        public override PowerGroupBox getPowerGroupBox()
        {
            return powerGroupBox;
        }

        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro zobrazení stavu komunikace s serverem.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro zobrazení stavu komunikace s serverem.</returns>
        public override CommunicationGroupBox getCommunicationGroupBox()
        {
            return communicationGroupBox;
        }

        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro zobrazení popisu zařízení.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro zobrazení popisu zařízení.</returns>
        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox()
        {
            return deviceDescriptionGroupBox;
        }

        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro zobrazení vstupů zařízení.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro zobrazení vstupů zařízení.</returns>
        public override InputsGroupBox getFirstInputsGroupBox()
        {
            return inputsFirstGroupBox;
        }

        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro zobrazení výstupů zařízení.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro zobrazení výstupů zařízení.</returns>
        public override OutsGroupBox getOutsGroupBox()
        {
            return outsGroupBox;
        }

        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro zobrazení zpráv monitoru.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro zobrazení zpráv monitoru.</returns>
        public override LogGroupBox getLogGroupBox()
        {
            return logGroupBox;
        }


        /// <summary>
        /// Vrací instanci prvku ovládacího panelu pro zobrazení zprávy o chybějícím spojení.
        /// </summary>
        /// <returns>Instance prvku ovládacího panelu pro zobrazení zprávy o chybějícím spojení.</returns>
        public override NoConnectionPanel getNoConnectionPanel()
        {
            return noConnectionPanel;
        }

        #endregion

        #region Other methods

        /// <summary>
        /// Uvolní použité prostředky.
        /// </summary>
        /// <param name="disposing">true pro uvolnění spravovaných prostředků.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only when disposing managed resources and only if
            // it was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposes the child controls and the window handle.
            base.Dispose(disposing);
        }

        #endregion

        #region Fields

        /// <summary>
        /// Správce prostředků formuláře.
        /// </summary>
        protected ComponentResourceManager resManager;

        /// <summary>
        /// Obsahuje aktuální jazyk.
        /// </summary>
        protected CultureInfo currentCul;

        #endregion
    }
}
