/*
 * Holds accelerometer, event-volume and advanced settings and copies them between the model and
 * the device's parameter memory. LoadDeviceData and SaveDeviceData read the AG_GLOBAL_OPTIONS word
 * first and give it to the three sections in turn. On save only AdvancedData changes bits in it,
 * and the word is written back once all sections are done. A save also writes fixed values to four
 * RFID and gain parameters. InitModel does nothing, so before a load the fields keep their type
 * defaults and the volume list its zero values.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Device = Memory.Device;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.Collections.Generic;

namespace Configurator.Model.ActiveTrackBP
{
    class ActiveTrackBPDeviceParametersModel
    {
        public AccelerometerData Accelerometer = new AccelerometerData();
        public VolumeData Volume = new VolumeData();
        public AdvancedData Advanced = new AdvancedData();

        public void InitModel()
        {
        }

        public void LoadDeviceData(Device device)
        {
            uint options = 0;
            device.GetParam(new AG_GLOBAL_OPTIONS(0), ref options);

            Accelerometer.LoadData(device, options);
            Volume.LoadData(device, options);
            Advanced.LoadData(device, options);
        }

        public void SaveDeviceData(Device device)
        {
            uint options = 0;
            device.GetParam(new AG_GLOBAL_OPTIONS(0), ref options);

            Accelerometer.SaveData(device, ref options);
            Volume.SaveData(device, ref options);
            Advanced.SaveData(device, ref options);
            // The bits the sections produced are written as they are.
            device.SetParam(new AG_GLOBAL_OPTIONS(options));

            // These four parameters are written with constant values on every save, replacing
            // whatever the device held; none of them is loaded by this model.
            device.SetParam(new AG_RFID_TIMEOUT(0));
            device.SetParam(new AG_RFID_LIMIT(1));
            device.SetParam(new AG_MIC_GAIN(0));
            device.SetParam(new AG_SPK_GAIN(0));
        }

        public class AccelerometerData
        {
            public ushort MandownAcceleration;
            public TenMiliSeconds MandownTimeout;
            public TenMiliSeconds AccelMandownPrealarm;
            public TenMiliSeconds AccelTiltPrealarm;

            public ushort PositionX;
            public ushort PositionY;
            public ushort PositionZ;
            public byte Tilt;
            public TenMiliSeconds TiltTimeout;

            public ushort ShockTimeout;            
            public ushort ShockAcceleration;

            /// <summary>
            /// The timers are created here so LoadData has objects to pass by ref and SaveData can
            /// read Value even before any load.
            /// </summary>
            public AccelerometerData()
            {
                MandownTimeout = new TenMiliSeconds();
                AccelMandownPrealarm = new TenMiliSeconds();
                AccelTiltPrealarm = new TenMiliSeconds();
                TiltTimeout = new TenMiliSeconds();
            }

            /// <summary>
            /// Eleven parameters map one-to-one onto fields and options is ignored; SaveData writes
            /// the same eleven back in the same order.
            /// </summary>
            public void LoadData(Device device, uint options)
            {
                device.GetParam(new AG_MANDOWN_ACCELERATION(0), ref MandownAcceleration);
                device.GetParam(new AG_MANDOWN_TIMEOUT(0), ref MandownTimeout);  
                device.GetParam(new AG_ACCEL_MANDOWN_PREALARM(0), ref AccelMandownPrealarm);
                device.GetParam(new AG_ACCEL_TILT_PREALARM(0), ref AccelTiltPrealarm);
                device.GetParam(new AG_POSITION_X(0), ref PositionX);
                device.GetParam(new AG_POSITION_Y(0), ref PositionY);
                device.GetParam(new AG_POSITION_Z(0), ref PositionZ);
                device.GetParam(new AG_TILT(0), ref Tilt);
                device.GetParam(new AG_TILT_TIMEOUT(0), ref TiltTimeout);
                device.GetParam(new AG_SHOCK_TIMEOUT(0), ref ShockTimeout);
                device.GetParam(new AG_SHOCK_ACCELERATION(0), ref ShockAcceleration);
            }

            public void SaveData(Device device, ref uint options)
            {
                device.SetParam(new AG_MANDOWN_ACCELERATION(MandownAcceleration));
                device.SetParam(new AG_MANDOWN_TIMEOUT(MandownTimeout.Value));
                device.SetParam(new AG_ACCEL_MANDOWN_PREALARM(AccelMandownPrealarm.Value));
                device.SetParam(new AG_ACCEL_TILT_PREALARM(AccelTiltPrealarm.Value));
                device.SetParam(new AG_POSITION_X(PositionX));
                device.SetParam(new AG_POSITION_Y(PositionY));
                device.SetParam(new AG_POSITION_Z(PositionZ));
                device.SetParam(new AG_TILT(Tilt));
                device.SetParam(new AG_TILT_TIMEOUT(TiltTimeout.Value));
                device.SetParam(new AG_SHOCK_TIMEOUT(ShockTimeout));
                device.SetParam(new AG_SHOCK_ACCELERATION(ShockAcceleration));
            }
        }

        /// <summary>
        /// Pairs a volume parameter object with its edited byte and a resource key; the same
        /// parameter object is reused for reading and for writing.
        /// </summary>
        public class VolumeParamModel
        {
            public AGVolumeParam Param;
            public byte Value;
            public string ResourceKey;

            public VolumeParamModel(AGVolumeParam param, byte value, string resourceKey)
            {
                Param = param;
                Value = value;
                ResourceKey = resourceKey;
            }
        }

        public class VolumeData
        {
            public List<VolumeParamModel> VolumeParams;

            public VolumeData()
            {
                // This list fixes which five volume parameters exist and their order; a new entry
                // is picked up by load and save, provided its parameter is a ByteParam.
                VolumeParams = new List<VolumeParamModel>();
                VolumeParams.Add(new VolumeParamModel(new AG_RFID_START_VOLUME(0), 0, "MicSpk_Event_1"));
                VolumeParams.Add(new VolumeParamModel(new AG_RFID_READOUT_VOLUME(0), 0, "MicSpk_Event_2"));
                VolumeParams.Add(new VolumeParamModel(new AG_LOWBATT_VOLUME(0), 0, "MicSpk_Event_3"));
                VolumeParams.Add(new VolumeParamModel(new AG_INCOMING_SMS_VOLUME(0), 0, "MicSpk_Event_5"));
                VolumeParams.Add(new VolumeParamModel(new AG_MANDOWN_PREALARM_VOLUME(0), 0, "MicSpk_Event_7"));
            }

            public void LoadData(Device device, uint options)
            {
                foreach (VolumeParamModel param in VolumeParams)
                {
                    // Passing param.Value by ref works because VolumeParamModel is a class, so the
                    // loop variable refers to the list's element and its field is updated in
                    // place.
                    device.GetParam(param.Param, ref param.Value);
                }
            }

            public void SaveData(Device device, ref uint options)
            {
                foreach (VolumeParamModel param in VolumeParams)
                {
                    ((ByteParam)param.Param).Set(param.Value);
                    // The preceding cast throws InvalidCastException unless Param is a ByteParam;
                    // the stored parameter object is mutated, so it keeps the last saved value.
                    device.SetParam(param.Param);
                }
            }
        }
        public class AdvancedData
        {
            public bool AllowReset;
            public bool AllowPowerOff;
            public bool TurnOffLeds;
            public bool SignalServerLost;

            public void LoadData(Device device, uint options)
            {
                AllowReset = (options & AG_GLOBAL_OPTIONS.MSK_SW_RESET_ENABLE) != 0;
                AllowPowerOff = (options & AG_GLOBAL_OPTIONS.MSK_SW_POWEROFF_ENABLE) != 0;

                uint turnOffLeds = 0;
                device.GetParam(new AT_UI_OFF_TIMEOUT_TYPE(0), ref turnOffLeds);
                // Any non-zero stored type loads as true; because SaveData writes only one of two
                // constants, other stored values do not survive a load and save.
                TurnOffLeds = turnOffLeds != 0;

                byte signalServerLost = 0;
                device.GetParam(new AT_NO_SERVER_INDICATION_OPTIONS_TYPE(0), ref signalServerLost);
                // Only bit 0 is tested: a stored 3 loads as true and is saved back as 1, so higher
                // bits are dropped on save.
                SignalServerLost = (signalServerLost & 1) > 0;
            }

            public void SaveData(Device device, ref uint options)
            {
                // The returned word is assigned back to the ref options, which is how these two
                // bits reach the AG_GLOBAL_OPTIONS write in SaveDeviceData.
                options = Functions.SetOptionsBit(options, AllowReset, AG_GLOBAL_OPTIONS.MSK_SW_RESET_ENABLE);
                options = Functions.SetOptionsBit(options, AllowPowerOff, AG_GLOBAL_OPTIONS.MSK_SW_POWEROFF_ENABLE);

                device.SetParam(new AT_UI_OFF_TIMEOUT_TYPE(TurnOffLeds ? AT_UI_OFF_TIMEOUT_TYPE.UiOffDefaultTimeout : AT_UI_OFF_TIMEOUT_TYPE.UiOffTimeoutDisable));
                device.SetParam(new AT_NO_SERVER_INDICATION_OPTIONS_TYPE((byte)(SignalServerLost ? 1 : 0)));
            }
        }
    }
}
