/*
 * Holds one 16-bit index per event under parameter index 13 and converts it to and from the stored
 * bytes. Each entry takes 2 bytes, with no count header, and passes through
 * Functions.ReverseBytes.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Common;
using System;


namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class UserSmsStatusParam : DtaParam
    {
        private UInt16[] _idxs;

        /// usNrOfeEvents = same size as number of events in EVENT_TRANSLATION_TBL
        public UserSmsStatusParam(UInt16 usNrOfeEvents)
            : base(13, true)
        {
            _idxs = new UInt16[usNrOfeEvents];
            for (int i = 0; i < _idxs.Length; i++)
            {
                _idxs[i] = 0;
            }
        }

        /// <summary>
        /// Keeps the caller's array rather than a copy, so Set writes into it.
        /// </summary>
        public UserSmsStatusParam(UInt16[] aryStatusIndex)
            : base(13, true)
        {
            _idxs = aryStatusIndex;
        }

        public void Set(int iIndex, UInt16 usIdxUserSMSMsg)
        {
            _idxs[iIndex] = usIdxUserSMSMsg;
        }

        /// <summary>
        /// Indexes at or past the end return 0, which looks the same as a stored 0; a negative
        /// index throws IndexOutOfRangeException.
        /// </summary>
        public UInt16 Get(int iIndex)
        {
            if (iIndex < _idxs.Length)
                return _idxs[iIndex];
            else
                return 0;
        }

        public int Count
        {
            get { return _idxs.Length; }
        }

        public void PrepareValue()
        {
            byte[] b = new byte[_idxs.Length * 2];
            int iIndexB = 0;
            for (int i = 0; i < _idxs.Length; i++)
            {
                byte[] s = Functions.ObjToBytes(Functions.ReverseBytes(_idxs[i]));
                Functions.Copy(s, b, iIndexB, s.Length);
                iIndexB += s.Length;
            }
            PrepareValue(b, b.Length);
        }

        public void PrepareFromValue()
        {
            // Empty data leaves the current entries in place.
            if (this.GetDtaLength() > 0)
            {
                // The entry count is the data length halved, and an odd last byte is ignored, so 7
                // bytes give 3 entries.
                int nr_of_events = GetDtaLength() / 2;
                _idxs = new UInt16[nr_of_events];

                for (int i = 0; i < nr_of_events; i++)
                    _idxs[i] = Functions.GetUshortWithReverseFromByteTable(i * 2, 2, Value);
            }
        }
    }
}
