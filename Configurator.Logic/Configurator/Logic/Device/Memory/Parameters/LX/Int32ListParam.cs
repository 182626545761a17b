/*
 * Keeps a fixed-size array of 32-bit integers and converts it to and from the parameter's raw
 * Value at four bytes per entry, each passed through Functions.ReverseBytes. The array starts
 * zeroed. PrepareValue serialises it, and PrepareIntListFromValue rebuilds it at a length set by
 * the data length, so the size given to the constructor only holds until the first read.
 */
using System;
using Configurator.Logic.Common;
using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.ParamTypes;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class Int32ListParam : DtaParam
    {
        private int[] _Int32ListParam;

        public Int32ListParam(int iInt32ListParamSize, int iIndex, bool bDontExpand)
            : base(iIndex, bDontExpand)
        {
            _Int32ListParam = new int[iInt32ListParamSize];

            Reset();
        }

        protected void Reset()
        {
            for (int i = 0; i < _Int32ListParam.Length; i++)
                _Int32ListParam[i] = 0;
        }

        public int GetSize()
        {
            return _Int32ListParam.Length;
        }

        public void Set(int iIndex, int iValue)
        {
            _Int32ListParam[iIndex] = iValue;
        }

        public int Get(int iIndex)
        {
            // Out-of-range indexes, including negative ones, read as 0. Set has no such check and
            // throws instead.
            if (_Int32ListParam.Length > 0 &&
                iIndex > -1 && iIndex < _Int32ListParam.Length)
                return _Int32ListParam[iIndex];
            else
                return 0;
        }

        public void PrepareValue()
        {
            byte[] bytes = new byte[4 * _Int32ListParam.Length];

            for (int i = 0; i < _Int32ListParam.Length; i++)
            {
                // Each int is byte-reversed and then turned into bytes placed at offset 4·i. For
                // example, entry 2 fills bytes 8 to 11.
                byte[] item = Functions.ObjToBytes(Functions.ReverseBytes(_Int32ListParam[i]));
                int iInitialIndex = i * 4;
                for (int j = 0; j < item.Length; j++)
                {
                    bytes[iInitialIndex + j] = item[j];
                }
            }

            PrepareValue(bytes, bytes.Length);
        }

        public void PrepareIntListFromValue()
        {
            if (GetDtaLength() > 0)
            {
                // Only whole entries are read: a 10-byte value gives 2 integers and the trailing 2
                // bytes are ignored. A zero length keeps the current array.
                int n = GetDtaLength() / 4; // 4 - size of int

                _Int32ListParam = new int[n];

                for (int i = 0; i < n; i++)
                {
                    _Int32ListParam[i] = (int)Functions.GetUIntWithReverseFromByteTable(i * 4, 4, Value);
                }
            }
        }
    }
}
