/*
 * A debug monitor event that leaves parsing to its base class. It formats itself by putting the
 * fragment and the displayable info into a shared pattern.
 */
using System;
using Configurator.Logic.Device.Events;

namespace Configurator.Monitor
{
	public class MonitorEventDebugMultiStringEx : MonitorEventFragmentedMessageEx
    {
		public MonitorEventDebugMultiStringEx( IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset ):
        base( deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, input, offset ) { }

		public override string ToString() {
			return _pattern
				.Replace( "{0}", fragment.ToString() )
				.Replace( "{1}", getDisplayable(info) );
		}
		/// <summary>
		/// The pattern is static, so a non-empty replacement affects every instance. A null or
		/// empty argument keeps the current pattern.
		/// </summary>
		public static void setPattern( string pat ) {
			if( pat != null && pat.Length > 0 )
				_pattern = pat;
		}
		static private string _pattern = @"Report {0} {1}";

		public override Boolean isDebug() { return true; }

    }
}
