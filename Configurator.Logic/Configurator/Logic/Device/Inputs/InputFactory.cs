/*
 * Builds the input list for a CPX model from a fixed table of wired and wireless counts. GetInput
 * picks the count for the type, and AddCPXInputs creates the wired inputs first, then the wireless
 * inputs numbered after them. Any non-CPX type throws an ArgumentException.
 */
using System;
using Configurator.Logic.Device.Inputs;
using Configurator.Logic.Device.Inputs.CPX;
namespace Configurator.Logic.Device.Inputs
{
    public static class InputFactory
    {
        /// <summary>
        /// Every model has seven wired inputs; the wireless count is 0, 9 or 25. These shared
        /// instances are only read, by AddCPXInputs.
        /// </summary>
        static readonly InputCount InputCountCPX200N = new InputCount() { WiredCount = 7, WirelessCount = 0 };
        static readonly InputCount InputCountCPX200NB = new InputCount() { WiredCount = 7, WirelessCount = 0 };
        static readonly InputCount InputCountCPX200NW = new InputCount() { WiredCount = 7, WirelessCount = 9 };
        static readonly InputCount InputCountCPX200NWB = new InputCount() { WiredCount = 7, WirelessCount = 9 };
        static readonly InputCount InputCountCPX220NWB = new InputCount() { WiredCount = 7, WirelessCount = 9 };
        static readonly InputCount InputCountCPX230NWB = new InputCount() { WiredCount = 7, WirelessCount = 25 };

        /// <summary>
        /// Returns a fresh collection on each call.
        /// </summary>
        public static InputCollection GetInput(DeviceType deviceType)
        {
            InputCollection coll;
            switch (deviceType)
            {
                case DeviceType.CPX200N:    
                    coll = AddCPXInputs(InputCountCPX200N, deviceType);
                    break;

                case DeviceType.CPX200NB:
                    coll = AddCPXInputs(InputCountCPX200NB, deviceType);
		    break;

                case DeviceType.CPX200NW:
                    coll = AddCPXInputs(InputCountCPX200NW, deviceType);
		    break;

                case DeviceType.CPX200NWB:
                    coll = AddCPXInputs(InputCountCPX200NWB, deviceType);
		    break;

                case DeviceType.CPX220NWB:
                    coll = AddCPXInputs(InputCountCPX220NWB, deviceType);
		    break;

                case DeviceType.CPX230NWB:
                    coll = AddCPXInputs(InputCountCPX230NWB, deviceType);
		    break;

                default:
                    throw new System.ArgumentException("InputFactory: Unknown device type!");
            }
            return coll;
        }

        /// <summary>
        /// Input numbers start at 1 and run without gaps across both kinds. For CPX230NWB the wired
        /// inputs are 1 to 7 and the wireless inputs 8 to 32.
        /// </summary>
        private static InputCollection AddCPXInputs(InputCount inputCount, DeviceType deviceType)
        {
            InputCollection collection = new InputCollection(); 
            for (int i = 1; i <= inputCount.WiredCount; i++)
            {
                collection.Add(new CPXInput(i, deviceType));
 	        }

            for (int i = 1; i <= inputCount.WirelessCount; i++)
            {
                // Wireless numbers continue after the last wired one: i = 1 gives WiredCount + 1.
                collection.Add(new CPXWirelessInput(inputCount.WiredCount + i, deviceType));
            }
            return collection;
        }

    }
}
