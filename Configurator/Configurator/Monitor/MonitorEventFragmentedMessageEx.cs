/*
 * Rebuilds long text messages that extended monitor records send in numbered fragments. Each
 * fragment's bytes are appended to a buffer held by the device event manager. Info is then re-read
 * from the whole buffer as a null-terminated string. MixMessage merges the next fragment into this
 * event, and MixEnd reports whether the terminator has been seen.
 */
namespace Configurator.Monitor
{
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Events;

public class MonitorEventFragmentedMessageEx : MonitorEventEx
{
    /// <summary>
    /// Starts true, so an event built without a fragment byte counts as complete.
    /// </summary>
    private bool _nullCharFound = true;

    public MonitorEventFragmentedMessageEx(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] data, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
        // The first byte at offset is the fragment number, and the remaining bytes are text.
        if (data.Length >= offset + 1)
        {
            fragment = data[offset];
            var infoBinLen = data.Length - offset - 1;
            infoBin = new byte[infoBinLen];

            for (int i = 0; i < infoBinLen; i++)
            {
                infoBin[i] = 0x20;
            }
            Array.Copy(data, offset + 1, infoBin, 0, infoBinLen);
            SetInfo();
        }
    }

    public bool isNullCharFound()
    {
        return _nullCharFound;
    }

    public void SetInfo()
    {
        // Fragment 0 starts a new message by clearing the shared buffer. Later fragments extend
        // that buffer in arrival order.
        if (fragment == 0)
            deviceEventManager.MessageClear();
        deviceEventManager.MessageAppend(infoBin);
        info = Configurator.Logic.Common.Functions.GetNullTerminatedString(deviceEventManager.MessageGet(), 0, ref _nullCharFound);
    }

    public string GetInfo()
    {
        return info;
    }

    public byte getFragment()
    {
        return fragment;
    }

    internal void setInfo(string p)
    {
        info = p;
    }

    protected byte fragment { get; private set; }

    protected string info { get; private set; }

    protected byte[] infoBin { get; private set; }

    public override MixedMessageType getMixedMessageType()
    {
        return MixedMessageType.FRAGMENTED_MESSAGE;
    }

    public override bool MixMessage(MonitorEvent mevent)
    {
        if (mevent is MonitorEventFragmentedMessage)
        {
            var m = mevent as MonitorEventFragmentedMessage;

            // Only the next fragment number merges. Fragment 255 never finds a successor, because
            // the sum is computed as an int and gives 256.
            if (m.getFragment() == getFragment() + 1)
            {
                this.setInfo(this.GetInfo() + m.GetInfo());
                this.fragment = m.getFragment();
                return true;
            }
        }
        else if (mevent is MonitorEventFragmentedMessageEx)
        {
            var m = mevent as MonitorEventFragmentedMessageEx;

            if (m.getFragment() == getFragment() + 1)
            {
                // The other event's info was read from the accumulated buffer, so it replaces this
                // text instead of being appended to it.
                this.setInfo(m.GetInfo());
                this.fragment = m.getFragment();
                this._nullCharFound = m.isNullCharFound();
                return true;
            }
        }
        return false;
    }

    public override bool MixEnd()
    {
        return _nullCharFound;
    }
}
}
