/*
 * Holds one numbered fragment of a text message together with the extended event fields, and can
 * absorb the next fragment so the pieces join into one string. MixMessage appends a following
 * fragment and advances the fragment number. MixEnd reports the terminator flag.
 */
using MixedMessageType = Configurator.Logic.Monitor.MixedMessageType;
using System;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventFragmentedMessageEx : MonitorEventEx
    {
        /// <summary>
        /// Starts true, so an event whose buffer is too short to read counts as finished; the
        /// constructor and MixMessage may change it.
        /// </summary>
        private bool _nullCharFound = true;

        protected byte fragment
        {
            get;
            private set;
        }

        protected string info
        {
            get;
            private set;
        }

        public MonitorEventFragmentedMessageEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status,
            byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // The byte at offset is the fragment number and the text starts right after it;
            // getNullTerminatedString receives the flag by reference.
            if (input.Length >= offset + 1)
            {
                fragment = input[offset];
                info = getNullTerminatedString(input, offset + 1, ref _nullCharFound);
            }
        }

        public bool isNullCharFound()
        {
            return this._nullCharFound;
        }

        public string getInfo()
        {
            return this.info;
        }

        public byte getFragment()
        {
            return this.fragment;
        }

        internal void setInfo(string p)
        {
            this.info = p;
        }

        public override MixedMessageType getMixedMessageType()
        {
            return MixedMessageType.FRAGMENTED_MESSAGE;
        }

        public override bool MixMessage(MonitorEvent mevent)
        {
            if (mevent is MonitorEventFragmentedMessage)
            {
                MonitorEventFragmentedMessage fragm = mevent as MonitorEventFragmentedMessage;
                
                // Only the immediate successor is joined: fragment 2 accepts 3 but not 2 or 4.
                // Because the sum is an int, fragment 255 accepts none.
                if (fragm.getFragment() == getFragment() + 1 )
                {
                    setInfo(getInfo() + fragm.getInfo());
                    this.fragment = fragm.getFragment();
                    return true;
                }
            }
            else if (mevent is MonitorEventFragmentedMessageEx)
            {
                MonitorEventFragmentedMessageEx fragm = mevent as MonitorEventFragmentedMessageEx;

                if (fragm.getFragment() == getFragment() + 1)
                {
                    setInfo(getInfo() + fragm.getInfo());
                    this.fragment = fragm.getFragment();
                    // Here the terminator flag is taken from the appended piece, so MixEnd
                    // reflects the latest fragment.
                    this._nullCharFound = fragm.isNullCharFound();
                    return true;
                }
            }

            return false;
        }

        public override bool MixEnd()
        {
            return isNullCharFound();
        }
    }
}
