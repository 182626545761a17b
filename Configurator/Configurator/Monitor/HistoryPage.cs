/*
 * Holds the result of parsing one history page: its sequence number, its decoded entries in parse
 * order, and messages for problems that did not stop the parse. The accessors hand out the stored
 * list and entry objects themselves.
 */
using System.Collections;

using Configurator.Resources;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Device.Memory;
using Session = Configurator.Logic.Session;

namespace Configurator.Monitor
{
	/// <summary>
	/// Summary description for HistoryPage.
	/// </summary>
	class HistoryPage
	{
		int sq;
		ArrayList pageNonCriticalErrors;
		ArrayList pageEntries;
		
		public HistoryPage(int SQ)
		{
			sq = SQ;
			pageNonCriticalErrors = new ArrayList();
			pageEntries = new ArrayList();
		}
		
		public int getSQ()
		{
			return sq;
		}

		public void addPageError(string msg)
		{
			pageNonCriticalErrors.Add(msg);
		}

		internal void addHistoryEntry(HistoryEntry historyEntry)
		{
			pageEntries.Add(historyEntry);
		}

		public int getHistoryEntriesCount()
		{
			return pageEntries.Count;
		}

		internal HistoryEntry getEntry(int p)
		{
			// An index outside 0 to getHistoryEntriesCount()-1 makes the ArrayList indexer throw.
			return (HistoryEntry)pageEntries[p];
		}

		public ArrayList getPageErrors()
		{
			return pageNonCriticalErrors;
		}
	}
}
