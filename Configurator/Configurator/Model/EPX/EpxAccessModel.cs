/*
 * Holds an editable copy of one device's access codes, server addresses and channel timing, and
 * moves it to and from a Device. InitModel fills every field it covers with defaults.
 * LoadDeviceData then replaces a field only when the device read for it succeeds, so anything the
 * device does not return keeps its earlier value. SaveDeviceData writes each value back as its own
 * parameter, with no checks. Six option bits are packed into one shared word, epxGlobalOptions,
 * which the bool properties read and write. Timing values are stored raw and only converted to
 * seconds or minutes by the public decimal properties.
 */
using System;
using CfgCommunication;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.EPX;
using Configurator.Logic.Device.Memory.Parameters.LX;

namespace Configurator.Model.EPX
{
    /// <summary>
    /// Keeps all of its state in plain fields and auto-properties with no locking, so load, edit
    /// and save calls are expected to come from one caller in turn.
    /// </summary>
    class EpxAccessModel
    {
        /// <summary>
        /// Read from and written to EPX_BAD_CODE_ATTEMPTS; InitModel does not reset it, so a new
        /// instance holds 0 until a load.
        /// </summary>
        public byte BadCodeAttempts { set; get; }
        #region Access
        public string TransmitterCode { set; get; }
        public string TransmitterRestrictedCode { set; get; }
        public bool TransmitterMonitoringCodeEnabled { set; get; }
        public string TransmitterMonitoringCode { set; get; }
        public bool TransmitterFirmwareCodeEnabled { set; get; }
        public string TransmitterFirmwareCode { set; get; }

        /// <summary>
        /// Declared as a field rather than a property because LoadDeviceData passes it by ref, and
        /// C# cannot pass a property by ref.
        /// </summary>
        public string TransmitterUserPassword;
        public string TransmitterPin { set; get; }
        public string TransmitterPin2 { set; get; }

        /// <summary>
        /// Has no backing field of its own: it sets or clears one bit of epxGlobalOptions and
        /// leaves the other bits untouched.
        /// </summary>
        public bool BackupSimEnable
        {
            set
            {
                if (value)
                    epxGlobalOptions |= GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE;
                else
                    epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE;
            }
            // Compares the masked bits with the whole mask, so it is true only when every bit of
            // the mask is set.
            get { return (epxGlobalOptions & GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE) == GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE; }
        }
        
        public bool HttpEnable
        {
            set
            {
                if (value)
                    epxGlobalOptions |= GLOBAL_OPTIONS.MSK_ENABLE_HTTP;
                else
                    epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_ENABLE_HTTP;
            }
            get { return (epxGlobalOptions & GLOBAL_OPTIONS.MSK_ENABLE_HTTP) == GLOBAL_OPTIONS.MSK_ENABLE_HTTP; }
        }

        public byte DefaultsRestoralLock { set; get; }
        public byte CommunicationLock { set; get; }

        #endregion
        #region Servers
        // controller
        public string ServerEthPrimaryAddress { set; get; }
        public string ServerEthPrimaryPort { set; get; }
        public string ServerEthBackupAddress { set; get; }
        public string ServerEthBackupPort { set; get; }

        public string ServerEthNetworkAddress { set; get; }
        public string ServerEthNetworkMask { set; get; }
        public string ServerEthNetworkGate { set; get; }
        public string ServerEthNetworkDns1 { set; get; }
        public string ServerEthNetworkDns2 { set; get; }
        public bool ServerEthNetworkDhcp
        {
            get
            {
                return (ServerEthNetworkAddress.Length == 0) || ServerEthNetworkAddress.Equals("0.0.0.0");
            }
            set
            {
                // Setting false does nothing, so the getter stays true until a real address is
                // assigned. Setting true overwrites the address, mask, gateway and both DNS
                // entries with the fixed values below.
                if (value)
                {
                    ServerEthNetworkAddress = "0.0.0.0";
                    ServerEthNetworkMask = "255.255.255.0";
                    ServerEthNetworkGate = "0.0.0.0";
                    ServerEthNetworkDns1 = "";
                    ServerEthNetworkDns2 = "";
                }
            }
        }

        // module
        public string ServerGprsPrimaryAddress { set; get; }
        public string ServerGprsPrimaryPort { set; get; }
        public string ServerGprsBackupAddress { set; get; }
        public string ServerGprsBackupPort { set; get; }
        public string ServerGprsAPN { set; get; }
        public string ServerGprsUserId { set; get; }
        public string ServerGprsUserPass { set; get; }

        public string ServerGprsNetworkDns1 { set; get; }
        public string ServerGprsNetworkDns2 { set; get; }
        public string ServerSmsPhoneNumber { set; get; }

        #endregion

        #region Communication

        #region Ethernet

        /// <summary>
        /// Holds the six option bits kept from the device's GLOBAL_OPTIONS word. InitModel zeroes
        /// it, LoadDeviceData replaces it with the masked device value, and each flag property
        /// changes a single bit of it.
        /// </summary>
        private uint epxGlobalOptions = 0;

        /// <summary>
        /// The timing fields from here on hold raw device values as they are read and written. Only
        /// the public decimal properties convert them to and from user units.
        /// </summary>
        private uint ethTestEvent;

        private uint ethIntervalPrimary;
        private uint ethIntervalSecondary;

        private uint ethConnAttemptsPrimary;
        private uint ethConnAttemptsSecondary;

        private uint ethSecondaryDisconnectAfter;

        private byte ethPriority;

        /// <summary>
        /// The getter converts the raw field to seconds and the setter converts back, both through
        /// Functions. What a round trip preserves, such as fractions of a second, depends on those
        /// helpers.
        /// </summary>
        public decimal CommEthTestEvent
        {
            get { return Functions.TenMiliSecondToSecond(ethTestEvent); }
            set
            {
                ethTestEvent = Functions.SecondToTenMiliSecond(value);
            }
        }

        public decimal CommEthIntervalPrimary
        {
            get { return Functions.TenMiliSecondToSecond(ethIntervalPrimary); }
            set
            {
                ethIntervalPrimary = Functions.SecondToTenMiliSecond(value);
            }
        }

        public decimal CommEthIntervalSecondary
        {
            get { return Functions.TenMiliSecondToSecond(ethIntervalSecondary); }
            set
            {
                ethIntervalSecondary = Functions.SecondToTenMiliSecond(value);
            }
        }

        /// <summary>
        /// The explicit decimal-to-uint cast drops any fraction (3.7 becomes 3) and throws
        /// OverflowException for negative values or values above uint.MaxValue.
        /// </summary>
        public decimal CommEthConnAttemptsPrimary
        {
            get { return this.ethConnAttemptsPrimary; }
            set { ethConnAttemptsPrimary = (uint)value; }
        }

        public decimal CommEthConnAttemptsSecondary
        {
            get { return this.ethConnAttemptsSecondary; }
            set { ethConnAttemptsSecondary = (uint)value; }
        }

        public decimal CommEthSecondaryDisconnectAfter
        {
            get { return Functions.TenMiliSecondToSecond(ethSecondaryDisconnectAfter); }
            set
            {
                ethSecondaryDisconnectAfter = Functions.SecondToTenMiliSecond(value);
            }
        }

        /// <summary>
        /// The int-to-byte cast keeps only the low 8 bits unless checked arithmetic is enabled; for
        /// example, 300 is stored as 44.
        /// </summary>
        public int CommEthPriority
        {
            get { return this.ethPriority; }
            set { ethPriority = (byte)value; }
        }

        /// <summary>
        /// Uses MSK_ETH_CONNECT_NEXT, a separate bit from the one CommGprsAlwaysPrimary uses, so
        /// the two channels are set independently.
        /// </summary>
        public bool CommEthAlwaysPrimary
        {
            get { return (epxGlobalOptions & GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT) == GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT; }
            set
            {
                if (value)
                    epxGlobalOptions |= GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT;
                else
                    epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT;
            }

        }
       
        #endregion

        #region Gprs

        /// <summary>
        /// These GPRS fields mirror the Ethernet ones: they hold raw device values and are read
        /// through the same conversions.
        /// </summary>
        private uint gprsTestEvent;
        private uint gprsIntervalPrimary;
        private uint gprsIntervalSecondary;
        private uint gprsConnAttemptsPrimary;
        private uint gprsConnAttemptsSecondary;
        private uint gprsSecondaryDisconnectAfter;

        private byte gprsPriority;

        public decimal CommGprsTestEvent
        {
            get { return Functions.TenMiliSecondToSecond(gprsTestEvent); }
            set
            {
                gprsTestEvent = Functions.SecondToTenMiliSecond(value);
            }
        }

        public decimal CommGprsIntervalPrimary
        {
            get { return Functions.TenMiliSecondToSecond(gprsIntervalPrimary); }
            set
            {
                gprsIntervalPrimary = Functions.SecondToTenMiliSecond(value);
            }
        }

        public decimal CommGprsIntervalSecondary
        {
            get { return Functions.TenMiliSecondToSecond(gprsIntervalSecondary); }
            set
            {
                gprsIntervalSecondary = Functions.SecondToTenMiliSecond(value);
            }
        }

        public decimal CommGprsConnAttemptsPrimary
        {
            get { return this.gprsConnAttemptsPrimary; }
            set { gprsConnAttemptsPrimary = (uint)value; }
        }

        public decimal CommGprsConnAttemptsSecondary
        {
            get { return this.gprsConnAttemptsSecondary; }
            set { gprsConnAttemptsSecondary = (uint)value; }
        }

        public decimal CommGprsSecondaryDisconnectAfter
        {
            get { return Functions.TenMiliSecondToSecond(gprsSecondaryDisconnectAfter); }
            set
            {
                gprsSecondaryDisconnectAfter = Functions.SecondToTenMiliSecond(value);
            }
        }

        public int CommGprsPriority
        {
            get { return this.gprsPriority; }
            set { gprsPriority = (byte)value; }
        }

        public bool CommGprsAlwaysPrimary
        {
            // Uses MSK_CONNECT_NEXT, which has no ETH prefix, unlike the Ethernet flag.
            get { return (epxGlobalOptions & GLOBAL_OPTIONS.MSK_CONNECT_NEXT) == GLOBAL_OPTIONS.MSK_CONNECT_NEXT; }
            set
            {
                if (value)
                    epxGlobalOptions |= GLOBAL_OPTIONS.MSK_CONNECT_NEXT;
                else
                    epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_CONNECT_NEXT;
            }

        }
        
        #endregion

        #region Sms

        private uint smsTestEvent;
        private byte smsPriority;

        public decimal CommSmsTestEvent
        {
            // Converts to minutes, unlike the other test periods, which are shown in seconds.
            get { return Functions.TenMiliSecondToMinutes(smsTestEvent); }
            set
            {
                smsTestEvent = Functions.MinutesToTenMiliSecond(value);
            }
        }

        public int CommSmsPriority
        {
            get { return this.smsPriority; }
            set { smsPriority = (byte)value; }
        }
        #endregion

        /// <summary>
        /// Toggles MSK_ETH_GPRS_CONNECT_RETRY in the shared options word.
        /// </summary>
        public bool CommAlternateEthGprs
        {
            get
            {
                return (epxGlobalOptions & GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY) ==
                       GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY;
            }
            set
            {
                if (value)
                    epxGlobalOptions |= GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY;
                else
                    epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY;
            }

        }

        /// <summary>
        /// Toggles MSK_FAST_SMS in the shared options word.
        /// </summary>
        public bool CommFastEvents
        {
            get { return (epxGlobalOptions & GLOBAL_OPTIONS.MSK_FAST_SMS) == GLOBAL_OPTIONS.MSK_FAST_SMS; }
            set
            {
                if (value)
                    epxGlobalOptions |= GLOBAL_OPTIONS.MSK_FAST_SMS;
                else
                    epxGlobalOptions &= ~GLOBAL_OPTIONS.MSK_FAST_SMS;
            }

        }

        #endregion


        #region Init

        /// <summary>
        /// Must run before the first load. It gives ServerEthNetworkAddress a non-null value for
        /// the DHCP getter, and it sets the fallback values that LoadDeviceData keeps when a read
        /// fails. It does not set BadCodeAttempts, the monitoring code, the firmware code or their
        /// enable flags.
        /// </summary>
        public void InitModel()
        {
            // Clears the option word first, because HttpEnable below sets its bit in that same
            // word. Doing it in the other order would wipe the HTTP default. BackupSimEnable and
            // the connect-next, retry and fast-SMS flags all end up false.
            epxGlobalOptions = 0;
            #region Defaults

            TransmitterCode = "1111";
            TransmitterRestrictedCode = "2222";
            TransmitterPin = "1111";
            TransmitterPin2 = "";
            TransmitterUserPassword = string.Empty;

            HttpEnable = true;

            DefaultsRestoralLock = 0;
            CommunicationLock = 0;

            // Goes through the DHCP setter, which also fills in the network mask, gateway and both
            // DNS entries.
            ServerEthNetworkDhcp = true;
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

            //Ethernet
            ethTestEvent = 7000;

            // Defaults from here on are written straight to the raw fields, in the device's own
            // units. The decimal properties' conversions are bypassed.
            ethIntervalPrimary = 1000;

            ethIntervalSecondary = 7000;

            ethConnAttemptsPrimary = 3;

            ethConnAttemptsSecondary = 3;

            ethSecondaryDisconnectAfter = 30000;

            ethPriority = 0;

            //Gprs
            gprsTestEvent = 7000;

            gprsIntervalPrimary = 7000;

            gprsIntervalSecondary = 7000;

            gprsConnAttemptsPrimary = 3;

            gprsConnAttemptsSecondary = 3;

            gprsSecondaryDisconnectAfter = 30000;

            gprsPriority = 0;

            // Uses the same raw units that SMS_TEST_PERIOD returns during a load; CommSmsTestEvent
            // shows it in minutes.
            smsTestEvent = 10000;

            smsPriority = 0;


            #endregion
        }
        #endregion


        /// <summary>
        /// Reads each parameter from the device in turn. Each model value is updated only when its
        /// GetParam call returns true, so values that fail to load keep their defaults or earlier
        /// values.
        /// </summary>
        public void LoadDeviceData(Device device)
        {
            #region Access
            // Reads the option word without checking the result; if the read fails, the options
            // come from whatever gl_opt holds, which starts at 0.
            GLOBAL_OPTIONS gl_opt = new GLOBAL_OPTIONS(0);
            device.GetParam(gl_opt);
            uint go = gl_opt.Get();
            // Keeps only the six flags this model exposes, so any other device bits are dropped.
            // SaveDeviceData never writes GLOBAL_OPTIONS, so callers that need the flags read
            // GetGlobalOptions.
            epxGlobalOptions = go & (GLOBAL_OPTIONS.MSK_FAST_SMS | GLOBAL_OPTIONS.MSK_CONNECT_NEXT | GLOBAL_OPTIONS.MSK_ETH_CONNECT_NEXT | GLOBAL_OPTIONS.MSK_ETH_GPRS_CONNECT_RETRY | GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE | GLOBAL_OPTIONS.MSK_ENABLE_HTTP);

            // Each parameter object starts empty and is filled by GetParam; its Get() result is
            // used only after a successful read.
            SERVICE_CODE        _service_code           = new SERVICE_CODE("");
            SERVICE_CODE_INSTALLER _service_code0       = new SERVICE_CODE_INSTALLER("");
            PIN_CODE            _pin_code               = new PIN_CODE("");
            EPX_PIN_CODE_BACKUP_SIM _pin_code2          = new EPX_PIN_CODE_BACKUP_SIM("");


            if (device.GetParam(_service_code))
                TransmitterCode = _service_code.Get();

            if (device.GetParam(_service_code0))
                TransmitterRestrictedCode = _service_code0.Get();

            if (device.GetParam(_pin_code))
                TransmitterPin = _pin_code.Get();

            if (device.GetParam(_pin_code2))
                TransmitterPin2 = _pin_code2.Get();            
            
            // The ref overloads write straight into the target variable, so no success check is
            // made here.
            device.GetParam(new UserPassword(""), ref TransmitterUserPassword);

            // Locals are needed because the ref overload cannot take the byte properties directly.
            // Each local starts at 0, and that 0 is assigned if the device leaves it unchanged.
            byte rl = 0;
            byte cl = 0;
            device.GetParam(new DEFAULTS_RESTORAL_LOCK(0), ref rl);
            device.GetParam(new COMMUNICATION_LOCK(0), ref cl);
            DefaultsRestoralLock = rl;
            CommunicationLock = cl;

            byte badAttempts = 0;
            device.GetParam(new EPX_BAD_CODE_ATTEMPTS(0), ref badAttempts);
            BadCodeAttempts = badAttempts;

            // The enable flags start false and the codes start empty; those defaults are what
            // reach the properties when the device does not fill them.
            bool fwc  = false;
            bool mc   = false;
            // The firmware code enable flag comes from the level-4 parameter, and the monitoring
            // code enable flag from the level-2 one. The matching codes follow the same split
            // below.
            device.GetParam(new EF_LEVEL4_PW1_OPTIONS_MSK_FIRMWARE_UPGRADE_PASSWORD_ENABLE(false), ref fwc);
            device.GetParam(new EF_LEVEL2_PW1_OPTIONS_MSK_DBG_DATA_ENCRYPTOR_ENABLE(false), ref mc);
            TransmitterFirmwareCodeEnabled = fwc;
            TransmitterMonitoringCodeEnabled = mc;


            string fwCode = "";
            string mCode = "";
            device.GetParam(new EF_LEVEL4_PW1(""), ref fwCode);
            device.GetParam(new EF_LEVEL2_PW1(""), ref mCode);
            TransmitterFirmwareCode = fwCode;
            TransmitterMonitoringCode = mCode; 
            #endregion

            #region Servers

            // eth dns
            EPX_ETH_ADDRESS       _controller_address    = new EPX_ETH_ADDRESS("");
            EPX_ETH_MASK          _controller_mask       = new EPX_ETH_MASK("");
            EPX_ETH_GATE          _controller_gate       = new EPX_ETH_GATE("");
            EPX_ETH_DNS0          _controller_dns1       = new EPX_ETH_DNS0("");
            EPX_ETH_DNS1          _controller_dns2       = new EPX_ETH_DNS1("");

            // eth servers
            EPX_ETH_SERVER              _controller_address2           = new EPX_ETH_SERVER("");
            EPX_ETH_SERVER_SECONDARY    _controller_backupAddress      = new EPX_ETH_SERVER_SECONDARY("");
            EPX_ETH_PORT_NUMBER         _controller_port               = new EPX_ETH_PORT_NUMBER("");
            EPX_ETH_PORT_NUMBER_SECONDARY       _controller_backupPort = new EPX_ETH_PORT_NUMBER_SECONDARY("");


            if (device.GetParam(_controller_address))
                ServerEthNetworkAddress = _controller_address.Get();

            if (device.GetParam(_controller_mask))
                ServerEthNetworkMask = _controller_mask.Get();

            if (device.GetParam(_controller_gate))
                ServerEthNetworkGate = _controller_gate.Get();
            
            // The device's DNS0 entry maps to Dns1 and DNS1 maps to Dns2; SaveDeviceData keeps the
            // same pairing.
            if (device.GetParam(_controller_dns1))
                ServerEthNetworkDns1 = _controller_dns1.Get(); 
            
            if (device.GetParam(_controller_dns2))
                ServerEthNetworkDns2 = _controller_dns2.Get();


            // The Ethernet server addresses and ports are kept as strings on both sides, with no
            // parsing here.
            if (device.GetParam(_controller_address2))
                ServerEthPrimaryAddress = _controller_address2.Get(); 
            
            if (device.GetParam(_controller_backupAddress))
                ServerEthBackupAddress = _controller_backupAddress.Get(); 
            
            if (device.GetParam(_controller_port))
                ServerEthPrimaryPort = _controller_port.Get();

            if (device.GetParam(_controller_backupPort))
                ServerEthBackupPort = _controller_backupPort.Get(); 
            

            // gprs dns
            SERVER SA                   = new SERVER("");
            PORT_NUMBER PN              = new PORT_NUMBER("");
            SERVER_SECONDARY SBA        = new SERVER_SECONDARY("");
            PORT_NUMBER_SECONDARY SBP   = new PORT_NUMBER_SECONDARY("");

            APN APN                    = new APN("");
            UN UN                      = new UN("");
            PW PW                     = new PW("");

            DNS0 Dns1                   = new DNS0("");
            DNS1 Dns2                   = new DNS1("");

            
            if (device.GetParam(SA))
                ServerGprsPrimaryAddress = SA.Get();

            if (device.GetParam(PN))
                ServerGprsPrimaryPort = PN.Get();

            if (device.GetParam(SBA))
                ServerGprsBackupAddress = SBA.Get();

            if (device.GetParam(SBP))
                ServerGprsBackupPort = SBP.Get();
            
            if (device.GetParam(APN))
                ServerGprsAPN = APN.Get();

            if (device.GetParam(UN))
                ServerGprsUserId = UN.Get();

            if (device.GetParam(PW))
                ServerGprsUserPass = PW.Get();

            if (device.GetParam(Dns1))
                ServerGprsNetworkDns1 = Dns1.Get();

            if (device.GetParam(Dns2))
                ServerGprsNetworkDns2 = Dns2.Get();


            // Seeded with the current phone number rather than "", unlike the other parameters.
            // The result is used only if the read succeeds, in which case the property is replaced
            // with the device's value.
            SMS SMS                     = new SMS(ServerSmsPhoneNumber);

            if (device.GetParam(SMS))
                ServerSmsPhoneNumber = SMS.Get();

            #endregion

            #region Communication

            #region Eth
            // eth
            EPX_ETH_TEST_PERIOD ethTestPeriod = new EPX_ETH_TEST_PERIOD(0);
            EPX_ETH_CONNECTION_DELAY ethIpCaptureTimeout = new EPX_ETH_CONNECTION_DELAY(0);
            EPX_ETH_MAIN_CONNECTION_RPT ethIpCaptureRepeats = new EPX_ETH_MAIN_CONNECTION_RPT(0);
            EPX_ETH_BACKUP_CONNECTION_RPT ethIpCaptureRepeatsSec = new EPX_ETH_BACKUP_CONNECTION_RPT(0);
            EPX_ETH_CONNECTION_DELAY_SECONDARY ethIpCaptureTimeoutSec = new EPX_ETH_CONNECTION_DELAY_SECONDARY(0);
            EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY ethDisconnectTimeoutSec = new EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY(0);
            EPX_CHANNEL_ETH_PRIORITY ethChannelPriority = new EPX_CHANNEL_ETH_PRIORITY(0);

            // Values are stored raw, with no unit conversion. The decimal properties convert them
            // only when they are read.
            if (device.GetParam(ethTestPeriod))
                ethTestEvent = ethTestPeriod.Get();

            // The connection delay feeds the primary interval, and the secondary delay feeds the
            // secondary interval, read a few lines below. The repeat counts feed the attempt
            // counts.
            if (device.GetParam(ethIpCaptureTimeout))
                ethIntervalPrimary = ethIpCaptureTimeout.Get();

            if (device.GetParam(ethIpCaptureRepeats))
                ethConnAttemptsPrimary = ethIpCaptureRepeats.Get();

            if (device.GetParam(ethIpCaptureRepeatsSec))
                ethConnAttemptsSecondary = ethIpCaptureRepeatsSec.Get();

            if (device.GetParam(ethIpCaptureTimeoutSec))
                ethIntervalSecondary = ethIpCaptureTimeoutSec.Get();

            if (device.GetParam(ethDisconnectTimeoutSec))
                ethSecondaryDisconnectAfter = ethDisconnectTimeoutSec.Get();

            // The byte priority is copied as is; the int property widens it without change.
            if (device.GetParam(ethChannelPriority))
                ethPriority = ethChannelPriority.Get();
            #endregion

            #region Gprs

            // gprs
            GPRS_TEST_PERIOD gprsTestPeriod = new GPRS_TEST_PERIOD(0);
            CONNECTION_DELAY gprsApnCaptureTimeout = new CONNECTION_DELAY(0);
            CONNECTION_DELAY_SECONDARY gprsApnCaptureTimeoutSec = new CONNECTION_DELAY_SECONDARY(0);
            CONNECTION_REPEATS gprsConnectionRepeats = new CONNECTION_REPEATS(0);
            CONNECTION_REPEATS_SECONDARY gprsConnectionRepeatsSec = new CONNECTION_REPEATS_SECONDARY(0);
            DISCONNECT_TIMEOUT_SECONDARY gprsDisconnectTimeoutSec = new DISCONNECT_TIMEOUT_SECONDARY(0);
            EPX_CHANNEL_GPRS_PRIORITY gprsChannelPriority = new EPX_CHANNEL_GPRS_PRIORITY(0);

            // This follows the Ethernet block, but the GPRS delays, repeats and disconnect timeout
            // use the prefix-free parameter types.
            if (device.GetParam(gprsTestPeriod))
                gprsTestEvent = gprsTestPeriod.Get();

            if (device.GetParam(gprsApnCaptureTimeout))
                gprsIntervalPrimary = gprsApnCaptureTimeout.Get();

            if (device.GetParam(gprsApnCaptureTimeoutSec))
                gprsIntervalSecondary = gprsApnCaptureTimeoutSec.Get();

            if (device.GetParam(gprsConnectionRepeats))
                gprsConnAttemptsPrimary = gprsConnectionRepeats.Get();

            if (device.GetParam(gprsConnectionRepeatsSec))
                gprsConnAttemptsSecondary = gprsConnectionRepeatsSec.Get();

            if (device.GetParam(gprsDisconnectTimeoutSec))
                gprsSecondaryDisconnectAfter = gprsDisconnectTimeoutSec.Get();

            if (device.GetParam(gprsChannelPriority))
                gprsPriority = gprsChannelPriority.Get();
            

            #endregion

            #region Sms

            // sms
            SMS_TEST_PERIOD smsTestPeriod = new SMS_TEST_PERIOD(0);
            EPX_CHANNEL_SMS_PRIORITY smsChannelPriority = new EPX_CHANNEL_SMS_PRIORITY(0);

            // A successful read replaces the SMS test period and priority; otherwise the earlier
            // values stay.
            if (device.GetParam(smsTestPeriod))
                smsTestEvent = smsTestPeriod.Get();

            if (device.GetParam(smsChannelPriority))
                smsPriority = smsChannelPriority.Get();

            #endregion

            #endregion

        }
        /// <summary>
        /// Returns the option word after masking, or after whatever changes the flag properties
        /// made, including bits set only through this model.
        /// </summary>
        public uint GetGlobalOptions() {
            return epxGlobalOptions;
        }

        /// <summary>
        /// Writes every value held, in the order access, servers, then communication, and ignores
        /// the result of each SetParam. Nothing is validated here, so the setters and the parameter
        /// types decide what is accepted.
        /// </summary>
        public void SaveDeviceData(Device device)
        {

            #region Access
            SERVICE_CODE        _service_code           = new SERVICE_CODE(TransmitterCode);
            SERVICE_CODE_INSTALLER _service_code0       = new SERVICE_CODE_INSTALLER(TransmitterRestrictedCode);
            PIN_CODE            _pin_code               = new PIN_CODE(TransmitterPin);
            EPX_PIN_CODE_BACKUP_SIM _pin_code2          = new EPX_PIN_CODE_BACKUP_SIM(TransmitterPin2);
            // Both codes and both PINs are sent as held, including empty strings such as the
            // default second PIN.
            device.SetParam(_service_code);
            device.SetParam(_service_code0);
            device.SetParam(_pin_code);
            device.SetParam(_pin_code2);
            // The user password and the two lock bytes are written unchanged from their last
            // loaded or assigned values.
            device.SetParam(new UserPassword(TransmitterUserPassword));
            DEFAULTS_RESTORAL_LOCK rl = new DEFAULTS_RESTORAL_LOCK(DefaultsRestoralLock);
            COMMUNICATION_LOCK cl = new COMMUNICATION_LOCK(CommunicationLock);
            device.SetParam(rl);
            device.SetParam(cl);
            device.SetParam(new EPX_BAD_CODE_ATTEMPTS(BadCodeAttempts));
            // Each enable flag is written alongside its code, at the same level; the codes are
            // written even when their flag is false.
            EF_LEVEL4_PW1_OPTIONS_MSK_FIRMWARE_UPGRADE_PASSWORD_ENABLE  fwc = new EF_LEVEL4_PW1_OPTIONS_MSK_FIRMWARE_UPGRADE_PASSWORD_ENABLE(TransmitterFirmwareCodeEnabled);
            EF_LEVEL2_PW1_OPTIONS_MSK_DBG_DATA_ENCRYPTOR_ENABLE         mc  = new EF_LEVEL2_PW1_OPTIONS_MSK_DBG_DATA_ENCRYPTOR_ENABLE(TransmitterMonitoringCodeEnabled);
            EF_LEVEL4_PW1                                               fwcode = new EF_LEVEL4_PW1(TransmitterFirmwareCode);
            EF_LEVEL2_PW1                                               mcode = new EF_LEVEL2_PW1(TransmitterMonitoringCode);
            device.SetParam(fwc);
            device.SetParam(mc);
            device.SetParam(fwcode);
            device.SetParam(mcode);
            #endregion


            #region Servers

            // eth dns
            EPX_ETH_ADDRESS       _controller_address    = new EPX_ETH_ADDRESS(ServerEthNetworkAddress);
            EPX_ETH_MASK          _controller_mask       = new EPX_ETH_MASK(ServerEthNetworkMask);
            EPX_ETH_GATE          _controller_gate       = new EPX_ETH_GATE(ServerEthNetworkGate);
            EPX_ETH_DNS0          _controller_dns1       = new EPX_ETH_DNS0(ServerEthNetworkDns1);
            EPX_ETH_DNS1          _controller_dns2       = new EPX_ETH_DNS1(ServerEthNetworkDns2);

            // eth servers
            EPX_ETH_SERVER              _controller_address2        = new EPX_ETH_SERVER(ServerEthPrimaryAddress);
            EPX_ETH_SERVER_SECONDARY    _controller_backupAddress   = new EPX_ETH_SERVER_SECONDARY(ServerEthBackupAddress);
            EPX_ETH_PORT_NUMBER                 _controller_port    = new EPX_ETH_PORT_NUMBER(ServerEthPrimaryPort);
            EPX_ETH_PORT_NUMBER_SECONDARY _controller_backupPort    = new EPX_ETH_PORT_NUMBER_SECONDARY(ServerEthBackupPort);


            // The network settings go first, then the server addresses and ports. This mirrors the
            // read order in LoadDeviceData.
            device.SetParam(_controller_address);
            device.SetParam(_controller_mask);
            device.SetParam(_controller_gate);
            device.SetParam(_controller_dns1);
            device.SetParam(_controller_dns2);
            device.SetParam(_controller_address2);
            device.SetParam(_controller_backupAddress);
            device.SetParam(_controller_port);
            device.SetParam(_controller_backupPort);




            // gprs dns
            SERVER SA                   = new SERVER(ServerGprsPrimaryAddress);
            PORT_NUMBER PN              = new PORT_NUMBER(ServerGprsPrimaryPort);
            SERVER_SECONDARY SBA        = new SERVER_SECONDARY(ServerGprsBackupAddress);
            PORT_NUMBER_SECONDARY SBP   = new PORT_NUMBER_SECONDARY(ServerGprsBackupPort);

            APN APN                    = new APN(ServerGprsAPN);
            UN UN                      = new UN(ServerGprsUserId);
            PW PW                     = new PW(ServerGprsUserPass);

            DNS0 Dns1                   = new DNS0(ServerGprsNetworkDns1);
            DNS1 Dns2                   = new DNS1(ServerGprsNetworkDns2);

            // The GPRS server, APN, credentials and DNS values are written unconditionally, even
            // when they are empty.
            device.SetParam(SA);
            device.SetParam(PN);
            device.SetParam(SBA);
            device.SetParam(SBP);
            device.SetParam(APN);
            device.SetParam(UN);
            device.SetParam(PW);
            device.SetParam(Dns1);
            device.SetParam(Dns2);


            SMS SMS                     = new SMS(ServerSmsPhoneNumber);

            device.SetParam(SMS);
            #endregion

            #region Communication

            // ethernet
            EPX_ETH_TEST_PERIOD epxEthTestPeriod = new EPX_ETH_TEST_PERIOD(ethTestEvent);

            EPX_ETH_CONNECTION_DELAY epxEthConnectionDelay = new EPX_ETH_CONNECTION_DELAY(ethIntervalPrimary);
            EPX_ETH_MAIN_CONNECTION_RPT eEthConnectionRepeats = new EPX_ETH_MAIN_CONNECTION_RPT(ethConnAttemptsPrimary);


            EPX_ETH_BACKUP_CONNECTION_RPT eEthConnectionRepeats2 = new EPX_ETH_BACKUP_CONNECTION_RPT(ethConnAttemptsSecondary);

            EPX_ETH_CONNECTION_DELAY_SECONDARY eEthConnectionDelaySecondary = new EPX_ETH_CONNECTION_DELAY_SECONDARY(ethIntervalSecondary);
            EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY epxEthDisconnectTimeoutSecondary = new EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY(ethSecondaryDisconnectAfter);
            // The byte cast here is on a field that is already a byte, so the value goes out
            // unchanged.
            EPX_CHANNEL_ETH_PRIORITY epxEthChannelPriority = new EPX_CHANNEL_ETH_PRIORITY((byte)ethPriority);

            device.SetParam(epxEthTestPeriod);
            device.SetParam(epxEthConnectionDelay);
            device.SetParam(eEthConnectionRepeats);
            device.SetParam(eEthConnectionRepeats2);
            device.SetParam(eEthConnectionDelaySecondary);
            device.SetParam(epxEthDisconnectTimeoutSecondary);
            device.SetParam(epxEthChannelPriority);

            // gprs
            GPRS_TEST_PERIOD eGprsTestPeriod = new GPRS_TEST_PERIOD(gprsTestEvent);

            // The primary interval goes to CONNECTION_DELAY and the secondary interval to
            // CONNECTION_DELAY_SECONDARY, which is the reverse of the read pairing.
            CONNECTION_DELAY eConnectionDelay = new CONNECTION_DELAY(gprsIntervalPrimary);
            CONNECTION_DELAY_SECONDARY eConnectionDelaySecondary = new CONNECTION_DELAY_SECONDARY(gprsIntervalSecondary);

            CONNECTION_REPEATS eConnectionRepeats = new CONNECTION_REPEATS(gprsConnAttemptsPrimary);
            CONNECTION_REPEATS_SECONDARY eConnectionRepeatsSecondary = new CONNECTION_REPEATS_SECONDARY(gprsConnAttemptsSecondary);

            DISCONNECT_TIMEOUT_SECONDARY eDisconnectTimeoutSecondary = new DISCONNECT_TIMEOUT_SECONDARY(gprsSecondaryDisconnectAfter);
            EPX_CHANNEL_GPRS_PRIORITY epxGprsChannelPriority = new EPX_CHANNEL_GPRS_PRIORITY((byte)gprsPriority);

            device.SetParam(eGprsTestPeriod);
            device.SetParam(eConnectionDelay);
            device.SetParam(eConnectionDelaySecondary);
            device.SetParam(eConnectionRepeats);
            device.SetParam(eConnectionRepeatsSecondary);
            device.SetParam(eDisconnectTimeoutSecondary);
            device.SetParam(epxGprsChannelPriority);


            // sms
            SMS_TEST_PERIOD eSmsTestPeriod = new SMS_TEST_PERIOD(smsTestEvent);

            EPX_CHANNEL_SMS_PRIORITY epxSmsChannelPriority = new EPX_CHANNEL_SMS_PRIORITY((byte)smsPriority);

            device.SetParam(eSmsTestPeriod);
            // This is the last write; none of the option flags held in epxGlobalOptions are sent
            // by this method.
            device.SetParam(epxSmsChannelPriority);
            #endregion
        }
    }
}
