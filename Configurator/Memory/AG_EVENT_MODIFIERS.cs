/*
 * Exposes a byte list of modifier codes as boolean flags. Each getter checks whether its code is
 * in the list, and each setter appends that code when it is given true.
 */
namespace Memory
{
	public class AG_EVENT_MODIFIERS : ByteList
	{
		/// <summary>
		/// Codes kept in the list; each flag property reads and writes exactly one of these six
		/// values, for example IsLocation uses 15.
		/// </summary>
		const byte CONST_EVT_MSG_EVENT_MODIFIER_POWER_STATUS = 6;
		const byte CONST_EVT_MSG_EVENT_MODIFIER_CONN_STATUS = 3;
		const byte CONST_EVT_MSG_EVENT_MODIFIER_SQ = 2;
		const byte CONST_EVT_MSG_EVENT_MODIFIER_BATT = 4;
		const byte CONST_EVT_MSG_EVENT_MODIFIER_ACCELERATION = 7;
		const byte CONST_EVT_MSG_EVENT_MODIFIER_LOCATION = 15;

		/// <summary>
		/// Passes 1 as its second base argument, where AG_TEST_MODIFIERS passes 0.
		/// </summary>
		public AG_EVENT_MODIFIERS()
			: base(0, 1, true)
		{
		}//AG_EVENT_MODIFIERS

		public bool IsPowerStatus
		{
			get
			{
				return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_POWER_STATUS);
			}
			set
			{
				// Assigning false does not remove a code that is already present, so a flag set
				// earlier still reads true.
				if (value)
					Append(CONST_EVT_MSG_EVENT_MODIFIER_POWER_STATUS);
			}
		}

		public bool IsGSMStatus
		{
			get
			{
				return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_CONN_STATUS);
			}
			set
			{
				if (value)
					Append(CONST_EVT_MSG_EVENT_MODIFIER_CONN_STATUS);
			}
		}

		public bool IsSignalLevel
		{
			get
			{
				return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_SQ);
			}
			set
			{
				if (value)
					Append(CONST_EVT_MSG_EVENT_MODIFIER_SQ);
			}
		}

		/// <summary>
		/// Reads and appends code 7, the ACCELERATION constant.
		/// </summary>
		public bool IsAvgCongestion
		{
			get
			{
				return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_ACCELERATION);
			}
			set
			{
				if (value)
					Append(CONST_EVT_MSG_EVENT_MODIFIER_ACCELERATION);
			}
		}

		public bool IsBatterySuspense
		{
			get
			{
				return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_BATT);
			}
			set
			{
				if (value)
					Append(CONST_EVT_MSG_EVENT_MODIFIER_BATT);
			}
		}

		public bool IsLocation
		{
			get
			{
				return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_LOCATION);
			}
			set
			{
				if (value)
					Append(CONST_EVT_MSG_EVENT_MODIFIER_LOCATION);
			}
		}

	} //AG_EVENT_MODIFIERS
} //namespace Memory
