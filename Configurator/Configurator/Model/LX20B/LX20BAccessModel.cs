/*
 * Holds the editable access and communication settings of an LX20B transmitter and moves them
 * between the form and device memory. InitModel fills starting values, LoadDeviceData copies
 * parameters out of a Memory.Device into the nested data objects, and SaveDeviceData writes them
 * back one parameter at a time. The backup-SIM and connect-next settings have no parameters of
 * their own; they are bits of the GLOBAL_OPTIONS word, which LoadDeviceData reads and
 * SetGlobalOptions with GetGlobalOptions rebuild. Two timeouts carry a separate Enabled flag, and
 * SaveDeviceData writes the timeout as 0 when that flag is off.
 */
namespace Configurator.Model.LX20B
{
  using Configurator.Logic.Common;
  using Configurator.Logic.Device.Memory;
  using Configurator.Logic.Device.Memory.ParamTypes;

  /// <summary>
  /// The four data objects are created together with the model, so InitModel and LoadDeviceData can
  /// write into them straight away.
  /// </summary>
  internal class LX20BAccessModel
  {
    public TransmitterData Transmitter = new TransmitterData();
    public ServerData Server1 = new ServerData();
    public ServerData Server2 = new ServerData();
    public CommunicationData Communication = new CommunicationData();

    /// <summary>
    /// Starting values are fixed access codes, SIM 2 off, empty server entries, FromSeconds(70)
    /// with 3 attempts per server, FromSeconds(300) disconnect on server 2, 20 second test periods
    /// and 10 attempts before SMS mode. UserPassword, the SmartConnect enable and remote-arm flags
    /// and both Enabled flags are not set here, so they keep whatever they held before.
    /// </summary>
    public void InitModel()
    {
      Transmitter.ServiceCode = "1111";
      Transmitter.InstallerCode = "2222";
      Transmitter.PinCode1 = "3333";
      Transmitter.SIMCard2Enabled = false;
      Transmitter.PinCode2 = "4444";
      Transmitter.InactiveSIMTestHours.FromHours(0);

      Transmitter.SmartConnectControlPanelType = 0;
      Transmitter.SmartConnectControlPanelInstallerCode = "";

      Server1.Address = "";
      Server1.Port = "";
      Server1.Phone = "";
      Server1.APN = "";
      Server1.UserId = "";
      Server1.UserPass = "";

      // Only the second server gets a Card value; Server1.Card keeps its prior value, which is 0
      // on a fresh instance.
      Server2.Card = 1;
      Server2.Address = "";
      Server2.Port = "";
      Server2.Phone = "";
      Server2.APN = "";
      Server2.UserId = "";
      Server2.UserPass = "";

      Communication.Server1.Interval.FromSeconds(70);
      Communication.Server1.Attempts = 3;

      Communication.Server2.Interval.FromSeconds(70);
      Communication.Server2.Attempts = 3;
      Communication.Server2.Disconnect.FromSeconds(300);

      Communication.GprsTestEventsPeriod.FromSeconds(20);

      Communication.AlwaysStartWithPrimary = false;
      Communication.SMSModeAfterAttempts = 10;

      Communication.SmsTestEventsPeriod.FromSeconds(20);
      Communication.FastEvents = false;
    }

    #region Load working model

    /// <summary>
    /// Each GetParam(param, ref field) overwrites the model field in place. Because C# cannot pass
    /// a property by ref, the backing fields are used, for example Server1.attempts rather than
    /// Attempts.
    /// </summary>
    public void LoadDeviceData(Memory.Device device)
    {
      var deviceGlobalOptions = new Configurator.Logic.Device.Memory.Parameters.LX.GLOBAL_OPTIONS();
      // GLOBAL_OPTIONS is read once up front because two model values come from its bits:
      // SIMCard2Enabled here and AlwaysStartWithPrimary further down.
      device.GetParam(deviceGlobalOptions);

      Transmitter.SIMCard2Enabled = deviceGlobalOptions.IsSet(Configurator.Logic.Device.Memory.Parameters.LX.GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVICE_CODE(), ref Transmitter.ServiceCode);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVICE_CODE_INSTALLER(), ref Transmitter.InstallerCode);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PIN_CODE(), ref Transmitter.PinCode1);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PIN_CODE_BACKUP_SIM(), ref Transmitter.PinCode2);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UserPassword(), ref Transmitter.UserPassword);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.INACTIVE_SIM_TEST_TIMEOUT(), ref Transmitter.InactiveSIMTestHours);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_CONFIG_ENABLE(), ref Transmitter.SmartConnectEnabled);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_CONFIG_REMOTE_ARM(), ref Transmitter.SmartConnectRemoteArm);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_MODEL(), ref Transmitter.SmartConnectControlPanelType);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_INSTALLER_CODE(), ref Transmitter.SmartConnectControlPanelInstallerCode);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVER(), ref Server1.Address);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PORT_NUMBER(), ref Server1.Port);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMS(), ref Server1.Phone);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.APN(), ref Server1.APN);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UN(), ref Server1.UserId);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PW(), ref Server1.UserPass);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVER_SECONDARY(), ref Server2.Address);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PORT_NUMBER_SECONDARY(), ref Server2.Port);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMS_SECONDARY(), ref Server2.Phone);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.APN_SECONDARY(), ref Server2.APN);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UN_SECONDARY(), ref Server2.UserId);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PW_SECONDARY(), ref Server2.UserPass);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.GPRS_TEST_PERIOD(), ref Communication.GprsTestEventsPeriod);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_DELAY(), ref Communication.Server1.Interval);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_REPEATS(), ref Communication.Server1.attempts);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_DELAY_SECONDARY(), ref Communication.Server2.Interval);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_REPEATS_SECONDARY(), ref Communication.Server2.attempts);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.DISCONNECT_TIMEOUT_SECONDARY(), ref Communication.Server2.Disconnect);
      // The loaded seconds, the DisconnectEnabled flag by ref and the device model's min, default
      // and max go to SetModelDataWithinRange, and its return replaces Seconds. SaveDeviceData
      // writes 0 for this timeout whenever the flag is false.
      Communication.Server2.Disconnect.Seconds = Configurator.Functions.SetModelDataWithinRange(ref Communication.Server2.DisconnectEnabled,
        Communication.Server2.Disconnect.Seconds,
        device.Model.Properties.MinDisconnectSecondaryServerSeconds,
        device.Model.Properties.DefaultDisconnectSecondaryServerSeconds,
        device.Model.Properties.MaxDisconnectSecondaryServerSeconds);

      // The stored bit means connect to the next server, so the model flag is its inverse: bit set
      // gives AlwaysStartWithPrimary false.
      Communication.AlwaysStartWithPrimary = !deviceGlobalOptions.IsSet(Configurator.Logic.Device.Memory.Parameters.LX.GLOBAL_OPTIONS.MSK_CONNECT_NEXT);

      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMSMODE_DELAY(), ref Communication.smsModeAfterAttempts);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.OPT_FAST_SMS(), ref Communication.FastEvents);
      device.GetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMS_TEST_PERIOD(), ref Communication.SmsTestEventsPeriod);

      // The range handling matches the disconnect timeout, but it works on the Minutes view of the
      // period and uses the model's SMS test limits.
      Communication.SmsTestEventsPeriod.Minutes = Configurator.Functions.SetModelDataWithinRange(ref Communication.SmsTestEventsPeriodEnabled,
        Communication.SmsTestEventsPeriod.Minutes,
        device.Model.Properties.MinSmsTestPeriodMinutes,
        device.Model.Properties.DefaultSmsTestPeriodMinutes,
        device.Model.Properties.MaxSmsTestPeriodMinutes);
    }

    /// <summary>
    /// Merges this model's two bits into an existing GLOBAL_OPTIONS word and leaves every other bit
    /// alone. The mask clears both owned bits, then the current values are ORed in. Example: SIM 2
    /// on, AlwaysStartWithPrimary true, input with both bits set gives MSK_BACKUP_SIM_ENABLE set,
    /// MSK_CONNECT_NEXT cleared and the rest unchanged.
    /// </summary>
    public uint SetGlobalOptions(uint options)
    {
      uint mask = ~GetGlobalOptions(true);
      uint ret = GetGlobalOptions();
      options = (options & mask) | ret;
      return options;
    }

    /// <summary>
    /// With getMask true, both bits are returned whatever the model holds, which gives the set of
    /// bits this model owns. AlwaysStartWithPrimary false sets MSK_CONNECT_NEXT, matching the
    /// inversion in LoadDeviceData.
    /// </summary>
    public uint GetGlobalOptions(bool getMask = false)
    {
      return
      (
        (getMask || Transmitter.SIMCard2Enabled ? Configurator.Logic.Device.Memory.Parameters.LX.GLOBAL_OPTIONS.MSK_BACKUP_SIM_ENABLE : 0) |
        (getMask || !Communication.AlwaysStartWithPrimary ? Configurator.Logic.Device.Memory.Parameters.LX.GLOBAL_OPTIONS.MSK_CONNECT_NEXT : 0)
      );
    }

    /// <summary>
    /// The option bits are not written here; SetGlobalOptions supplies them for the GLOBAL_OPTIONS
    /// word.
    /// </summary>
    public void SaveDeviceData(Memory.Device device)
    {
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVICE_CODE(Transmitter.ServiceCode));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVICE_CODE_INSTALLER(Transmitter.InstallerCode));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PIN_CODE(Transmitter.PinCode1));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PIN_CODE_BACKUP_SIM(Transmitter.PinCode2));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UserPassword(Transmitter.UserPassword));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.INACTIVE_SIM_TEST_TIMEOUT(Transmitter.InactiveSIMTestHours.Value));

      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_CONFIG_ENABLE(Transmitter.SmartConnectEnabled));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_CONFIG_REMOTE_ARM(Transmitter.SmartConnectRemoteArm));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_MODEL(Transmitter.SmartConnectControlPanelType));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.EF_CP_INSTALLER_CODE(Transmitter.SmartConnectControlPanelInstallerCode));

      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVER(Server1.Address));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PORT_NUMBER(Server1.Port));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMS(Server1.Phone));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.APN(Server1.APN));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UN(Server1.UserId));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PW(Server1.UserPass));

      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SERVER_SECONDARY(Server2.Address));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PORT_NUMBER_SECONDARY(Server2.Port));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMS_SECONDARY(Server2.Phone));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.APN_SECONDARY(Server2.APN));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.UN_SECONDARY(Server2.UserId));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.PW_SECONDARY(Server2.UserPass));

      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.GPRS_TEST_PERIOD(Communication.GprsTestEventsPeriod.Value));

      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_DELAY(Communication.Server1.Interval.Value));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_REPEATS(Communication.Server1.attempts));

      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_DELAY_SECONDARY(Communication.Server2.Interval.Value));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.CONNECTION_REPEATS_SECONDARY(Communication.Server2.attempts));
      // A disabled timeout is stored as 0 rather than its last value, and the SMS test period
      // below follows the same rule.
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.DISCONNECT_TIMEOUT_SECONDARY(Communication.Server2.DisconnectEnabled ? Communication.Server2.Disconnect.Value : 0));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMSMODE_DELAY(Communication.smsModeAfterAttempts));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.SMS_TEST_PERIOD(Communication.SmsTestEventsPeriodEnabled ? Communication.SmsTestEventsPeriod.Value : 0));
      device.SetParam(new Configurator.Logic.Device.Memory.Parameters.LX.OPT_FAST_SMS(Communication.FastEvents));
    }

    #endregion

    public class TransmitterData
    {
      public string ServiceCode;
      public string InstallerCode;
      public string PinCode1;
      public string PinCode2;
      public bool SIMCard2Enabled;
      public string UserPassword;
      public TenMiliSeconds InactiveSIMTestHours;

      public bool SmartConnectEnabled;
      public bool SmartConnectRemoteArm;
      public ushort SmartConnectControlPanelType;
      public string SmartConnectControlPanelInstallerCode;

      /// <summary>
      /// Creates InactiveSIMTestHours so InitModel can call FromHours on it and LoadDeviceData can
      /// fill it.
      /// </summary>
      public TransmitterData()
      {
        InactiveSIMTestHours = new TenMiliSeconds();
      }
    }

    /// <summary>
    /// All values, Port included, are strings and go to the parameter constructors as they are.
    /// </summary>
    public class ServerData
    {
      public int Card;
      public string Address;
      public string Port;
      public string Phone;
      public string APN;
      public string UserId;
      public string UserPass;
    }

    public class CommunicationServerData
    {
      public TenMiliSeconds Interval;

      /// <summary>
      /// Public so LoadDeviceData can pass it by ref; Attempts wraps it as a decimal.
      /// </summary>
      public uint attempts;

      public decimal Attempts
      {
        get { return attempts; }
        // The cast drops any fraction, so 3.9 becomes 3, and a negative value or one above uint
        // range throws OverflowException.
        set { attempts = (uint) value; }
      }

      public uint disconnect;
      public bool DisconnectEnabled;
      public TenMiliSeconds Disconnect;

      /// <summary>
      /// Creates both TenMiliSeconds values so InitModel and LoadDeviceData have objects to fill.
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

      /// <summary>
      /// Loaded by ref; SMSModeAfterAttempts wraps it as a decimal and truncates on set in the same
      /// way as Attempts.
      /// </summary>
      public uint smsModeAfterAttempts;

      public decimal SMSModeAfterAttempts
      {
        get { return smsModeAfterAttempts; }
        set { smsModeAfterAttempts = (uint) value; }
      }

      public TenMiliSeconds SmsTestEventsPeriod;
      /// <summary>
      /// When false, SaveDeviceData stores the SMS test period as 0.
      /// </summary>
      public bool SmsTestEventsPeriodEnabled;

      public bool FastEvents;

      public CommunicationData()
      {
        Server1 = new CommunicationServerData();
        Server2 = new CommunicationServerData();
        SmsTestEventsPeriod = new TenMiliSeconds();
        GprsTestEventsPeriod = new TenMiliSeconds();
      }
    }
  }
}
