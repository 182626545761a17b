/*
 * Holds one event extra-data value as an int, a string or a byte array, with type recording which
 * form was last set through a constructor or setter; GetEventName reads it according to the scheme
 * item type, and reading another form returns that field's stored value.
 */
using Configurator.Logic.Device;
using System;
using System.Xml.Serialization;

namespace Configurator.Devices.Events
{
    public class MixedValue
    {
        private int v_int;
        private string v_string = "";
        private byte[] v_byteArray;
        public ExtraDataType type;

        /// <summary>
        /// Leaves type at its default, so Empty reports true until a value is set.
        /// </summary>
        public MixedValue()
        {
            v_int = 0;
            v_string = "";
            v_byteArray = null;
        }

        public int Vint
        {
            get
            {
                return this.v_int;
            }

            set
            {
                this.type = ExtraDataType.V_INT;
                this.v_int = value;
            }
        }

        public string Vstring
        {
            get
            {
                return this.v_string;
            }

            set
            {
                this.type = ExtraDataType.V_STRING;
                this.v_string = value;
            }
        }

        public MixedValue(int init)
        {
            this.type = ExtraDataType.V_INT;
            this.v_int = init;
        }

        public MixedValue(string init)
        {
            this.type = ExtraDataType.V_STRING;
            this.v_string = init;
        }

        /// <summary>
        /// Copies length bytes starting at offset, so later changes to the source do not show
        /// through.
        /// </summary>
        public MixedValue(byte[] fromArray, int offset, int length)
        {
            this.type = ExtraDataType.V_BYTE_ARRAY;
            v_byteArray = new byte[length];
            Array.Copy(fromArray, offset, v_byteArray, 0, length);
        }

        /// <summary>
        /// Reinterprets each signed byte, so -1 is stored as 255.
        /// </summary>
        public MixedValue(sbyte[] fromArray, int offset, int length)
        {
            this.type = ExtraDataType.V_BYTE_ARRAY;
            v_byteArray = new byte[length];
            for (int i = 0; i < length; i++)
            {
                byte part = (byte)fromArray[offset + i];
                v_byteArray[i] = part;
            }
        }

        /// <summary>
        /// Empty also covers a byte array value with no bytes.
        /// </summary>
        public bool Empty()
        {
            return this.type == default(ExtraDataType)
                || (type == ExtraDataType.V_BYTE_ARRAY &&
                    (v_byteArray == null || v_byteArray.Length == 0));
        }

        /// <summary>
        /// A non-array value or an out-of-range index gives 0 rather than throwing.
        /// </summary>
        public byte GetArrayItem(int index)
        {
            if (type != ExtraDataType.V_BYTE_ARRAY
                    || v_byteArray == null
                    || v_byteArray.Length <= index
                    || index < 0)
            {
                return 0;
            }
            return v_byteArray[index];
        }
    }
}
