using System;

namespace DraveTra.Driver.Engine
{
	/// <summary>
	/// Represents a command with TTL.
	/// </summary>
	internal class SOLTAZOEngineCommand
	{
		private int		_sq;
		private DateTime _datePassed;
		
		public SOLTAZOEngineCommand(int SQ, int ttlSeconds)
		{
			//	init date
			_sq			= SQ;
			// Stores an absolute UTC expiry, e.g. ttlSeconds 30 gives now plus 30 seconds;
			// negative values give a time already past.
			_datePassed	= DateTime.UtcNow.AddSeconds(ttlSeconds);
		}
	}
}
