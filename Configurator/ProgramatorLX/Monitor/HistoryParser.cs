/*
 * Rebuilds a device's event history from raw FIFO flash dumps. Bytes go through a state machine
 * that finds a four-byte page mark, collects the page body that follows and parses it into
 * checksummed entries. Each entry's payload goes to a MonitorState, whose decoded events are
 * stored as HistoryEntry objects on a HistoryPage. Pages are kept sorted by sequence number, and
 * after feeding, resetIteration followed by repeated getNextHistoryEntry calls returns the entries
 * in that order.
 */
using EFLASH = Configurator.Logic.Device.Memory.EFLASH;
using Functions = Configurator.Functions;
using System;
using System.Collections.Generic;
using System.Linq;
using Memory;

namespace ProgramatorLX.Monitor
{
    class HistoryParser
    {
        //state
        private const byte EFIFO_PAGE_MARK_1 = 0xAA;
        private const byte EFIFO_PAGE_MARK_2 = 0x55;
        private const byte EFIFO_PAGE_MARK_3 = 0x55;
        private const byte EFIFO_PAGE_MARK_4 = 0xAA;

        /// <summary>
        /// The parser state and the page buffer persist across feed calls.
        /// </summary>
        private ParserState _state;
        private int _pageSize;
        /// <summary>
        /// Keyed by sequence number times 1024 plus a tie counter, which keeps pages in sequence
        /// order while still allowing duplicate numbers.
        /// </summary>
        private SortedList<long, HistoryPage> _historyPages;
        private MonitorState _ms;
        private byte[] _currentPage;
        private int _currentPageMark;
        private int _fifoVer;
        private Configurator.Logic.Security.Crc32 _CRC32 = new Configurator.Logic.Security.Crc32();
        //iterator state
        private int _hpCurrentEntry;
        private IEnumerator<KeyValuePair<long, HistoryPage>> _hpEnumerator;

        public HistoryParser(int pageSize, ENDeviceType deviceType, int fifoVer, bool dontMerge)
        {
            // The four mark bytes are consumed by the state machine and never stored, so the body
            // buffer is four bytes shorter than the page size passed in.
            _pageSize = pageSize - 4;
            _currentPage = new byte[pageSize - 4];
            _historyPages = new SortedList<long, HistoryPage>();
            _fifoVer = fifoVer;
            _ms = new MonitorState(deviceType, dontMerge);
        }

        /// <summary>
        /// After any byte that leaves the parser in START, the index jumps to the last byte of the
        /// current FIFO page, so the next byte read is the first of the next page. With a page size
        /// of 256 and i at 10, i becomes 255 and the loop moves on to 256. A page that doesn't open
        /// with the full mark is therefore skipped whole.
        /// </summary>
        public void feed(byte[] data, int fifoVersion)
        {
            int fifo_page_size = Configurator.Logic.Device.Memory.MemoryMap.getFifoPageSize(fifoVersion);
            for (int i = 0; i < data.Length; i++)
            {
                feed(data[i]);
                if (this._state == ParserState.START)
                {
                    i = ((i / fifo_page_size) + 1) * fifo_page_size - 1;
                }
            }
        }

        private void feed(byte b)
        {
            switch (_state)
            {
                case ParserState.START:
                    if (b == EFIFO_PAGE_MARK_1)
                    {
                        _state = ParserState.PAGE_MARK_1_FOUND;
                    }
                    break;
                case ParserState.PAGE_MARK_1_FOUND:
                    if (b == EFIFO_PAGE_MARK_2)
                    {
                        _state = ParserState.PAGE_MARK_2_FOUND;
                    }
                    else if (b == EFIFO_PAGE_MARK_1)
                    {
                        _state = ParserState.PAGE_MARK_1_FOUND;
                    }
                    else
                    {
                        _state = ParserState.START;
                    }
                    break;
                case ParserState.PAGE_MARK_2_FOUND:
                    if (b == EFIFO_PAGE_MARK_3)
                    {
                        _state = ParserState.PAGE_MARK_3_FOUND;
                    }
                    else if (b == EFIFO_PAGE_MARK_1)
                    {
                        _state = ParserState.PAGE_MARK_1_FOUND;
                    }
                    else
                    {
                        _state = ParserState.START;
                    }
                    break;
                case ParserState.PAGE_MARK_3_FOUND:
                    if (b == EFIFO_PAGE_MARK_4)
                    {
                        // Only the full four-byte sequence starts a page, and newPage runs before
                        // the body's first byte arrives.
                        _state = ParserState.IN_PAGE;
                        newPage();
                    }
                    else
                    {
                        _state = ParserState.START;
                    }
                    break;
                case ParserState.IN_PAGE:
                    if (feedPage(b))
                    {
                        _state = ParserState.START;
                        // A completed page was already parsed inside feedPage, and clearing the
                        // count keeps newPage from parsing it a second time.
                        _currentPageMark = 0;
                    }
                    break;
            }
        }

        private void newPage()
        {
            if (_currentPageMark != 0)
            {
                parsePage(_currentPage, _currentPageMark);
            }
            _currentPageMark = 0;
        }
        private bool feedPage(byte b)
        {
            _currentPage[_currentPageMark++] = b;
            if (_currentPageMark >= _pageSize)
            {
                parsePage(_currentPage, _currentPageMark);
                return true;
            }
            else
            {
                return false;
            }
        }

        private enum ParserState
        {
            START,
            PAGE_MARK_1_FOUND,
            PAGE_MARK_2_FOUND,
            PAGE_MARK_3_FOUND,
            IN_PAGE
        }
        /// <summary>
        /// The page body holds an extra 4-byte prefix for FIFO version 1, then a 4-byte sequence
        /// number, its bitwise complement, and then the entries. Bodies under 8 bytes are ignored,
        /// and a page with no parsed entries isn't stored.
        /// </summary>
        private void parsePage(byte[] page, int len)
        {
            if (len >= 8)
            {
                int offset = 0;
                if (_fifoVer == 1)
                {
                    offset = 4;
                }
                int sq = Memory.Common.getLEInt(page, offset);
                int neg_sq = Memory.Common.getLEInt(page, offset + 4);

                HistoryPage historyPage = new HistoryPage(sq);
                // A complement mismatch is only recorded as a non-critical error; the page is
                // still parsed and stored under the number read.
                if (sq != ~neg_sq)
                {
                    historyPage.addPageError("Page number may be incorrect!");
                }
                int i = offset + 8;
                int entryNo = 1;
                // The entry header is a guard byte, a 4-byte CRC and a 4-byte data length, which
                // makes 9 bytes for FIFO versions 0 and 2. Other versions carry five more header
                // bytes, making 14.
                int headerLen = 14;
                if (_fifoVer == 0 || _fifoVer == 2)
                    headerLen = 9;
                while (i < len)
                {
                    // A candidate is taken only if its declared length lands on a guard or end
                    // mark. Otherwise the scan moves one byte on and tries again, which resyncs
                    // after a damaged entry.
                    if (page[i] == EFLASH.EFIFO_SYSLOG_GUARD_MARK && page.Length >= i + headerLen)
                    {
                        int entry_data_len = (int)Memory.Common.getLEUint(page, i + 5);
                        if (entry_data_len > 0)
                        {
                            int end = i + headerLen + entry_data_len;
                            if (end < page.Length)
                            {
                                if (page[end] == EFLASH.EFIFO_SYSLOG_GUARD_MARK || page[end] == EFLASH.EFIFO_SYSLOG_END_MARK)
                                {
                                    parseEntry(historyPage, entryNo++, page, i, end, headerLen);
                                    // Setting i to end - 1 makes the i++ below land on the
                                    // terminating byte, which may be the next entry's guard mark.
                                    i = end - 1;
                                }
                            }
                        }
                    }
                    i++;
                }
                if (historyPage.getHistoryEntriesCount() > 0)
                {
                    addHistoryPage(historyPage);
                }
            }
        }
        private void addHistoryPage(HistoryPage hp)
        {
            // For example, two pages with sequence 5 get keys 5120 and 5121, so the later one
            // follows the earlier.
            long key = hp.getSQ() * 1024;
            while (_historyPages.ContainsKey(key))
            {
                key++;
            }
            _historyPages.Add(key, hp);
        }

        /// <summary>
        /// Must be called after feeding and before the first getNextHistoryEntry, and again to
        /// restart from the first page.
        /// </summary>
        public void resetIteration()
        {
            _hpCurrentEntry = 0;
            _hpEnumerator = _historyPages.GetEnumerator();
            _hpEnumerator.Reset();
            _hpEnumerator.MoveNext();
        }
        /// <summary>
        /// Walks the current page's entries by index, then moves to the next page and resets the
        /// index. Once the pages run out, it returns one last event flushed from MonitorState if
        /// there is one, else null. hp is set to the page last looked at.
        /// </summary>
        public HistoryEntry getNextHistoryEntry(out HistoryPage hp)
        {
            do
            {
                hp = _hpEnumerator.Current.Value;
                if (hp != null && hp.getHistoryEntriesCount() > _hpCurrentEntry)
                {
                    return hp.getEntry(_hpCurrentEntry++);
                }
                else
                {
                    _hpCurrentEntry = 0;
                    continue;
                }
            } while (_hpEnumerator.MoveNext());
            // I we are here than we have a bad situation
            // check if we have a last 
            MonitorEvent me = _ms.flushLastMessage();
            if (me != null)
            {
                return new HistoryEntry(me);
            }
            return null;
        }

        private void parseEntry(HistoryPage hp, int entryNo, byte[] page, int start, int end, int headerLen)
        {
            // len counts from the guard byte through the terminator inclusive, so it must exceed
            // the header and leave room for dataLen bytes.
            int len = end - start + 1;
            if (len > headerLen)
            {
                long crc = Memory.Common.getLEUint(page, start + 1);
                int dataLen = (int)Memory.Common.getLEUint(page, start + 5);
                if (dataLen <= 0 || len - headerLen < dataLen)
                {
                    hp.addPageError("Entry " + entryNo + " has too short size!");
                    return;
                }
                _CRC32.Reset();
                // The CRC starts at the length field and covers the rest of the header plus the
                // data. With a 9-byte header and 20 data bytes, that is 24 bytes from start + 5.
                _CRC32.Update(page, start + 5, dataLen + headerLen - 5);
                long crc_calc = _CRC32.Value;
                if (crc_calc != crc)
                {
                    hp.addPageError("Entry " + entryNo + "has checksum error!");
                    return;
                }
                int dataStart = start + headerLen;
                int dataLength = dataLen;

                // Use Copy of Array instead direct value from page array 
                byte[] bufferData = new byte[dataLength];

                Array.Copy(page, dataStart, bufferData, 0, dataLength);
                // One frame may yield zero or more events. consume is drained until it returns
                // null, and each event becomes an entry on this page, in order.
                _ms.parseFrame(bufferData);
                MonitorEvent me = _ms.consume();
                while (me != null)
                {
                    HistoryEntry he = new HistoryEntry(me);
                    hp.addHistoryEntry(he);
                    me = _ms.consume();
                }
            }
        }
    }

    /// <summary>
    /// Holds one parsed page: its sequence number, its non-critical error messages and its entries
    /// in parse order.
    /// </summary>
    class HistoryPage
    {
        private int sq;
        private System.Collections.ArrayList pageNonCriticalErrors;
        private System.Collections.ArrayList pageEntries;
        public HistoryPage(int SQ)
        {
            sq = SQ;
            pageNonCriticalErrors = new System.Collections.ArrayList();
            pageEntries = new System.Collections.ArrayList();
        }
        public int getSQ() { return sq; }
        public void addPageError(string msg)
        {
            pageNonCriticalErrors.Add(msg);
        }
        internal void addHistoryEntry(HistoryEntry historyEntry)
        {
            pageEntries.Add(historyEntry);
        }
        public int getHistoryEntriesCount() { return pageEntries.Count; }
        internal HistoryEntry getEntry(int p)
        {
            return (HistoryEntry)pageEntries[p];
        }
        public System.Collections.ArrayList getPageErrors()
        {
            return this.pageNonCriticalErrors;
        }
    }



}
