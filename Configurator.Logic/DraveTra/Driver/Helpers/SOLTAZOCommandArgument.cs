namespace DraveTra.Driver.Helpers
{
	/// <summary>
	/// Specifies a generic argument to be used in a command.
	/// </summary>
	/// <remarks>
	/// Arguments to a command are defined by the protocol
	/// between SOLTAZO devices and an other application.
	/// 
	/// Either way, most commands does not require arguments.
	/// </remarks>
	public class SOLTAZOCommandArgument
	{
		/// <summary>
		/// Name and value are kept as given, with no null or format check; the protocol decides
		/// their meaning.
		/// </summary>
		private string	_name;
		private string	_value;
		
		/// <summary>
		/// Initialize the class with an argument.
		/// </summary>
		/// <param name="name">Name of the argument.</param>
		/// <param name="value">Value of the argument.</param>
		public SOLTAZOCommandArgument(string name, string value)
		{
			//	init
			_name	= name;
			// Both fields stay mutable through the properties after construction.
			_value	= value;
		}
		
		/// <summary>
		/// Gets or sets the name of the argument.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of this argument.
		/// </summary>
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}
}
