/*
 * Builds a fixed list of zone models for one device type and passes load and save on to each zone
 * in list order. Wired zones come first with Ids 1 to 7, and wireless zones follow with Ids that
 * start again at 1, so a wireless zone's Id and its list position differ. GetInput and the name
 * helpers address zones by list position. SetInput and GetWiLessInputsIDList add 7 to a wireless
 * Id to turn it into a position or a one-based number. The name helpers build labels from the
 * localized "cblPartInput.Text" resource of InputsOutputs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using ProgramatorLX.Common;
using ProgramatorLX.Tabs.Cpx;

namespace ProgramatorLX.Model
{
    /// <summary>
    /// Holds 7 wired zones, then 9 wireless zones except on the two models with none.
    /// </summary>
    public class CPXInputModule
    {
        public List<CPXInputModel> InputList = new List<CPXInputModel>();
        /// <summary>
        /// Set to true only for the two device types tested in the constructor; every other type
        /// leaves it false.
        /// </summary>
        public Boolean enableMixedInput = false;
        public ENDeviceType devType;

        public CPXInputModule(ENDeviceType deviceType)
        {
            this.devType = deviceType;
            int std = 7;
            int nrWirelessInputs;
            if (deviceType == ENDeviceType.CPX200N ||
               deviceType == ENDeviceType.CPX200NB)
                nrWirelessInputs = 0;
            else
                nrWirelessInputs = 9;
            // Wired zone i gets Id i + 1, so list index 0 holds Id 1.
            for (int i = 0; i < std; i++)
            {
                InputList.Add(new CPXInputModel(i + 1));
            }
            // Wireless Ids restart at 1; with 9 wireless zones the list holds 16 entries, and
            // wireless Id 1 sits at index 7.
            for (int i = 0; i < nrWirelessInputs; i++)
            {
                InputList.Add(new CPXWirelessInputModel(i + 1));
            }
            if (deviceType == ENDeviceType.CPX200NWB ||
                deviceType == ENDeviceType.CPX220NWB)
                enableMixedInput = true;
        }

        /// <summary>
        /// Indexes by list position, not by Id; Ids start at 1 in each group.
        /// </summary>
        public CPXInputModel GetInput(int id)
        {
            // There is no range check, so an id outside 0 to Count - 1 makes the List indexer
            // throw ArgumentOutOfRangeException.
            return InputList[id];
        }

        public void SetInput(CPXInputModel input)
        {
            // Maps the one-based Id to its list position; wireless zones follow the 7 wired ones.
            int index = (int)input.Id - 1;
            // The exact type is compared, not "is", so a wireless Id 3 maps to index 2 + 7 = 9.
            if (input.GetType() == typeof(CPXWirelessInputModel))
                index += 7;
            InputList[index] = input;
        }

        /// <summary>
        /// Method for returning a array with the Id for the inputs set as
        /// wireless at this point
        /// </summary>
        /// <returns>Array with the Id for inputs set as wireless</returns>
        public int[] GetWiLessInputsIDList()
        {
            List<Int32> returnList = new List<Int32>();
            foreach (CPXInputModel item in InputList)
            {
                // A wired zone switched to wireless mode reports its own Id, and a wireless model
                // reports Id + 7; wireless Id 2 gives 9, which is also its one-based list
                // position.
                if (item.ZoneMode == (int)LXInputZoneMode.Wireless)
                    if (item.GetType() == typeof(CPXWirelessInputModel))
                        returnList.Add((int)item.Id + 7);
                    else
                        returnList.Add((int)item.Id);
            }

            return returnList.ToArray();
        }

        public void SaveDeviceData(Memory.Device device)
        {
            // Wired zones are written before wireless ones because the list keeps that order.
            for (int i = 0; i < InputList.Count; i++)
            {
                InputList[i].SaveDeviceData(device);
            }
        }

        public void LoadDeviceData(Memory.Device device)
        {
            for (int i = 0; i < InputList.Count; i++)
            {
                InputList[i].LoadDeviceData(device);
            }
        }

        /// <summary>
        /// Returns null for an index out of range; the shown number is one-based.
        /// </summary>
        public String GetInputLineName(int index)
        {
            ComponentResourceManager rm = new ComponentResourceManager(typeof(InputsOutputs));
            String PartitionInput = rm.GetString("cblPartInput.Text");

            // The resource lookup above runs even when the index is then rejected.
            if (index < 0 || index >= InputList.Count)
                return null;

            // Index 0 with no name gives the label followed by " 1"; with the name "Door" it gives
            // "1. Door".
            if (InputList[index].LineName == null || InputList[index].LineName == "")
                return PartitionInput + " " + (index + 1);
            else
                return (index + 1) + ". " + InputList[index].LineName;
        }

        public String GetInputLineNameWithoutDefaultName(int index)
        {
            ComponentResourceManager rm = new ComponentResourceManager(typeof(InputsOutputs));
            String PartitionInput = rm.GetString("cblPartInput.Text");

            if (index < 0 || index >= InputList.Count)
                return null;

            // Unlike GetInputLineName, an unnamed zone gives an empty string here instead of the
            // default label.
            if (InputList[index].LineName == null || InputList[index].LineName == "")
                return string.Empty;
            else
                return (index + 1) + ". " + InputList[index].LineName;
        }

        public String GetStandardInputLineName(int index)
        {
            ComponentResourceManager rm = new ComponentResourceManager(typeof(InputsOutputs));
            String PartitionInput = rm.GetString("cblPartInput.Text");

            if (index < 0 || index >= InputList.Count)
                return null;

            // Always the default label, whatever name the zone holds.
            return PartitionInput + " " + (index + 1);
        }

        public void SetInputLineName(int index, String name)
        {
            // An index out of range is ignored and nothing is stored.
            if (index >= 0 && index < InputList.Count)
                InputList[index].LineName = name;
        }
    }
}
