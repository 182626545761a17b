using System;

namespace DraveTra.Driver.Helpers
{
	/// <summary>
	/// Contains informations about a SOLTAZO device.
	/// </summary>
	public class SOLTAZOSchema
	{
		/// <summary>
		/// Stays null until assigned, so ToString prints an empty name for a fresh schema.
		/// </summary>
		private string			_name;
		/// <summary>
		/// Timeouts are plain seconds with no range check here; zero is what a new schema holds.
		/// </summary>
		private int				_netTimeout;
		private int				_netDisconnectTimeout;
		private int				_smsTimeout;
		private SOLTAZODeviceType	_devType;
		
		/// <summary>
		/// Initialize class with default values.
		/// </summary>
		public SOLTAZOSchema()
		{
			//	init
			_devType	= SOLTAZODeviceType.UNK;
		}
		
		/// <summary>
		/// Gets or sets the name of the SOLTAZO Device.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		/// <summary>
		/// Gets or sets the Net timeout in seconds to use for this SOLTAZO device.
		/// </summary>
		/// <remarks>If not set a proper value will be assigned.</remarks>
		public int NetTimeout
		{
			// Returns the stored value as is; nothing in this class assigns a substitute when it
			// is left at zero.
			get { return _netTimeout; }
			set { _netTimeout = value; }
		}
		
		/// <summary>
		/// Gets or sets the Net disconnect timeout, in seconds,
		/// to use for this SOLTAZO device.
		/// </summary>
		public int NetDisconnectTimeout
		{
			get { return _netDisconnectTimeout; }
			set { _netDisconnectTimeout = value; }
		}
		
		/// <summary>
		/// Gets or sets the SMS timeout in seconds to use for this SOLTAZO device.
		/// </summary>
		/// <remarks>If not set a proper value will be assigned.</remarks>
		public int SmsTimeout
		{
			get { return _smsTimeout; }
			set { _smsTimeout = value; }
		}
		
		/// <summary>
		/// Gets or sets the type of the device.
		/// </summary>
		public SOLTAZODeviceType DeviceType
		{
			// Defaults to SOLTAZODeviceType.UNK from the constructor rather than the enum's zero
			// value.
			get { return _devType; }
			set { _devType = value; }
		}

		/// <summary>
		/// Same as ToString().
		/// </summary>
		public override string ToString()
		{
			// Timeouts print with an "s" suffix, e.g. 15 becomes "Net. timeout: 15s".
			return "Name: " + Name + 
				   " Type: " + SOLTAZODeviceTypeConverter.ToString(DeviceType) +
				   " Net. timeout: " + NetTimeout + "s" +
				   " Net. disconnect timeout " + NetDisconnectTimeout +"s" +
				   " SMSTimeout: " + SmsTimeout + "s";
		}
		
	}
}
