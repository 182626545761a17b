/*
 * Moves a device's settings into four editable sections (access codes, Wi-Fi and IP network,
 * server addresses, connection timing) and writes them back. LoadDeviceData reads the options
 * word, then calls each section's LoadData, which fills its fields from device parameters through
 * ref arguments. SaveDeviceData reads the options word again and lets the sections change it
 * through ref. It writes the word back last. Servers.ModeWifi, set during load from the primary
 * server address, decides whether the edited network, server and timing values are saved or
 * replaced by defaults.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.LX;

namespace Configurator.Model.WX2NB
{
    /// <summary>
    /// Access, server, network and timing settings for WX2NB devices. These share one
    /// GLOBAL_OPTIONS word, which is read once and passed to each section.
    /// </summary>
    internal class WX2NBAccessModel
    {
        public AccessData Access;
        public ServersData Servers;
        public NetworkData Network;
        public CommunicationData Communication;

        /// <summary>
        /// Creates the four sections but leaves their string fields null until InitModel or
        /// LoadDeviceData fills them.
        /// </summary>
        public WX2NBAccessModel()
        {
            Access = new AccessData();
            Servers = new ServersData();
            Network = new NetworkData();
            Communication = new CommunicationData();
        }

        #region models
        /// <summary>
        /// Holds the service code, installer code and user password, read and written one parameter
        /// each.
        /// </summary>
        public class AccessData
        {
            public String ServiceCode;
            public String InstallerCode;
            public String UserPassword;

            /// <summary>
            /// Defaults applied by InitModel; nothing reaches the device until SaveData.
            /// </summary>
            public void Init()
            {
                ServiceCode = "1111";
                InstallerCode = "2222";
                UserPassword = String.Empty;
            }

            /// <summary>
            /// The options argument is not used by this section.
            /// </summary>
            public void LoadData(Memory.Device device, UInt32 options)
            {
                // Each parameter object is built with an empty default, and the value read is
                // stored into the field through ref.
                device.GetParam(new SERVICE_CODE(String.Empty), ref ServiceCode);
                device.GetParam(new SERVICE_CODE_INSTALLER(String.Empty), ref InstallerCode);
                device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UserPassword(String.Empty), ref UserPassword);
            }

            /// <summary>
            /// The PIN code parameter is always written as an empty string, whatever the device
            /// held before.
            /// </summary>
            public void SaveData(Memory.Device device, ref UInt32 options)
            {
                // This section does not change options.
                device.SetParam(new SERVICE_CODE(ServiceCode));
                device.SetParam(new SERVICE_CODE_INSTALLER(InstallerCode));
                device.SetParam(new PIN_CODE(String.Empty));
                device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UserPassword(UserPassword));
            }
        }

        /// <summary>
        /// Holds Wi-Fi credentials and either DHCP or a static IP, mask and gateway.
        /// </summary>
        public class NetworkData
        {
            public bool WiFi_WPS;
            public String WiFi_SSID;
            public String WiFi_Password;
            public bool DHCP_On;
            public String NetIP;
            public String NetMask;
            public String NetGateway;

            public void Init()
            {
                WiFi_WPS = false;
                WiFi_SSID = "";
                WiFi_Password = "";
                DHCP_On = true;
                NetIP = "";
                NetMask = "";
                NetGateway = "";
            }

            public void LoadData(Memory.Device device, UInt32 options)
            {
                device.GetParam(new WIFI_WPS_ENABLE(false), ref WiFi_WPS);
                device.GetParam(new WIFI_SSID(String.Empty), ref WiFi_SSID);
                device.GetParam(new WIFI_PASSWORD(String.Empty), ref WiFi_Password);
                DHCP_On = false;
                device.GetParam(new APN(String.Empty), ref NetIP);
                if (String.IsNullOrWhiteSpace(NetIP) || NetIP == "0.0.0.0")
                {
                    DHCP_On = true;
                    NetIP = String.Empty;
                    NetMask = String.Empty;
                    NetGateway = String.Empty;
                }
                else
                {
                    device.GetParam(new UN(String.Empty), ref NetMask);
                    device.GetParam(new PW(String.Empty), ref NetGateway);
                }
            }

            public void SaveData(Memory.Device device, ref UInt32 options)
            {
                device.SetParam(new WIFI_WPS_ENABLE(WiFi_WPS));
                device.SetParam(new WIFI_SSID(WiFi_SSID));
                device.SetParam(new WIFI_PASSWORD(WiFi_Password));
                if (DHCP_On)
                {
                    device.SetParam(new APN("0.0.0.0"));
                    device.SetParam(new UN("255.255.255.0"));
                    device.SetParam(new PW("0.0.0.0"));
                }
                else
                {
                    device.SetParam(new APN(NetIP));
                    device.SetParam(new UN(NetMask));
                    device.SetParam(new PW(NetGateway));
                }
            }
        }

        /// <summary>
        /// The port is kept as text and written as entered, without parsing.
        /// </summary>
        public class ServerParams
        {
            public String Address;
            public String Port;
        }
        public class ServersData
        {
            public bool ModeWifi;
            public ServerParams Server1;
            public ServerParams Server2;

            /// <summary>
            /// Creates both entries so Init and LoadData can assign their members directly.
            /// </summary>
            public ServersData()
            {
                Server1 = new ServerParams();
                Server2 = new ServerParams();
            }

            public void Init()
            {
                ModeWifi = false;
                Server1.Address = "";
                Server1.Port = "";
                Server2.Address = "";
                Server2.Port = "";
            }

            /// <summary>
            /// Wi-Fi mode is derived from a non-empty primary server address. A blank
            /// Server1.Address after load means SMS mode.
            /// </summary>
            public void LoadData(Memory.Device device, UInt32 options)
            {
                device.GetParam(new SERVER(String.Empty), ref Server1.Address);
                ModeWifi = Server1.Address.Trim().Length > 0;
                device.GetParam(new PORT_NUMBER(String.Empty), ref Server1.Port);
                device.GetParam(new SERVER_SECONDARY(String.Empty), ref Server2.Address);
                device.GetParam(new PORT_NUMBER_SECONDARY(String.Empty), ref Server2.Port);
            }

            /// <summary>
            /// ModeWifi itself is not stored. It is derived again on the next load from whether
            /// SERVER is non-empty.
            /// </summary>
            public void SaveData(Memory.Device device, ref UInt32 options)
            {
                device.SetParam(new SERVER(Server1.Address));
                device.SetParam(new PORT_NUMBER(Server1.Port));
                device.SetParam(new SERVER_SECONDARY(Server2.Address));
                device.SetParam(new PORT_NUMBER_SECONDARY(Server2.Port));
            }
        }


        /// <summary>
        /// Retry timing for one server. Interval and Disconnect are TenMiliSeconds values written
        /// by their raw Value.
        /// </summary>
        public class CommunicationServerData
        {
            public TenMiliSeconds Interval;
            public UInt32 attempts;
            public UInt32 disconnect;
            public TenMiliSeconds Disconnect;

            /// <summary>
            /// Converting a decimal to uint drops the fraction, so 3.7 stores 3. A negative or too
            /// large value throws OverflowException.
            /// </summary>
            public decimal Attempts
            {
                get
                {
                    return (decimal)attempts;
                }
                set
                {
                    attempts = (uint)value;
                }
            }

            private bool disconnectEnabled = true;

            /// <summary>
            /// Setting this to true keeps Disconnect as it is. Setting false also zeroes Disconnect.
            /// </summary>
            public bool DisconnectEnabled
            {
                get
                {
                    // Reports true only when the flag is set and Disconnect is non-zero. A flag of
                    // true with Value 0 reads false.
                    return disconnectEnabled && Disconnect.Value != 0;
                }
                set
                {
                    disconnectEnabled = value;
                    if (!value)
                        Disconnect.Value = 0;
                }
            }

            public CommunicationServerData()
            {
                Interval = new TenMiliSeconds();
                Disconnect = new TenMiliSeconds();
            }
        }

        /// <summary>
        /// Holds timing for both servers, the test-event period and the primary-first choice, which
        /// lives in an options bit.
        /// </summary>
        public class CommunicationData
        {
            public CommunicationServerData Server1;
            public CommunicationServerData Server2;

            public TenMiliSeconds TestEventsPeriod;
            public bool AlwaysStartWithPrimary;

            public CommunicationData()
            {
                Server1 = new CommunicationServerData();
                Server2 = new CommunicationServerData();
                TestEventsPeriod = new TenMiliSeconds();
            }

            public void Init()
            {
                // Server1.Disconnect is not given a default here, and its DisconnectEnabled flag
                // keeps its initial value.
                Server1.Interval.FromSeconds(70);
                Server1.Attempts = 3;
                Server2.Interval.FromSeconds(300);
                Server2.Attempts = 3;
                Server2.Disconnect.FromSeconds(3);
                AlwaysStartWithPrimary = false;
                TestEventsPeriod.FromSeconds(20);
            }

            /// <summary>
            /// When the device's secondary disconnect timeout is 0, DisconnectEnabled becomes
            /// false. Disconnect is then set to 30000 units, which is 300 s at 10 ms per unit, so
            /// re-enabling starts from that value.
            /// </summary>
            public void LoadData(Memory.Device device, UInt32 options)
            {
                device.GetParam(new GPRS_TEST_PERIOD(0), ref TestEventsPeriod);

                device.GetParam(new CONNECTION_DELAY(0), ref Server1.Interval);
                device.GetParam(new CONNECTION_REPEATS(0), ref Server1.attempts);

                device.GetParam(new CONNECTION_DELAY_SECONDARY(0), ref Server2.Interval);
                device.GetParam(new CONNECTION_REPEATS_SECONDARY(0), ref Server2.attempts);
                device.GetParam(new DISCONNECT_TIMEOUT_SECONDARY(0), ref Server2.Disconnect);
                // The setter zeroes Disconnect when given false, so 30000 must be assigned after
                // it. A device value of 0 leaves the flag false with Value 30000, and SaveData
                // writes 0 again. A device value of 500 keeps 500 and the flag true.
                Server2.DisconnectEnabled = Server2.Disconnect.Value != 0;
                if (!Server2.DisconnectEnabled)
                    Server2.Disconnect.Value = 30000;

                device.GetParam(new GPRS_TEST_PERIOD(0), ref TestEventsPeriod);

                // A clear MSK_WIFI_CONNECT_NEXT bit means always start with the primary server.
                AlwaysStartWithPrimary = (options & GLOBAL_OPTIONS.MSK_WIFI_CONNECT_NEXT) == 0;
            }

            /// <summary>
            /// The SMS delay and SMS test period are always written as 0. The options bit is set or
            /// cleared to match AlwaysStartWithPrimary.
            /// </summary>
            public void SaveData(Memory.Device device, ref UInt32 options)
            {
                // Each timing is written as its raw Value, and the repeat counts as the raw
                // attempts field.
                device.SetParam(new GPRS_TEST_PERIOD(TestEventsPeriod.Value));

                device.SetParam(new CONNECTION_DELAY(Server1.Interval.Value));
                device.SetParam(new CONNECTION_REPEATS(Server1.attempts));

                device.SetParam(new CONNECTION_DELAY_SECONDARY(Server2.Interval.Value));
                device.SetParam(new CONNECTION_REPEATS_SECONDARY(Server2.attempts));
                // A disabled timeout is written as 0, which LoadData turns back into disabled.
                device.SetParam(new DISCONNECT_TIMEOUT_SECONDARY((UInt32)(Server2.DisconnectEnabled ? Server2.Disconnect.Value : 0)));

                device.SetParam(new GPRS_TEST_PERIOD(TestEventsPeriod.Value));
                device.SetParam(new SMSMODE_DELAY(0));
                device.SetParam(new SMS_TEST_PERIOD(0));
                // The bit is cleared first and then set only when needed, so it follows
                // AlwaysStartWithPrimary whatever it held before. Other bits are kept. True leaves
                // it clear and false sets it, the reverse of the test in LoadData.
                options &= ~(UInt32)GLOBAL_OPTIONS.MSK_WIFI_CONNECT_NEXT;
                options |= (AlwaysStartWithPrimary ? 0 : GLOBAL_OPTIONS.MSK_WIFI_CONNECT_NEXT);
            }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Resets every section to defaults in memory only. ModeWifi becomes false, so a save right
        /// after this takes the SMS branch.
        /// </summary>
        public void InitModel()
        {
            Access.Init();
            Network.Init();
            Servers.Init();
            Communication.Init();
        }

        /// <summary>
        /// Reads GLOBAL_OPTIONS once so each section decodes its own bits from the same snapshot.
        /// </summary>
        public void LoadDeviceData(Memory.Device device)
        {
            UInt32 options = 0;
            // One read gives every section the same options value.
            device.GetParam(new GLOBAL_OPTIONS(0), ref options);

            Access.LoadData(device, options);
            Network.LoadData(device, options);
            Servers.LoadData(device, options);
            Communication.LoadData(device, options);
        }

        /// <summary>
        /// In SMS mode, network, server and timing parameters are overwritten with the defaults
        /// from Init rather than the edited values.
        /// </summary>
        public void SaveDeviceData(Memory.Device device)
        {
            UInt32 options = 0;
            device.GetParam(new GLOBAL_OPTIONS(0), ref options);

            // Access codes are saved in both modes.
            Access.SaveData(device, ref options);

            if (Servers.ModeWifi)
            {
                Servers.SaveData(device, ref options);
                Network.SaveData(device, ref options);
                Communication.SaveData(device, ref options);
            }
            else
            {
                //SMS mode
                NetworkData DataNT = new NetworkData();
                ServersData DataSV = new ServersData();
                CommunicationData DataCM = new CommunicationData();

                DataNT.Init();
                DataSV.Init();
                DataCM.Init();

                // Of these sections only CommunicationData changes options, so the order differs
                // from the Wi-Fi branch without changing the result.
                DataNT.SaveData(device, ref options);
                DataSV.SaveData(device, ref options);
                DataCM.SaveData(device, ref options);
            }

            // Options start from the GLOBAL_OPTIONS read above, so bits may be set or cleared.
            device.SetParam(new GLOBAL_OPTIONS(options));
        }
        #endregion
    }
}
