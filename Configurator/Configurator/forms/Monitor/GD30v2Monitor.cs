/*
 * Drives a device monitor view: Prepare resets the panels to a neutral look, Start enables them,
 * and Display maps each incoming monitor event onto the panels laid out in the designer part.
 * Display branches on the event's runtime type. Status and multi-status events refresh every
 * keypad LED, zone, input, output and voltage through the IfNotTriggeredByEvent setters.
 * Description events fill in firmware, device type and serial number. Discrete events set one
 * button directly and then set its triggered-by-event flag. The get...GroupBox overrides hand
 * these controls to the MonitorFactory base.
 */
using System;

using System.Windows.Forms;

using Configurator.Monitor;

using Configurator.Forms.Monitor.Controls;
using Configurator.Logic.Device;

using Configurator.Localization;
using Configurator.Resources;

namespace Configurator.Forms.Monitor
{
   public partial class GD30v2Monitor : MonitorFactory
   {
      public GD30v2Monitor()
      {
          InitializeComponent( );
      }
      public override void Prepare( )
      {
          // Prepare runs before Start; Start makes the same call with the first argument true.
          MonitorFunc.enabledAllControls( this, false, true, true );
         
         // Zeroes the signal bar so no reading from an earlier session stays visible before the
         // first event.
         communicationGroupBox.prgGSMRange.Value = communicationGroupBox.prgGSMRange.Minimum;

         powerGroupBox.prgBattery2.Value = powerGroupBox.prgBattery2.Minimum;
         // The battery text reads "none" until a status event reports at least 6 V.
         powerGroupBox.prgBattery2.Text = LocalResource.DMVoltageNone;


         // Writes the two display lines and relabels two keypad LEDs for this device's keypad
         // layout.
         keyboardGroupBox.setTextOnDisplay( "GD30.2", "© Copyright VALNOTEC" );
         keyboardGroupBox.btnLEDConn.Text = "SYSTEM";
         keyboardGroupBox.btnLEDBatt.Text = "READY";

         // Left keypad buttons are plain LEDs and right ones use the GD30 keypad styling, so each
         // group is switched off through a different helper.
         foreach ( Button btn in keyboardGroupBox.getLeftButtons( ) ) {
            MonitorFunc.setButtonLEDState( btn, false );
         }

         foreach ( Button btn in keyboardGroupBox.getRightButtons( ) ) {
            MonitorFunc.setButtonStateGD30Keypad( btn, false );
         }
      }
      /// <summary>
      /// Handles one event: first the fields every event carries (time, signal, BER), then exactly
      /// one type-specific branch, each ending with return.
      /// </summary>
      public override void Display( MonitorEvent mevent )
      {
         // This local shadows the field, but getKeyboardGroupBox returns that same field, so both
         // names refer to one control.
         KeyboardGroupBox keyboardGroupBox = getKeyboardGroupBox( ) as KeyboardGroupBox;

         InputsOutputsGroupBox inputsOutputsGroupBox = getInputsOutputsGroupBox( ) as InputsOutputsGroupBox;

         // Any event proves the link is alive, so the no-connection overlay is hidden and the
         // receive time is stored in UTC.
         noConnectionPanel.Visible = false;
         _deviceMonitorLastEventDate = DateTime.UtcNow;

   	   // Hundredths are padded to two digits, so a value of 7 is shown as ".07".
   	   deviceDescriptionGroupBox.txtDeviceTime.Text = mevent.getDeviceTime().ToString("yyyy-MM-dd HH:mm:ss") + "." + mevent.getHundreth().ToString("D2");
         // SQ 99 means no reading and shows as 0; otherwise SQ is scaled against 32 in integer
         // math, e.g. Maximum 100 and SQ 16 give 50.
         communicationGroupBox.prgGSMRange.Value = ( mevent.getSQ == 99 ? 0 : communicationGroupBox.prgGSMRange.Maximum * mevent.getSQ / 32 );
         // A BER of 99 is shown as "--" instead of a number.
         communicationGroupBox.txtGSMBER.Text = ( mevent.getBER == 99 ? "--" : mevent.getBER.ToString( ) );

         MonitorEventStatus me_s = mevent as MonitorEventStatus;
         if ( me_s != null ) {
            UInt16 inputs = me_s.getInputs( );
            UInt16 locks = me_s.getLocks( );
            UInt16 outputs = me_s.getOutputs( );
            UInt16 partitions = me_s.getPartitions( );

            // Each LED uses a pair of lock bits: the higher bit makes it blink and overrides the
            // lower bit, which sets it steady on or off. Arm uses bits 0/1, Conn 2/3, Batt 4/5 and
            // Pow 6/7, e.g. locks 0x05 lights Arm and Conn steadily.
            if ( ( locks & 2 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDArm );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDArm, ( locks & 1 ) != 0 );
            }

            if ( ( locks & 8 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDConn );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDConn, ( locks & 4 ) != 0 );
            }

            if ( ( locks & 32 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDBatt );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDBatt, ( locks & 16 ) != 0 );
            }

            if ( ( locks & 128 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDPow );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDPow, ( locks & 64 ) != 0 );
            }


            int n;
            int huj;
            int v;

            // Zone buttons are 1-based: bit 1 drives button 1 and bit 2 drives button 2, and a set
            // bit gives the button state false.
            n = 1;
            huj = 1;
            while ( n <= 2 ) {
               MonitorFunc.setButtonStateIfNotTriggeredByEvent( zonesGroupBox.getButton( huj ), ( partitions & n ) == 0 );
               n *= 2;
               huj++;
            }

            // Walks the input buttons from index 0 until getInputButton returns null; button k is
            // tested against bit 2^k, and a clear bit gives state true.
            huj = 0;
            Button btn = MonitorFunc.getInputButton( this, huj++ );

            v = 1;
            while ( btn != null ) {
               MonitorFunc.setButtonStateIfNotTriggeredByEvent( btn, ( inputs & v ) == 0 );
               v *= 2;
               btn = MonitorFunc.getInputButton( this, huj++ );
            }

            // Four passes test output bits 1, 2, 4 and 8 against buttons 0 to 3.
            n = 1;
            huj = 0;
            while ( n <= 8 ) {
               MonitorFunc.setButtonStateIfNotTriggeredByEvent( outsGroupBox.getButton( huj ), ( outputs & n ) == 0 );
               n *= 2;
               huj++;
            }

            // Millivolts become volts and map 8 V to 0 and 12 V to 100, then are clamped to the
            // bar's range. For example, 10.5 V gives 62.5, which the cast truncates to 62.
            double manyV = me_s.getBatVoltage( ) / 1000.0;
            int value = (int)( 100.0 * ( manyV - 8.0 ) / 4.0 );
            powerGroupBox.prgBattery2.Value = value < powerGroupBox.prgBattery2.Minimum ? powerGroupBox.prgBattery2.Minimum : value < powerGroupBox.prgBattery2.Maximum ? value : powerGroupBox.prgBattery2.Maximum;
            powerGroupBox.prgBattery2.Text = manyV >= 6.0 ? MonitorFunc.showVoltage( manyV ) : LocalResource.DMVoltageNone;

            // The AC reading feeds the DC bar, mapping 11 V to 0 and 16 V to 100, e.g. 13.8 V
            // gives 56, clamped like the battery bar.
            double v_ac = me_s.getACVoltage( ) / 1000.0;
            int value_ac = (int)( 100.0 * ( v_ac - 11.0 ) / 5.0 );
            powerGroupBox.prgDC.Value = value_ac < powerGroupBox.prgDC.Maximum ? ( value_ac > powerGroupBox.prgDC.Minimum ? value_ac : powerGroupBox.prgDC.Minimum ) : powerGroupBox.prgDC.Maximum;

            // BAT2 turns on at the same 6 V threshold that decides the battery text. DC needs a
            // scaled value above 10, which takes about 11.55 V because the cast truncates.
            MonitorFunc.setButtonStateIfNotTriggeredByEvent( powerGroupBox.btnBAT2, ( manyV >= 6.0 ) );
            MonitorFunc.setButtonStateIfNotTriggeredByEvent( powerGroupBox.btnDC, ( value_ac > 10 ) );
            return;
         }

         // Same mapping as the status branch, with the masks read into wider integer types.
         MonitorEventMultiStatus me_ms = mevent as MonitorEventMultiStatus;
         if ( me_ms != null ) {
            uint inputs = me_ms.getInputs( );
            uint locks = me_ms.getLocks( );
            int outputs = me_ms.getOutputs( );
            uint partitions = me_ms.getPartitions( );

            if ( ( locks & 2 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDArm );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDArm, ( locks & 1 ) != 0 );
            }

            if ( ( locks & 8 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDConn );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDConn, ( locks & 4 ) != 0 );
            }

            if ( ( locks & 32 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDBatt );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDBatt, ( locks & 16 ) != 0 );
            }

            if ( ( locks & 128 ) != 0 ) {
               MonitorFunc.setButtonLEDBlinkIfNotTriggeredByEvent( keyboardGroupBox.btnLEDPow );
            }
            else {
               MonitorFunc.setButtonLEDStateIfNotTriggeredByEvent( keyboardGroupBox.btnLEDPow, ( locks & 64 ) != 0 );
            }


            int n;
            int huj;
            int v;

            n = 1;
            huj = 1;
            while ( n <= 2 ) {
               MonitorFunc.setButtonStateIfNotTriggeredByEvent( zonesGroupBox.getButton( huj ), ( partitions & n ) == 0 );
               n *= 2;
               huj++;
            }



            huj = 0;
            Button btn = MonitorFunc.getInputButton( this, huj++ );

            v = 1;
            while ( btn != null ) {
               MonitorFunc.setButtonStateIfNotTriggeredByEvent( btn, ( inputs & v ) == 0 );
               v *= 2;
               btn = MonitorFunc.getInputButton( this, huj++ );
            }



            n = 1;
            huj = 0;
            while ( n <= 8 ) {
               MonitorFunc.setButtonStateIfNotTriggeredByEvent( outsGroupBox.getButton( huj ), ( outputs & n ) == 0 );
               n *= 2;
               huj++;
            }

            double manyV = me_ms.getBatVoltage( ) / 1000.0;
            int value = (int)( 100.0 * ( manyV - 8.0 ) / 4.0 );
            powerGroupBox.prgBattery2.Value = value < powerGroupBox.prgBattery2.Minimum ? powerGroupBox.prgBattery2.Minimum : value < powerGroupBox.prgBattery2.Maximum ? value : powerGroupBox.prgBattery2.Maximum;
            powerGroupBox.prgBattery2.Text = manyV >= 6.0 ? MonitorFunc.showVoltage( manyV ) : LocalResource.DMVoltageNone;


            double v_ac = me_ms.getACVoltage( ) / 1000.0;
            int value_ac = (int)( 100.0 * ( v_ac - 11.0 ) / 5.0 );
            powerGroupBox.prgDC.Value = value_ac < powerGroupBox.prgDC.Maximum ? ( value_ac > powerGroupBox.prgDC.Minimum ? value_ac : powerGroupBox.prgDC.Minimum ) : powerGroupBox.prgDC.Maximum;

            MonitorFunc.setButtonStateIfNotTriggeredByEvent( powerGroupBox.btnBAT2, ( manyV >= 6.0 ) );
            MonitorFunc.setButtonStateIfNotTriggeredByEvent( powerGroupBox.btnDC, ( value_ac > 10 ) );


            return;
         }

         // Shows firmware/board versions and the recognised device type with the serial number;
         // the last recognition argument is passed as 0.
         MonitorEventDesc md = mevent as MonitorEventDesc;
         if ( md != null ) {
            deviceDescriptionGroupBox.txtFirmwareHardware.Text = DeviceVersion.ParseVersionNumber( Functions.GetFirmware( md.getFirmwareVersion( ) )  ) + "/" + DeviceVersion.ParseVersionNumber( Functions.GetFirmware( md.getBoardVersion( ) ) );
            DeviceType dt = DeviceTypeRecognition.GetDeviceTypeUsingBasicInfo(md.getProductID(), md.getProductVersion(), md.getSoftModules(), 0);
            deviceDescriptionGroupBox.txtDeviceTypeAndSN.Text = dt.ToString() + "/" + md.getSerialNo();

            return;
         }

         // A discrete event sets one button directly and then flags it as triggered by event,
         // unlike the status branches.
         MonitorEventEvent me_ev = mevent as MonitorEventEvent;
         if ( me_ev != null ) {
            MonitorEventEvent.Type evt_type = me_ev.getEvtType( );
            int evt_num = me_ev.getEvtNum( );

            switch ( evt_type ) {
               case MonitorEventEvent.Type.InputOn:
               case MonitorEventEvent.Type.InputOff:
               case MonitorEventEvent.Type.InputTamperBegin:
               case MonitorEventEvent.Type.InputTamperEnd: {
                     // Input events use evt_num as the 0-based button index. Off and TamperEnd
                     // give state true, which matches a clear bit in the status loop. The third
                     // argument marks the two tamper types.
                     Button btn = MonitorFunc.getInputButton( this, evt_num );
                     if ( btn != null ) {
                        MonitorFunc.setButtonState( btn, evt_type == MonitorEventEvent.Type.InputOff || evt_type == MonitorEventEvent.Type.InputTamperEnd, evt_type == MonitorEventEvent.Type.InputTamperBegin || evt_type == MonitorEventEvent.Type.InputTamperEnd );
                        MonitorFunc.setButtonTriggeredByEvent( btn, true );
                     }
                  }
                  break;

               case MonitorEventEvent.Type.OutputOn:
               case MonitorEventEvent.Type.OutputOff: {
                     // Output events index buttons from 0, as the status loop does.
                     Button btn = outsGroupBox.getButton( evt_num );
                     if ( btn != null ) {
                        MonitorFunc.setButtonState( btn, evt_type == MonitorEventEvent.Type.OutputOn );
                        MonitorFunc.setButtonTriggeredByEvent( btn, true );
                     }
                  }
                  break;

               case MonitorEventEvent.Type.ZoneArm:
               case MonitorEventEvent.Type.ZoneDisarm: {
                     // Zone buttons are 1-based, so the 0-based event number is shifted by one.
                     Button btn = zonesGroupBox.getButton( evt_num + 1 );
                     if ( btn != null ) {
                        MonitorFunc.setButtonState( btn, evt_type == MonitorEventEvent.Type.ZoneArm );
                        MonitorFunc.setButtonTriggeredByEvent( btn, true );
                     }
                  }
                  break;

               case MonitorEventEvent.Type.MalfunctionOn:
               case MonitorEventEvent.Type.MalfunctionOff: {
                     Button btn;
                     // Only malfunction numbers 0 (power LED) and 1 (battery LED) map to a
                     // control; any other number is ignored.
                     switch ( evt_num ) {
                        case 0:
                           btn = keyboardGroupBox.btnLEDPow;
                           break;
                        case 1:
                           btn = keyboardGroupBox.btnLEDBatt;
                           break;
                        default:
                           btn = null;
                           break;
                     }
                     if ( btn != null ) {
                        MonitorFunc.setButtonLEDState( btn, evt_type == MonitorEventEvent.Type.MalfunctionOn );
                        MonitorFunc.setButtonTriggeredByEvent( btn, true );
                     }
                  }
                  break;
            }
         }
      }
      /// <summary>
      /// Applies the port box start/stop settings, then enables the controls that Prepare had
      /// disabled.
      /// </summary>
      public override void Start( )
      {
         portGroupBox.setStartStopSettings( true );
         MonitorFunc.enabledAllControls( this, true, true, true );
      }
      public override void SetLocale( )
      {
         LocalizationManager.SetLocale( this );
      }

      /// <summary>
      /// Each accessor returns its designer field; the as cast is to the field's own type, so it
      /// yields the field itself.
      /// </summary>
      public override PortGroupBox getPortGroupBox( )
      {
         return portGroupBox as PortGroupBox;
      }
      public override PowerGroupBox getPowerGroupBox( )
      {
         return powerGroupBox as PowerGroupBox;
      }
      public override CommunicationGroupBox getCommunicationGroupBox( )
      {
         return communicationGroupBox as CommunicationGroupBox;
      }
      public override DeviceDescriptionGroupBox getDeviceDescriptionGroupBox( )
      {
         return deviceDescriptionGroupBox as DeviceDescriptionGroupBox;
      }
      public override KeyboardGroupBox getKeyboardGroupBox( )
      {
         return keyboardGroupBox as KeyboardGroupBox;
      }
      public override ZonesGroupBox getZonesGroupBox( )
      {
         return zonesGroupBox as ZonesGroupBox;
      }
      public override InputsGroupBox getFirstInputsGroupBox( )
      {
         return inputsFirstGroupBox as InputsGroupBox;
      }
      public override OutsGroupBox getOutsGroupBox( )
      {
         return outsGroupBox as OutsGroupBox;
      }
      public override LogGroupBox getLogGroupBox( )
      {
         return this.logGroupBox as LogGroupBox;
      }

      /// <summary>
      /// Exposes the overlay that Display hides whenever an event arrives.
      /// </summary>
      public override NoConnectionPanel getNoConnectionPanel( )
      {
         return noConnectionPanel as NoConnectionPanel;
      }


   }
}
