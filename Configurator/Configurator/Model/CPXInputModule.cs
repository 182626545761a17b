/*
 * Wraps the input collection that InputFactory builds for one device type and gives the rest of
 * the configurator index-based access to it. Each input is treated as a CPXInput for its zone mode
 * and line name, and as an IMemorizedModule when copying settings to and from device memory, so
 * saving and loading just walk the collection in order. The naming helpers build display strings
 * from each input's special id and its optional line name.
 */
using System;
using System.Collections.Generic;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Inputs;
using Configurator.Logic.Device.Inputs.CPX;
using Configurator.Resources;
using Memory;

namespace Configurator.Model
{
    public class CPXInputModule
    {
        public Boolean enableMixedInput;
        public DeviceType devType;

        public InputCollection InputCollection { get; set; }

        public CPXInputModule(DeviceType deviceType)
        {
            InputCollection = new InputCollection();
            devType = deviceType;
            // Set once from the device type and not changed anywhere here.
            enableMixedInput = DeviceHas.MixedInput(deviceType);
            InputCollection = InputFactory.GetInput(deviceType);
        }

        public IInput GetInput(Int32 id)
        {
            return InputCollection[id];
        }

        public void SetInput(IInput input)
        {
            InputCollection[input.Id] = input;
        }

        public Int32[] GetWiLessInputsIDList()
        {
            List<Int32> ids = new List<Int32>();
            foreach (IInput input in InputCollection)
            {
                // Collects the Id of every input whose zone mode is 6, in collection order. An
                // input that is not a CPXInput makes the cast throw.
                if (((CPXInput)input).ZoneMode == 6)
                    ids.Add(input.Id);
            }
            return ids.ToArray();
        }

        public void SaveDeviceData(Device device)
        {
            // Each input writes its own settings into the device memory. An input that does not
            // implement IMemorizedModule throws InvalidCastException.
            for (Int32 i = 0; i < InputCollection.Count; i++)
            {
                ((IMemorizedModule)InputCollection[i]).SaveModuleToMemory(device.Memory);
            }
        }

        public void LoadDeviceData(Device device)
        {
            for (Int32 i = 0; i < InputCollection.Count; i++)
            {
                ((IMemorizedModule)InputCollection[i]).LoadMemoryToModule(device.Memory);
            }
        }

        /// <summary>
        /// Same walk as the Device overload, but it reads from the model's MemoryMap.
        /// </summary>
        public void LoadDeviceData(IDeviceModel device)
        {
            for (Int32 i = 0; i < InputCollection.Count; i++)
            {
                ((IMemorizedModule)InputCollection[i]).LoadMemoryToModule(device.MemoryMap);
            }
        }

        /// <summary>
        /// The index is zero-based, and an index out of range gives null. With special id "3", an
        /// empty name gives the localized zone text plus " 3", and the name "Door" gives "3. Door".
        /// </summary>
        public string GetInputLineName(Int32 index)
        {
            if (index < 0 || index >= InputCollection.Count)
                return null;

            string specialId = InputCollection[index].GetSpecialId();
            string lineName = ((CPXInput)InputCollection[index]).LineName;
            if (lineName == null || lineName == "")
                return LocalResource.Zone + " " + specialId;

            return specialId + ". " + lineName;
        }

        /// <summary>
        /// Unlike GetInputLineName, an unnamed input gives an empty string instead of the default
        /// zone text.
        /// </summary>
        public string GetInputLineNameWithoutDefaultName(Int32 index)
        {
            if (index < 0 || index >= InputCollection.Count)
                return null;

            string specialId = InputCollection[index].GetSpecialId();
            string lineName = ((CPXInput)InputCollection[index]).LineName;
            if (string.IsNullOrEmpty(lineName))
                return string.Empty;

            return specialId + ". " + lineName;
        }

        public string GetStandardInputLineName(Int32 index)
        {
            if (index < 0 || index >= InputCollection.Count)
                return null;

            return LocalResource.Zone + " " + InputCollection[index].GetSpecialId();
        }

        /// <summary>
        /// Takes a one-based number, so num 1 reads index 0. Out of range returns "", while an
        /// input without its own line name returns null, so only a real user-given name comes back.
        /// </summary>
        public string getInputName(Int32 num)
        {
            Int32 index = num - 1;
            if (index < 0 || index >= InputCollection.Count)
                return "";

            string standardName = GetStandardInputLineName(index);
            string lineName = GetInputLineName(index);
            string name = ((CPXInput)InputCollection[index]).LineName;
            if (lineName == standardName || name == "" || name == null)
                return null;

            return name;
        }

        public void SetInputLineName(Int32 index, string name)
        {
            if (index >= 0 && index < InputCollection.Count)
            {
                ((CPXInput)InputCollection[index]).LineName = name;
            }
        }
    }
}
