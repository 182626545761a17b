/*
 * Drives the default live-monitor panel, turning device events into updates of its power,
 * communication, input, output and description group boxes. The constructor builds the designer
 * layout, Prepare resets gauges and disables controls, Start re-enables them, and Display is then
 * called once per received MonitorEvent and branches on its runtime type. All branches read the
 * shared frm._lxConfiguration.DeviceType to choose index offsets and voltage scales, and a
 * MonitorEventDesc overwrites that value, so it changes how every later event is shown. Single
 * events mark buttons through setButtonTriggeredByEvent, while periodic status events go through
 * the IfNotTriggeredByEvent helpers.
 */
using Configurator.Logic.Device.Factory;
using Configurator.Forms.Monitor.Controls;
using Configurator.Monitor;
using Configurator.Localization;
using Configurator.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Configurator.Logic.Device;

namespace Configurator.Forms.Monitor
{
    public class DefaultMonitor : MonitorFactory
    {
        /// <summary>
        /// Designer container, released in Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pMonitor;
        private PowerGroupBox powerGroupBox;
        private LogGroupBox logGroupBox;
        private OutsGroupBox outsGroupBox;
        private InputsGroupBox inputsFirstGroupBox;
        private DeviceDescriptionGroupBox deviceDescriptionGroupBox;
        private CommunicationGroupBox communicationGroupBox;
        private PortGroupBox portGroupBox;
        private NoConnectionPanel noConnectionPanel;

        /// <summary>
        /// The GSM range gauge is enabled for KOMPAKT2 or LX32S, but the two checks read different
        /// fields: frm._currentDeviceType for KOMPAKT2 and frm._lxConfiguration.DeviceType for
        /// LX32S.
        /// </summary>
        public DefaultMonitor()
        {
            this.InitializeComponent();
            if (frm._currentDeviceType == DeviceType.DEVICE_KOMPAKT2 || frm._lxConfiguration.DeviceType == DeviceType.DEVICE_LX32S)
            {
                getCommunicationGroupBox().WithGSMRange = true;
            }
        }

        /// <summary>
        /// Runs before monitoring starts: it disables every control, drops the GSM and power gauges
        /// to their Minimum with numbers hidden, and repaints them. WithWiFi is only ever switched
        /// on here, never off; a later MonitorEventDesc recomputes it.
        /// </summary>
        public override void Prepare()
        {
            IDeviceModel deviceModel = DeviceModelFactory.GetDeviceModel(frm._lxConfiguration.DeviceType);
            MonitorFunc.enabledAllControls(this, false, true);
            communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;
            powerGroupBox.prgAC.Value = powerGroupBox.prgAC.Minimum;
            powerGroupBox.prgAC.ShowNumericValue = false;
            // Refresh repaints the gauge straight away so the numeric text cleared on the line
            // above disappears.
            powerGroupBox.prgAC.Refresh();
            powerGroupBox.prgBattery1.Value = powerGroupBox.prgAC.Minimum;
            powerGroupBox.prgBattery1.ShowNumericValue = false;
            powerGroupBox.prgBattery1.Refresh();
            if (deviceModel.Has.WiFiModule)
            {
                getCommunicationGroupBox().WithWiFi = true;
            }
        }

        /// <summary>
        /// Each call handles exactly one event. Its branches are exclusive and chosen by runtime
        /// type, so a subclass event is caught by the first matching test in this order.
        /// </summary>
        public override void Display(MonitorEvent mevent)
        {
            // KOMPAKT2 output numbering is offset by one from other devices. The offset is used
            // both for output events and for the bit shift of status output masks.
            int shift = (frm._lxConfiguration.DeviceType == DeviceType.DEVICE_KOMPAKT2) ? 1 : 0;
            IDeviceModel deviceModel = DeviceModelFactory.GetDeviceModel(frm._lxConfiguration.DeviceType);

            noConnectionPanel.Visible = false;
            // This timestamp is set on every event, whatever its type, in UTC, and the
            // no-connection panel is hidden at the same point.
            _deviceMonitorLastEventDate = DateTime.UtcNow;
            // Hundredths are padded to two digits, so a value of 7 appears as ".07" after the
            // seconds.
            deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");
            // An SQ of 99 forces the gauge to 0. Otherwise the value is scaled linearly from 0..32
            // onto the gauge, multiplying before the integer division; with Maximum 100 and SQ 16
            // this gives 100*16/32 = 50.
            communicationGroupBox.prgGSMRange.Value = (mevent.getSQ == 99) ? 0 : (communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ / 32);
            communicationGroupBox.txtGSMBER.Text = (mevent.getBER != 99) ? mevent.getBER.ToString() : "--";

            //* zpracovani monitorEvent

            if (mevent is MonitorEventWireless)
            {
                // Wireless events update only input buttons, always with start index 0, and they
                // also show the sensor signal level on the input's label.
                MonitorEventWireless mevent_wireless = mevent as MonitorEventWireless;
                MonitorEventEvent.Type type = mevent_wireless.getEvtType();
                if (type == MonitorEventEvent.Type.InputOn
                    || type == MonitorEventEvent.Type.InputOff
                    || type == MonitorEventEvent.Type.InputLock
                    || type == MonitorEventEvent.Type.InputUnlock
                    || type == MonitorEventEvent.Type.InputTamperBegin
                    || type == MonitorEventEvent.Type.InputTamperEnd
                    )
                {
                    int input_number = mevent_wireless.getEvtNum();
                    // Labels exist only for inputs 1 to 16. Button updates below still use
                    // input_number without this range check.
                    if (input_number >= 1 && input_number <= 16)
                    {
                        inputsFirstGroupBox.getLabel(input_number).Text = mevent_wireless.signal_level + "%";
                    }

                    if (type == MonitorEventEvent.Type.InputLock || type == MonitorEventEvent.Type.InputUnlock)
                    {
                        MonitorFunc.setButtonLock(inputsFirstGroupBox.getButton(input_number, 0), type == MonitorEventEvent.Type.InputLock);
                    }
                    else
                    {
                        // The second argument is true for InputOff and InputTamperEnd. The third
                        // is true for both tamper types, so a tamper begin and a tamper end differ
                        // only in the second flag.
                        MonitorFunc.setButtonState(inputsFirstGroupBox.getButton(input_number, 0), type == MonitorEventEvent.Type.InputOff || type == MonitorEventEvent.Type.InputTamperEnd, type == MonitorEventEvent.Type.InputTamperBegin || type == MonitorEventEvent.Type.InputTamperEnd);
                        // Marking the button as event-triggered lets the IfNotTriggeredByEvent
                        // helpers used by later status events treat it differently.
                        MonitorFunc.setButtonTriggeredByEvent(inputsFirstGroupBox.getButton(input_number, 0), true);
                    }
                }
        	}
            else if ( mevent is MonitorEventEvent )
            {
                MonitorEventEvent event_item = mevent as MonitorEventEvent;
                MonitorEventEvent.Type type = event_item.getEvtType();
                int number = event_item.getEvtNum();
                switch( type )
                {
                    // Zone, service and timeout events are accepted here but change nothing on the
                    // panel.
                    case MonitorEventEvent.Type.ZoneArm:
                    case MonitorEventEvent.Type.ZoneDisarm:
                    break;
                    case MonitorEventEvent.Type.ServiceBegin:
                    case MonitorEventEvent.Type.ServiceEnd:
                    break;
                    case MonitorEventEvent.Type.TimeoutOn:
                    case MonitorEventEvent.Type.TimeoutOff:
                    break;
                    case MonitorEventEvent.Type.InputOn:
                    case MonitorEventEvent.Type.InputOff:
                    case MonitorEventEvent.Type.InputLock:
                    case MonitorEventEvent.Type.InputUnlock:
                    case MonitorEventEvent.Type.InputTamperBegin:
                    case MonitorEventEvent.Type.InputTamperEnd:
                        // Devices whose model sets Input0IsTamperWithStartIndex1 get shift index 1
                        // when the event number is mapped to a button. The wireless branch and the
                        // status loops always pass 0.
                        int shiftIndex = deviceModel.Has.Input0IsTamperWithStartIndex1 ? 1 : 0;
                        Button button = inputsFirstGroupBox.getButton( number, shiftIndex );
                        if ( type == MonitorEventEvent.Type.InputLock || type == MonitorEventEvent.Type.InputUnlock )
                        {
                            MonitorFunc.setButtonLock( button, type == MonitorEventEvent.Type.InputLock );
                        }
                        else
                        {
                            MonitorFunc.setButtonState( button, type == MonitorEventEvent.Type.InputOff || type == MonitorEventEvent.Type.InputTamperEnd, type == MonitorEventEvent.Type.InputTamperBegin || type == MonitorEventEvent.Type.InputTamperEnd );
                            MonitorFunc.setButtonTriggeredByEvent( button, true );
                        }
                    break;
                    case MonitorEventEvent.Type.OutputOn:
                    case MonitorEventEvent.Type.OutputOff:
                        // On KOMPAKT2 (shift 1) event number N selects output button N. On every
                        // other device it selects N+1, so event number 0 maps to button 1.
                        Button button_o = outsGroupBox.getButton( (number + ((shift > 0)? 0 : 1)) ); 
			            MonitorFunc.setButtonState( button_o, type != MonitorEventEvent.Type.OutputOn);
			            MonitorFunc.setButtonTriggeredByEvent( button_o, true );
                    break;
                    case MonitorEventEvent.Type.MalfunctionOn:
                    case MonitorEventEvent.Type.MalfunctionOff:
                        // Malfunction events pick their button through getButtonInOtherOrder.
                        // Status failure bits use getButton, so the two paths can order the same
                        // buttons differently.
                        Button button_m = powerGroupBox.getButtonInOtherOrder(number);
			            MonitorFunc.setButtonState( button_m, type == MonitorEventEvent.Type.MalfunctionOff);
			            MonitorFunc.setButtonTriggeredByEvent( button_m, true );
                    break;
                    case MonitorEventEvent.Type.Notification:
                        try
                        {
                            // The event number is cast to the Notification enum. Startup and
                            // ModemReset both pass 0 to SetConnectedSim, and the two dual-SIM
                            // switch notifications pass 1 or 2. Any exception raised in this block
                            // is caught and dropped, so Display carries on.
                            switch ((MonitorEventEvent.Notification)number)
                            {
                                case MonitorEventEvent.Notification.Startup:
                                case MonitorEventEvent.Notification.ModemReset:
                                    SetConnectedSim(0);
                                    break;
                                case MonitorEventEvent.Notification.DualsimSwitchToSim1:
                                    SetConnectedSim(1);
                                    break;
                                case MonitorEventEvent.Notification.DualsimSwitchToSim2:
                                    SetConnectedSim(2);
                                    break;
                                default:
                                    break;
                            }
                        }
                        catch (Exception)
                        {

                        }
                    break;
                }
            }
            else if ( mevent is MonitorEventStatus )
            {
	            // Status events rebuild the input, output and failure buttons from bit masks and
	            // then recompute the power gauges. The gauge scale depends on the device type.
	            MonitorEventStatus mevent_status = mevent as MonitorEventStatus;
	            int mask, index;
	
		        mask = 1; index = 0;
		        // Bit i of the lock, input and tamper masks drives input button i, for bits 0
		        // through 8 (mask 1..256). The loop stops early at the first index where getButton
		        // returns null, so devices with fewer inputs are handled. A locked input is only
		        // marked locked, and its state bits are not applied.
		        while ( mask <= 256 )
		        {
			        if ( inputsFirstGroupBox.getButton( index, 0 ) == null ) 
                    {
                        break;
                    }

			        if ( ( mevent_status.getLocks() & mask ) > 0 ) 
			        {
				        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent( inputsFirstGroupBox.getButton( index, 0 ), true );
			        }
			        else 
			        {
				        MonitorFunc.setButtonStateIfNotTriggeredByEvent( inputsFirstGroupBox.getButton( index, 0 ), ( mevent_status.getInputs() & mask ) == 0, ( mevent_status.getInputTampers() & mask ) == 0 );
			        }
			        mask *= 2; index += 1; 
		        }	
		
		        // Shifting by `shift` drops bit 0 on KOMPAKT2. For example, outputs 0b0110 become
		        // 0b011, which drives buttons 1 and 2 on; without the shift the same mask drives
		        // buttons 2 and 3.
		        int outputs = mevent_status.getOutputs() >> shift;
		
		        for ( mask = 1, index = 1; mask <= 4; mask <<= 1, index++ )
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(outsGroupBox.getButton(index), (outputs & mask) == 0, true);
                }

                // Failure bits 0 to 3 drive power buttons 1 to 4, each with a third argument of
                // true.
                for ( mask = 1, index = 1; mask <= 4; mask <<= 1, index++ )
                {
			        MonitorFunc.setButtonStateIfNotTriggeredByEvent( powerGroupBox.getButton( index ), ( mevent_status.getFailures() & mask ) == 0, true );
                }

                // Both raw voltages are treated in millivolts in the branches below, where they
                // are divided by 1000.
                int acVoltage3000 = mevent_status.getACVoltage();
                int batVoltage3000 = mevent_status.getBatVoltage();

                switch (frm._lxConfiguration.DeviceType)
                {
                    case DeviceType.DEVICE_MICROLITE12ETH:
                    case DeviceType.DEVICE_ELFA22:
                    case DeviceType.DEVICE_LX10:
                    case DeviceType.DEVICE_MINIGSM:
                        {
                            // On these models the AC field carries a DC voltage shown on prgDC,
                            // mapped from 9..15 V onto 0..100. For example, 12000 gives 12.0 V and
                            // 100*3/6 = 50. The (int) cast truncates toward zero, and the result
                            // is then clamped to the gauge's Minimum and Maximum.
                            double dcVoltage = (double)acVoltage3000 / 1000;
                            int dcProportion = (int)(100 * (dcVoltage - 9.0) / 6.0);

                            powerGroupBox.prgDC.ShowNumericValue = true;
                            powerGroupBox.prgDC.NumericValue = (decimal)acVoltage3000 / 1000.0m;
                            powerGroupBox.prgDC.Value = dcProportion < this.powerGroupBox.prgDC.Maximum ?
                                (dcProportion > this.powerGroupBox.prgDC.Minimum ? dcProportion : this.powerGroupBox.prgDC.Minimum) :
                                this.powerGroupBox.prgDC.Maximum;
                        }
                        break;
                    case DeviceType.DEVICE_LX32S:
                        {
                            double acVoltage = (double)acVoltage3000 / 1000;
                            // On LX32S, 14..22 V maps onto 0..100, so 18000 gives 100*4/8 = 50.
                            // The numeric label is forced to 0 whenever the clamped gauge value is
                            // 0.
                            int acProportion = (int)(100 * (acVoltage - 14.0) / 8.0);

                            powerGroupBox.prgAC.ShowNumericValue = true;
                            powerGroupBox.prgAC.Value = acProportion < this.powerGroupBox.prgAC.Maximum ?
                                (acProportion > this.powerGroupBox.prgAC.Minimum ? acProportion : this.powerGroupBox.prgAC.Minimum) :
                                this.powerGroupBox.prgAC.Maximum;
                            powerGroupBox.prgAC.NumericValue = powerGroupBox.prgAC.Value == 0 ? 0 :
                                ((decimal)acVoltage3000 / 1000.0m);

                            double batVoltage = MonitorFunc.getBatVoltage(batVoltage3000);
                            // On LX32S the battery scale spans 5 V from 10 V, so 12.5 V gives
                            // 100*2.5/5 = 50. Below 10 V the text shows
                            // LocalResource.DMVoltageNone instead of a voltage.
                            int batProportion = (int)(100 * (batVoltage - 10.0) / 5);
                            this.powerGroupBox.prgBattery2.Value = batProportion < this.powerGroupBox.prgBattery2.Minimum ?
                                this.powerGroupBox.prgBattery2.Minimum :
                                (batProportion < this.powerGroupBox.prgBattery2.Maximum ? batProportion : this.powerGroupBox.prgBattery2.Maximum);
                            this.powerGroupBox.prgBattery2.Text = (batVoltage >= 10) ? MonitorFunc.showVoltage(batVoltage) : LocalResource.DMVoltageNone;
                        }
                        break;
                    default:
                        {
                            double batVoltage = MonitorFunc.getBatVoltage(batVoltage3000);
                            // The default battery scale spans 3.8 V from 10 V, so 11.9 V gives
                            // 100*1.9/3.8 = 50. The value is clamped into the range of
                            // prgBattery2.
                            int batPropocnost = (int)(100 * (batVoltage - 10.0) / 3.8);

                            this.powerGroupBox.prgBattery2.Value = batPropocnost < this.powerGroupBox.prgBattery2.Minimum ?
                                this.powerGroupBox.prgBattery2.Minimum :
                                (batPropocnost < this.powerGroupBox.prgBattery2.Maximum ? batPropocnost : this.powerGroupBox.prgBattery2.Maximum);
                            this.powerGroupBox.prgBattery2.Text = (batVoltage >= 10) ? MonitorFunc.showVoltage(batVoltage) : LocalResource.DMVoltageNone;

                            // The result of calculateACVoltage is used directly as a gauge value.
                            // Negative results are first raised to 0 and then clamped to the
                            // gauge's limits, and no number is shown.
                            int acVoltage = MonitorFunc.calculateACVoltage(acVoltage3000);
                            if (acVoltage < 0) acVoltage = 0;
                            powerGroupBox.prgAC.ShowNumericValue = false;
                            powerGroupBox.prgAC.Value = acVoltage < this.powerGroupBox.prgAC.Maximum ?
                                (acVoltage > this.powerGroupBox.prgAC.Minimum ? acVoltage : this.powerGroupBox.prgAC.Minimum) :
                                this.powerGroupBox.prgAC.Maximum;
                        }
                        break;
                }
            }
            else if (mevent is MonitorEventMultiStatus)
            {
                // Multi-status events repeat the status handling: the same nine input bits, the
                // shifted output mask, failure bits and voltage scales. They also carry a mobile
                // technology value.
                MonitorEventMultiStatus mevent_multiStatus = mevent as MonitorEventMultiStatus;
                int mask, index;

                mask = 1; index = 0;
                while (mask <= 256)
                {
                    if ((mevent_multiStatus.getLocks() & mask) > 0)
                    {
                        MonitorFunc.setButtonInputLockedIfNotTriggeredByEvent(inputsFirstGroupBox.getButton(index, 0), true);
                    }
                    else
                    {
                        MonitorFunc.setButtonStateIfNotTriggeredByEvent(inputsFirstGroupBox.getButton(index, 0), 
                            (mevent_multiStatus.getInputs() & mask) == 0, (mevent_multiStatus.getInputTampers() & mask) == 0);
                    }

                    mask = mask * 2;
                    index += 1;
                }

                int outputs = mevent_multiStatus.getOutputs() >> shift;

                for (mask = 1, index = 1; mask <= 4; mask <<= 1, index++)
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(outsGroupBox.getButton(index),
                        (outputs & mask) == 0, true);

                for (mask = 1, index = 1; mask <= 4; mask <<= 1, index++)
                {
                    MonitorFunc.setButtonStateIfNotTriggeredByEvent(powerGroupBox.getButton(index),
                        (mevent_multiStatus.getFailures() & mask) == 0, true);
                }


                int batVoltage3000 = mevent_multiStatus.getBatVoltage(),
                    acVoltage3000 = mevent_multiStatus.getACVoltage();
                // mTech is passed to changeGSMRangeText only for LX32S (inside its case) and for
                // KOMPAKT2 (after the switch).
                int mTech = (int)mevent_multiStatus.getMobileTech();

                switch (frm._lxConfiguration.DeviceType)
                {
                    case DeviceType.DEVICE_MICROLITE12ETH:
                    case DeviceType.DEVICE_ELFA22:
                    case DeviceType.DEVICE_LX10:
                    case DeviceType.DEVICE_MINIGSM:
                        {
                            double dcVoltage = (double)acVoltage3000 / 1000;
                            int dcProportion = (int)(100 * (dcVoltage - 9.0) / 6.0);

                            powerGroupBox.prgDC.ShowNumericValue = true;
                            powerGroupBox.prgDC.NumericValue = (decimal)acVoltage3000 / 1000.0m;
                            powerGroupBox.prgDC.Value = dcProportion < this.powerGroupBox.prgDC.Maximum ?
                                (dcProportion > this.powerGroupBox.prgDC.Minimum ? dcProportion : this.powerGroupBox.prgDC.Minimum) :
                                this.powerGroupBox.prgDC.Maximum;
                        }
                        break;
                    case DeviceType.DEVICE_LX32S:
                        {
                            double acVoltage = (double)acVoltage3000 / 1000;
                            int acProportion = (int)(100 * (acVoltage - 14.0) / 8.0);

                            powerGroupBox.prgAC.ShowNumericValue = true;
                            powerGroupBox.prgAC.Value = acProportion < this.powerGroupBox.prgAC.Maximum ?
                                (acProportion > this.powerGroupBox.prgAC.Minimum ? acProportion : this.powerGroupBox.prgAC.Minimum) :
                                this.powerGroupBox.prgAC.Maximum;
                            powerGroupBox.prgAC.NumericValue = powerGroupBox.prgAC.Value == 0 ? 0 :
                                ((decimal)acVoltage3000 / 1000.0m);

                            double batVoltage = MonitorFunc.getBatVoltage(batVoltage3000);
                            int batProportion = (int)(100 * (batVoltage - 10.0) / 5);
                            this.powerGroupBox.prgBattery2.Value = batProportion < this.powerGroupBox.prgBattery2.Minimum ?
                                this.powerGroupBox.prgBattery2.Minimum :
                                (batProportion < this.powerGroupBox.prgBattery2.Maximum ? batProportion : this.powerGroupBox.prgBattery2.Maximum);
                            this.powerGroupBox.prgBattery2.Text = (batVoltage >= 10) ? MonitorFunc.showVoltage(batVoltage) : LocalResource.DMVoltageNone;
                        }
                        communicationGroupBox.changeGSMRangeText(mTech);
                        break;
                    default:
                        {
                            double batVoltage = MonitorFunc.getBatVoltage(batVoltage3000);
                            int batPropocnost = (int)(100 * (batVoltage - 10.0) / 3.8);

                            this.powerGroupBox.prgBattery2.Value = batPropocnost < this.powerGroupBox.prgBattery2.Minimum ?
                                this.powerGroupBox.prgBattery2.Minimum :
                                (batPropocnost < this.powerGroupBox.prgBattery2.Maximum ? batPropocnost : this.powerGroupBox.prgBattery2.Maximum);
                            this.powerGroupBox.prgBattery2.Text = (batVoltage >= 10) ? MonitorFunc.showVoltage(batVoltage) : LocalResource.DMVoltageNone;

                            int acVoltage = MonitorFunc.calculateACVoltage(acVoltage3000);
                            if (acVoltage < 0) acVoltage = 0;
                            powerGroupBox.prgAC.ShowNumericValue = false;
                            powerGroupBox.prgAC.Value = acVoltage < this.powerGroupBox.prgAC.Maximum ?
                                (acVoltage > this.powerGroupBox.prgAC.Minimum ? acVoltage : this.powerGroupBox.prgAC.Minimum) :
                                this.powerGroupBox.prgAC.Maximum;
                        }
                        break;
                }

                if (frm._lxConfiguration.DeviceType == DeviceType.DEVICE_KOMPAKT2)
                {
                    communicationGroupBox.changeGSMRangeText(mTech);
                }
            }
            else if ( mevent is MonitorEventDesc )
            {
	            // The description identifies the connected device. Its type is written back to
	            // frm._lxConfiguration.DeviceType, so every later event uses the new shift, scale
	            // and model flags.
	            MonitorEventDesc mevent_desc = mevent as MonitorEventDesc;
                
                // This composite name is compared with the stored deviceName to decide whether the
                // input count must be recomputed.
                string devName = mevent_desc.getProductID() + "/" + mevent_desc.getProductVersion() + "/" + mevent_desc.getSerialNo();
                
                // Shown as firmware version / board version, each passed through
                // Functions.GetFirmware and DeviceVersion.ParseVersionNumber.
                deviceDescriptionGroupBox.txtFirmwareHardware.Text = DeviceVersion.ParseVersionNumber(Functions.GetFirmware(mevent_desc.getFirmwareVersion())) + "/" + DeviceVersion.ParseVersionNumber(Functions.GetFirmware(mevent_desc.getBoardVersion()));

                DeviceType mastDeviceType = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(mevent_desc.getProductID(), mevent_desc.getProductVersion(), mevent_desc.getSoftModules());
		        frm._lxConfiguration.DeviceType = mastDeviceType;
		
		        DeviceCaps mastDevCaps = DeviceCapsFactory.GetDeviceCaps(mastDeviceType);

		        getCommunicationGroupBox().WithEth = mastDevCaps.IsEthernetDevice;
                // Unlike Prepare, this can also switch WiFi off when the newly detected model
                // lacks the module.
                getCommunicationGroupBox().WithWiFi = DeviceModelFactory.GetDeviceModel(mastDeviceType).Has.WiFiModule;

		        // The input count changes only when no name is stored yet or the name differs, and
		        // only when the type has 9 or fewer inputs. Otherwise the current count stays,
		        // which starts at the designer value of 9.
		        if ( deviceDescriptionGroupBox.deviceName.Trim().Length == 0 || !deviceDescriptionGroupBox.deviceName.Equals(devName) )
		        {
			        // The listed types show every input; any other type with 9 or fewer inputs
			        // shows one fewer than its capability count.
			        if ( mastDevCaps.InputCount <= 9 )
                    {
                        if (mastDeviceType == DeviceType.DEVICE_MICROLITE12ETH ||
                            mastDeviceType == DeviceType.DEVICE_ELFA22 ||
                            mastDeviceType == DeviceType.DEVICE_LX10 ||
                            mastDeviceType == DeviceType.DEVICE_LX20 ||
                            mastDeviceType == DeviceType.DEVICE_MINIGSM ||
                            mastDeviceType == DeviceType.DEVICE_EXT12 ||
                            mastDeviceType == DeviceType.DEVICE_KOMPAKT2
                            ) {
                            // new device, all inputs are visible (PCB 4.2)
						    inputsFirstGroupBox.InputsCount = mastDevCaps.InputCount; 
					    } else {
						    // old device, first input is tamper
						    inputsFirstGroupBox.InputsCount = mastDevCaps.InputCount - 1; 
				        }
					        
                    }
		        }

		        // Unlike the input count, the output count is reapplied on every description
		        // event.
		        outsGroupBox.OutputsCount = mastDevCaps.OutputCount;
                // The AC gauge is hidden only for X1, XO1, LX2, LX4 and KOMPAKT2.
                powerGroupBox.prgAC.Visible = 
                    mastDeviceType != DeviceType.DEVICE_X1 &&
                    mastDeviceType != DeviceType.DEVICE_XO1 &&
                    mastDeviceType != DeviceType.DEVICE_LX2 &&
                    mastDeviceType != DeviceType.DEVICE_LX4 &&
                    mastDeviceType != DeviceType.DEVICE_KOMPAKT2;

		        // The name is stored after the comparison above, so a repeated description from
		        // the same device skips the input recount.
		        deviceDescriptionGroupBox.deviceName = devName;

		        deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = mastDeviceType.ToString() + "/" + mevent_desc.getSerialNo();
	        }
	        else if ( mevent is MonitorEventState )
	        {
        		MonitorEventState mevent_state = mevent as MonitorEventState;
                
                int state = mevent_state.getState();
                // Only states 4 and 5 carry a SIM number, which is read from getValue.
                if (state == 5 || state == 4)
                {
                    int simNumber = mevent_state.getValue();
                    SetConnectedSim(simNumber); 
                }

		        // Category 0 states are forwarded as Ethernet state; other categories only affect
		        // the SIM handling above.
		        if ( mevent_state.getCategory() == 0 )
		        {
			        getCommunicationGroupBox().changeEthState(state);
		        }
	        }
        }

        /// <summary>
        /// This does nothing when the current type has no model or the model lacks DualSIM, so SIM
        /// notifications from other devices are ignored. It reads the device type at call time, so
        /// it follows any type set by an earlier description event.
        /// </summary>
        private void SetConnectedSim(int simNumber)
        {
            IDeviceModel deviceModel = DeviceModelFactory.GetDeviceModel(frm._lxConfiguration.DeviceType);
            if (deviceModel == null || !deviceModel.Has.DualSIM)
            {
                return;
            }
            this.communicationGroupBox.changeSimNumber(simNumber);
            
        }

        /// <summary>
        /// Marks the port box as started, sets the AC gauge to 1 and then enables all controls,
        /// undoing the disabling done in Prepare.
        /// </summary>
        public override void Start()
        {
            portGroupBox.setStartStopSettings(true);
            powerGroupBox.prgAC.Value = 1;
            MonitorFunc.enabledAllControls(this, true, true);
        }

        public override void SetLocale()
        {
            LocalizationManager.SetLocale(this);
        }

        /// <summary>
        /// These overrides give the MonitorFactory base access to the group boxes created in
        /// InitializeComponent. Each returns the same instance every time.
        /// </summary>
        public override PortGroupBox getPortGroupBox()
        {
            return portGroupBox;
        }

        public override PowerGroupBox getPowerGroupBox()
        {
            return powerGroupBox;
        }

        public override CommunicationGroupBox getCommunicationGroupBox()
        {
            return communicationGroupBox;
        }

        public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox()
        {
            return deviceDescriptionGroupBox;
        }

        public override InputsGroupBox getFirstInputsGroupBox()
        {
            return inputsFirstGroupBox;
        }

        public override OutsGroupBox getOutsGroupBox()
        {
            return outsGroupBox;
        }

        public override LogGroupBox getLogGroupBox()
        {
            return logGroupBox;
        }

        public override NoConnectionPanel getNoConnectionPanel()
        {
            return noConnectionPanel;
        }
        


        /// <summary>
        /// Disposes the designer container only on an explicit dispose, and then always hands off
        /// to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Designer generated code

        /// <summary>
        /// The values set here (3 outputs, 9 inputs starting at index 1, WithGSMRange off) stay in
        /// effect until the constructor or Display overrides them. Child controls are added to
        /// pMonitor inside SuspendLayout/ResumeLayout so the layout is computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.pMonitor = new System.Windows.Forms.Panel();
            this.noConnectionPanel = new Configurator.Forms.Monitor.Controls.NoConnectionPanel();
            this.logGroupBox = new Configurator.Forms.Monitor.Controls.LogGroupBox();
            this.outsGroupBox = new Configurator.Forms.Monitor.Controls.OutsGroupBox();
            this.inputsFirstGroupBox = new Configurator.Forms.Monitor.Controls.InputsGroupBox();
            this.deviceDescriptionGroupBox = new Configurator.Forms.Monitor.Controls.DeviceDescriptionGroupBox();
            this.communicationGroupBox = new Configurator.Forms.Monitor.Controls.CommunicationGroupBox();
            this.portGroupBox = new Configurator.Forms.Monitor.Controls.PortGroupBox();
            this.powerGroupBox = new Configurator.Forms.Monitor.Controls.PowerGroupBox();
            this.pMonitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // pMonitor
            // 
            this.pMonitor.Controls.Add(this.noConnectionPanel);
            this.pMonitor.Controls.Add(this.logGroupBox);
            this.pMonitor.Controls.Add(this.outsGroupBox);
            this.pMonitor.Controls.Add(this.inputsFirstGroupBox);
            this.pMonitor.Controls.Add(this.deviceDescriptionGroupBox);
            this.pMonitor.Controls.Add(this.communicationGroupBox);
            this.pMonitor.Controls.Add(this.portGroupBox);
            this.pMonitor.Controls.Add(this.powerGroupBox);
            this.pMonitor.Location = new System.Drawing.Point(0, 0);
            this.pMonitor.Name = "pMonitor";
            this.pMonitor.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.pMonitor.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.TabIndex = 0;
            // 
            // noConnectionPanel
            // 
            this.noConnectionPanel.Location = new System.Drawing.Point(123, 162);
            this.noConnectionPanel.Name = "noConnectionPanel";
            this.noConnectionPanel.Size = new System.Drawing.Size(383, 66);
            this.noConnectionPanel.TabIndex = 8;
            this.noConnectionPanel.Visible = false;
            // 
            // logGroupBox
            // 
            this.logGroupBox.Location = new System.Drawing.Point(5, 197);
            this.logGroupBox.Log = " ";
            this.logGroupBox.Name = "logGroupBox";
            this.logGroupBox.Size = new System.Drawing.Size(609, 271);
            this.logGroupBox.TabIndex = 7;
            // 
            // outsGroupBox
            // 
            this.outsGroupBox.Location = new System.Drawing.Point(437, 139);
            this.outsGroupBox.Name = "outsGroupBox";
            this.outsGroupBox.OutputsCount = 3;
            this.outsGroupBox.Size = new System.Drawing.Size(177, 52);
            this.outsGroupBox.TabIndex = 6;
            this.outsGroupBox.WithTMP = false;
            // 
            // inputsFirstGroupBox
            // 
            this.inputsFirstGroupBox.InputsCount = 9;
            this.inputsFirstGroupBox.Location = new System.Drawing.Point(5, 139);
            this.inputsFirstGroupBox.Name = "inputsFirstGroupBox";
            this.inputsFirstGroupBox.Size = new System.Drawing.Size(426, 52);
            this.inputsFirstGroupBox.StartIndex = 1;
            this.inputsFirstGroupBox.TabIndex = 5;
            this.inputsFirstGroupBox.WithTMP = false;
            this.inputsFirstGroupBox.WithWired = true;
            this.inputsFirstGroupBox.WithWireless = false;
            // 
            // deviceDescriptionGroupBox
            // 
            this.deviceDescriptionGroupBox.Location = new System.Drawing.Point(5, 84);
            this.deviceDescriptionGroupBox.Name = "deviceDescriptionGroupBox";
            this.deviceDescriptionGroupBox.Size = new System.Drawing.Size(611, 49);
            this.deviceDescriptionGroupBox.TabIndex = 4;
            this.deviceDescriptionGroupBox.WithTime = true;
            // 
            // communicationGroupBox
            // 
            this.communicationGroupBox.Location = new System.Drawing.Point(394, 6);
            this.communicationGroupBox.Name = "communicationGroupBox";
            this.communicationGroupBox.Size = new System.Drawing.Size(220, 72);
            this.communicationGroupBox.TabIndex = 3;
            this.communicationGroupBox.WithGSMRange = false;
            this.communicationGroupBox.WithServer = false;
            // 
            // portGroupBox
            // 
            this.portGroupBox.Location = new System.Drawing.Point(5, 5);
            this.portGroupBox.Name = "portGroupBox";
            this.portGroupBox.Size = new System.Drawing.Size(211, 73);
            this.portGroupBox.TabIndex = 1;
            // 
            // powerGroupBox
            // 
            this.powerGroupBox.Location = new System.Drawing.Point(222, 6);
            this.powerGroupBox.Name = "powerGroupBox";
            this.powerGroupBox.Size = new System.Drawing.Size(166, 72);
            this.powerGroupBox.TabIndex = 2;
            this.powerGroupBox.WithAC = true;
            this.powerGroupBox.WithBAT = false;
            this.powerGroupBox.WithBAT2 = true;
            this.powerGroupBox.WithCharger = false;
            this.powerGroupBox.WithDC = false;
            this.powerGroupBox.WithPSTN = true;
            // 
            // DefaultMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pMonitor);
            this.Name = "DefaultMonitor";
            this.Size = new System.Drawing.Size(620, 468);
            this.pMonitor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
