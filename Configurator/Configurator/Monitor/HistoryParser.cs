/*
 * Rebuilds device history from raw event-FIFO bytes. Feed runs a byte-level state machine that
 * finds the page mark AA 55 55 AA and copies the page's remaining bytes into a buffer. ParsePage
 * splits a full buffer into guard-framed entries, checks each by size and CRC, and hands each
 * payload to a MonitorState whose events become HistoryEntry objects. Pages that yield entries are
 * kept sorted by sequence number. After all data is fed, ResetIteration must run before
 * GetNextHistoryEntry, which uses the enumerator it creates.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Configurator.Resources;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using Configurator.Logic.Device.Memory;
using Configurator.Logic.Session;
using Configurator.Logic.Security;
using Configurator.Util;

namespace Configurator.Monitor
{
	/// <summary>
	/// Summary description for HistoryParser.
	/// </summary>
	class HistoryParser
	{
		const byte EFIFO_PAGE_MARK_1 = 0xAA;
		const byte EFIFO_PAGE_MARK_2 = 0x55;
		const byte EFIFO_PAGE_MARK_3 = 0x55;
		const byte EFIFO_PAGE_MARK_4 = 0xAA;
		
		enum ParserState
		{
			START = 0,
			PAGE_MARK_1_FOUND = 1,
			PAGE_MARK_2_FOUND = 2,
			PAGE_MARK_3_FOUND = 3,
			IN_PAGE = 4
		};
		
		ParserState _state;
		int _pageSize;
		SortedList<long, HistoryPage> _historyPages;
		
		MonitorState _monitorState;
		
		// current page processing
		byte[] _currentPage;
		int _currentPageMark;
		int _fifoVer;
		
		// Fields for iteration		
		private int _hpCurrentEntry;
		private System.Collections.Generic.IEnumerator<KeyValuePair<long, HistoryPage>> _hpEnumerator;
		
		public HistoryParser(IDeviceEventManager deviceTypeManager, int fifoVer, bool dontMerge)
		{
			// A FIFO page of N bytes leaves N-4 bytes to collect after its mark.
			_pageSize = MemoryMap.getFifoPageSize(fifoVer) - 4; //one mark is 4-bytes
			_currentPage = new byte[_pageSize];
			_historyPages = new SortedList<long, HistoryPage>();
			_fifoVer = fifoVer;
			_monitorState = new MonitorState (deviceTypeManager, null, dontMerge);
		}
		
		public void Feed(byte[] data, int fifoVersion) // Trams - for FifoVer == 2
		{
			int fifo_size = MemoryMap.getFifoPageSize(fifoVersion);
			for(int n = 0; n < data.Length; n++)
			{
				Feed(data[n]);
				// When a byte leaves the machine in START, n jumps to the last index of the
				// current fifo_size block, and the loop increment resumes at the next block. With
				// fifo_size 256 and n = 300, n becomes 511 and scanning resumes at 512. This also
				// happens right after a page completes, and it means a mark is found only where it
				// begins a block.
				if (_state == ParserState.START) // when page mark is invalid, we can skip pages
					n = ((n / fifo_size) + 1) * fifo_size - 1;
			}
		}
		
		private void Feed(byte b)
		{
			switch(_state)
			{
				case ParserState.START:
					if(b == EFIFO_PAGE_MARK_1)
						_state = ParserState.PAGE_MARK_1_FOUND;
					break;
				case ParserState.PAGE_MARK_1_FOUND:
					// A repeated AA keeps this state, so AA AA 55 55 AA still matches on its last
					// four bytes.
					if(b == EFIFO_PAGE_MARK_2)
						_state = ParserState.PAGE_MARK_2_FOUND;
					else if(b == EFIFO_PAGE_MARK_1)
						_state = ParserState.PAGE_MARK_1_FOUND;
					else
						_state = ParserState.START;
					break;
				case ParserState.PAGE_MARK_2_FOUND:
					if(b == EFIFO_PAGE_MARK_3)
						_state = ParserState.PAGE_MARK_3_FOUND;
					else if(b == EFIFO_PAGE_MARK_1)
						_state = ParserState.PAGE_MARK_1_FOUND;
					else
						_state = ParserState.START;
					break;
				case ParserState.PAGE_MARK_3_FOUND:
					if(b == EFIFO_PAGE_MARK_4)
					{
						_state = ParserState.IN_PAGE;
						newPage();
					}
					else
						_state = ParserState.START;
					break;
				case ParserState.IN_PAGE:
					if(FeedPage(b))
					{
						_state = ParserState.START;
						_currentPageMark = 0;
					}
					break;
			}
		}
		
		void newPage()
		{
			if(_currentPageMark != 0)
			{
				ParsePage(_currentPage, _currentPageMark);
			}
			
			_currentPageMark = 0;
		}
		
		private bool FeedPage(byte b)
		{
			_currentPage[_currentPageMark++] = b;
			if(_currentPageMark >= _pageSize)
			{
				ParsePage(_currentPage, _currentPageMark);
				return true;
			}
			
			return false;
		}
		
		// Parse page with history entries (allocates memory for return). Assume, that entries are taken from device in page order
		private void ParsePage(byte[] page, int len)
		{
			if(len >= 8) // minimum SQ+NSQ
			{
				int skipBytes = 0;
				if (_fifoVer == 1)
					skipBytes = 4; // collection of Abracadabra 4 bytes for FifoVer = 1!
				int sq = Memory.Common.getLEInt(page, skipBytes + 0);
				int sqNeg = Memory.Common.getLEInt(page, skipBytes + 4);
				
				HistoryPage hp = new HistoryPage(sq);
				
				// The second word must be the bitwise complement of the first, so for sq = 5 it
				// must read -6. A mismatch is only recorded, and parsing goes on.
				if(sq != ~sqNeg) // check for page number corruption (swapped pages or restore)
					hp.addPageError("Page number may be incorrect!");
				
				int start = skipBytes + 8; //first entry after SQ and NSQ
				int end = start;
				
				int entryNo = 1;
				int headerLen = 9;
				// Versions 0 and 2 use a 9-byte header and others a 14-byte one. In both, the
				// guard byte sits at offset 0, the CRC at 1 and the size at 5.
				if (_fifoVer == 0 || _fifoVer == 2)
					headerLen = 9;
				else
					headerLen = 14;
				
				while(start < len)
				{
					// An entry is taken only with a positive size and a guard or end mark right
					// after its payload; otherwise the scan moves one byte on. For example, start
					// 8, header 9 and size 20 give end 37, so page[37] must be a mark.
					if(page[start] == EFLASH.EFIFO_SYSLOG_GUARD_MARK && page.Length >= start + headerLen)
					{
						int entrySize = (Int32)Memory.Common.getLEUint(page, start+5);
						if(entrySize > 0)
						{
							end = start + headerLen + entrySize;
							if(end < page.Length)
							{
								if(page[end] == EFLASH.EFIFO_SYSLOG_GUARD_MARK || page[end] == EFLASH.EFIFO_SYSLOG_END_MARK)
								{
									ParseEntry(hp, entryNo++, page, start, end, headerLen);
									// After the increment, start equals end, so the mark closing
									// this entry is tested as the next entry's guard.
									start = end - 1; //-1, because of the increment below
								}
							}
						}
					}
					
					start++;
				}
				
				if(hp.getHistoryEntriesCount() > 0)
				{
					AddHistoryPage(hp);
				}
			}
		}
		
		void AddHistoryPage(HistoryPage historyPage)
		{
			// Pages sort by sequence number, and a repeated one takes the next free key. For
			// example, two pages with sq 3 get keys 3072 and 3073 in arrival order.
			long psq = historyPage.getSQ() * 1024;
			while(_historyPages.ContainsKey(psq))
				psq++;
			_historyPages.Add(psq, historyPage);
		}
		
		public void ResetIteration()
		{
			_hpCurrentEntry = 0;
			_hpEnumerator = _historyPages.GetEnumerator();
			_hpEnumerator.Reset();
			_hpEnumerator.MoveNext();
		}

		public HistoryEntry GetNextHistoryEntry(out HistoryPage hp)
		{
			do
			{
				hp = _hpEnumerator.Current.Value;
				// A missing or exhausted page resets the entry index and the loop moves on to the
				// next page. After the last page the method returns null, and on success hp is the
				// page the entry came from.
				if (hp != null && hp.getHistoryEntriesCount() > _hpCurrentEntry)
				{
					return hp.getEntry(_hpCurrentEntry++);
				}
				else
				{
					_hpCurrentEntry = 0;
				}
			} while (_hpEnumerator.MoveNext());

			return null;
		}
		
		void ParseEntry(HistoryPage hp, int entryNo, byte[] page, int start, int end, int headerLen)
		{
			int eSize = end - start + 1;
			if(eSize > headerLen) // min size of entry is header length
			{
				long crc32 = Memory.Common.getLEUint(page, start+1);
				int esize = (Int32)Memory.Common.getLEUint(page, start+5);
				if(esize <= 0 || (eSize - headerLen) < esize )
				{
					hp.addPageError("Entry "+entryNo+" has too short size!");
					return;
				}

				// The checksum covers the size field through the end of the payload, leaving out
				// the guard byte and the stored CRC.
				Crc32 crc = new Crc32(page, start + 5, esize + headerLen - 5);

				if(crc.Value != crc32)
				{
					hp.addPageError("Entry "+entryNo+"has checksum error!");
					return;
				}

				int i = start + headerLen; // skip header (start-mark, checksum, size)
				byte[] eventData = new byte[esize];
				Array.Copy(page, i, eventData, 0, esize);

				//parse every entry
				_monitorState.parseFrame(eventData);
				// One frame may yield several events, and consume is called until it returns null.
				MonitorEvent me = _monitorState.consume();

				while(me != null)
				{
					hp.addHistoryEntry(new HistoryEntry(me));
					me = _monitorState.consume();
				}
			}
		}
	}
}
