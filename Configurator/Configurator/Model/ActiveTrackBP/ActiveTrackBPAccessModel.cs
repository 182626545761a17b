/*
 * Holds a device's access, operating-mode, server and communication settings as four editable
 * sections and moves them to and from the device's parameter memory. InitModel fills each section
 * with defaults without touching the device. LoadDeviceData and SaveDeviceData first read the
 * AG_GLOBAL_OPTIONS word and hand it to each section in a fixed order. On load the sections only
 * read the word. On save it is passed by reference so a section can change bits, and the combined
 * word is written back after all four sections have stored their own parameters. Callers edit the
 * public fields between a load and a save.
 */
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory;
using Device = Memory.Device;
using Configurator.Logic.Device.Memory.Parameters.AG;
using LX = Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Model.ActiveTrackBP
{
    class ActiveTrackBPAccessModel
    {
        public AccessData Access = new AccessData();
        public OperatingModeData OperatingMode = new OperatingModeData();
        public ServersData Servers = new ServersData();
        public CommunicationData Communication = new CommunicationData();

        /// <summary>
        /// Resets the sections to defaults without contacting the device; called after a load, it
        /// replaces the loaded values the Init methods cover.
        /// </summary>
        public void InitModel()
        {
            Access.Init();
            OperatingMode.Init();
            Servers.Init();
            Communication.Init();
        }

        public void LoadDeviceData(Device device)
        {
            // The options word is read once and shared so every section sees the same flags;
            // Access, OperatingMode and Servers ignore it, and only Communication derives a value
            // from it.
            uint options = 0;
            device.GetParam(new AG_GLOBAL_OPTIONS(0), ref options);

            Access.LoadData(device, options);
            OperatingMode.LoadData(device, options);
            Servers.LoadData(device, options);
            Communication.LoadData(device, options);
        }

        public void SaveDeviceData(Device device)
        {
            // Reading the current word before saving keeps the bits no section changes; here only
            // CommunicationData alters it, and the final SetParam must follow all four sections or
            // their bit changes would be lost.
            uint options = 0;
            device.GetParam(new AG_GLOBAL_OPTIONS(0), ref options);

            Access.SaveData(device, ref options);
            OperatingMode.SaveData(device, ref options);
            Servers.SaveData(device, ref options);
            Communication.SaveData(device, ref options);
            device.SetParam(new AG_GLOBAL_OPTIONS(options));
        }

        #region Subsections

        public class AccessData
        {
            public string ServiceCode;
            public string PinCode;
            
            public void Init()
            {
                ServiceCode = "1111";
                PinCode = "2222";
            }

            public void LoadData(Device device, uint options)
            {
                device.GetParam(new LX.SERVICE_CODE(""), ref ServiceCode);
                device.GetParam(new LX.PIN_CODE(""), ref PinCode);
            }

            public void SaveData(Device device, ref uint options)
            {
                device.SetParam(new LX.SERVICE_CODE(ServiceCode));
                device.SetParam(new LX.PIN_CODE(PinCode));
            }
        }

        public class OperatingModeData
        {
            public bool HandleSMS;
            public TenMiliSeconds PeriodServerOk;
            public TenMiliSeconds PeriodServerError;

            /// <summary>
            /// Both periods get the same range here, so it holds before Init or LoadData runs: a
            /// minimum built by the Functions helper from 2 hours and a maximum from 1439 minutes.
            /// </summary>
            public OperatingModeData()
            {
                PeriodServerOk = new TenMiliSeconds();
                PeriodServerError = new TenMiliSeconds();

                PeriodServerOk.Min = Functions.HoursToTenMiliSecond(2);
                PeriodServerOk.Max = Functions.MinutesToTenMiliSecond(1439);

                PeriodServerError.Min = Functions.HoursToTenMiliSecond(2);
                PeriodServerError.Max = Functions.MinutesToTenMiliSecond(1439);
            }

            public void Init()
            {
                HandleSMS = false;
                // Defaults each period to its lower bound, which relies on the constructor having
                // already set Min.
                PeriodServerOk.Value = PeriodServerOk.Min;
                PeriodServerError.Value = PeriodServerError.Min;
            }

            public void LoadData(Device device, uint options)
            {
                byte currentLimitLXType = 0;
                // HandleSMS is true only when the stored low-current type equals Lite; any other
                // stored value, not just MinFunctionality, loads as false.
                device.GetParam(new EF_LOW_CURRENT(0), ref currentLimitLXType);
                HandleSMS = (currentLimitLXType == EF_LOW_CURRENT.Lite);

                device.GetParam(new EF_LOW_CURRENT_PERIOD_SERVER_OK(0), ref PeriodServerOk);
                device.GetParam(new EF_LOW_CURRENT_PERIOD_SERVER_ERROR(0), ref PeriodServerError);
            }

            public void SaveData(Device device, ref uint options)
            {
                // Only two values are ever written, so a stored type other than Lite or
                // MinFunctionality becomes MinFunctionality after a load and save.
                device.SetParam(new EF_LOW_CURRENT(HandleSMS ? EF_LOW_CURRENT.Lite : EF_LOW_CURRENT.MinFunctionality));
                device.SetParam(new EF_LOW_CURRENT_PERIOD_SERVER_OK(PeriodServerOk.Value));
                device.SetParam(new EF_LOW_CURRENT_PERIOD_SERVER_ERROR(PeriodServerError.Value));
            }
        }

        public class ServerParams
        {
            public string Address;
            public string Port;
        }

        public class ServersData
        {
            public ServerParams Server1;
            public ServerParams Server2;
            public string Phone;
            public string APN;
            public string UserId;
            public string UserPass;

            /// <summary>
            /// The ServerParams objects must exist before Init assigns into them or LoadData passes
            /// their fields by ref; without them both would throw NullReferenceException.
            /// </summary>
            public ServersData()
            {
                Server1 = new ServerParams();
                Server2 = new ServerParams();
            }

            public void Init()
            {
                Server1.Address = "";
                Server1.Port = "";
                
                Server2.Address = "";
                Server2.Port = "";

                Phone = "";
                APN = "";
                UserId = "";
                UserPass = "";
            }

            public void LoadData(Device device, uint options)
            {
                device.GetParam(new AG_SERVER(""), ref Server1.Address);
                device.GetParam(new AG_PORT_NUMBER(""), ref Server1.Port);

                device.GetParam(new AG_SERVER_SECONDARY(""), ref Server2.Address);
                device.GetParam(new AG_PORT_NUMBER_SECONDARY(""), ref Server2.Port);

                device.GetParam(new AG_SMS(""), ref Phone);
                device.GetParam(new AG_APN(""), ref APN);
                device.GetParam(new AG_UN(""), ref UserId);
                device.GetParam(new AG_PW(""), ref UserPass);
            }

            /// <summary>
            /// Writes the same eight parameters LoadData reads, in a different order, and leaves
            /// the options word unchanged.
            /// </summary>
            public void SaveData(Device device, ref uint options)
            {
                device.SetParam(new AG_SERVER(Server1.Address));
                device.SetParam(new AG_PORT_NUMBER(Server1.Port));

                device.SetParam(new AG_SMS(Phone));

                device.SetParam(new AG_APN(APN));
                device.SetParam(new AG_UN(UserId));
                device.SetParam(new AG_PW(UserPass));

                device.SetParam(new AG_SERVER_SECONDARY(Server2.Address));
                device.SetParam(new AG_PORT_NUMBER_SECONDARY(Server2.Port));
            }
        }

        public class CommunicationServerData
        {
            public TenMiliSeconds Interval;
            public uint attempts;
            /// <summary>
            /// The setter's decimal-to-uint cast truncates toward zero, so 2.7 stores 2, and a
            /// negative or over-range value throws OverflowException.
            /// </summary>
            public decimal Attempts
            {
                get { return (decimal)attempts; }
                set { attempts = (uint)value; }
            }
            public uint disconnect;
            public TenMiliSeconds Disconnect;
            /// <summary>
            /// Reads as enabled whenever the disconnect timeout is non-zero; setting false zeroes
            /// it, but setting true changes nothing, so enabling needs a non-zero value put into
            /// Disconnect directly.
            /// </summary>
            public bool DisconnectEnabled
            {
                get
                {
                    return (Disconnect.Value != 0);
                }
                set
                {
                    if (!value)
                    {
                        Disconnect.Value = 0;
                    }
                }
            }

            /// <summary>
            /// Creates both timers so Init and LoadData have objects to write into.
            /// </summary>
            public CommunicationServerData()
            {
                Interval = new TenMiliSeconds();
                Disconnect = new TenMiliSeconds();
            }
        }

        public class CommunicationData
        {
            public CommunicationServerData Server1;
            public CommunicationServerData Server2;
            public TenMiliSeconds GprsTestEventsPeriod;
            public bool AlwaysStartWithPrimary;
            public uint smsModeAfterAttempts;
            public decimal SMSModeAfterAttempts
            {
                get { return (decimal)smsModeAfterAttempts; }
                set { smsModeAfterAttempts = (uint)value; }
            }
            public TenMiliSeconds SmsTestEventsPeriod;

            public CommunicationData()
            {
                Server1 = new CommunicationServerData();
                Server2 = new CommunicationServerData();

                SmsTestEventsPeriod = new TenMiliSeconds();
                GprsTestEventsPeriod = new TenMiliSeconds();
            }

            public void Init()
            {
                // Defaults: both servers use a 70 s interval and 3 attempts, only Server2 gets a 3
                // s disconnect timeout, SMS mode follows 10 attempts, and both test-event periods
                // are 20 s.
                Server1.Interval.FromSeconds(70);
                Server1.Attempts = 3;
                
                Server2.Interval.FromSeconds(70);
                Server2.Attempts = 3;
                Server2.Disconnect.FromSeconds(3);

                GprsTestEventsPeriod.FromSeconds(20);

                AlwaysStartWithPrimary = false;
                SMSModeAfterAttempts = 10;
                SmsTestEventsPeriod.FromSeconds(20);
            }

            public void LoadData(Device device, uint options)
            {
                device.GetParam(new AG_GPRS_TEST_PERIOD(0), ref GprsTestEventsPeriod);

                // Attempt counts are read into the uint backing fields rather than the decimal
                // properties, since a property cannot be passed by ref.
                device.GetParam(new AG_CONNECTION_DELAY(0), ref Server1.Interval);
                device.GetParam(new AG_CONNECTION_REPEATS(0), ref Server1.attempts);

                device.GetParam(new AG_CONNECTION_DELAY_SECONDARY(0), ref Server2.Interval);
                device.GetParam(new AG_CONNECTION_REPEATS_SECONDARY(0), ref Server2.attempts);
                device.GetParam(new AG_IP_DISCONNECT_TIMEOUT_SECONDARY(0), ref Server2.Disconnect);

                // A clear MSK_CONNECT_NEXT bit means start with the primary: with the bit set in
                // options this yields false, and with it clear it yields true.
                AlwaysStartWithPrimary = (options & AG_GLOBAL_OPTIONS.MSK_CONNECT_NEXT) == 0;

                device.GetParam(new AG_SMSMODE_DELAY(0), ref smsModeAfterAttempts);
                device.GetParam(new AG_SMS_TEST_PERIOD(0), ref SmsTestEventsPeriod);
            }

            public void SaveData(Device device, ref uint options)
            {
                device.SetParam(new AG_GPRS_TEST_PERIOD(GprsTestEventsPeriod.Value));

                device.SetParam(new AG_CONNECTION_DELAY(Server1.Interval.Value));
                device.SetParam(new AG_CONNECTION_REPEATS(Server1.attempts));

                device.SetParam(new AG_CONNECTION_DELAY_SECONDARY(Server2.Interval.Value));
                device.SetParam(new AG_CONNECTION_REPEATS_SECONDARY(Server2.attempts));
                device.SetParam(new AG_IP_DISCONNECT_TIMEOUT_SECONDARY(Server2.Disconnect.Value));

                device.SetParam(new AG_SMSMODE_DELAY(smsModeAfterAttempts));
                device.SetParam(new AG_SMS_TEST_PERIOD(SmsTestEventsPeriod.Value));

                // The bit is cleared when connecting always starts with the primary server, and
                // set otherwise.
                options &= ~(uint)AG_GLOBAL_OPTIONS.MSK_CONNECT_NEXT;
                // Because options is passed by reference, this result reaches the
                // AG_GLOBAL_OPTIONS write in SaveDeviceData; clearing the mask first is what lets
                // a previously set bit return to zero.
                options |= AlwaysStartWithPrimary ? 0 : AG_GLOBAL_OPTIONS.MSK_CONNECT_NEXT;
            }
        }

        #endregion
    }
}
