/*
 * Keeps SMS forwarding rules as source and destination number pairs and converts them to and from
 * device parameters. The device stores one list of distinct phone numbers and a separate list of
 * index pairs into that list. LoadDeviceData turns each index pair back into two strings.
 * SaveDeviceData builds the distinct number list first and then looks up each pair's indices in
 * it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Configurator.Logic.Device.Memory.Parameters.AG;
using Configurator.Logic.Device.Memory.Parameters.LX;

namespace Configurator.Model.ActiveTrackBP
{
    class ActiveTrackBPNotificationsModel
    {
        public static int SMSForwardNumbers_MAX = 5;

        /// <summary>
        /// Each entry is a two-element string array with the source number at index 0 and the
        /// destination at index 1.
        /// </summary>
        public ArrayList SMSForwardNumbers;

        public ActiveTrackBPNotificationsModel()
        {
            SMSForwardNumbers = new ArrayList();
        }

        public void InitModel()
        {
            SMSForwardNumbers.Clear();
        }

        public void LoadDeviceData(Memory.Device device)
        {
            SMSForwardNumbers.Clear();

            AG_SMSFORWARD_NUMBERS param_numbers = new AG_SMSFORWARD_NUMBERS(0);
            AGSmsForwardConfigParam param_forward = new AGSmsForwardConfigParam(null);

            // The list stays empty unless both parameters are read; when they are, each pair's
            // indices are resolved against the decoded number list.
            if (device.GetParam(param_numbers) && device.GetParam(param_forward))
            {
                param_numbers.PrepareStrListFromValue();
                param_forward.PrepareFromValue();

                for (int i = 0; i < param_forward.getNumberOfPairs(); i++)
                {
                    SMSForwardNumbers.Add(new string[] { 
                        param_numbers.Get(param_forward.getPair(i).source_idx),
                        param_numbers.Get(param_forward.getPair(i).destination_idx)
                    });
                }
            }
        }

        public void SaveDeviceData(Memory.Device device)
        {
            // Emergency strings and GPS options are cleared on every save.
            device.SetParam(new AG_ENERGENCY(String.Empty));
            device.SetParam(new AG_EMERGENCY_PANIC(String.Empty));
            device.SetParam(new AG_EMERGENCY_RFID(String.Empty));
            device.SetParam(new AG_EMERGENCY_GPS(String.Empty));

            device.SetParam(new AT_GPS_OPTIONS(0));

            // The number list is built and encoded first, since the pair map below takes its
            // indices from param_numbers.
            AG_SMSFORWARD_NUMBERS param_numbers = new AG_SMSFORWARD_NUMBERS( PrepareSMSForwardNumbers() );
            param_numbers.PrepareValue();                
            device.SetParam(param_numbers);

            ArrayList map = new ArrayList();
            // Indices come from GetIndex, not from list position. For pairs [A,B] and [A,C] the
            // number list holds A, B and C once each, and the map gets the indices of A,B and of
            // A,C.
            foreach (String[] pair in this.SMSForwardNumbers)
                map.Add(new s_pair_t( (ushort) param_numbers.GetIndex(pair[0]), (ushort) param_numbers.GetIndex(pair[1]) ));

            AGSmsForwardConfigParam param_forward = new AGSmsForwardConfigParam(map);

            param_forward.PrepareValue();
            device.SetParam(param_forward);
        }

        /// <summary>
        /// Collects every number used as a source or destination exactly once. The Hashtable serves
        /// only to skip duplicates, and the order of its keys is not defined.
        /// </summary>
        private ICollection PrepareSMSForwardNumbers()
        {
            Hashtable map = new Hashtable();

            foreach (String[] pair in SMSForwardNumbers)
            {
                if (!map.Contains(pair[0])) //source
                    map.Add(pair[0], pair[0]);
                if (!map.Contains(pair[1])) //destination
                    map.Add(pair[1], pair[1]);
            };

            return map.Keys;
        }
    }
}
