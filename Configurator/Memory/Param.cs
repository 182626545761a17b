/*
 * Defines the base record that Memory reads and writes: Type selects the pointer table, Length is
 * the slot size in bytes, Index is the slot number, and Value holds the raw bytes. The slot
 * address is the table's begin plus Index × Length, and the subclasses only convert typed values
 * to and from Value.
 */
using System;
using Configurator.Logic.Device.Memory;

namespace Memory
{
    public class Param
    {
        //---------------------------------------------------------------------------------------
        #region Declaration part Param

        public ParamType Type;
        public ParamLength Length;
        public int Index;
        /// <summary>
        /// GetParam fills this array in place, so its length decides how many bytes are copied; the
        /// DTA overload may replace it.
        /// </summary>
        public byte[] Value;

        #endregion Declaration part Param
        //--------------------------------------------------------------------------------------
        #region constructors Param
        public Param()
        {
        }
        /// <summary>
        /// Main constructor for a parameter.
        /// </summary>
        public Param(ParamType iType, ParamLength iLength, int iIndex, byte[] oValue)
        {
            this.Type = iType;
            this.Length = iLength;
            this.Index = iIndex;
            this.Value = oValue;
        }
        #endregion constructors Param
        //---------------------------------------------------------------------------------
        #region getters/setters and common functions Param
        public override string ToString()
        {
            return base.ToString();
        }


        #endregion getters/setters and common functions Param
        //---------------------------------------------------------------------------------

    }
}
