/*
 * Describes a model's parameter layout. DeviceParamCount gives how many parameters of each storage
 * kind a model has. DeviceParameters pairs such a count with a dictionary from Param to
 * DeviceParamProperties, which holds label, default, range, group and display order. Entries are
 * added through the two AddProperties overloads and removed with DelProperty.
 */
using System;
using System.Collections.Generic;
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory
{
    /// <summary>
    /// Every count is a uint auto-property with no initialiser, so any kind a model leaves unset is
    /// 0.
    /// </summary>
    public class DeviceParamCount
    {
        public uint Byte { get; set; }
        public uint Word { get; set; }
        public uint Dword { get; set; }
        public uint Str8 { get; set; }
        public uint Str16 { get; set; }
        public uint Str32 { get; set; }
        public uint Str64 { get; set; }
        public uint Str128 { get; set; }
        public uint Str256 { get; set; }
        public uint Dta { get; set; }
        public uint Str { get; set; }
    }

    public class DeviceParamProperties
    {
        public string Label = "";
        /// <summary>
        /// Min, Max and Default are object, so the int values stored by AddProperties are boxed,
        /// and readers must unbox them as int.
        /// </summary>
        public object Min;
        public object Max;
        public object Default;
        public ParamGroup Group;
        public int Order;

        public DeviceParamProperties() { }

        public DeviceParamProperties(object def, object min, object max, string label, ParamGroup group = ParamGroup.None, int order = 0)
        {
            Default = def;
            Min = min;
            Max = max;
            Label = label;
            Group = group;
            Order = order;
        }
    }

    public class DeviceParameters
    {
        public DeviceParamCount Count;
        public SerializableDictionary<Param, DeviceParamProperties> Properties;

        public DeviceParameters()
        {
            Count = new DeviceParamCount();
            Properties = new SerializableDictionary<Param, DeviceParamProperties>();
        }

        public void AddProperties(Param param, string label, ParamGroup group, int order)
        {
            // Default, Min and Max are all stored as boxed int 0; only label, group and order
            // carry information.
            Properties.Add(param, new DeviceParamProperties(0, 0, 0, label, group, order));
        }

        public void AddProperties(Param param, int Default, int Min, int Max, string label)
        {
            // Group stays ParamGroup.None and Order stays 0 through the constructor's optional
            // arguments.
            Properties.Add(param, new DeviceParamProperties(Default, Min, Max, label));
        }

        public void DelProperty(Param param)
        {
            // The ContainsKey check makes deleting an absent param a no-op.
            if (Properties.ContainsKey(param))
            {
                Properties.Remove(param);
            }
        }
    }
}
