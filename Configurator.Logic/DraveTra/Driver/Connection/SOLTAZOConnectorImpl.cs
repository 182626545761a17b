/*
 * Wraps one SOLTAZOReader built from the connection settings; State reports Open only while that
 * reader is connected, and Open, Close and TestConnector pass straight through to it.
 */
using System.Data;
using System.Net.Sockets;
using System.Timers;
using System.Resources;

using DraveTra;
using DraveTra.Driver.Connection;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Connection
{
	public class SOLTAZOConnectorImpl
	{
		private readonly SOLTAZOConnectionStringBuilder settings;
		private readonly bool	_pooled;

        internal SOLTAZOReader	CurrentReader;

		public SOLTAZOConnectorImpl(SOLTAZOConnectionStringBuilder ConnectionString, bool Pooled)
		{
			settings	= ConnectionString;
			_pooled		= Pooled;
            // The reader gets the same settings object but is not opened here; connecting happens
            // in Open.
            CurrentReader = new SOLTAZOReader(ConnectionString);
		}

		internal ConnectionState State
		{
			get
			{
			    // CurrentReader is an internal writable field, so it may be null; a null reader
			    // counts as Closed.
			    if (CurrentReader != null && CurrentReader.isConnected())
				{
					return ConnectionState.Open;
				}
				return ConnectionState.Closed;
			}
		}

		internal void Close()
		{
			if (CurrentReader != null)
				CurrentReader.Close();
		}

		internal bool Pooled
		{
			get { return _pooled; }
		}

		internal void Open()
		{
            CurrentReader.Open();
		}

		internal void TestConnector()
		{
            CurrentReader.Test();
		}
	}
}
