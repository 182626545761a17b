/*
 * Decodes a status reply into flags for eight inputs, two outputs, the sabSwitch input, two zones
 * and the accu, power and phone line checks. Each entry of MultipleResults describes one element;
 * the constructor first collects its state, blk, num and element name, then sets the matching
 * flag. A value that is missing or fails to parse leaves the flags as they were, since the
 * exceptions are caught. ToString prints the flags compactly for display.
 */
using System;
using System.Text;
using DraveTra.Driver.Helpers;

namespace DraveTra.Driver.Helpers
{
    public class OSMPXLXState
    {
        private bool[] inputState;
        private bool[] inputLock;
        private bool[] outputState;
        private bool accuOK;
        private bool powerOK;
        private bool phoneLineOK;
        private bool zone1Arm;
        private bool zone2Arm;
        private bool inputSabState;
        private bool inputSabLock;

        /// <summary>
        /// Internal use only
        /// </summary>
        /// <param name="results"></param>
        internal OSMPXLXState(SOLTAZOCommandResults results)
        {
            // Array sizes fix the ranges: input numbers 1 to 8 and output slots 0 and 1.
            inputState = new bool[8];
            inputLock = new bool[8];
            outputState = new bool[2];
            foreach (SOLTAZOCommandResult[] resultArray in results.MultipleResults)
            {
                String state = null, locked = null, num = null, ele = null;
                foreach (SOLTAZOCommandResult result in resultArray)
                {
                    try
                    {
                        switch (result.Name)
                        {
                            case "state":
                                state = result.Value;
                                break;
                            case "blk":
                                locked = result.Value;
                                break;
                            case "num":
                                num = result.Value;
                                break;
                            // This value selects which flag the element's other values update
                            // below.
                            case "$drvElementName$":
                                ele = result.Value;
                                break;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                try
                {
                    int x;
                    if(ele != null)
                        switch (ele){
                            case "zone":
                                x = Int32.Parse(num);
                                // Zone 1 sets zone1Arm; any other parsed number sets zone2Arm.
                                if (x == 1)
                                {
                                    zone1Arm = "ON".Equals(state);
                                }
                                else
                                {
                                    zone2Arm = "ON".Equals(state);
                                }
                                break;
                            case "output":
                                // num "aux" maps to outputState[0] and any other value, including
                                // null, to outputState[1].
                                x = (num == "aux" ? 0 : 1);
                                outputState[x] = "ON".Equals(state);
                                break;
                            case "input":
                                // Inputs are numbered from one, e.g. num "3" updates index 2; a
                                // number outside 1..8 throws and the catch leaves the arrays
                                // untouched.
                                x = Int32.Parse(num);
                                inputLock[x - 1] = "ON".Equals(locked);
                                inputState[x - 1] = "ON".Equals(state);
                                break;
                            case "accu":
                                // accu and power count as good on "OK", while phoneLine and the
                                // other flags need "ON".
                                accuOK = "OK".Equals(state);
                                break;
                            case "power":
                                powerOK = "OK".Equals(state);
                                break;
                            case "phoneLine":
                                phoneLineOK = "ON".Equals(state);
                                break;
                            case "sabSwitch":
                                inputSabLock = "ON".Equals(locked);
                                inputSabState = "ON".Equals(state);
                                break;
                        }
                }
                catch (Exception)
                {
                }
            }
        }
        public override string ToString()
        {
            // Each input prints as number=state:lock, e.g. "in[3]=1:L" for an active locked input;
            // the sabSwitch input appears as in[tmp] and outputs are numbered from one.
            System.Text.StringBuilder sb = new StringBuilder("in[1]=" + (this.inputState[0] ? "1" : "0") + ":" + (this.inputLock[0] ? "L" : "U"));
            for (int i = 1; i < this.inputState.Length; i++)
                sb.Append(" in[" + (i + 1) + "]=" + (this.inputState[i] ? "1" : "0") + ":" + (this.inputLock[i] ? "L" : "U"));
            sb.Append(" in[tmp]=" + (this.inputSabState ? "1" : "0") + ":" + (this.inputSabLock ? "L" : "U"));
            for (int i = 0; i < this.outputState.Length; i++)
                sb.Append(" out[" + (i + 1) + "]=" + (this.outputState[i] ? "1" : "0"));
            sb.Append(" acc=" + (this.accuOK ? "1" : "0"));
            sb.Append(" pwr=" + (this.powerOK ? "1" : "0"));
            sb.Append(" phn=" + (this.phoneLineOK ? "1" : "0"));
            sb.Append(" z1a=" + (this.zone1Arm ? "1" : "0"));
            sb.Append(" z2a=" + (this.zone2Arm ? "1" : "0"));
            return sb.ToString();
        }
    }
}
