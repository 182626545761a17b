/*
 * Holds the transmitter's access codes, its Ethernet and GPRS server and network settings, the SMS
 * number, and the timing, retry and priority values for each channel, and moves them to and from a
 * Device through typed parameter objects. InitModel fills in defaults. LoadDeviceData then
 * overwrites each field whose GetParam call returns true, and SaveDeviceData sends every field
 * back through SetParam. Timing values are stored as raw uint fields and shown as decimal through
 * the Functions conversions, while six boolean flags share the epxGlobalOptions word.
 * SaveDeviceData does not write that word, so callers read it through GetGlobalOptions. Calling
 * InitModel before a load gives a value to any field whose read fails.
 */
using Functions = Configurator.Functions;
using System;
using Memory;

namespace ProgramatorLX.Model.EPX
{
    /// <summary>
    /// Settings model for the transmitter's access codes, server addresses and channel timing.
    /// Timing values are kept in device units of 10 ms and shown in seconds or minutes; several
    /// flags share one options word.
    /// </summary>
    class EpxAccessModel
    {
        /// <summary>
        /// Read from and written to the SERVICE_CODE parameter. InitModel sets it to "1111".
        /// </summary>
        public String TransmitterCode { get; set; }
        /// <summary>
        /// Read from and written to SERVICE_CODE_INSTALLER. InitModel sets it to "2222".
        /// </summary>
        public String TransmitterResttrictedCode { get; set; }
        /// <summary>
        /// Read from and written to PIN_CODE. It shares the "1111" default with TransmitterCode.
        /// </summary>
        public String TransmitterPin { get; set; }
        /// <summary>
        /// Read from and written to EPX_PIN_CODE_BACKUP_SIM. InitModel leaves it empty.
        /// </summary>
        public String TransmitterPin2 { get; set; }
        /// <summary>
        /// Holds only the option bits this model owns. LoadDeviceData masks out every other bit, so
        /// a caller writing the full options word back has to merge these bits with the rest
        /// itself.
        /// </summary>
        uint epxGlobalOptions = 0;
        /// <summary>
        /// Stored in the shared options word. InitModel clears the word and never sets this flag,
        /// so it starts off until a load or the UI turns it on.
        /// </summary>
        public bool BackupSimEnable
        {
            get
            {
                // True only when every bit of the mask is set. This matters if the mask ever
                // covers more than one bit.
                return ((epxGlobalOptions & Memory.GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE) ==
                    Memory.GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE);
            }
            set
            {
                // Sets or clears only this flag. The other bits in the shared options word stay as
                // they are.
                if (value == true) epxGlobalOptions |= GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE;
                else epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE;
            }
        }
        /// <summary>
        /// Stored in the shared options word under MSK_ENABLE_HTTP. It is the one flag InitModel
        /// turns on.
        /// </summary>
        public bool HttpEnable
        {
            get
            {
                return ((epxGlobalOptions & Memory.GLOBAL_OPTIONS.MSK_ENABLE_HTTP) ==
                    Memory.GLOBAL_OPTIONS.MSK_ENABLE_HTTP);
            }
            set
            {
                if (value == true) epxGlobalOptions |= GLOBAL_OPTIONS.MSK_ENABLE_HTTP;
                else epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_ENABLE_HTTP;
            }
        }
        /// <summary>
        /// The Ethernet server address and port are kept as text and sent as they are. This class
        /// does no format or range check on them.
        /// </summary>
        public String ServerEthPrimaryAddress { get; set; }
        public String ServerEthPrimaryPort{ get; set; }
        public String ServerEthBackupAddress{ get; set; }
        public String ServerEthBackupPort{ get; set; }
        public String ServerEthNetworkAddress { get; set; }
        public String ServerEthNetworkMask { get; set; }
        public String ServerEthNetworkGate { get; set; }
        public String ServerEthNetworkDns1 { get; set; }
        public String ServerEthNetworkDns2 { get; set; }
        /// <summary>
        /// Has no backing field. Its state is derived entirely from ServerEthNetworkAddress.
        /// </summary>
        public bool ServerEthNetworkDhcp
        {
            get
            {
                return ServerEthNetworkAddress.Length == 0 || ServerEthNetworkAddress.Equals("0.0.0.0");
            }
            set
            {
                // Assigning false does nothing. The current static address stays, and turning DHCP
                // off takes effect only once a real address is assigned.
                if (value)
                {
                    ServerEthNetworkAddress = "0.0.0.0";
                    // The mask gets a default even under DHCP, so the field the device receives on
                    // save is never empty.
                    ServerEthNetworkMask = "255.255.255.0";
                    // The gateway is zeroed and both DNS fields are emptied, so no static values
                    // from before are sent on save while DHCP is on.
                    ServerEthNetworkGate = "0.0.0.0";
                    ServerEthNetworkDns1 = "";
                    ServerEthNetworkDns2 = "";
                }
            }
        }
        /// <summary>
        /// The GPRS server address and port are text, written to the SERVER and PORT_NUMBER
        /// parameters and their secondary counterparts.
        /// </summary>
        public String ServerGprsPrimaryAddress { get; set; }
        public String ServerGprsPrimaryPort { get; set; }
        public String ServerGprsBackupAddress { get; set; }
        public String ServerGprsBackupPort { get; set; }
        /// <summary>
        /// The APN and login values are kept and sent as plain strings, without validation.
        /// </summary>
        public String ServerGprsAPN { get; set; }
        public String ServerGprsUserId { get; set; }
        public String ServerGprsUserPass { get; set; }
        /// <summary>
        /// These are separate from the Ethernet DNS fields and map to the device's DNS0 and DNS1
        /// parameters, again offset by one.
        /// </summary>
        public String ServerGprsNetworkDns1 { get; set; }
        public String ServerGprsNetworkDns2 { get; set; }
        /// <summary>
        /// A single phone number, read from and written to the SMS parameter.
        /// </summary>
        public String ServerSmsPhoneNumber { get; set; }

        /// <summary>
        /// Raw device value in 10 ms units. LoadDeviceData and SaveDeviceData copy it directly, and
        /// only the property converts it.
        /// </summary>
        uint ethTestEvent = 0;
        public decimal CommEthTestEvent
        {
            // Stored in 10 ms units. For example, the default of 7000 reads as 70 seconds.
            get { return Functions.TenMiliSecondToSecond(ethTestEvent); }
            set { ethTestEvent = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// Raw value for EPX_ETH_CONNECTION_DELAY. Its default of 1000 units is 10 s, shorter than
        /// the 7000 used for the other Ethernet and GPRS periods.
        /// </summary>
        uint ethIntervalPrimary = 0;
        public decimal CommEthIntervalPrimary
        {
            get { return Functions.TenMiliSecondToSecond(ethIntervalPrimary); }
            set { ethIntervalPrimary = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// Raw value for EPX_ETH_CONNECTION_DELAY_SECONDARY, defaulting to 7000 units, or 70 s.
        /// </summary>
        uint ethIntervalSecondary = 0;
        public decimal CommEthIntervalSecondary
        {
            get { return Functions.TenMiliSecondToSecond(ethIntervalSecondary); }
            set { ethIntervalSecondary = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// A plain count, not a time, so no unit conversion applies. It maps to
        /// EPX_ETH_MAIN_CONNECTION_RPT and defaults to 3.
        /// </summary>
        uint ethConnAttemptsPrimary = 0;
        public decimal CommEthConnAttemptsPrimary
        {
            // Widening a uint to decimal loses nothing, so the getter returns exactly what was
            // stored.
            get { return (decimal)ethConnAttemptsPrimary; }
            // The cast truncates any fraction, so 2.9 becomes 2. A negative value is not rejected
            // here.
            set { ethConnAttemptsPrimary = (uint)value; }
        }
        /// <summary>
        /// Maps to EPX_ETH_BACKUP_CONNECTION_RPT. It has the same truncating cast in the setter as
        /// the primary count.
        /// </summary>
        uint ethConnAttemptsSecondary = 0;
        public decimal CommEthConnAttemptsSecondary
        {
            get { return (decimal)ethConnAttemptsSecondary; }
            set { ethConnAttemptsSecondary = (uint)value; }
        }
        /// <summary>
        /// Raw value for EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY. The default of 30000 units is 300 s.
        /// </summary>
        uint ethSecondaryDisconnectAfter = 0;
        public decimal CommEthSecondaryDisconnectAfter
        {
            get { return Functions.TenMiliSecondToSecond(ethSecondaryDisconnectAfter); }
            set { ethSecondaryDisconnectAfter = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// Kept as a byte to match what the priority parameter carries. All three channel
        /// priorities default to 0.
        /// </summary>
        byte ethPriority = 0;
        public int CommEthPriority
        {
            get { return (int)ethPriority; }
            // Only the low byte is kept, so a value of 256 or more wraps around.
            set { ethPriority = (byte)value; }
        }
        /// <summary>
        /// The property name does not match the mask name; the getter and setter go by the mask's
        /// bit.
        /// </summary>
        public bool CommEthAlwaysPrimary
        {
            get
            {
                // Uses MSK_ETH_CONNECT_NEXT, a different bit from the MSK_CONNECT_NEXT used by
                // CommGprsAlwaysPrimary, so the two channels' settings are independent.
                return ((epxGlobalOptions & Memory.GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT) ==
                    Memory.GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT);
            }
            set
            {
                if (value == true) epxGlobalOptions |= GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT;
                else epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT;
            }
        }

        /// <summary>
        /// Raw value for GPRS_TEST_PERIOD, with the same 10 ms units and 7000 default as the
        /// Ethernet test period.
        /// </summary>
        uint gprsTestEvent = 0;
        public decimal CommGprsTestEvent 
        {
            get { return Functions.TenMiliSecondToSecond(gprsTestEvent); }
            set { gprsTestEvent = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// Raw value for CONNECTION_DELAY. It defaults to 7000 units, where the Ethernet primary
        /// interval defaults to 1000.
        /// </summary>
        uint gprsIntervalPrimary = 0;
        public decimal CommGprsIntervalPrimary
        {
            get { return Functions.TenMiliSecondToSecond(gprsIntervalPrimary); }
            set { gprsIntervalPrimary = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// Raw value for CONNECTION_DELAY_SECONDARY, in 10 ms units.
        /// </summary>
        uint gprsIntervalSecondary = 0;
        public decimal CommGprsIntervalSecondary
        {
            get { return Functions.TenMiliSecondToSecond(gprsIntervalSecondary); }
            set { gprsIntervalSecondary = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// Count for CONNECTION_REPEATS, defaulting to 3.
        /// </summary>
        uint gprsConnAttemptsPrimary = 0;
        public decimal CommGprsConnAttemptsPrimary
        {
            get { return (decimal)gprsConnAttemptsPrimary; }
            // Truncates like the Ethernet setters, so 4.5 is stored as 4.
            set { gprsConnAttemptsPrimary = (uint)value; }
        }
        /// <summary>
        /// Count for CONNECTION_REPEATS_SECONDARY, defaulting to 3.
        /// </summary>
        uint gprsConnAttemptsSecondary = 0;
        public decimal CommGprsConnAttemptsSecondary
        {
            get { return (decimal)gprsConnAttemptsSecondary; }
            set { gprsConnAttemptsSecondary = (uint)value; }
        }
        /// <summary>
        /// Raw value for DISCONNECT_TIMEOUT_SECONDARY. The default of 30000 units is 300 s.
        /// </summary>
        uint gprsSecondaryDisconnectAfter = 0;
        public decimal CommGprsSecondaryDisconnectAfter
        {
            get { return Functions.TenMiliSecondToSecond(gprsSecondaryDisconnectAfter); }
            set { gprsSecondaryDisconnectAfter = Functions.SecondToTenMiliSecond(value); }
        }
        /// <summary>
        /// Byte sent as EPX_CHANNEL_GPRS_PRIORITY.
        /// </summary>
        byte gprsPriority = 0;
        public int CommGprsPriority
        {
            get { return (int)gprsPriority; }
            // Keeps only the low byte. For example, 300 is stored as 44, which the getter then
            // returns.
            set { gprsPriority = (byte)value; }
        }
        /// <summary>
        /// Stored in the shared word under MSK_CONNECT_NEXT. It is separate from the Ethernet bit
        /// and uses the same set and clear pattern.
        /// </summary>
        public bool CommGprsAlwaysPrimary
        {
            get
            {
                // Reads true only when every bit of MSK_CONNECT_NEXT is set in the word.
                return ((epxGlobalOptions & Memory.GLOBAL_OPTIONS.MSK_CONNECT_NEXT) ==
                    Memory.GLOBAL_OPTIONS.MSK_CONNECT_NEXT);
            }
            set
            {
                if (value == true) epxGlobalOptions |= GLOBAL_OPTIONS.MSK_CONNECT_NEXT;
                else epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_CONNECT_NEXT;
            }
        }

        /// <summary>
        /// Raw value for SMS_TEST_PERIOD. It is the only period shown in minutes.
        /// </summary>
        uint smsTestEvent = 0;
        public decimal CommSmsTestEvent
        {
            // The SMS test period is shown in minutes rather than seconds. For example, the
            // default of 10000 units is 100 seconds, which reads as about 1.67 minutes if the
            // conversion divides by 6000.
            get { return Functions.TenMiliSecondToMinutes(smsTestEvent); }
            // Converts minutes back into 10 ms units, so what the user enters is stored as a
            // device value.
            set { smsTestEvent = Functions.MinutesToTenMiliSecond(value); }
        }
        /// <summary>
        /// Byte sent as EPX_CHANNEL_SMS_PRIORITY. Like the other priorities, it wraps for values of
        /// 256 and above.
        /// </summary>
        byte smsPriority = 0;
        public int CommSmsPriority
        {
            get { return (int)smsPriority; }
            set { smsPriority = (byte)value; }
        }

        /// <summary>
        /// Stored under MSK_ETH_GPRS_CONNECT_RETRY. It is one of the six bits that LoadDeviceData
        /// keeps.
        /// </summary>
        public bool CommAlternateEthGprs
        {
            get
            {
                return ((epxGlobalOptions & GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY) == 
                    GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY);
            }
            set
            {
                if (value == true) epxGlobalOptions |= GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY;
                else epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY;
            }
        }
        public bool CommFastEvents
        {
            get
            {
                // The property name does not match the mask name; this flag is stored in the bit
                // named for fast SMS.
                return ((epxGlobalOptions &GLOBAL_OPTIONS.MSK_FAST_SMS) == 
                    GLOBAL_OPTIONS.MSK_FAST_SMS);
            }
            set
            {
                // Setting and clearing touch only MSK_FAST_SMS, leaving the other flags in the
                // word as they are.
                if (value == true) epxGlobalOptions |= GLOBAL_OPTIONS.MSK_FAST_SMS;
                else epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_FAST_SMS;
            }
        }

        
        /// <summary>
        /// Resets the model to factory-style defaults. The options word is zeroed first, so the
        /// flag setters below start from a clean word.
        /// </summary>
        public void InitModel()
        {
            epxGlobalOptions = 0;
            // The transmitter code and the first PIN share the default "1111", and the restricted
            // code uses "2222".
            TransmitterCode = "1111";
            TransmitterResttrictedCode = "2222";
            TransmitterPin = "1111";
            // An empty second PIN is the default for the backup SIM.
            TransmitterPin2 = "";
            // Set after the options word is cleared, so HTTP is the only flag switched on by
            // default.
            HttpEnable = true;
            // Also fills the Ethernet address, mask, gateway and DNS fields, so they are not set
            // individually below.
            ServerEthNetworkDhcp = true;
            // Every server, GPRS login and SMS field starts empty, so saving without edits sends
            // empty strings for all of them.
            ServerEthPrimaryAddress = "";
            ServerEthPrimaryPort = "";
            ServerEthBackupAddress = "";
            ServerEthBackupPort = "";
            ServerGprsPrimaryAddress = "";
            ServerGprsPrimaryPort = "";
            ServerGprsBackupAddress = "";
            ServerGprsBackupPort = "";
            ServerGprsAPN = "";
            ServerGprsUserId = "";
            ServerGprsUserPass = "";
            ServerGprsNetworkDns1 = "";
            ServerGprsNetworkDns2 = "";
            ServerSmsPhoneNumber = "";
            // Defaults are in 10 ms units: 7000 is 70 s, 1000 is 10 s, 30000 is 300 s.
            ethTestEvent = 7000;
            ethIntervalPrimary = 1000;
            ethIntervalSecondary = 7000;
            // Both Ethernet attempt counts start at 3, matching the GPRS defaults below.
            ethConnAttemptsPrimary = 3;
            ethConnAttemptsSecondary = 3;
            ethSecondaryDisconnectAfter = 30000;
            // Priorities are written to the raw byte fields and skip the int setters.
            ethPriority = 0;
            gprsTestEvent = 7000;
            gprsIntervalPrimary = 7000;
            gprsIntervalSecondary = 7000;
            gprsConnAttemptsPrimary = 3;
            gprsConnAttemptsSecondary = 3;
            gprsSecondaryDisconnectAfter = 30000;
            gprsPriority = 0;
            // 10000 units is 100 s, the longest test period among the defaults.
            smsTestEvent = 10000;
            smsPriority = 0;
        }
        /// <summary>
        /// Reads each parameter from the device. A field changes only when its read succeeds;
        /// otherwise it keeps its current value, which may be the InitModel default.
        /// </summary>
        public void LoadDeviceData(Device device)
        {
            GLOBAL_OPTIONS global_options = new GLOBAL_OPTIONS(0);
            // The result of this read is ignored. If it fails, the options come from the object's
            // initial value of 0, and every flag below reads as off.
            device.GetParam(global_options);
            // Get returns the device's full options word. Only the masked part of it survives the
            // next step.
            UInt32 tmp = global_options.Get();
            // Keeps only the option bits this model edits; all other device option bits are
            // dropped here.
            epxGlobalOptions = tmp & (GLOBAL_OPTIONS.MSK_FAST_SMS |
                GLOBAL_OPTIONS.MSK_CONNECT_NEXT |
                GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT |
                GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY |
                GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE |
                GLOBAL_OPTIONS.MSK_ENABLE_HTTP);
            
            // Text parameters start empty. Since a field is assigned only when its read succeeds,
            // this seed never reaches the model on failure.
            SERVICE_CODE serviceCode = new SERVICE_CODE("");
            SERVICE_CODE_INSTALLER serviceCodeInstaller = new SERVICE_CODE_INSTALLER("");
            PIN_CODE pinCode = new PIN_CODE("");
            EPX_PIN_CODE_BACKUP_SIM pinCodeBackup = new EPX_PIN_CODE_BACKUP_SIM("");
            // Each read is gated on its own boolean result, so one failed parameter does not stop
            // the ones after it.
            if (device.GetParam(serviceCode))
            {
                TransmitterCode = serviceCode.Get();
            }
            if (device.GetParam(serviceCodeInstaller))
            {
                TransmitterResttrictedCode = serviceCodeInstaller.Get();
            }
            if (device.GetParam(pinCode))
            {
                TransmitterPin = pinCode.Get();
            }
            if (device.GetParam(pinCodeBackup))
            {
                TransmitterPin2 = pinCodeBackup.Get();
            }
            
            // The Ethernet network and server group, read in the same order SaveDeviceData writes
            // them.
            EPX_ETH_ADDRESS ipAddr = new EPX_ETH_ADDRESS("");
            EPX_ETH_MASK ipMask = new EPX_ETH_MASK("");
            EPX_ETH_GATE ipGate = new EPX_ETH_GATE("");
            EPX_ETH_DNS0 ipDns0 = new EPX_ETH_DNS0("");
            EPX_ETH_DNS1 ipDns1 = new EPX_ETH_DNS1("");
            EPX_ETH_SERVER srv = new EPX_ETH_SERVER("");
            EPX_ETH_SERVER_SECONDARY srvSec = new EPX_ETH_SERVER_SECONDARY("");
            EPX_ETH_PORT_NUMBER portPr = new EPX_ETH_PORT_NUMBER("");
            EPX_ETH_PORT_NUMBER_SECONDARY portSec = new EPX_ETH_PORT_NUMBER_SECONDARY("");
            if (device.GetParam(ipAddr))
            {
                ServerEthNetworkAddress = ipAddr.Get();
            }
            if (device.GetParam(ipMask))
            {
                ServerEthNetworkMask = ipMask.Get();
            }
            if (device.GetParam(ipGate))
            {
                ServerEthNetworkGate = ipGate.Get();
            }
            if (device.GetParam(ipDns0))
            {
                // The device's DNS0 and DNS1 map to the model's Dns1 and Dns2, an offset by one in
                // numbering.
                ServerEthNetworkDns1 = ipDns0.Get();
            }
            if (device.GetParam(ipDns1))
            {
                ServerEthNetworkDns2 = ipDns1.Get();
            }
            // The server addresses and ports go into the model's primary and backup fields, with
            // backup taken from the secondary parameter.
            if (device.GetParam(srv))
            {
                ServerEthPrimaryAddress = srv.Get();
            }
            if (device.GetParam(srvSec))
            {
                ServerEthBackupAddress = srvSec.Get();
            }
            if (device.GetParam(portPr))
            {
                ServerEthPrimaryPort = portPr.Get();
            }
            if (device.GetParam(portSec))
            {
                ServerEthBackupPort = portSec.Get();
            }

            // The GPRS parameter types use the unprefixed names, while the Ethernet ones carry the
            // EPX_ETH_ prefix.
            SERVER gprsSrvPr = new SERVER("");
            PORT_NUMBER gprsSrvPortPr = new PORT_NUMBER("");
            SERVER_SECONDARY gprsSrvSec = new SERVER_SECONDARY("");
            PORT_NUMBER_SECONDARY gprsSrvPortSec = new PORT_NUMBER_SECONDARY("");
            APN gprsApn = new APN("");
            UN gprsUserName = new UN("");
            PW gprsUserPass = new PW("");
            DNS0 gprsDns0 = new DNS0("");
            DNS1 gprsDns1 = new DNS1("");
            if (device.GetParam(gprsSrvPr))
            {
                ServerGprsPrimaryAddress = gprsSrvPr.Get();
            }
            if (device.GetParam(gprsSrvPortPr))
            {
                ServerGprsPrimaryPort = gprsSrvPortPr.Get();
            }
            if (device.GetParam(gprsSrvSec))
            {
                ServerGprsBackupAddress = gprsSrvSec.Get();
            }
            if (device.GetParam(gprsSrvPortSec))
            {
                ServerGprsBackupPort = gprsSrvPortSec.Get();
            }
            if (device.GetParam(gprsApn))
            {
                ServerGprsAPN = gprsApn.Get();
            }
            if (device.GetParam(gprsUserName))
            {
                ServerGprsUserId = gprsUserName.Get();
            }
            if (device.GetParam(gprsUserPass))
            {
                ServerGprsUserPass = gprsUserPass.Get();
            }
            if (device.GetParam(gprsDns0))
            {
                // The same offset as Ethernet applies here: device DNS0 goes to model Dns1 and
                // device DNS1 to model Dns2.
                ServerGprsNetworkDns1 = gprsDns0.Get();
            }
            if (device.GetParam(gprsDns1))
            {
                ServerGprsNetworkDns2 = gprsDns1.Get();
            }
            // Unlike the other text parameters, this one is seeded with the current number rather
            // than an empty string.
            SMS sms = new SMS(ServerSmsPhoneNumber);
            if (device.GetParam(sms))
            {
                ServerSmsPhoneNumber = sms.Get();
            }

            // Numeric parameters are seeded with 0. As with the text ones, the seed matters only
            // if it were read after a failed GetParam, which this code never does.
            EPX_ETH_TEST_PERIOD ethTestPeriod = new EPX_ETH_TEST_PERIOD(0);
            EPX_ETH_CONNECTION_DELAY ethConnectionDelay = new EPX_ETH_CONNECTION_DELAY(0);
            EPX_ETH_MAIN_CONNECTION_RPT ethMainConnRpts = new EPX_ETH_MAIN_CONNECTION_RPT(0);
            EPX_ETH_BACKUP_CONNECTION_RPT ethBackupConnRpts = new EPX_ETH_BACKUP_CONNECTION_RPT(0);
            EPX_ETH_CONNECTION_DELAY_SECONDARY ethConnectionDelaySec = new EPX_ETH_CONNECTION_DELAY_SECONDARY(0);
            EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY ethDisconnectTimeoutSec = new EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY(0);
            EPX_CHANNEL_ETH_PRIORITY ethPriorityParam = new EPX_CHANNEL_ETH_PRIORITY(0);
            if (device.GetParam(ethTestPeriod))
            {
                // Raw 10 ms units are stored directly, with no conversion; the properties convert
                // only for display.
                ethTestEvent = ethTestPeriod.Get();
            }
            if (device.GetParam(ethConnectionDelay))
            {
                ethIntervalPrimary = ethConnectionDelay.Get();
            }
            if (device.GetParam(ethMainConnRpts))
            {
                // Attempt counts are stored as plain numbers, not time units, even though they are
                // loaded in the same group as the periods.
                ethConnAttemptsPrimary = ethMainConnRpts.Get();
            }
            if (device.GetParam(ethBackupConnRpts))
            {
                ethConnAttemptsSecondary = ethBackupConnRpts.Get();
            }
            if (device.GetParam(ethConnectionDelaySec))
            {
                ethIntervalSecondary = ethConnectionDelaySec.Get();
            }
            if (device.GetParam(ethDisconnectTimeoutSec))
            {
                ethSecondaryDisconnectAfter = ethDisconnectTimeoutSec.Get();
            }
            if (device.GetParam(ethPriorityParam))
            {
                // Loads straight into the byte field, skipping the int setter and its low-byte
                // cast.
                ethPriority = ethPriorityParam.Get();
            }
            
            // The GPRS numeric group reads delay, secondary delay, then the repeats, an order
            // different from the Ethernet group. Each read sets its own field.
            GPRS_TEST_PERIOD gprsTestPeriod = new GPRS_TEST_PERIOD(0);
            CONNECTION_DELAY gprsConnectionDelay = new CONNECTION_DELAY(0);
            CONNECTION_DELAY_SECONDARY gprsConnectionDelaySec = new CONNECTION_DELAY_SECONDARY(0);
            CONNECTION_REPEATS gprsConnectionRepeats = new CONNECTION_REPEATS(0);
            CONNECTION_REPEATS_SECONDARY gprsConnectionRepeatsSec = new CONNECTION_REPEATS_SECONDARY(0);
            DISCONNECT_TIMEOUT_SECONDARY gprsDisconnectTimeoutSec = new DISCONNECT_TIMEOUT_SECONDARY(0);
            EPX_CHANNEL_GPRS_PRIORITY gprsPriorityParam = new EPX_CHANNEL_GPRS_PRIORITY(0);
            if (device.GetParam(gprsTestPeriod))
            {
                gprsTestEvent = gprsTestPeriod.Get();
            }
            if (device.GetParam(gprsConnectionDelay))
            {
                gprsIntervalPrimary = gprsConnectionDelay.Get();
            }
            if (device.GetParam(gprsConnectionDelaySec))
            {
                gprsIntervalSecondary = gprsConnectionDelaySec.Get();
            }
            if (device.GetParam(gprsConnectionRepeats))
            {
                gprsConnAttemptsPrimary = gprsConnectionRepeats.Get();
            }
            if (device.GetParam(gprsConnectionRepeatsSec))
            {
                gprsConnAttemptsSecondary = gprsConnectionRepeatsSec.Get();
            }
            if (device.GetParam(gprsDisconnectTimeoutSec))
            {
                gprsSecondaryDisconnectAfter = gprsDisconnectTimeoutSec.Get();
            }
            if (device.GetParam(gprsPriorityParam))
            {
                gprsPriority = gprsPriorityParam.Get();
            }

            // SMS has only a test period and a priority. Its period is raw here and converted to
            // minutes only by the property.
            SMS_TEST_PERIOD smsTestPeriod = new SMS_TEST_PERIOD(0);
            EPX_CHANNEL_SMS_PRIORITY smsPriorityParam = new EPX_CHANNEL_SMS_PRIORITY(0);
            if (device.GetParam(smsTestPeriod))
            {
                smsTestEvent = smsTestPeriod.Get();
            }
            if (device.GetParam(smsPriorityParam))
            {
                smsPriority = smsPriorityParam.Get();
            }
        }
        /// <summary>
        /// Returns only the masked subset of option bits kept by this model, not the device's full
        /// options word.
        /// </summary>
        public uint GetGlobalOptions()
        {
            // Only the six flag bits kept by LoadDeviceData, plus whatever the setters changed,
            // are included.
            return epxGlobalOptions;
        }
        /// <summary>
        /// Writes every parameter unconditionally; the result of each SetParam is not checked. The
        /// options word is not written here, and callers get it through GetGlobalOptions.
        /// </summary>
        public void SaveDeviceData(Device device)
        {
            // Codes and PINs are written first, straight from the properties, including empty
            // values.
            SERVICE_CODE serviceCode = new SERVICE_CODE(TransmitterCode);
            SERVICE_CODE_INSTALLER serviceCodeInstaller = new SERVICE_CODE_INSTALLER(TransmitterResttrictedCode);
            PIN_CODE pinCode = new PIN_CODE(TransmitterPin);
            EPX_PIN_CODE_BACKUP_SIM pinCodeBackup = new EPX_PIN_CODE_BACKUP_SIM(TransmitterPin2);
            device.SetParam(serviceCode);
            device.SetParam(serviceCodeInstaller);
            device.SetParam(pinCode);
            device.SetParam(pinCodeBackup);
            
            EPX_ETH_ADDRESS ipAddr = new EPX_ETH_ADDRESS(ServerEthNetworkAddress);
            EPX_ETH_MASK ipMask = new EPX_ETH_MASK(ServerEthNetworkMask);
            EPX_ETH_GATE ipGate = new EPX_ETH_GATE(ServerEthNetworkGate);
            // The reverse of the load mapping: model Dns1 goes to device DNS0 and model Dns2 to
            // device DNS1.
            EPX_ETH_DNS0 ipDns0 = new EPX_ETH_DNS0(ServerEthNetworkDns1);
            EPX_ETH_DNS1 ipDns1 = new EPX_ETH_DNS1(ServerEthNetworkDns2);
            EPX_ETH_SERVER srv = new EPX_ETH_SERVER(ServerEthPrimaryAddress);
            EPX_ETH_SERVER_SECONDARY srvSec = new EPX_ETH_SERVER_SECONDARY(ServerEthBackupAddress);
            EPX_ETH_PORT_NUMBER portPr = new EPX_ETH_PORT_NUMBER(ServerEthPrimaryPort);
            EPX_ETH_PORT_NUMBER_SECONDARY portSec = new EPX_ETH_PORT_NUMBER_SECONDARY(ServerEthBackupPort);
            device.SetParam(ipAddr);
            device.SetParam(ipMask);
            device.SetParam(ipGate);
            device.SetParam(ipDns0);
            device.SetParam(ipDns1);
            device.SetParam(srv);
            device.SetParam(srvSec);
            device.SetParam(portPr);
            device.SetParam(portSec);

            // The GPRS server, login and DNS values are written in the same order they are loaded.
            SERVER gprsSrvPr = new SERVER(ServerGprsPrimaryAddress);
            PORT_NUMBER gprsSrvPortPr = new PORT_NUMBER(ServerGprsPrimaryPort);
            SERVER_SECONDARY gprsSrvSec = new SERVER_SECONDARY(ServerGprsBackupAddress);
            PORT_NUMBER_SECONDARY gprsSrvPortSec = new PORT_NUMBER_SECONDARY(ServerGprsBackupPort);
            APN gprsApn = new APN(ServerGprsAPN);
            UN gprsUserName = new UN(ServerGprsUserId);
            PW gprsUserPass = new PW(ServerGprsUserPass);
            DNS0 gprsDns0 = new DNS0(ServerGprsNetworkDns1);
            DNS1 gprsDns1 = new DNS1(ServerGprsNetworkDns2);
            device.SetParam(gprsSrvPr);
            device.SetParam(gprsSrvPortPr);
            device.SetParam(gprsSrvSec);
            device.SetParam(gprsSrvPortSec);
            device.SetParam(gprsApn);
            device.SetParam(gprsUserName);
            device.SetParam(gprsUserPass);
            device.SetParam(gprsDns0);
            device.SetParam(gprsDns1);

            // Written even when empty, in which case the device receives an empty number.
            SMS sms = new SMS(ServerSmsPhoneNumber);
            device.SetParam(sms);

            // Raw 10 ms values are passed without conversion, so a value loaded and never edited
            // goes back to the device unchanged.
            EPX_ETH_TEST_PERIOD ethTestPeriod = new EPX_ETH_TEST_PERIOD(ethTestEvent);
            EPX_ETH_CONNECTION_DELAY ethConnectionDelay = new EPX_ETH_CONNECTION_DELAY(ethIntervalPrimary);
            EPX_ETH_MAIN_CONNECTION_RPT ethMainConnRpts = new EPX_ETH_MAIN_CONNECTION_RPT(ethConnAttemptsPrimary);
            EPX_ETH_BACKUP_CONNECTION_RPT ethBackupConnRpts = new EPX_ETH_BACKUP_CONNECTION_RPT(ethConnAttemptsSecondary);
            EPX_ETH_CONNECTION_DELAY_SECONDARY ethConnectionDelaySec = new EPX_ETH_CONNECTION_DELAY_SECONDARY(ethIntervalSecondary);
            EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY ethDisconnectTimeoutSec = new EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY(ethSecondaryDisconnectAfter);
            // The priority bytes are passed directly, already cut to the low byte by the int
            // setters.
            EPX_CHANNEL_ETH_PRIORITY ethPriorityParam = new EPX_CHANNEL_ETH_PRIORITY(ethPriority);
            device.SetParam(ethTestPeriod);
            device.SetParam(ethConnectionDelay);
            device.SetParam(ethMainConnRpts);
            device.SetParam(ethBackupConnRpts);
            device.SetParam(ethConnectionDelaySec);
            device.SetParam(ethDisconnectTimeoutSec);
            device.SetParam(ethPriorityParam);
            
            // The GPRS timing and repeat values are written in the same order as they are loaded.
            GPRS_TEST_PERIOD gprsTestPeriod = new GPRS_TEST_PERIOD(gprsTestEvent);
            CONNECTION_DELAY gprsConnectionDelay = new CONNECTION_DELAY(gprsIntervalPrimary);
            CONNECTION_DELAY_SECONDARY gprsConnectionDelaySec = new CONNECTION_DELAY_SECONDARY(gprsIntervalSecondary);
            CONNECTION_REPEATS gprsConnectionRepeats = new CONNECTION_REPEATS(gprsConnAttemptsPrimary);
            CONNECTION_REPEATS_SECONDARY gprsConnectionRepeatsSec = new CONNECTION_REPEATS_SECONDARY(gprsConnAttemptsSecondary);
            DISCONNECT_TIMEOUT_SECONDARY gprsDisconnectTimeoutSec = new DISCONNECT_TIMEOUT_SECONDARY(gprsSecondaryDisconnectAfter);
            EPX_CHANNEL_GPRS_PRIORITY gprsPriorityParam = new EPX_CHANNEL_GPRS_PRIORITY(gprsPriority);
            device.SetParam(gprsTestPeriod);
            device.SetParam(gprsConnectionDelay);
            device.SetParam(gprsConnectionDelaySec);
            device.SetParam(gprsConnectionRepeats);
            device.SetParam(gprsConnectionRepeatsSec);
            device.SetParam(gprsDisconnectTimeoutSec);
            device.SetParam(gprsPriorityParam);

            // The SMS period is written in raw units, whatever the minutes display last converted.
            SMS_TEST_PERIOD smsTestPeriod = new SMS_TEST_PERIOD(smsTestEvent);
            EPX_CHANNEL_SMS_PRIORITY smsPriorityParam = new EPX_CHANNEL_SMS_PRIORITY(smsPriority);
            device.SetParam(smsTestPeriod);
            device.SetParam(smsPriorityParam);
        }
    }
}
