using System;
using System.Resources;
using System.Globalization;
using System.Collections.Generic;
using System.Collections;

namespace DraveTra.Driver.Connection
{
	/// <summary>
	/// Summary description for ConnectionStringBuilder.
	/// </summary>
	public class SOLTAZOConnectionStringBuilder
	{
		/// <summary>
		/// Upper bound for MaxPoolSize.
		/// </summary>
		private const int POOL_SIZE_LIMIT = 1024;
		/// <summary>
		/// Upper bound, in seconds, for ConnectTimeout.
		/// </summary>
		private const int TIMEOUT_LIMIT   = 1024;

		private static readonly ResourceManager resman = new ResourceManager(typeof(SOLTAZOConnectionStringBuilder));

		/// <summary>
		/// Filled once by the static constructor; Clear and Remove read their defaults from here.
		/// </summary>
		private static readonly Dictionary<Keywords, object> defaults = new Dictionary<Keywords, object>();
		/// <summary>
		/// Holds only explicitly given values, keyed by Keywords; ContainsKey and Clone read from
		/// it.
		/// </summary>
		private Hashtable _nonDefaultValues = new Hashtable();

		private string originalConnectionString;

		private string	_host;
		private int		_port;
		private string	_analysername;
		private string	_password;
		private int		_connecttimeout;
		private bool	_pooling;
		private int		_connection_life_time;
		private int		_min_pool_size;
		private int		_max_pool_size;
		private int		_command_timeout;

		/// <summary>
		/// Port 9000, 15 s connect timeout, pooling on, pool of 1 to 10, command timeout 20.
		/// </summary>
		static SOLTAZOConnectionStringBuilder()
		{
			defaults.Add(Keywords.Host, String.Empty);
			defaults.Add(Keywords.Port, 9000);
			defaults.Add(Keywords.AnalyserName, String.Empty);
			defaults.Add(Keywords.Password, String.Empty);
			defaults.Add(Keywords.ConnectTimeout, 15); 
			defaults.Add(Keywords.Pooling, true);
			defaults.Add(Keywords.ConnectionLifeTime, 15);
			defaults.Add(Keywords.MinPoolSize, 1);
			defaults.Add(Keywords.MaxPoolSize, 10);
			defaults.Add(Keywords.CommandTimeout, 20);
		}

		public SOLTAZOConnectionStringBuilder()
		{
			this.Clear();
		}

		public SOLTAZOConnectionStringBuilder(string connectionString)
		{
			// Clear first so every field holds its default before the explicit values are applied.
			this.Clear();
			originalConnectionString = connectionString;
			//Parse and assign non-default values.
			this.parseAndAssignValues(connectionString);
		}

		private void parseAndAssignValues(string connectionString)
		{
			// A trailing ';' yields an empty token, which has no '=' and is rejected.
			string[] values = connectionString.Split(';');
			foreach(string token in values)
			{
				string[] keyValue = token.Split('=');
				// Exactly one '=' per token, so values containing '=' are rejected, e.g.
				// "pwd=a=b".
				if (keyValue.Length == 2)
				{
					string key    = keyValue[0];
					string value  = keyValue[1];
					SetValue(key, value, false);
				}
				else
					throw new ArgumentException("Invalid parameter found: " + token,
						"connectionString");
			}

		}

		/// <summary>
		/// Builds a fresh instance and replays only the non-default values, so defaults come from a
		/// clean Clear.
		/// </summary>
		public SOLTAZOConnectionStringBuilder Clone()
		{
			// Clone this object by using the internal connection string.
			SOLTAZOConnectionStringBuilder clonedObject = new SOLTAZOConnectionStringBuilder();
			foreach(Keywords keyWord in this._nonDefaultValues.Keys)
			{
				// Values replay in hash table order, so MinPoolSize may be checked before
				// MaxPoolSize is applied.
				clonedObject.SetValue(SOLTAZOConnectionStringBuilder.GetKeyName(keyWord), this._nonDefaultValues[keyWord], false);
			}
			clonedObject.originalConnectionString = originalConnectionString;
			return clonedObject;
		}

		/// <summary>
		/// Gets the string used to connect to the database
		/// </summary>
		/// <value></value>
		/// <returns>The connection string used to establish the initial connection.</returns>
		/// <remarks>
		/// <para>The following example illustrates a typical connection string.</para>
		/// <code>"Host=localhost;Port=9000;AnalyserName=SOLTAZO5600"</code>
		/// </remarks>
		public string ConnectionString
		{
			get { return originalConnectionString; }
		}

		// set helper functions
		private static int ToInt32(object value, int min, int max, string key)
		{
			// Convert.ToInt32 parses strings in the current culture and rounds doubles, before the
			// range check.
			int treatAs32 = Convert.ToInt32(value);
			if (treatAs32 < min)
				throw new ArgumentOutOfRangeException(String.Format(
					resman.GetString("Exception_IntegerKeyValMin"), key, min), key);
			if (treatAs32 > max)
				throw new ArgumentOutOfRangeException(String.Format(
					resman.GetString("Exception_IntegerKeyValMax"), key, max), key);
			return treatAs32;
		}

		private static bool ToBoolean(object value)
		{
			if (value as string != null)
			{
				// Case is folded first, so "TRUE", "Yes" and "N" are accepted; anything else
				// throws InvalidCastException.
				string toBool = ((string)value).ToLower(CultureInfo.InvariantCulture);
				if (string.Compare(toBool, "t", false, CultureInfo.InvariantCulture) == 0 ||
					String.Compare(toBool, "true", false, CultureInfo.InvariantCulture) == 0 ||
					string.Compare(toBool, "y", true, CultureInfo.InvariantCulture) == 0 ||
					String.Compare(toBool, "yes", true, CultureInfo.InvariantCulture) == 0)
					return true; 
				else if (
					string.Compare(toBool, "f", false, CultureInfo.InvariantCulture) == 0 ||
					String.Compare(toBool, "false", false, CultureInfo.InvariantCulture) == 0 ||
					string.Compare(toBool, "n", true, CultureInfo.InvariantCulture) == 0 ||
					String.Compare(toBool, "no", true, CultureInfo.InvariantCulture) == 0)
					return false; 
				else
					throw new InvalidCastException(value.ToString());
			}
			// Non-string values such as bool or numbers go through Convert, where any nonzero
			// number is true.
			return Convert.ToBoolean(value);
		}

		/// <summary>
		/// Gets or sets the Host value
		/// </summary>
		/// <value>Host value.</value>
		public string Host
		{
			get { return _host; }
			set { SetValue(GetKeyName(Keywords.Host), value, false); }
		}

		/// <summary>
		/// Gets or sets the Port value
		/// </summary>
		/// <value>Port value.</value>
		public int Port
		{
			get { return _port; }
			set { SetValue(GetKeyName(Keywords.Port), value, false); }
		}

		/// <summary>
		/// Gets or sets the Analyser's name
		/// </summary>
		/// <value>Name of the analyser the driver to instantiate to.</value>
		/// <exception cref="ArgumentException">You tried to assign one or more wrong values.</exception>
		public string AnalyserName
		{
			get { return _analysername; }
			set { SetValue(GetKeyName(Keywords.AnalyserName), value, false); }
		}

		/// <summary>
		/// Gets or sets the password that must be submitted during handshaking.
		/// </summary>
		/// <value></value>
		/// <returns>The current password.</returns>
		public string Password
		{
			get { return _password; }
			set { SetValue(GetKeyName(Keywords.Password), value, false); }
		}

		/// <summary>
		/// Gets or sets the value of ConnectTimeout for the connection string.
		/// </summary>
		public int ConnectTimeout
		{
			get { return _connecttimeout; }
			set { SetValue(GetKeyName(Keywords.ConnectTimeout), value, false); }
		}

		/// <summary>
		/// Gets or sets the value of Pooling for connection string.
		/// </summary>
		public bool Pooling
		{
			get { return _pooling; }
			set { SetValue(GetKeyName(Keywords.Pooling), value, false); }
		}

		/// <summary>
		/// Gets or sets the value of ConnectionLifeTime for connection string.
		/// </summary>
		public int ConnectionLifeTime
		{
			get { return _connection_life_time; }
			set { SetValue(GetKeyName(Keywords.ConnectionLifeTime), value, false); }
		}

		/// <summary>
		/// Gets or sets the value of MinPoolSize for connection string.
		/// </summary>
		public int MinPoolSize
		{
			get { return _min_pool_size; }
			set { SetValue(GetKeyName(Keywords.MinPoolSize), value, false); }
		}

		/// <summary>
		/// Gets or sets the value of MaxPoolSize for connection string.
		/// </summary>
		public int MaxPoolSize
		{
			get { return _max_pool_size; }
			set { SetValue(GetKeyName(Keywords.MaxPoolSize), value, false); }
		}

		public int CommandTimeout
		{
			get { return _command_timeout; }
			set { SetValue(GetKeyName(Keywords.CommandTimeout), value, false); }
		}		

		/// <summary>
		/// Several spellings map to one key, e.g. "Server" and "Host"; surrounding spaces are
		/// ignored.
		/// </summary>
		private static Keywords GetKey(string key)
		{
			switch (key.Trim().ToUpper(CultureInfo.InvariantCulture))
			{
				case "HOST":
				case "SERVER":
					return Keywords.Host;
				case "PORT":
					return Keywords.Port;
				case "ANALYSERNAME":
				case "ANALYSER NAME":
				case "ANALYSER":
					return Keywords.AnalyserName;
				case "PASSWORD":
				case "PSW":
				case "PWD":
					return Keywords.Password;
				case "TIMEOUT":
				case "CONNECT TIMEOUT":
				case "CONNECTTIMEOUT":
					return Keywords.ConnectTimeout;
				case "POOLING":
					return Keywords.Pooling;
				case "CONNECTIONLIFETIME":
					return Keywords.ConnectionLifeTime;
				case "MINPOOLSIZE":
					return Keywords.MinPoolSize;
				case "MAXPOOLSIZE":
					return Keywords.MaxPoolSize;
				case "COMMANDTIMEOUT":
					return Keywords.CommandTimeout;					
				default:
					// Unknown keys fail here, so a misspelt setting stops parsing of the whole
					// string.
					throw new ArgumentException("Exception_WrongKeyVal", key);
			}
		}

		internal static string GetKeyName(Keywords keyword)
		{
			// Produces upper-case enum names such as "ANALYSERNAME", which GetKey maps back.
			return keyword.ToString().ToUpper(CultureInfo.InvariantCulture);
		}

		internal static object GetDefaultValue(Keywords keyword)
		{
			return defaults[keyword];
		}

		public object this[string keyword]
		{
			get { return this[GetKey(keyword)]; }
			set { this[GetKey(keyword)] = value; }
		}

		public object this[Keywords keyword]
		{
			// Returns only explicit values; a key left at its default reads as null.
			get { return this._nonDefaultValues[keyword]; }
			set { SetValue(GetKeyName(keyword), value, false); }
		}

		/// <summary>
		/// Removes the value with the specified key from the
		/// <see cref="SOLTAZOConnectionStringBuilder"/> instance and restores its default.
		/// </summary>
		/// <param name="keyword">The key of the element to remove.</param>
		/// <returns>true if the element is successfully removed; otherwise, false.</returns>
		public bool Remove(string keyword)
		{
			Keywords key = GetKey(keyword);
			// Restores the field from the defaults without recording it as explicit, then drops
			// any explicit entry.
			SetValue(key, defaults[key], true);
			_nonDefaultValues.Remove(GetKey(keyword));
			return true;
		}


		public bool ContainsKey(Keywords keyword)
		{
			return _nonDefaultValues.Contains(keyword);
		}

		private void SetValue(string keyword, object value, bool isDefault)
		{
			if (value == null)
			{
				// A null value acts as removal and restores the default.
				Remove(keyword);
				return;
			}

			Keywords realKeyword = GetKey(keyword);

			SetValue(realKeyword, value, isDefault);
		}

		private void SetValue(Keywords keyword, object value, bool isDefault)
		{
			string keyName = GetKeyName(keyword);
			if (!isDefault)
				_nonDefaultValues[keyword] = value;
			try
			{

				switch (keyword)
				{
					case Keywords.Host:
						_host = Convert.ToString(value);
						break;
					case Keywords.Port:
						_port = Convert.ToInt32(value);
						break;
					case Keywords.AnalyserName:
						_analysername = Convert.ToString(value);
						break;
					case Keywords.Password:
						_password = Convert.ToString(value);
						break;
					case Keywords.ConnectTimeout:
						_connecttimeout = ToInt32(value, 0, TIMEOUT_LIMIT, keyName);
						break;
					case Keywords.Pooling:
						_pooling = ToBoolean(value);
						break;						
					case Keywords.ConnectionLifeTime:
						_connection_life_time = Convert.ToInt32(value);
						break;	
					case Keywords.MinPoolSize:
						// MinPoolSize is bounded by the current maximum, e.g. max 10 rejects 11;
						// with max 0 it is unchecked.
						_min_pool_size = (MaxPoolSize > 0) ? ToInt32(value, 0, MaxPoolSize, keyName) : Convert.ToInt32(value);
						break;
					case Keywords.MaxPoolSize:
						// Lowering MaxPoolSize does not recheck an already set MinPoolSize.
						_max_pool_size = ToInt32(value, 0, POOL_SIZE_LIMIT, keyName);
						break;
					case Keywords.CommandTimeout:
						_command_timeout = Convert.ToInt32(value);
						break;
					default:
						// Should not come here.
						break;
				}
			}
			catch (InvalidCastException e)
			{
				string resourceName = string.Empty;
				switch (keyword)
				{
					case Keywords.Port:
					case Keywords.ConnectTimeout:
					case Keywords.ConnectionLifeTime:
					case Keywords.MinPoolSize:
					case Keywords.MaxPoolSize:
					case Keywords.CommandTimeout:
						resourceName = resman.GetString("Exception_InvalidIntegerKeyVal");
						break;
					case Keywords.Pooling:
						resourceName = resman.GetString("Exception_InvalidBooleanKeyVal");
						break;
				}
				// Only integer and boolean keys are rewrapped as ArgumentException; range errors
				// and format errors pass through unchanged.
				if (!string.IsNullOrEmpty(resourceName))
				{
					throw new ArgumentException(
						String.Format(resourceName, keyName),
						keyName, e);
				}
				else
					throw;
			}
		}

		/// <summary>
		/// Clear the connection string.
		/// </summary>
		public void Clear()
		{
			_nonDefaultValues.Clear();
			// Defaults are applied with isDefault true so they never enter the explicit set.
			foreach(Keywords keyw in defaults.Keys)
			{
				SetValue(GetKeyName(keyw), defaults[keyw], true);
			}
		}
	}
}
