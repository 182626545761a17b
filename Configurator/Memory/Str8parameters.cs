/*
 * Defines STR8 string slots: Str8Param converts a string to the fixed STR8 byte length through
 * Common.ConvertStringToBytes and reads it back with ConvertBytesToString. Each subclass only
 * fixes its slot Index, 0 to 12, so slot n lies n × STR8 bytes after the STR8 table's begin.
 * Memory.SetParam and GetParam move Value between the object and the map.
 */
using System;
using Configurator.Logic.Device.Memory;

namespace Memory
{
    public class Str8Param : Param
    {
        /// <summary>
        /// The string is converted before the base constructor runs, so Value already has the STR8
        /// byte form when Memory.SetParam is called.
        /// </summary>
        public Str8Param(int iIndex, string oValue) : base(ParamType.STR8, ParamLength.STR8, iIndex, Common.ConvertStringToBytes(oValue, (int)ParamLength.STR8))
        { }
        public void Set(string strValue)
        {
            // Replaces Value with a new converted array instead of writing into the old one, so
            // arrays handed out earlier keep their old text.
            this.Value = Common.ConvertStringToBytes(strValue, (int)ParamLength.STR8);
        }

        public string Get()
        {
            // Reads back through the same STR8 length used when writing, so text stored by Set or
            // loaded by GetParam is converted the same way.
            return Common.ConvertBytesToString(this.Value, (int)ParamLength.STR8);
        }
    }

    public class SERVICE_CODE : Str8Param
    {
        public SERVICE_CODE(string strValue) : base(0, strValue)
        { }
    }

    public class PIN_CODE : Str8Param
    {
        public PIN_CODE(string strValue) : base(1, strValue)
        { }
    }

    public class PORT_NUMBER : Str8Param
    {
        public PORT_NUMBER(string strValue) : base(2, strValue)
        { }
    }

    public class PORT_NUMBER_SECONDARY : Str8Param
    {
        public PORT_NUMBER_SECONDARY(string strValue) : base(3, strValue)
        { }
    }

    public class SMS_VALIDITY_PERIOD_TESTS : Str8Param
    {
        public SMS_VALIDITY_PERIOD_TESTS(string strValue) : base(4, strValue)
        { }
    }

    public class SMS_VALIDITY_PERIOD_EVENTS : Str8Param
    {
        public SMS_VALIDITY_PERIOD_EVENTS(string strValue) : base(5, strValue)
        { }
    }

    public class SMS_VALIDITY_PERIOD_NOTIFICATIONS : Str8Param
    {
        public SMS_VALIDITY_PERIOD_NOTIFICATIONS(string strValue) : base(6, strValue)
        { }
    }

    public class SMS_VALIDITY_PERIOD_RESPONSES : Str8Param
    {
        public SMS_VALIDITY_PERIOD_RESPONSES(string strValue) : base(7, strValue)
        { }
    }

    public class SERVICE_CODE_INSTALLER : Str8Param 
    {
        public SERVICE_CODE_INSTALLER(string strValue) : base(8, strValue)
        {}
    }

    public class PSTN_PREFIX_AUTO : Str8Param {
        public PSTN_PREFIX_AUTO(string strValue) : base(9, strValue)
        { }
    }

    public class PSTN_PREFIX_PSTN : Str8Param {
        public PSTN_PREFIX_PSTN(string strValue) : base(10, strValue)
        { }
    }
    
    public class PSTN_PREFIX_GSM : Str8Param 
    {
        public PSTN_PREFIX_GSM(string strValue) : base(11, strValue)
        { }
    }

    public class PSTN_PREFIX_SERVER : Str8Param
    {
        public PSTN_PREFIX_SERVER(string strValue) : base(12, strValue)
        { }
    }
}
