/*
 * Holds an input's zone wiring mode and a device name, and turns the mode into a localized label
 * for display. Every listed mode maps to its own resource string, while Unused shares the general
 * Unused label.
 */
using Domain.Device.Inputs.ZoneMode.Decorators;

namespace Domain.Device.Inputs.ZoneMode
{
	public class InputZoneMode : IInputZoneMode
	{
		public InputZoneModeType Type { get; set; }
		public string DeviceName { get; set; }

		/// <summary>
		/// The enum's own ToString is the starting value, so a mode missing from the switch, or a
		/// numeric value with no enum member, still prints (the latter as its bare number).
		/// </summary>
		public override string ToString()
		{
			var str = Type.ToString();

			switch (Type)
			{
				case InputZoneModeType.NO:
					str = Resources.Resource.ZoneModeNO;
					break;

				case InputZoneModeType.NC:
					str = Resources.Resource.ZoneModeNC;
					break;

				case InputZoneModeType.EOL_NO:
					str = Resources.Resource.ZoneModeEOL_NO;
					break;

				case InputZoneModeType.EOL_NC:
					str = Resources.Resource.ZoneModeEOL_NC;
					break;

				case InputZoneModeType.DEOL_NO:
					str = Resources.Resource.ZoneModeDEOL_NO;
					break;

				case InputZoneModeType.DEOL_NC:
					str = Resources.Resource.ZoneModeDEOL_NC;
					break;

				case InputZoneModeType.Wireless:
					str = Resources.Resource.ZoneModeWireless;
					break;

				case InputZoneModeType.TEOL:
					str = Resources.Resource.ZoneModeTEOL;
					break;
				
				case InputZoneModeType.Unused:
					str = Resources.Resource.Unused;
					break;
			}

			return str;
		}
	}
}
