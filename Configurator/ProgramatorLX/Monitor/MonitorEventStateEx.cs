/*
 * Decodes a state-change event made of a category byte, a state byte and a signed 32-bit
 * little-endian value, and formats it through a shared pattern. The text fills {0} with the
 * category name, {1} with the state name from the editable table, {2} with the name from the fixed
 * table, and {3} with the value. For the PSTN DTMF end state, the value is shown as a key symbol
 * instead. The tables and the pattern are static, so the setters change how every event of this
 * type is displayed from then on.
 */
using System;
using Memory;
using System.Drawing;

namespace ProgramatorLX.Monitor
{
    /// <summary>
    /// MonitorEventStateEx
    /// </summary>
    public class MonitorEventStateEx : MonitorEventEx
    {
        private readonly byte category;
        private readonly byte state;
        private readonly int value;
        
        public MonitorEventStateEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            :base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
        {
            // Six bytes are needed: category, state and a 4-byte value. If fewer remain, all three
            // stay 0, which formats as category 0, state 0 with value 0.
            if (input.Length >= offset + 6)
            {
                category = input[offset];
                state = input[offset+1];
                value = Memory.Common.getLEInt(input, offset + 2);
            }
        }
        /// <summary>
        /// Indexed by the category byte; category_events is indexed first by category, then by
        /// state.
        /// </summary>
        private static string[] category_names = {"GENERAL","PSTN"};
        private static string[][] category_events = 
        {
			new string[] {"SERVICE CABLE BEGIN","SERVICE CABLE END","GSM WATCHDOG","GPRS WATCHDOG","SIM ERROR","SIM OK","VOICE_LIMIT_EXCEEDED" },
			new string[] {"PSTN_ONHOOK","PSTN_OFFHOOK","PSTN_DIALTONE_BEGIN","PSTN_DIALTONE_END","PSTN_DTMF_END"
			,"PSTN_TELNUM_VALID","PSTN_CID_FORMAT_INVALID","PSTN_CID_CRC_INVALID","PSTN_CID_VALID","PSTN_CID_KISSOFF"
			,"PSTN_CID_HANDSHAKE","PSTN_SIA_HANDSHAKE","PSTN_SIA_ACK","PSTN_SIA_NAK","PSTN_DTMF_HANDSHAKE_NONE"
			,"PSTN_SIGNALING_END","PSTN_IGNORE_NUMBER_DUE_TO_PSTN" },
		};
        /// <summary>
        /// Holds the same names as category_events, but setCategoryEvent never writes here, so {2}
        /// keeps these names when the displayed ones are replaced.
        /// </summary>
        private static string[][] category_events_orig_codes = 
        {
			new string[] {"SERVICE CABLE BEGIN","SERVICE CABLE END","GSM WATCHDOG","GPRS WATCHDOG","SIM ERROR","SIM OK","VOICE_LIMIT_EXCEEDED" },
			new string[] {"PSTN_ONHOOK","PSTN_OFFHOOK","PSTN_DIALTONE_BEGIN","PSTN_DIALTONE_END","PSTN_DTMF_END"
			,"PSTN_TELNUM_VALID","PSTN_CID_FORMAT_INVALID","PSTN_CID_CRC_INVALID","PSTN_CID_VALID","PSTN_CID_KISSOFF"
			,"PSTN_CID_HANDSHAKE","PSTN_SIA_HANDSHAKE","PSTN_SIA_ACK","PSTN_SIA_NAK","PSTN_DTMF_HANDSHAKE_NONE"
			,"PSTN_SIGNALING_END","PSTN_IGNORE_NUMBER_DUE_TO_PSTN" },
		};

        // defaluktowa wartosc wzoru do wyswietlania tego typu eventow; wartosc mozna zmienic poprzez setPattern
        private static string _pattern = "State {0} {1} {2} {3}";

        /// <summary>
        /// Category indices outside the table are ignored.
        /// </summary>
        public static void setCategoryName(int cat, string name)
        {
            if(cat >= 0 && cat < category_names.Length)
            {
                category_names[cat] = name;
            }
        }

        /// <summary>
        /// The change applies only when both the category and the state index fall inside the
        /// tables; otherwise nothing happens.
        /// </summary>
        public static void setCategoryEvent(int cat, int idx, string name)
        {
            if(cat >= 0 && cat < category_events.Length)
            {
                string[] e = category_events[cat];
                if(idx >= 0 && idx < e.Length) e[idx] = name;
            }
        }
        
        // override bo chce wlasne drukowanie wedlug wzoru
        public override string ToString()
        {
            string s;
            // Category 1, state 4 is PSTN_DTMF_END in the default tables, and here the value is a
            // key code: 0 and 10 to 15 map to symbols. For example, value 11 gives "* (CID: B)"
            // and value 7 gives "7".
            if(category == 1 && state == 4)
            {
                if(value == 0)
                {
                    s = "D (CID: null)";
                }
                else if(value == 10)
                {
                    s = "0";
                }
                else if(value == 11)
                {
                    s = "* (CID: B)";
                }
                else if(value == 12)
                {
                    s = "# (CID: C)";
                }
                else if(value == 13)
                {
                    s = "A (CID: D)";
                }
                else if(value == 14)
                {
                    s = "B (CID: E)";
                }
                else if(value == 15)
                {
                    s = "C (CID: F)";
                }
                else
                {
                    s = ""+value;
                }
            }
            else
            {
                s = ""+value;
            }

            // Each placeholder is replaced wherever it appears, so a custom pattern may leave any
            // of them out or repeat them.
            return _pattern.Replace("{0}", getCategory(category)).Replace("{1}", getState(category, state)).Replace("{2}", getStateOrig(category, state)).Replace("{3}", s)
		    ;
        }

        /// <summary>
        /// Falls back to the state number as text when the category or state is outside the table;
        /// for example, category 1 with state 40 gives "40".
        /// </summary>
        public string getStateOrig(byte cat, byte state)
        {
            if(cat >= 0 && cat < category_events_orig_codes.Length) 	
            {
                string[] e = category_events_orig_codes[cat];
				
                if(state >= 0 && state < e.Length) return e[state];
            }
            return ""+state;
        }
        
        // metoda przyjmuje wzor ktory defakto ma byc uzywany
        public static void setPattern(string pat)
        {
            if(pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }
        // metoda przyjmuje surowy kod z gorniej i spogladajac na tablice z gory zwraca odpowiednie wyrazienie defakto To jest tlumaczenie na jezyk dla UI; dwoch metod bo trzeba wyswietlac surowe i bez tlumaczenia do logowania 
        private String getCategory(byte cat)
        {
            // Uses the event's own category field, and a category beyond the table prints as its
            // number.
            if(this.category < 0 || this.category >= category_names.Length) return ""+this.category;
            return category_names[this.category];
        }
		
        private String getState(byte cat, byte state)
        {
            if(cat >= 0 && cat < category_events.Length) 	
            {
                String[] e = category_events[cat];
				
                if(state >= 0 && state < e.Length) return e[state];
            }
            return ""+state;
        }	

        public override Color getColorForLogGUI()
        {
            return Color.DarkGreen;
        }

        override public bool isSystem()
        {
            return true;
        }
    }
}
