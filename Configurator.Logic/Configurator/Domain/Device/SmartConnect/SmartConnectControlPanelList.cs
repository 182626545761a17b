/*
 * Builds the selectable list of SmartConnect control panel types from the
 * SmartConnectControlPanelType enum. Each member with a Description becomes an item with its
 * numeric type, that description as its name, and a code-required flag read from
 * SmartConnectCodeRequired. Callers then look up the flag by numeric type, and can relabel the
 * first entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace Domain.Device.SmartConnect
{
	/// <summary>
	/// Placed on enum members; members without this attribute get a code-required flag of false.
	/// </summary>
	public class SmartConnectCodeRequiredAttribute : Attribute
	{
		public bool Value { get; set; }

		public SmartConnectCodeRequiredAttribute(bool value)
		{
			Value = value;
		}
	}

    public class SmartConnectControlPanelList: List<SmartConnectControlPanelListItem>
    {
        public SmartConnectControlPanelList()
        {
            var values = Enum.GetValues(typeof(SmartConnectControlPanelType));

            foreach (var v in values)
            {
	            bool codeRequired = false;
	            var codeRequiredAttribute = Configurator.Logic.Common.Functions.GetEnumAttribute((SmartConnectControlPanelType) v, typeof(SmartConnectCodeRequiredAttribute), true);
	            if (codeRequiredAttribute != null)
	            {
		            codeRequired = ((SmartConnectCodeRequiredAttribute)codeRequiredAttribute).Value;
	            }

				var descriptionAttribute = Configurator.Logic.Common.Functions.GetEnumAttribute((SmartConnectControlPanelType) v, typeof(DescriptionAttribute), true);

	            // Members without a Description are left out of the list entirely.
	            if (descriptionAttribute != null)
	            {
		            Add(new SmartConnectControlPanelListItem { ControlPanelType = (UInt16)(int)v, ControlPanelName = ((DescriptionAttribute) descriptionAttribute).Description, ControlPanelCodeRequired = codeRequired });
	            }
	        }
        }
        public bool CodeRequired(int panelType)
        {
            // An unknown type makes SingleOrDefault return null and a duplicate type makes it
            // throw; the catch turns both into false.
            try
            {
				return this.SingleOrDefault(x => x.ControlPanelType == panelType).ControlPanelCodeRequired;
            }
            catch (Exception)
            {
                return false;
            }
        }

		public void SetFirstElementLabel(string label)
		{
			// Does nothing on an empty list; otherwise it renames the entry for the first enum
			// value, in Enum.GetValues order, that has a Description.
			if (Count > 0)
			{
				this.First().ControlPanelName = label;
			}
		}
    }

    public class SmartConnectControlPanelListItem
    {
        public UInt16 ControlPanelType { get; set; }
        public String ControlPanelName { get; set; }
        public bool ControlPanelCodeRequired { get; set; }
        /// <summary>
        /// Alias for ControlPanelType; both read and write the same stored number.
        /// </summary>
        public UInt16 Value { 
            get { return ControlPanelType; } 
            set { ControlPanelType = value; }
        }
    }
}
