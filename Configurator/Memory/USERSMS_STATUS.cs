/*
 * Keeps one 16-bit message index per event and converts the array to and from the parameter's byte
 * value. The values are stored as consecutive 2-byte fields with no count header, so the event
 * count comes from the array length.
 */
using System;

namespace Memory
{
    public class USERSMS_STATUS : DtaParam
    {
        ushort[] _idxs;

        #region Constructor
        /// <summary>
        /// Constructor pentru actualizare parametru de la unitate
        /// </summary>
        /// <param name="usNrOfeEvents"></param>
        public USERSMS_STATUS(ushort usNrOfeEvents)
            : base(13, true)
        {
            _idxs = new ushort[usNrOfeEvents];
            //initializare
            for (int i = 0; i < _idxs.Length; i++)
                _idxs[i] = 0;
        }

        public USERSMS_STATUS(ushort[] aryStatusIndex)
            : base(13, true)
        {
            // The caller's array is kept by reference, so later changes to it show up here and in
            // PrepareValue.
            _idxs = aryStatusIndex;
        }

        #endregion

        public void Set(int iIndex, ushort usIdxUserSMSMsg)
        {
            // There is no range check, so an index outside the array throws
            // IndexOutOfRangeException, while Get returns 0 past the end.
            _idxs[iIndex] = usIdxUserSMSMsg;
        }

        public ushort Get(int iIndex)
        {
            if (iIndex < _idxs.Length)
            {
                return _idxs[iIndex];
            }
            return 0;
        }

        public int Count
        {
            get
            {
                return _idxs.Length;
            }
        }


        public void PrepareValue()
        {
            Byte[] bDtaTotal = new Byte[_idxs.Length * 2];

            // add indexes
            int offset = 0;
            for (int i = 0; i < _idxs.Length; i++)
            {
                Byte[] bUshort = Common.ObjToBytes(Common.ReverseBytes(_idxs[i]));
                Common.Copy(bUshort, bDtaTotal, offset, bUshort.Length);
                offset += bUshort.Length;
            }

            PrepareValue(bDtaTotal, bDtaTotal.Length);
        }

        public void PrepareFromValue()
        {
            if (GetDtaLength() > 0)
            {
                // An odd trailing byte is dropped by the integer division, and empty data leaves
                // the previous array in place.
                int iLength = GetDtaLength() / 2;
                _idxs = new ushort[iLength];
                for (int i = 0; i < iLength; i++)
                    _idxs[i] = Common.GetUshortWithReverseFromByteTable(i * 2, 2, Value);
            }

        }
    }
}
