/*
 * Keeps the monitoring tab's test and event modifier flags, moves them between the model and
 * device memory, and fills the event options grid. LoadDeviceData reads the two modifier
 * parameters, decodes their flags and remembers the device. PopulateEventsGrid later shows either
 * that device or the default device passed to InitModel, using the fixed event list from
 * InitEventOptions. SaveDeviceData writes event options built from EventsList, then encodes and
 * writes both modifier sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Windows.Forms;

using Memory;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device;

namespace Configurator.Model.ActiveTrackBP
{
    class ActiveTrackBPMonitoringModel
    {
        /// <summary>
        /// One set of six flags. TestModifiers and EventModifiers each hold their own instance, and
        /// each maps to a separate device parameter with the same six properties.
        /// </summary>
        public class Modifiers
        {
            public bool IsPowerStatus;
            public bool IsGSMStatus;
            public bool IsSignalLevel;
            public bool IsAvgCongestion;
            public bool IsBatterySuspense;
            public bool IsLocation;

            /// <summary>
            /// Clears all six flags, as InitModel does before any device is loaded.
            /// </summary>
            public void Init()
            {
                IsPowerStatus = false;
                IsGSMStatus = false;
                IsSignalLevel = false;
                IsAvgCongestion = false;
                IsBatterySuspense = false;
                IsLocation = false;
            }
        }

        public Modifiers TestModifiers = new Modifiers();
        public Modifiers EventModifiers = new Modifiers();
        public List<Logic.Device.Memory.s_event_option_config> EventsList;

        /// <summary>
        /// Source for the grid when defaults are requested; it is set only by InitModel.
        /// </summary>
        private Device DefaultDevice;
        /// <summary>
        /// Last device given to LoadDeviceData, used by PopulateEventsGrid when defaults are not
        /// requested. InitModel does not clear it.
        /// </summary>
        private Device loadedDevice;

        public ActiveTrackBPMonitoringModel()
        {
            EventsList = new List<Logic.Device.Memory.s_event_option_config>();            
        }

        /// <summary>
        /// Resets the model to a blank state: stores the default device, clears both flag sets and
        /// empties EventsList.
        /// </summary>
        public void InitModel(Device defaultDevice)
        {
            this.DefaultDevice = defaultDevice;

            this.TestModifiers.Init();
            this.EventModifiers.Init();

            this.EventsList.Clear();
        }

        public void LoadDeviceData(Device device)
        {
            loadedDevice = device;

            {
                // The parameter is read into param, then PrepareByteListFromValue decodes the read
                // value so the flag properties below reflect it; the event modifiers block below
                // follows the same steps.
                AG_TEST_MODIFIERS param = new AG_TEST_MODIFIERS(); 
                device.GetParam(param);
                param.PrepareByteListFromValue();

                TestModifiers.IsPowerStatus = param.IsPowerStatus;
                TestModifiers.IsGSMStatus = param.IsGSMStatus;
                TestModifiers.IsSignalLevel = param.IsSignalLevel;
                TestModifiers.IsAvgCongestion = param.IsAvgCongestion;
                TestModifiers.IsBatterySuspense = param.IsBatterySuspense;
                TestModifiers.IsLocation = param.IsLocation;
            }
 
            {
                AG_EVENT_MODIFIERS param = new AG_EVENT_MODIFIERS();
                device.GetParam(param);
                param.PrepareByteListFromValue();

                EventModifiers.IsPowerStatus = param.IsPowerStatus;
                EventModifiers.IsGSMStatus = param.IsGSMStatus;
                EventModifiers.IsSignalLevel = param.IsSignalLevel;
                EventModifiers.IsAvgCongestion = param.IsAvgCongestion;
                EventModifiers.IsBatterySuspense = param.IsBatterySuspense;
                EventModifiers.IsLocation = param.IsLocation;
            }
        }

        /// <summary>
        /// Writes event options first, then test modifiers, then event modifiers. Each modifier
        /// parameter has its flags set first, and PrepareValue is called afterwards to encode them
        /// into the value that SetParam writes.
        /// </summary>
        public void SaveDeviceData(Device device)
        {            
            // Options are built from EventsList as it stands, and PrepareValue encodes them before
            // the write.
            AGEventOptionParam param_event_options = new AGEventOptionParam( EventsList );
            param_event_options.PrepareValue();
            device.SetParam(param_event_options);

            AG_TEST_MODIFIERS param_test_modifier = new AG_TEST_MODIFIERS();
            param_test_modifier.IsPowerStatus = TestModifiers.IsPowerStatus;
            param_test_modifier.IsGSMStatus  = TestModifiers.IsGSMStatus ;
            param_test_modifier.IsSignalLevel = TestModifiers.IsSignalLevel;
            param_test_modifier.IsAvgCongestion = TestModifiers.IsAvgCongestion;
            param_test_modifier.IsBatterySuspense = TestModifiers.IsBatterySuspense;
            param_test_modifier.IsLocation = TestModifiers.IsLocation;
            param_test_modifier.PrepareValue();
            device.SetParam(param_test_modifier);

            AG_EVENT_MODIFIERS param_event_modifier = new AG_EVENT_MODIFIERS();
            param_event_modifier.IsPowerStatus = EventModifiers.IsPowerStatus;
            param_event_modifier.IsGSMStatus = EventModifiers.IsGSMStatus;
            param_event_modifier.IsSignalLevel = EventModifiers.IsSignalLevel;
            param_event_modifier.IsAvgCongestion = EventModifiers.IsAvgCongestion;
            param_event_modifier.IsBatterySuspense = EventModifiers.IsBatterySuspense;
            param_event_modifier.IsLocation = EventModifiers.IsLocation;
            param_event_modifier.PrepareValue();           
            device.SetParam(param_event_modifier);
        }

        /// <summary>
        /// Chooses the source device by setDefaults: false uses the last loaded device, true uses
        /// the default device from InitModel. If the chosen device is null the grid is left
        /// untouched. The EventOptions helper is built for the ACTIVETRACK_M03 device type with the
        /// list from InitEventOptions.
        /// </summary>
        public void PopulateEventsGrid(DataGridView grid, bool setDefaults)
        {
            EventOptions    eo          = new EventOptions(Logic.Device.DeviceType.ACTIVETRACK_M03, this.InitEventOptions());

            if (setDefaults == false)
            {
                if (loadedDevice != null)
                    eo.PopulateGUI(grid, new AGEventOptionParam(null), loadedDevice);            
            }
            else
            {
                if (this.DefaultDevice != null)
                    eo.PopulateGUI(grid, new AGEventOptionParam(null), this.DefaultDevice);
            }
        }

        /// <summary>
        /// Builds a new list of sixteen SEvent entries on each call, grouped by the comments below.
        /// The last argument is true for six entries: periodic, both power status entries,
        /// location, avg. congestion and gsm quality. It is false, directly or through nogps, for
        /// the other ten.
        /// </summary>
        public ArrayList InitEventOptions()
        {
            // Named constant used as the last argument for the two trip entries, the authorization
            // code entry and the button entry.
            const bool nogps        = false;
            

            return new ArrayList()
            {
                // start / end trip
                new SEvent(0x00, 0x03, 0x01, 0x03, true, nogps),                
                new SEvent(0x00, 0x02, 0x01, 0x02, true, nogps),                 
                // periodic
                new SEvent(0x00, 0x00, 0x01, 0x00, true, true),

                // authorizationCode
                new SEvent(0x13, 0x01, 0x28, 0x00, true, nogps),
                // button
                new SEvent(0x00, 0x01, 0x01, 0x01, true, nogps),

                // power status
                new SEvent(0x14, 0x06, 0x15, 0x06, true, true),         // send / status
                new SEvent(0x14, 0x07, 0x15, 0x07, true, true),                
                // temperature
                new SEvent(0x12, 0x08, 0x28, 0x00, true, false),        // send / status

                // location
                new SEvent(0x06, 0x01, 0x07, 0x01, true, true),

                // avg. congestion
                new SEvent(0x14, 0x05, 0x15, 0x05, true, true),      
                // gsmStatus
                new SEvent(0x12, 0x04, 0x28, 0x00, true, false),     

                // accelerometer
                new SEvent(0x12, 0x05, 0x28, 0x00, true, false),     

                // gsm quality
                new SEvent(0x14, 0x02, 0x15, 0x02, true, true),

                // panic
                new SEvent(0x12, 0x06, 0x28, 0x00, true, false),
                // rfid
                new SEvent(0x12, 0x07, 0x28, 0x00, true, false)
            };
        }
    }
}
