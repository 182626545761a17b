/*
 * Decodes a six-byte state record (category, state and a signed value) and renders it through a
 * static pattern, naming the category and the state from static tables. The tables are shared by
 * all instances. setCategoryName and setCategoryEvent replace entries in place, while
 * category_events_orig_codes has no setter here, so {2} always shows the built-in text. Unknown
 * category or state indexes print as plain numbers. These events are marked as system events and
 * drawn dark green in the log.
 */
using System;
using Configurator.Logic.Device.Events;
using System.Drawing;

namespace Configurator.Monitor
{
    public class MonitorEventStateEx : MonitorEventEx
    {
        /// <summary>
        /// Indexed by the category byte: 0 is GENERAL and 1 is PSTN.
        /// </summary>
        private static string[] category_names = {
                "GENERAL"
                ,"PSTN"
						};

        /// <summary>
        /// The outer index is the category and the inner index is the state: 7 GENERAL states and
        /// 17 PSTN states.
        /// </summary>
        private static string[][] category_events = {
				new string[]{				//category
						"SERVICE CABLE BEGIN",//state	
						"SERVICE CABLE END",//state	
						"GSM WATCHDOG",//state	
						"GPRS WATCHDOG",//state	
						"SIM ERROR",//state	
						"SIM OK",//state	
						"VOICE_LIMIT_EXCEEDED"//state	
						}
				,new string[]{				//category
						"PSTN_ONHOOK",//state	
						"PSTN_OFFHOOK",//state	
						"PSTN_DIALTONE_BEGIN",//state	
						"PSTN_DIALTONE_END",//state	
						"PSTN_DTMF_END",//state	
						"PSTN_TELNUM_VALID",//state	
						"PSTN_CID_FORMAT_INVALID",//state	
						"PSTN_CID_CRC_INVALID",//state	
						"PSTN_CID_VALID",//state	
						"PSTN_CID_KISSOFF",//state	
						"PSTN_CID_HANDSHAKE",//state	
						"PSTN_SIA_HANDSHAKE",//state	
						"PSTN_SIA_ACK",//state	
						"PSTN_SIA_NAK",//state	
						"PSTN_DTMF_HANDSHAKE_NONE",//state	
						"PSTN_SIGNALING_END",//state	
						"PSTN_IGNORE_NUMBER_DUE_TO_PSTN"//state	
						}
						};

        private static string[][] category_events_orig_codes = {
				new string[]{				//category
						"SERVICE CABLE BEGIN",//state	
						"SERVICE CABLE END",//state	
						"GSM WATCHDOG",//state	
						"GPRS WATCHDOG",//state	
						"SIM ERROR",//state	
						"SIM OK",//state	
						"VOICE_LIMIT_EXCEEDED"//state	
						}
				,new string[]{				//category
						"PSTN_ONHOOK",//state	
						"PSTN_OFFHOOK",//state	
						"PSTN_DIALTONE_BEGIN",//state	
						"PSTN_DIALTONE_END",//state	
						"PSTN_DTMF_END",//state	
						"PSTN_TELNUM_VALID",//state	
						"PSTN_CID_FORMAT_INVALID",//state	
						"PSTN_CID_CRC_INVALID",//state	
						"PSTN_CID_VALID",//state	
						"PSTN_CID_KISSOFF",//state	
						"PSTN_CID_HANDSHAKE",//state	
						"PSTN_SIA_HANDSHAKE",//state	
						"PSTN_SIA_ACK",//state	
						"PSTN_SIA_NAK",//state	
						"PSTN_DTMF_HANDSHAKE_NONE",//state	
						"PSTN_SIGNALING_END",//state	
						"PSTN_IGNORE_NUMBER_DUE_TO_PSTN"//state	
						}
						};
		private readonly byte category;
		private readonly byte state;
		private readonly int value;
		/// <summary>
		/// Only indexes that fall inside the table are changed; other indexes are ignored without
		/// error.
		/// </summary>
		public static void setCategoryName( int cat, string name ) {
			if( cat >= 0 && cat < category_names.Length )
				category_names[cat] = name;
		}
		public static void setCategoryEvent( int cat, int idx, string name ) {
			if( cat >= 0 && cat < category_events.Length ) {
				string[] s = category_events[cat];
				if( idx >= 0 && idx < s.Length ) {
					s[idx] = name;
				}
			}
		}
		public MonitorEventStateEx( IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset ):
        base( deviceEventManager, ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status ) {
			// The layout is category at offset, state at offset+1 and a little-endian int at
			// offset+2. A shorter buffer leaves all three at 0.
			if(input.Length >= offset+6) {
				category = input[offset];
				state = input[offset+1];
				value = Memory.Common.getLEInt( input, offset+2 );
			}
		}
		public override string ToString() {
			String val;
			// Category 1 state 4 is PSTN_DTMF_END, where the value is shown as a key. 0 gives "D
			// (CID: null)", 10 gives "0", and 11 to 15 give *, #, A, B and C with their CID
			// letters. Any other value is printed as a number.
			if(category == 1 && state == 4) {
				if(value == 0)
					val="D (CID: null)";
				else if( value == 10)
					val="0";
				else if(value == 11)
					val="* (CID: B)";
				else if(value == 12)
					val="# (CID: C)";
				else if(value == 13)
					val="A (CID: D)";
				else if(value == 14)
					val="B (CID: E)";
				else if(value == 15)
					val="C (CID: F)";
				else
					val = value.ToString();
			}
			else
				val = value.ToString();
			// Placeholders are swapped by plain text replacement. For example, category 1, state 4
			// and value 11 with the default pattern give "State PSTN PSTN_DTMF_END PSTN_DTMF_END *
			// (CID: B)".
			return _pattern
				.Replace( "{0}", getCategory(category) )
				.Replace( "{1}", getState(category, state) )
                .Replace("{2}", getStateOrig(category, state))
				.Replace( "{3}", val );
		}
        /// <summary>
        /// Uses the same lookup as getState, but on the table that the setters never change.
        /// </summary>
        public String getStateOrig(byte cat, byte state)
        {
            if (cat >= 0 && cat < category_events_orig_codes.Length)
            {
                string[] s = category_events_orig_codes[cat];
                if (state >= 0 && state < s.Length)
                {
                    return s[state];
                }
            }
            return state.ToString();
        }
		public static void setPattern( string pat ) {
			if( pat != null && pat.Length > 0 )
				_pattern = pat;
		}
		static private string _pattern = @"State {0} {1} {2} {3}";
		/// <summary>
		/// Reads the instance's category field. A value past the end of the table falls back to its
		/// number, so 2 gives "2".
		/// </summary>
		private string getCategory( byte cat ) {
			if( category < 0 || category >= category_names.Length )
				return category.ToString();
			return category_names[category];
		}
		private string getState( byte cat, byte state ) {
			if( cat >= 0 && cat < category_events.Length ) {
				string[] s = category_events[cat];
				if( state >= 0 && state < s.Length ) {
					return s[state];
				}
			}
			return state.ToString();
		}
        public override Color getColorForLogGUI()
        {
            return Color.DarkGreen;
        }
        public override Boolean isSystem()
        {
            return true;
        }
    }
}
