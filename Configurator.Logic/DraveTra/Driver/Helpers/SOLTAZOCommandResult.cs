using System.Collections.Generic;

namespace DraveTra.Driver.Helpers
{
	/// <summary>
	/// Common view over one result set or a list of them, with caller data carried alongside.
	/// </summary>
	public abstract class SOLTAZOCommandResults
	{
		public object	userData;

		/// <summary>
		/// First or only result set; may be null.
		/// </summary>
		public abstract SOLTAZOCommandResult[] Result { get; }
		public abstract SOLTAZOCommandResult[][] MultipleResults { get; }

		/// <summary>
		/// Adds a result set; single results replace, multiple results accumulate.
		/// </summary>
		public abstract void append(SOLTAZOCommandResult[] result);

		public SOLTAZOCommandResults(object userData)
		{
			this.userData = userData;
		}
	}

	public class SOLTAZOCommandSingleResults : SOLTAZOCommandResults
	{
		public SOLTAZOCommandResult[]	result;

		public SOLTAZOCommandSingleResults(SOLTAZOCommandResult[] result, object userData)
			: base(userData)
		{
			this.result = result;
		}

		public override void append(SOLTAZOCommandResult[] result)
		{
			// Replaces the previous set rather than adding, so only the last append survives.
			this.result = result;
		}

		public override SOLTAZOCommandResult[] Result
		{
			get { return result; }
		}

		public override SOLTAZOCommandResult[][] MultipleResults
		{
			// Wraps the single set as a one-element array, even when that set is null.
			get { return new SOLTAZOCommandResult[][]{result}; }
		}
	}

	public class SOLTAZOCommandMultipleResults : SOLTAZOCommandResults
	{
		public List<SOLTAZOCommandResult[]> listResults;

		public SOLTAZOCommandMultipleResults(SOLTAZOCommandResult[] result, object userData)
			: base(userData)
		{
			this.listResults = new List<SOLTAZOCommandResult[]>();
			// The constructor's set becomes the first list entry, even if null.
			this.append(result);
		}

		public override void append(SOLTAZOCommandResult[] result)
		{
			this.listResults.Add(result);
		}

		public override SOLTAZOCommandResult[] Result
		{
			// Returns the first set appended, not the latest; null only when the list is empty.
			get { return listResults.Count > 0 ? listResults[0] : null; }
		}

		public override SOLTAZOCommandResult[][] MultipleResults
		{
			// Returns a copy of the list, so callers cannot add or remove sets through it.
			get { return listResults.ToArray(); }
		}
	}

	/// <summary>
	/// Represents a result returned from a command executed on an SOLTAZO engine.
	/// </summary>
	/// <remarks>Results are string based.</remarks>
	public class SOLTAZOCommandResult
	{
		/// <summary>
		/// Results are string pairs; any typing is left to the caller.
		/// </summary>
		private string	_name;
		private string	_value;
		
		/// <summary>
		/// Initialize the argument.
		/// </summary>
		/// <param name="name">Name of the argument.</param>
		/// <param name="value">Value of the argument</param>
		public SOLTAZOCommandResult(string name, string value)
		{
			//	init
			_name	= name;
			_value	= value;
		}
		
		/// <summary>
		/// Gets or sets the name of the result.
		/// </summary>
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}
		
		/// <summary>
		/// Gets or sets the value of this result.
		/// </summary>
		public string Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}
}
