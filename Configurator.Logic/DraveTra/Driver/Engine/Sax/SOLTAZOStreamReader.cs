/*
 * Turns socket bytes into chars for a text consumer, handing out input in pieces that end at a '>'
 * where one fits, so each read call tends to finish on a tag boundary. Bytes received but not yet
 * returned stay in a 16 KB carry-over buffer between calls, and a call serves that carry-over
 * before touching the network again. When the carry-over is empty, the read blocks in a loop of
 * timed socket reads, swallowing receive timeouts, until data arrives, the peer closes, a long
 * time limit passes or RequestStop clears the running flag. Each byte becomes one char by a plain
 * cast, with no text decoding.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Net.Sockets;

namespace DraveTra.Driver.Engine.Sax
{
    class SOLTAZOStreamReader : TextReader
    {
        /// <summary>
        /// Size of the carry-over buffer, and so the most bytes taken from the socket in one read.
        /// </summary>
        const int BUF_SIZE = 16384;
        private Stream r;
        private Socket _client;
        private byte[] buffer;
        /// <summary>
        /// Carry-over buffer: bytes from _lastBufPos up to _lastBufLen were received but not yet
        /// returned, and a length of 0 means it is empty.
        /// </summary>
        private byte[] _lastBuf = null;
        private int _lastBufPos = 0;
        private int _lastBufLen = 0;
        /// <summary>
        /// Volatile so that RequestStop from another thread is seen by the read loop, which checks
        /// it after each timed read.
        /// </summary>
        private volatile bool _running = false;
        public SOLTAZOStreamReader(Stream input,Socket client)
        {
            r = input;
            // Only a starting value, since each network read in _ReadInternal first sets 1500 ms.
            r.ReadTimeout = 100;
            _client = client;
            // One-byte scratch space for the single-char Read.
            buffer = new byte[1];
            _lastBuf = new byte[BUF_SIZE];
            _lastBufLen = 0;
            _running = true;
        }
        /// <summary>
        /// Takes one byte straight from the stream, bypassing the carry-over buffer, and maps a
        /// zero-byte read to -1 as end of input.
        /// </summary>
        public override int Read()
        {
            if (r.Read(buffer,0,1) > 0)
                return buffer[0];
            else return -1;
        }
        private void log(String v)
        {
            Debug.WriteLine(v);

        }
        public override int Read(char[] buffer, int index, int count)
        {
            return _ReadInternal(buffer, index, count);
        }
        /// <summary>
        /// Fills buffer from index with at most count chars and returns how many. Example: with
        /// carry-over "a&gt;b&gt;c" and count 10 it gives "a&gt;b&gt;" and keeps "c". With count 2
        /// only "a&gt;" fits, so that is returned and "b&gt;c" stays. When no '&gt;' fits, up to
        /// count bytes are copied.
        /// </summary>
        private int _ReadInternal(char[] buffer, int index, int count)
        {

            // Nothing to fill yields 0, which a text reader's caller takes as end of input.
            if (count <= 0 || buffer == null || buffer.Length <= 0)
                return 0;
            int i = 0;

            
            // Carry-over phase: the backward scan finds the furthest '>' that still lies within
            // count bytes of the read position, and flag records that one was found.
            if (_lastBufLen > 0)
            {
                bool flag = false;
                // 测试buffer中最后一个'>'的位置
                int lastTagPos = _lastBufLen - 1;
                while (lastTagPos >= _lastBufPos)
                {
                    if (_lastBuf[lastTagPos] == '>')
                    {
                        if (lastTagPos - _lastBufPos < count)
                        {
                            flag = true;
                            break;
                        }
                    }
                    lastTagPos--;
                }

                // Copies up to and including that '>' when flag is set; otherwise copies until the
                // room or the carry-over runs out.
                for (; i < count && i + _lastBufPos < _lastBufLen; i++)
                {
                    if (_lastBuf[_lastBufPos + i] == '>')
                    {
                        buffer[i + index] = (char)_lastBuf[_lastBufPos + i];
                        if (flag && (i + _lastBufPos) == lastTagPos)
                        {
                            i++;
                            break;
                        }
                        if (!flag)
                        {
                            i++;
                            break;
                        }
                    }
                    else
                        buffer[i + index] = (char)_lastBuf[_lastBufPos + i];
                }

                // Leftover bytes stay queued and the call returns without reading the socket. So
                // the network read below only ever starts with an empty carry-over and may
                // overwrite the whole buffer.
                if (_lastBufPos + i < _lastBufLen)
                {
                    _lastBufPos += i;
                    return i;
                }
                else
                {
                    _lastBufPos = 0;
                    _lastBufLen = 0;
                    index += i;
                    count -= i;
                    // When the carry-over ended on a tag boundary or filled the room, the call
                    // ends. A tail with no '>' and room left goes on to read more from the socket
                    // into the rest of buffer.
                    if (count == 0 || flag)
                        return i;
                }
            }
            
            // The limit is in milliseconds, since both tick values are divided by 10000.
            long timeout = 1339200000;
            long dwEndTick = DateTime.UtcNow.Ticks/10000;
            int rlen = 0 ;
            // Repeats until a read returns bytes or the reader is stopped; a read that times out
            // leaves rlen at 0 and loops.
            while (rlen == 0 && _running)
            {
                try
                {
                    // A timed read lets the loop come back to check _running and the time limit
                    // instead of waiting on the socket indefinitely.
                    r.ReadTimeout = 1500;
                    _client.Blocking = true;
                    _client.NoDelay = true;
                    rlen = r.Read(_lastBuf, 0, _lastBuf.Length);
                }
                catch (IOException iox)
                {
                    if (iox.InnerException is SocketException)
                    {
                        SocketException se = (SocketException)iox.InnerException;
                        // These two codes count as receive timeouts and fall through to the checks
                        // below; any other socket error, or an IO error without one, propagates.
                        if (se.ErrorCode == 10060 || se.ErrorCode == 10035) ; // 端口接收超时
                        else
                            throw;
                    }
                    else
                    {
                        throw;
                    }
                }
                // A stop request discards whatever was just read and returns only the chars
                // already copied from the carry-over.
                if (!_running)
                {
                    rlen = 0;
                    break;
                }
                // No bytes while the socket polls readable with nothing available means the peer
                // closed, which is reported as an IOException.
                if (rlen == 0 && _client.Poll(10, SelectMode.SelectRead) && _client.Available == 0)
                {
                    throw new IOException(); // sock has been closed.
                }
                // Passing the limit ends the loop with rlen at 0, so the call returns only what
                // the carry-over gave.
                long t = DateTime.UtcNow.Ticks/10000;
                if (t - dwEndTick > timeout)
                {
                    break;
                }

            }


            // Network phase: the same tag-boundary copy as above, applied to the fresh bytes and
            // written after what the carry-over phase already placed.
            if (_running && rlen > 0)
            {
                _lastBufLen = rlen;
                bool flag = false;
                // 测试buffer中最后一个'>'的位置
                int lastTagPos = _lastBufLen - 1;
                // The scan stops at 1, so a '>' at position 0 never sets flag; the comparison uses
                // lastTagPos alone because count is the room left from index onward.
                while (lastTagPos > 0)
                {
                    if (_lastBuf[lastTagPos] == '>')
                    {
                        if (lastTagPos < count)
                        {
                            flag = true;
                            break;
                        }
                    }
                    lastTagPos--;
                }

                // _lastBufPos doubles as the copy counter, so afterwards it marks where the
                // unreturned bytes begin.
                _lastBufPos = 0;
                for (; _lastBufPos < rlen && _lastBufPos < count; _lastBufPos++)
                {
                    if (_lastBuf[_lastBufPos] == '>')
                    {
                        buffer[_lastBufPos + index] = (char)_lastBuf[_lastBufPos];
                        if (flag && _lastBufPos == lastTagPos)
                        {
                            _lastBufPos++;
                            break;
                        }

                        if (!flag)
                        {
                            _lastBufPos++;
                            break;
                        }
                    }
                    else
                        buffer[_lastBufPos + index] = (char)_lastBuf[_lastBufPos];
                }
                i += _lastBufPos;
                // Handing out every byte empties the carry-over; otherwise the rest waits for the
                // next call.
                if (_lastBufPos >= _lastBufLen)
                {
                    _lastBufPos = 0;
                    _lastBufLen = 0;
                }
            }

            return i;
        }
        /// <summary>
        /// Does a single direct read from the stream into a temporary array, bypassing the
        /// carry-over buffer, and may return fewer than count chars.
        /// </summary>
        public override int ReadBlock(char[] buffer, int index, int count)
        {
            byte[] t = new byte[count];
            int rlen = r.Read(t, 0, count);
            for (int i = 0; i < rlen; i++)
                buffer[i + index] = (char)t[i];

            return rlen;
        }
        /// <summary>
        /// Line reads and whole-stream reads are not offered; only the char-array and single-char
        /// reads work.
        /// </summary>
        public override string ReadLine()
        {
            throw new NotSupportedException();
        }
        public override string ReadToEnd()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Makes the wait loop in _ReadInternal end after its current timed read, with that call
        /// returning 0 if nothing was copied.
        /// </summary>
        public void RequestStop()
        {
            _running = false;
        }
    }
}
