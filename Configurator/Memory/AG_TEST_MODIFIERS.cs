/*
 * Exposes a byte list of test modifier codes as boolean flags. Each getter checks whether its code
 * is in the list, and each setter appends that code only when it is given true.
 */
namespace Memory
{
	public class AG_TEST_MODIFIERS : ByteList
	{
		/// <summary>
		/// The same six code values as AG_EVENT_MODIFIERS; each property maps to one of them, for
		/// example IsGSMStatus uses 3.
		/// </summary>
		const byte CONST_TEST_MSG_EVENT_MODIFIER_POWER_STATUS = 6;
		const byte CONST_TEST_MSG_EVENT_MODIFIER_CONN_STATUS = 3;
		const byte CONST_TEST_MSG_EVENT_MODIFIER_SQ = 2;
		const byte CONST_TEST_MSG_EVENT_MODIFIER_BATT = 4;
		const byte CONST_TEST_MSG_EVENT_MODIFIER_ACCELERATION = 7;
		const byte CONST_TEST_MSG_EVENT_MODIFIER_LOCATION = 15;

		/// <summary>
		/// Passes 0 as its second base argument, where AG_EVENT_MODIFIERS passes 1.
		/// </summary>
		public AG_TEST_MODIFIERS()
			: base(0, 0, true)
		{
		}//AG_TEST_MODIFIERS

		public bool IsPowerStatus
		{
			get
			{ 
				return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_POWER_STATUS); 
			}
			set 
			{ 
				// Assigning false leaves the list unchanged, so a code appended earlier still
				// reads true.
				if (value)
					Append(CONST_TEST_MSG_EVENT_MODIFIER_POWER_STATUS); 	
			}
		}

		public bool IsGSMStatus
		{
			get
			{ 
				return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_CONN_STATUS); 
			}
			set 
			{ 
				if (value)
					Append(CONST_TEST_MSG_EVENT_MODIFIER_CONN_STATUS); 	
			}
		}

		public bool IsSignalLevel
		{
			get
			{ 
				return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_SQ); 
			}
			set 
			{ 
				if (value)
					Append(CONST_TEST_MSG_EVENT_MODIFIER_SQ); 	
			}
		}

		/// <summary>
		/// Reads and appends code 7, the ACCELERATION constant.
		/// </summary>
		public bool IsAvgCongestion
		{
			get
			{ 
				return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_ACCELERATION); 
			}
			set 
			{ 
				if (value)
					Append(CONST_TEST_MSG_EVENT_MODIFIER_ACCELERATION); 	
			}
		}

		public bool IsBatterySuspense
		{
			get
			{ 
				return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_BATT); 
			}
			set 
			{ 
				if (value)
					Append(CONST_TEST_MSG_EVENT_MODIFIER_BATT); 	
			}
		}

		public bool IsLocation
		{
			get
			{ 
				return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_LOCATION); 
			}
			set 
			{ 
				if (value)
					Append(CONST_TEST_MSG_EVENT_MODIFIER_LOCATION); 	
			}
		}

	} //AG_TEST_MODIFIERS
} //namespace Memory
