/*
 * Holds an extended monitor record with battery, power, acceleration and a 32-bit status word, and
 * decodes the status word into boolean flags. Each Is...Status property tests one bit with a
 * mask-and-compare, so several can be true at once. The class also tells the base class which
 * event type and number pairs count as power events.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using Configurator.Resources;

public class MonitorEventEx : MonitorEvent
{
    /// <summary>
    /// Low bits 0x01 through 0x40 describe connection and call state. Bits 0x10000 through 0x100000
    /// describe power and battery. The top bit 0x80000000 marks the last record of a group.
    /// Example: status 0x80000005 sets GSM, server and last-in-group.
    /// </summary>
    public const uint EVENT_STATUS_GSM = 0x01;
    public const uint EVENT_STATUS_GPRS = 0x02;
    public const uint EVENT_STATUS_SERVER = 0x04;
    public const uint EVENT_STATUS_SMSMODE = 0x08;
    public const uint EVENT_STATUS_SERVICE = 0x10;
    public const uint EVENT_STATUS_DATA_CALL = 0x20;
    public const uint EVENT_STATUS_VOICE_CALL = 0x40;
    public const uint EVENT_STATUS_LOW_POWER = 0x10000;
    public const uint EVENT_STATUS_LOW_BATT = 0x20000;
    public const uint EVENT_STATUS_VERY_LOW_BATT = 0x40000;
    public const uint EVENT_STATUS_CHARGER_CONNECTED = 0x80000;
    public const uint EVENT_STATUS_CAHRGE_IN_PROGRESS = 0x100000;
    public const uint EVENT_STATUS_LAST_IN_GROUP = 0x80000000;

    private readonly ushort batt;
    private readonly uint acceleration;
    private readonly ushort power;
    private readonly uint status;

    /// <summary>
    /// Stores the decoded values exactly as given, with no range checks.
    /// </summary>
    public MonitorEventEx(IDeviceEventManager deviceEventManager, 
        DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt,
        ushort power, uint acceleration, uint status)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber)
    {
        this.batt = batt;
        this.power = power;
        this.acceleration = acceleration;
        this.status = status;
    }

    public ushort getBatt
    {
        get { return batt; }
    }

    public ushort getPower
    {
        get { return power; }
    }

    public uint getAcceleration
    {
        get { return acceleration; }
    }

    /// <summary>
    /// Returns the raw status word for callers that test the EVENT_STATUS masks themselves.
    /// </summary>
    public uint getConnStatus
    {
        get { return status; }
    }

    public bool IsGSMStatus
    {
        get { return (status & EVENT_STATUS_GSM) == EVENT_STATUS_GSM; }
    }

    public bool IsGPRSStatus
    {
        get { return (status & EVENT_STATUS_GPRS) == EVENT_STATUS_GPRS; }
    }

    public bool IsServerStatus
    {
        get { return (status & EVENT_STATUS_SERVER) == EVENT_STATUS_SERVER; }
    }

    public bool IsSMSModeStatus
    {
        get { return (status & EVENT_STATUS_SMSMODE) == EVENT_STATUS_SMSMODE; }
    }

    public bool IsServiceStatus
    {
        get { return (status & EVENT_STATUS_SERVICE) == EVENT_STATUS_SERVICE; }
    }

    public bool IsDataCallStatus
    {
        get { return (status & EVENT_STATUS_DATA_CALL) == EVENT_STATUS_DATA_CALL; }
    }

    public bool IsVoiceCallStatus
    {
        get { return (status & EVENT_STATUS_VOICE_CALL) == EVENT_STATUS_VOICE_CALL; }
    }

    public bool IsLowPowerStatus
    {
        get { return (status & EVENT_STATUS_LOW_POWER) == EVENT_STATUS_LOW_POWER; }
    }

    public bool IsLowBatteryStatus
    {
        get { return (status & EVENT_STATUS_LOW_BATT) == EVENT_STATUS_LOW_BATT; }
    }

    public bool IsVeryLowBatteryStatus
    {
        get { return (status & EVENT_STATUS_VERY_LOW_BATT) == EVENT_STATUS_VERY_LOW_BATT; }
    }

    public bool IsChargerConnectedStatus
    {
        get { return (status & EVENT_STATUS_CHARGER_CONNECTED) == EVENT_STATUS_CHARGER_CONNECTED; }
    }

    public bool IsChargeInProgressStatus
    {
        get { return (status & EVENT_STATUS_CAHRGE_IN_PROGRESS) == EVENT_STATUS_CAHRGE_IN_PROGRESS; }
    }

    public bool IsLastInGroupStatus
    {
        get { return (status & EVENT_STATUS_LAST_IN_GROUP) == EVENT_STATUS_LAST_IN_GROUP; }
    }

    /// <summary>
    /// True only when the type is 6 or 7 and the number is 1 or 3. For example, type 7 with number
    /// 3 is a power event, but type 7 with number 2 is not.
    /// </summary>
    protected override bool isPowerForEvtAndEvtNumber(byte evt_type, byte evt_number)
    {
        return (evt_type == 7 || evt_type == 6) && (evt_number == 1 || evt_number == 3);
    }
}
}
