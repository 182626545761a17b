using System;
using System.Data;
using System.Resources;

using DraveTra.Driver.Engine.Pools;

namespace DraveTra.Driver.Connection
{
	public class SOLTAZOConnection : System.ComponentModel.Component, IDisposable
	{
		private static readonly string CLASSNAME = "SOLTAZOConnection";
		private SOLTAZOConnectionStringBuilder	settings;
		private bool _fakingOpen;
		private static readonly ResourceManager resman = new ResourceManager(typeof(SOLTAZOConnection));
		/// <summary>
		/// Shared by every connection; holds parsed settings keyed by the raw connection string.
		/// </summary>
		private static readonly Cache<SOLTAZOConnectionStringBuilder> cache = new Cache<SOLTAZOConnectionStringBuilder>();

		private SOLTAZOConnectorImpl connector = null;
		private bool disposed = false;

		// =========================================================================
		// Constructors and destructors
		public SOLTAZOConnection()
		{
			// Initialize connection string assigns the default values from above.
			this.settings = new SOLTAZOConnectionStringBuilder();
		}

		public SOLTAZOConnection(string ConnectionString)
		{
			// Get connection string settings from the cache
			SOLTAZOConnectionStringBuilder static_settings = cache[ConnectionString];
			// If the connection settings object doesn't exist in the cache, create it and assign it to the cache.
			// If the cache contains the settings object, clone it for the connection.
			if (static_settings == null)
			{
				settings = new SOLTAZOConnectionStringBuilder(ConnectionString);
				// The cached instance is this connection's own settings object, so later changes
				// to it affect the cache; other connections get clones.
				cache[ConnectionString] = settings;
			}
			else
				settings = static_settings.Clone();
		}

		// =========================================================================
		// Action methods

		public void Open()
		{
			// Fails if disposed or if the connector already reports an open state.
			CheckConnectionClosed();

			// Host and analyser name must have been given explicitly; their empty defaults do not
			// count.
			if (!settings.ContainsKey(Keywords.Host))
			{
				throw new ArgumentException(resman.GetString("Exception_MissingConnStrArg"),
					SOLTAZOConnectionStringBuilder.GetKeyName(Keywords.Host));
			}

			if (!settings.ContainsKey(Keywords.AnalyserName))
			{
				throw new ArgumentException(resman.GetString("Exception_MissingConnStrArg"),
					SOLTAZOConnectionStringBuilder.GetKeyName(Keywords.AnalyserName));
			}

			// Make the initial connection to SOLTAZO and bring it up from the connector pool.
			// The internal function will take care to use a pooled, non-pooled or a non-existant
			// connection based on the connection string setting "pooling".
			connector = SOLTAZOConnectorPool.ConnectorPoolMgr.RequestConnector(this);
		}

		/// <summary>
		/// Check the connection to see if it's open
		/// </summary>
		private void CheckConnectionClosed()
		{
			if (disposed)
				throw new ObjectDisposedException(CLASSNAME);

			// A connector that is present but no longer open does not block a new Open.
			if ((connector != null) && (connector.State == ConnectionState.Open))
			{
				throw new InvalidOperationException(resman.GetString("Exception_ConnOpen"));
			}
		}

        /// <summary>
        /// Check the connection to see if it's open
        /// </summary>
        private void CheckConnectionOpen()
        {
            if (disposed)
                throw new ObjectDisposedException(CLASSNAME);
            // After EmergencyClose the next use reconnects: close quietly, then reopen before
            // clearing the flag.
            if (_fakingOpen)
            {
                if (connector != null)
                {
                    try
                    {
                        // Close failures are swallowed so the reopen is still attempted.
                        Close();
                    }
                    catch
                    {
                    }
                }
                Open();
                // Cleared only after Open succeeds, so a failed reopen is retried on the next
                // call.
                _fakingOpen = false;
            }
            if (connector == null)
            {
                throw new InvalidOperationException(resman.GetString("Exception_ConnNotOpen"));
            }
        }

		private void CheckNotDisposed()
		{
			if (disposed)
				throw new ObjectDisposedException(CLASSNAME);
		}

		public void Close()
		{
			if (!disposed)
			{
				if (connector != null)
				{
					// Returns the connector to the pool; after disposal Close does nothing.
					SOLTAZOConnectorPool.ConnectorPoolMgr.ReleaseConnector(this, connector);
					connector = null;
				}
			}
		}
		internal void EmergencyClose()
		{
			// Only marks the connection; the actual reconnect happens on next access through
			// CheckConnectionOpen.
			_fakingOpen = true;
		}

		// =========================================================================
		// From "Component" class
		protected override void Dispose(bool disposing)
		{
			if (!disposed)
			{
				if (disposing)
				{
					// A disposing for a pooled connection means that you release it back for pooling
					// instead of truly close it.
					Close();
				}
				else
				{
					// Closing a connection as non pooled must release all the underlaying resources.
					if (this.State != ConnectionState.Closed)
					{
						// On finaliser disposal with a live connector, the pool only adjusts its
						// count instead of taking the connector back.
						SOLTAZOConnectorPool.ConnectorPoolMgr.FixPoolCountBecauseOfConnectionDisposeFalse(this);
					}
				}
				
				base.Dispose(disposing);
				// Set after the base call, so State can still be read during disposal without
				// throwing.
				disposed = true;
			}
		}

		// =========================================================================
		// Getter/Setter
		/// <summary>
		/// Verify if this connection is open.
		/// </summary>
		public ConnectionState State
		{
			get
			{
				CheckNotDisposed();
				if (connector != null)
				{
					return connector.State;
				}
				return ConnectionState.Closed;
			}
		}

        /// <summary>
        /// A handle to current reader for this connection.
        /// </summary>
        public SOLTAZOReader Reader
        {
            get
            {
                // May reopen the connection when an emergency close was flagged, and throws if no
                // connector is held.
                CheckConnectionOpen();
                if (connector != null)
                {
                    return connector.CurrentReader;
                }
                return null;
            }
        }

		public void ClearAllPools()
		{
			SOLTAZOConnectorPool.ConnectorPoolMgr.ClearAllPools();
		}

		internal string Password
		{
			get { return settings.Password; }
		}

		internal bool Pooling
		{
			// Pooling with a maximum of zero counts as no pooling.
			get { return (settings.Pooling && (settings.MaxPoolSize > 0)); }
		}

		internal int MinPoolSize
		{
			get { return settings.MinPoolSize; }
		}

		internal int MaxPoolSize
		{
			get { return settings.MaxPoolSize; }
		}
		
		internal int ConnectTimeout
		{
			get { return settings.ConnectTimeout; }
		}
		
		public int ConnectionLifeTime
		{
			get { return settings.ConnectionLifeTime; }
		}

		/// <summary>
		/// Returns a string identifying the driver version.
		/// </summary>
		public string DriverVersion
		{
			get
			{
				return "0.1.2 (alpha)";
			}
		}

		public string ConnectionString
		{
			get { return settings.ConnectionString;  }
			set
			{
				// Only allowed while closed; unlike the constructor, this path does not add new
				// settings to the cache.
				CheckConnectionClosed();
				SOLTAZOConnectionStringBuilder static_settings = cache[value];
				// If the connection settings object doesn't exist in the cache, create it.
				// If the cache contains the settings object, clone it for the connection.
				if (static_settings == null)
				{
					settings = new SOLTAZOConnectionStringBuilder(value);
				}
				else
					settings = static_settings.Clone();
			}
		}

		internal SOLTAZOConnectionStringBuilder ConnectionStringValues
		{
			get { return settings; }
		}
	}
}
