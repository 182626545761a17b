/*
 * Holds a variable-length data parameter. Prepare packs the input into Value and records two
 * sizes: the real byte count as the length, and the size Functions.CalculateMemorySize gives for
 * that count and 4 as the allocated amount. The tail past the real bytes is filled with the
 * empty-memory byte, unless the param was created not to expand.
 */
using Configurator.Logic.Common;

namespace Configurator.Logic.Device.Memory.ParamTypes
{
    public class DtaParam : Param
    {
        private int _iAllocated;
        private int _iLength;
        private bool _bDontExpand;

        public int GetDtaAllocated()
        {
            return _iAllocated;
        }

        public int GetDtaLength()
        {
            return _iLength;
        }

        public void SetDtaAllocated(int iDtaAllocated)
        {
            _iAllocated = iDtaAllocated;
        }

        public void SetDtaLength(int iDtaLength)
        {
            _iLength = iDtaLength;
        }

        /// <summary>
        /// Uses the parameterless base constructor, so Value stays null until a Prepare overload
        /// runs.
        /// </summary>
        public DtaParam(int iIndex, bool bDontExpand = false)
        {
            Type = ParamType.DTA;
            Length = ParamLength.DWORD;
            Index = iIndex;
            _bDontExpand = bDontExpand;
        }

        public void Prepare(uint[] values)
        {
            byte[] source = new byte[values.Length * 4];
            for (int i = 0; i < values.Length; i++)
            {
                int j = i * 4;
                uint val = values[i];

                // Each uint is written most significant byte first, so 0x01020304 becomes 01 02 03
                // 04.
                source[j + 0] = (byte)((val >> 24) & 0xFF);
                source[j + 1] = (byte)((val >> 16) & 0xFF);
                source[j + 2] = (byte)((val >> 8) & 0xFF);
                source[j + 3] = (byte)((val >> 0) & 0xFF);
            }
            PrepareValue(source, source.Length);
        }

        public void Prepare(byte[] values)
        {
            PrepareValue(values, values.Length);
        }

        /// <summary>
        /// oValue must hold at least iValueLength bytes, or the copy loop throws.
        /// </summary>
        protected void PrepareValue(byte[] oValue, int iValueLength)
        {
            _iAllocated = Functions.CalculateMemorySize(iValueLength, 4);
            _iLength = iValueLength;

            // With _bDontExpand, Value holds exactly the input bytes; otherwise it spans the
            // allocated size.
            int iNum = _bDontExpand ? _iLength : _iAllocated;
            Value = new byte[iNum];

            int i = 0;
            for (; i < _iLength; i++)
                Value[i] = oValue[i];
            // Padding bytes get EFLASH.DEFAULT_MAP_MEMORY_EMPTY_VALUE.
            for (; i < iNum; i++)
                Value[i] = EFLASH.DEFAULT_MAP_MEMORY_EMPTY_VALUE;
        }
    }
}
