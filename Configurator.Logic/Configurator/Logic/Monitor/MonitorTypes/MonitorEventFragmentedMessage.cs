/*
 * Base for messages sent in fragments: the constructor keeps the fragment number and raw bytes,
 * and ToString joins them in the device event manager, which holds the text across events.
 * Fragments must therefore be rendered in arrival order, and ShowOnLog and SaveToFile reflect the
 * terminator flag only after ToString has run.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
	using Configurator.Logic.Common;
	using Configurator.Logic.Device.Events;

	public class MonitorEventFragmentedMessage : MonitorEvent
    {
        public string Info { get; set; }
        protected byte fragment { get; private set; }
		protected byte[] infoBin { get; private set; }

		protected bool nullCharFound = true;

		public MonitorEventFragmentedMessage(DateTime dateTime, byte signal, byte ber) : base(dateTime, signal, ber)
		{
			this.infoBin = new byte[0];
		}

		public MonitorEventFragmentedMessage(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : base(dateTime, signal, ber)
		{
			if (data.Length >= offset + 1) 
			{
				this.fragment = data [offset];
				// Copies every byte after the fragment number, so a 16-byte frame with offset 10
				// yields 5 bytes.
				var tmp = (data.Length - offset) - 1;
				this.infoBin = new byte[tmp];
				Array.Copy (data, offset+1, infoBin,0, tmp);
			}
		}

		public override string ToString(IDeviceEventManager deviceEventManager)
		{
			// Fragment 0 starts a new message by clearing whatever earlier fragments left in the
			// manager.
			if (fragment == 0) 
			{
				deviceEventManager.MessageClear ();
			}
			deviceEventManager.MessageAppend (this.infoBin);
			this.Info = Functions.GetNullTerminatedString (deviceEventManager.MessageGet (), 0, ref nullCharFound);

			return base.ToString(deviceEventManager);
        }

        public override string ToDebugString()
        {
            return "FragmentedMessage: {Fragment " + fragment + ", Info " + Info + "} " + base.ToDebugString();
        }

        public override bool ShowOnLog()
        {
            return this.nullCharFound;
        }

        public override bool SaveToFile()
        {
            return ShowOnLog();
        }
    }
}
