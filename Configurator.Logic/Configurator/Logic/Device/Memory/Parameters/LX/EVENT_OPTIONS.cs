/*
 * Holds one option byte per event, made by combining the GPRS, SMS, Ethernet and
 * skip-initial-state bit masks, and moves it to and from the parameter's raw Value. PrepareValue
 * writes the mask array as is, one byte per event. PrepareFromValue replaces the array with the
 * bytes read back, optionally cut to a maximum length, so Count afterwards follows the data rather
 * than the constructor's event count.
 */
using System;
using Configurator.Logic.Common;
using Property = System.Collections.Generic.KeyValuePair<string, System.Collections.Generic.KeyValuePair<string, string>>;
using Configurator.Logic.Device.Memory.ParamTypes;


namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class EVENT_OPTIONS : DtaParam
    {
        public const byte MSK_GPRS_ENABLE = 0x01;
        public const byte MSK_SMS_ENABLE = 0x02;
        public const byte MSK_ETH_ENABLE = 0x04;
        public const byte MSK_SKIP_INITIAL_STATE = 0x80;

        private byte[] _mask;

        public EVENT_OPTIONS(ushort usNrOfeEvents):
            base((int)LxElementIndex.EVENT_OPTIONS, true)
        {
            _mask = new byte[usNrOfeEvents];
            
            for (int i = 0; i < _mask.Length; i++)
            {
                _mask[i] = 0;
            }
        }

        /// <summary>
        /// There is no bounds check here, so an index at or past Count throws, unlike Get, which
        /// returns 0.
        /// </summary>
        public void Set(int iIndex, byte byteMask)
        {
            _mask[iIndex] = byteMask;
        }

        public byte Get(int iIndex)
        {
            return iIndex < _mask.Length ? _mask[iIndex] : (byte) 0;
        }

        public int Count
        {
            get { return _mask.Length; }
        }

        #region CONVERSIONS
        public void PrepareValue()
        {
            PrepareValue(_mask, _mask.Length);
        }

        public void PrepareFromValue()
        {
            PrepareFromValue(-1);
        }

        /// <summary>
        /// PrepareFromValue() - Prepares From Value
        /// </summary>
        public void PrepareFromValue(int MaxLength)
        {
            Int32 i = Value.Length;
            if (i > 0)
            {
                // A MaxLength of -1, as the parameterless overload passes, means no limit. For
                // example, a 10-byte Value with MaxLength 8 keeps the first 8 bytes. An empty
                // Value leaves the old mask untouched.
                if (MaxLength > -1 && i > MaxLength)
                {
                    i = MaxLength;
                }
                _mask = new byte[i];
                Functions.Copy(Value, _mask, 0, i);
            }
        }
        #endregion //CONVERSIONS
    }
}
