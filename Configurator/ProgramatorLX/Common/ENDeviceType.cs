using System;

namespace ProgramatorLX.Common
{
    /// <summary>
    /// Static general class used for deviceType utilities (validations)
    /// </summary>
    public class ENDeviceTypeUtil
    {
        /// <summary>
        /// Determines if names are enabled for inputs and outputs for a particular deviceType
        /// </summary>
        public static bool NamesEnabledForInputsAndOutputs(ENDeviceType deviceType)
        {
            // Only these three CPX models get names; CPX200N and CPX200NW share the "cp" SOLTAZO type
            // but return false here.
            return ENDeviceType.CPX220NWB == deviceType ||
                   ENDeviceType.CPX200NWB == deviceType ||
                   ENDeviceType.CPX200NB == deviceType;

        }
    }

    /// <summary>
    /// Static general class used for SOLTAZO type conversion from ENDeviceType
    /// </summary>
    public class ENDeviceTypeSOLTAZO
    {
        /// <summary>
        /// Returns one string for SOLTAZO that representes the type of analyzer: at,ag,cp,lx
        /// </summary>
        public static string SOLTAZOType(ENDeviceType type)
        {
            // GD30 (not GD30v2) and the PX models are not listed, so they fall to "lx" even though
            // getFamily gives them their own families.
            switch (type)
            {
                case ENDeviceType.ActiveTrack:
                case ENDeviceType.FPX:
                case ENDeviceType.RPX:
                case ENDeviceType.ActiveTrack2:
                    return "at";

                case ENDeviceType.ActiveGuard:
                    return "ag";

                case ENDeviceType.GD30v2:
                case ENDeviceType.CPX200N:
                case ENDeviceType.CPX200NW:
                case ENDeviceType.CPX200NWB:
                case ENDeviceType.CPX200NB:
                case ENDeviceType.CPX220NWB:
                    return "cp";

                default:
                    return "lx";
            }
        }
    }

    /// <summary>
    /// Static general class used for printing a ENDeviceType value
    /// </summary>
    public class ENDeviceTypePrinter
    {
        /// <summary>
        /// Only the four models whose display names differ from their enum member names are mapped;
        /// ToDeviceType reverses exactly these four strings.
        /// </summary>
        public static string ToString(ENDeviceType type)
        {
            switch (type)
            {
                case ENDeviceType.ActiveGuard:
                    return "Active Guard";

                case ENDeviceType.ActiveTrack:
                    return "Active Track";

                case ENDeviceType.ActiveTrack2:
                    return "Active Track 2";

                case ENDeviceType.GD30v2:
                    return "GD30.2";
            }
			
			// Any other value, including NONE, prints as its enum member name, which ToDeviceType
			// can parse back.
			return type.ToString();
        }
    }
    /// <summary>
    /// Static general class used for universal conversions of an ENDeviceType value
    /// </summary>
    public class ENDeviceTypeConverter
    {
        /// <summary>
        /// Converts a ENDeviceType value into his LxDevice.FAMILY_TYPE counterpart
        /// </summary>
        public static Memory.LxDevice.FAMILY_TYPE getFamily(ENDeviceType type)
        {
            if (type == ENDeviceType.ActiveGuard ||
                type == ENDeviceType.ActiveTrack ||
                type == ENDeviceType.ActiveTrack2 ||
                type == ENDeviceType.FPX || type == ENDeviceType.RPX)
            {
                return Memory.LxDevice.FAMILY_TYPE.FAMILY_AG;
            }
            else if (type == ENDeviceType.GD30 || type == ENDeviceType.GD30v2)
            {
                return Memory.LxDevice.FAMILY_TYPE.FAMILY_GD;
            }
            else if (type == ENDeviceType.CPX200N
                     || type == ENDeviceType.CPX200NB || type == ENDeviceType.CPX200NW
                     || type == ENDeviceType.CPX200NWB || type == ENDeviceType.CPX220NWB)
            {
                return Memory.LxDevice.FAMILY_TYPE.FAMILY_CP;
            }
            else if (type == ENDeviceType.PX100D || type == ENDeviceType.PX100N
                    || type == ENDeviceType.PX200N || type == ENDeviceType.PX200NB)
            {
                return Memory.LxDevice.FAMILY_TYPE.FAMILY_PX;
            }
            // Anything not matched above, including NONE, is treated as FAMILY_LX.
            return Memory.LxDevice.FAMILY_TYPE.FAMILY_LX;
        }

		/// <summary>
		/// Converts a type string into a ENDeviceType Value
		/// </summary>
		public static ENDeviceType ToDeviceType(string dev_type)
		{
			// A null string gives NONE.
			if (null != dev_type)
			{     
				// The display names are checked first because strings such as "GD30.2" or "Active
				// Guard" are not enum member names and would fail Enum.Parse. These comparisons
				// are ordinal and case-sensitive.
				if(dev_type.Equals("Active Guard"))
				{
					return ENDeviceType.ActiveGuard;
				}
				else if (dev_type.Equals("Active Track"))
				{
					return ENDeviceType.ActiveTrack;
				}
				else if(dev_type.Equals("Active Track 2"))
				{
					return ENDeviceType.ActiveTrack2;
				}
				else if(dev_type.Equals("GD30.2"))
				{
					return ENDeviceType.GD30v2;
				}
				else
				{
					try 
					{
						// Enum.Parse ignores case here, so "cpx200n" also matches. Numeric text
						// such as "3" also parses, even to a number with no named member. Empty or
						// unknown text throws and is turned into NONE.
						return (ENDeviceType)Enum.Parse(typeof(ENDeviceType),dev_type, true);
					} 
					catch (Exception) 
					{
						return ENDeviceType.NONE;
					}
				}
			}
			return ENDeviceType.NONE;
		}
    }
}
