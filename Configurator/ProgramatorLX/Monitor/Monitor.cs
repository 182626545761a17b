/*
 * Decodes the payload bytes of device monitor messages into event objects, one class per message
 * kind. Each constructor passes a timestamp, a hundredths value and two signal fields to the
 * MonitorEvent base, then reads its own payload from a byte array starting at the given offset.
 * The payloads are fixed little-endian fields, a null-terminated string, or a count-prefixed list
 * of id/length/value items, and most constructors leave fields at zero or null when the array is
 * too short. The report and communication classes build their text by replacing {0}, {1} and {2}
 * in static patterns that setPattern can swap at run time, so a new pattern applies to every
 * instance of that class. Fragmented-message and communication events also merge with later
 * events: getMixedMessageType marks which events open a merge, MixMessage appends a later event's
 * text, and MixEnd says whether the merge is complete.
 */
using MixedMessageType = Configurator.Logic.Monitor.MixedMessageType;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using ProgramatorLX.Monitor;
using ProgramatorLX;

namespace ProgramatorLX.Monitor
{
	/// <summary>
	/// Debug text event whose payload is one level byte at offset followed by a null-terminated
	/// string. The check only requires the level byte to exist. With no byte at offset, level stays
	/// 0 and info stays null, which ToString prints as an empty tail after "DebugString[0] ".
	/// </summary>
	public class MonitorEventDebugString : MonitorEvent
	{
		protected readonly byte level;
		protected string info { get; private set; }

		public MonitorEventDebugString(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
			: base(ev, hundreth, sq_Sq, sq_Ber)
		{
			if (input.Length >= offset + 1)
			{
				this.level = input[offset];
				bool b = false;
				// The flag written through the ref parameter goes into a throwaway local and is
				// never read, unlike the fragmented and communication events, which keep it for
				// MixEnd or isNullCharFound.
				info = getNullTerminatedString(input, offset + 1, ref b);
			}
		}

		public override string ToString()
		{
			return "DebugString[" + level + "] " + info;
		}

		public override bool isDebug()
		{
			return true;
		}
	}

	/// <summary>
	/// Decodes exactly as its base class, and its two overrides return the same values as the base
	/// ones, so only the runtime type tells the two apart.
	/// </summary>
	public class MonitorEventString : MonitorEventDebugString
	{
		public MonitorEventString(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
			: base(ev, hundreth, sq_Sq, sq_Ber, input, offset)
		{
		}

		public override string ToString()
		{
			return "DebugString[" + level + "] " + info;
		}

		public override bool isDebug()
		{
			return true;
		}
	}

	/// <summary>
	/// System Status Message.
	/// </summary>
	public class MonitorEventStatus : MonitorEvent
	{
		private readonly ushort inputs;
		private readonly ushort locks;
		private readonly ushort outputs;
		private readonly ushort partitions;
		private readonly ushort bat_voltage;
		private readonly ushort ac_voltage;
		private readonly ushort pstn_voltage;
		private readonly ushort pstn_threshold;
		private readonly ushort failures;
		private readonly ushort timeouts;
		private readonly ushort input_tampers;

		/// <summary>
		/// Reads ten little-endian 16-bit values, in field order, from the first 20 payload bytes
		/// (offset+0 is inputs, offset+18 is timeouts). It reads input_tampers from bytes 20–21
		/// only when the array reaches 22 bytes past offset. Shorter payloads leave the skipped
		/// fields at zero: 21 available bytes fill the first ten fields and leave input_tampers at
		/// 0, while 19 bytes fill none.
		/// </summary>
		public MonitorEventStatus(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
			: base(ev, hundreth, sq_Sq, sq_Ber)
		{
			if (input.Length >= offset + 20)
			{
				this.inputs = Memory.Common.getLEUshort(input, offset + 0);
				this.locks = Memory.Common.getLEUshort(input, offset + 2);
				this.outputs = Memory.Common.getLEUshort(input, offset + 4);
				this.partitions = Memory.Common.getLEUshort(input, offset + 6);
				this.bat_voltage = Memory.Common.getLEUshort(input, offset + 8);
				this.ac_voltage = Memory.Common.getLEUshort(input, offset + 10);
				this.pstn_voltage = Memory.Common.getLEUshort(input, offset + 12);
				this.pstn_threshold = Memory.Common.getLEUshort(input, offset + 14);
				this.failures = Memory.Common.getLEUshort(input, offset + 16);
				this.timeouts = Memory.Common.getLEUshort(input, offset + 18);
			}
			if (input.Length >= offset + 22)
			{
				this.input_tampers = Memory.Common.getLEUshort(input, offset + 20);
			}
		}

		public ushort getInputs()
		{
			return inputs;
		}

		/// <summary>
		/// Returns zero both when the device sent 0 and when the payload was shorter than 22 bytes;
		/// this value alone cannot tell the two cases apart.
		/// </summary>
		public ushort getInputTampers()
		{
			return input_tampers;
		}

		public ushort getLocks()
		{
			return locks;
		}

		public ushort getOutputs()
		{
			return outputs;
		}

		public ushort getPartitions()
		{
			return partitions;
		}

		public ushort getBatVoltage()
		{
			return bat_voltage;
		}

		public ushort getACVoltage()
		{
			return ac_voltage;
		}

		public ushort getPSTNVoltage()
		{
			return pstn_voltage;
		}

		public ushort getPSTNThreshold()
		{
			return pstn_threshold;
		}

		public ushort getFailures()
		{
			return failures;
		}

		public ushort getTimeouts()
		{
			return timeouts;
		}

		/// <summary>
		/// input_tampers is not included in this text.
		/// </summary>
		public override string ToString()
		{
			return "Status: inputs " + inputs + " locks " + locks + " outputs " + outputs + " partitions " + partitions
				+ " bat_voltage " + bat_voltage + " ac_voltage " + ac_voltage + " pstn_voltage " + pstn_voltage
				+ " pstn_threshold " + pstn_threshold + " failures " + failures + " timeouts " + timeouts;
		}

		/// <summary>
		/// Returns true unconditionally, the same as MonitorEventMultiStatus.
		/// </summary>
		internal override bool ToFileOnly()
		{
			return true;
		}
	}

	/// <summary>
	/// System Status Multi Message.
	/// </summary>
	public class MonitorEventMultiStatus : MonitorEvent
	{
		/// <summary>
		/// Item ids for the list the constructor decodes; an item's id selects which field receives
		/// its value. SYSINFO_UNKNOWN has no switch case, so an item with id 0 is skipped like any
		/// other unmatched id.
		/// </summary>
		public const byte SYSINFO_UNKNOWN = 0;

		public const byte SYSINFO_INPUTS_ALARMS = 1;

		public const byte SYSINFO_INPUTS_TEMP_LOCK = 2;

		public const byte SYSINFO_INPUTS_TAMPER = 3;

		public const byte SYSINFO_INPUTS_TIMEOUTS = 4;

		public const byte SYSINFO_OUTPUTS_ALARMS = 5;

		public const byte SYSINFO_PARTITIONS_STATE = 6;

		public const byte SYSINFO_BATTERY_VOLTAGE = 7;

		public const byte SYSINFO_AC_VOLTAGE = 8;

		public const byte SYSINFO_PSTN_VOLTAGE = 9;

		public const byte SYSINFO_PSTN_THRESHOLD = 10;

		public const byte SYSINFO_FAILURES = 11;

		public const byte SYSINFO_INPUTS_WIRELESS = 12;

		public const byte SYSINFO_WIRELESS_SIGNAL_STRENGTH = 13;

		public const byte SYSINFO_MOBILE_TECH = 14;

		public const byte SYSINFO_SERVER_CONN = 15;

		public const byte SYSINFO_PARTITION_STATUS = 16;

		private readonly uint inputs;
		private readonly uint locks;
		private readonly uint outputs;
		private readonly uint partitions;
		private readonly uint bat_voltage;
		private readonly uint ac_voltage;
		private readonly uint pstn_voltage;
		private readonly uint pstn_threshold;
		private readonly uint failures;
		private readonly uint timeouts;
		private readonly uint input_tampers;
		private readonly uint wireless_sygnal;
		private readonly uint inputs_wireless;
		private readonly uint mobile_tech;
		private readonly uint server_conn;
		private readonly uint partition_status;

		/// <summary>
		/// numElements serves as the loop counter and is decremented to 0 by the end of the
		/// constructor. numBytes ends up holding the length of the last item read.
		/// </summary>
		private readonly ushort numElements;
		private readonly ushort numBytes;

		/// <summary>
		/// Payload layout is one count byte, then that many items, each made of an id byte, a
		/// length byte and that many value bytes. Example with offset 0: bytes 02 07 02 10 05 01 04
		/// AA BB CC DD hold two items. The first (id 7, length 2) sets bat_voltage to 0x0510 = 1296
		/// and moves offset from 1 to 5. The second (id 1, length 4) sets inputs to 0xDDCCBBAA. The
		/// loop indexes input without checking the array length, so a count or length that points
		/// past the end ends in an out-of-range index.
		/// </summary>
		public MonitorEventMultiStatus(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
			: base(ev, hundreth, sq_Sq, sq_Ber)
		{
			numElements = input[offset];
			offset += 1;

			for (; numElements > 0; numElements--)
			{
				numBytes = (ushort)input[offset + 1];

				switch (input[offset])
				{
					case SYSINFO_INPUTS_ALARMS:
						// Length 2 reads a 16-bit value. Any other length, including 1 or 3, reads
						// four bytes as a 32-bit value, while the skip at the end of the loop
						// still moves by the declared length.
						if (numBytes == 2)
						{
							inputs = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							inputs = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_INPUTS_TEMP_LOCK:
						if (numBytes == 2)
						{
							locks = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							locks = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_INPUTS_TAMPER:
						if (numBytes == 2)
						{
							input_tampers = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							input_tampers = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_INPUTS_TIMEOUTS:
						if (numBytes == 2)
						{
							timeouts = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							timeouts = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_OUTPUTS_ALARMS:
						if (numBytes == 2)
						{
							outputs = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							outputs = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_PARTITIONS_STATE:
						if (numBytes == 2)
						{
							partitions = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							partitions = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_BATTERY_VOLTAGE:
						if (numBytes == 2)
						{
							bat_voltage = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							bat_voltage = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_AC_VOLTAGE:
						if (numBytes == 2)
						{
							ac_voltage = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							ac_voltage = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_PSTN_VOLTAGE:
						if (numBytes == 2)
						{
							pstn_voltage = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							pstn_voltage = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_PSTN_THRESHOLD:
						if (numBytes == 2)
						{
							pstn_threshold = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							pstn_threshold = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_FAILURES:
						if (numBytes == 2)
						{
							failures = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							failures = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_INPUTS_WIRELESS:
						if (numBytes == 2)
						{
							inputs_wireless = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							inputs_wireless = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_WIRELESS_SIGNAL_STRENGTH:
						if (numBytes == 2)
						{
							wireless_sygnal = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							wireless_sygnal = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_MOBILE_TECH:
						if (numBytes == 2)
						{
							mobile_tech = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							mobile_tech = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_SERVER_CONN:
						// Only this id and SYSINFO_PARTITION_STATUS accept a one-byte value.
						// Length 1 reads a single byte, length 2 a 16-bit value and any other
						// length 32 bits.
						if (numBytes == 1)
						{
							server_conn = Memory.Common.getLEByte(input, offset + 2);
						}
						else if (numBytes == 2)
						{
							server_conn = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							server_conn = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
					case SYSINFO_PARTITION_STATUS:
						if (numBytes == 1)
						{
							partition_status = Memory.Common.getLEByte(input, offset + 2);
						}
						else if (numBytes == 2)
						{
							partition_status = Memory.Common.getLEUshort(input, offset + 2);
						}
						else
						{
							partition_status = Memory.Common.getLEUint(input, offset + 2);
						}
						break;
				}
				// Skips the id byte, the length byte and the declared value length whether or not
				// the id matched, so unknown items are passed over rather than ending the parse.
				// Example: an item at offset 5 with length 4 moves offset to 11.
				offset = offset + numBytes + 2;
			}
		}

		public uint getInputs()
		{
			return inputs;
		}

		public uint getInputTampers()
		{
			return input_tampers;
		}

		public uint getLocks()
		{
			return locks;
		}

		/// <summary>
		/// The stored uint is cast to int, so a value with the top bit set comes out negative;
		/// 0x80000000 becomes -2147483648.
		/// </summary>
		public int getOutputs()
		{
			return (int)outputs;
		}

		public uint getPartitions()
		{
			return partitions;
		}

		/// <summary>
		/// Returns only the low 16 bits, as do the AC and PSTN voltage getters: a four-byte value
		/// 0x00010005 gives 5. This keeps the same return type as the matching getters of
		/// MonitorEventStatus.
		/// </summary>
		public ushort getBatVoltage()
		{
			return (ushort)bat_voltage;
		}

		public ushort getACVoltage()
		{
			return (ushort)ac_voltage;
		}

		public ushort getPSTNVoltage()
		{
			return (ushort)pstn_voltage;
		}

		public uint getPSTNThreshold()
		{
			return pstn_threshold;
		}

		public uint getFailures()
		{
			return failures;
		}

		public uint getTimeouts()
		{
			return timeouts;
		}

		public uint getInputsWireless()
		{
			return inputs_wireless;
		}

		public uint getWirelessSygnalStrenght()
		{
			return wireless_sygnal;
		}

		public uint getMobileTech()
		{
			return mobile_tech;
		}

		public uint getServerConn()
		{
			return server_conn;
		}

		public uint getPartitionStatus()
		{
			return partition_status;
		}

		public override string ToString()
		{
			return "Status: inputs " + inputs + " wireless inputs " + inputs_wireless + " locks " + locks
				+ " outputs " + outputs + " partitions " + partitions
				+ " bat_voltage " + bat_voltage + " ac_voltage " + ac_voltage + " pstn_voltage " + pstn_voltage
				+ " pstn_threshold " + pstn_threshold + " wireless sygnal strenght " + wireless_sygnal
				+ " failures " + failures + " timeouts " + timeouts + " mobile_tech " + mobile_tech
				+ " server_conn " + server_conn + " partition_status " + partition_status;
		}

		internal override bool ToFileOnly()
		{
			return true;
		}
	}

	/// <summary>
	/// Text that arrives in numbered pieces: one fragment-number byte, then a null-terminated
	/// string. MixMessage joins later pieces into this event, and the fragment property then holds
	/// the number of the last piece absorbed.
	/// </summary>
	public class MonitorEventFragmentedMessage : MonitorEvent
	{
		protected byte fragment { get; private set; }
		protected string info { get; private set; }
		/// <summary>
		/// Starts true and is written only through the ref argument in the constructor; with an
		/// empty payload that call is skipped and the flag stays true. Because the field is
		/// readonly, later merges never change it.
		/// </summary>
		private readonly bool _nullCharFound = true;

		public MonitorEventFragmentedMessage(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
			: base(ev, hundreth, sq_Sq, sq_Ber)
		{
			if (input.Length >= offset + 1)
			{
				this.fragment = input[offset];
				info = getNullTerminatedString(input, offset + 1, ref _nullCharFound);
			}
		}

		public bool isNullCharFound()
		{
			return _nullCharFound;
		}

		public string getInfo()
		{
			return info;
		}

		public byte getFragment()
		{
			return fragment;
		}

		internal void setInfo(String p)
		{
			info = p;
		}

		public override MixedMessageType getMixedMessageType()
		{
			return MixedMessageType.FRAGMENTED_MESSAGE;
		}

		/// <summary>
		/// Accepts only the next fragment in sequence. If this event is fragment 3 holding "AB", a
		/// fragment 4 holding "CD" gives info "ABCD" and fragment 4, while a fragment 5 or another
		/// 3 returns false and changes nothing. The comparison is done in int, so after fragment
		/// 255 the expected number is 256, which a byte fragment number cannot equal. A null info
		/// on either side concatenates as empty.
		/// </summary>
		public override bool MixMessage(MonitorEvent mevent)
		{
			if (mevent is MonitorEventFragmentedMessage)
			{
				MonitorEventFragmentedMessage me = mevent as MonitorEventFragmentedMessage;
				if (me.getFragment() == (this.getFragment() + 1))
				{
					setInfo(getInfo() + me.getInfo());
					fragment = me.getFragment();
					return true;
				}
			}
			else if(mevent is MonitorEventFragmentedMessageEx)
			{
				MonitorEventFragmentedMessageEx me = mevent as MonitorEventFragmentedMessageEx;
				if (me.getFragment() == (this.getFragment() + 1))
				{
					setInfo(getInfo() + me.getInfo());
					fragment = me.getFragment();
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Reports the terminator flag read from this event's own bytes; appended fragments do not
		/// update it.
		/// </summary>
		public override bool MixEnd()
		{
			return isNullCharFound();
		}
	}

	/// <summary>
	/// Shows a fragmented message as a report. ToString puts the fragment number into {0} and
	/// getDisplayable(info) into {1}, using a pattern shared by every instance.
	/// </summary>
	public class MonitorEventReportVoice : MonitorEventFragmentedMessage
	{
		private static String _pattern = "Report Voice {0} {1}";

		public MonitorEventReportVoice(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset) : base(ev, hundreth, sq_Sq, sq_Ber, input, offset)
		{
		}

		public override string ToString()
		{
			return _pattern.Replace("{0}", fragment.ToString()).Replace("{1}", getDisplayable(info));
		}

		/// <summary>
		/// Null or empty patterns are ignored, so the previous pattern, initially the built-in
		/// default, stays in use. The field is static, so a new pattern applies to all instances at
		/// once.
		/// </summary>
		public static void setPattern(String pat)
		{
			if (pat != null && pat.Length > 0)
			{
				_pattern = pat;
			}
		}

		public override Color getColorForLogGUI()
		{
			return Color.Blue;
		}

		public override bool isReport()
		{
			return true;
		}
	}

    /// <summary>
    /// Report event with a four-byte payload: old_proto, counter, evt_type and evt_number. Only the
    /// last two affect the text and the category checks. With fewer than four bytes, all four
    /// fields stay 0.
    /// </summary>
    public class MonitorEventReportGPRS : MonitorEvent
    {
        private static String _pattern = "Report GPRS {0} {1}";
        private byte old_proto;
        private byte counter;
        private byte evt_type;
        private byte evt_number;

        public static void setPattern(String pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public MonitorEventReportGPRS(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber)
        {
            if (input.Length >= offset + 4)
            {
                old_proto = input[offset];
                counter = input[offset + 1];
                evt_type = input[offset + 2];
                evt_number = input[offset + 3];
            }
        }

        /// <summary>
        /// Same as ToStringByFirstOutputNum with outputs counted from 1.
        /// </summary>
        public string ToStringCPX()
        {
            return ToStringByFirstOutputNum(1);
        }

        /// <summary>
        /// For OUTPUT and RELAY events, the event number is rebased so that a value equal to
        /// firstOutput looks up detail index 0; with firstOutput 1, evt_number 3 is looked up as 2.
        /// An evt_number of 0 is passed unchanged. All other event types fall back to ToString.
        /// </summary>
        public string ToStringByFirstOutputNum(int firstOutput)
        {
            if ((evt_type == (byte)MonitorEventEvent.E_EVT.OUTPUT) || (evt_type == (byte)MonitorEventEvent.E_EVT.RELAY))
            {
                string etype = _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type)));
                return etype.Replace("{1}", (MonitorEventEvent.getEvtNameDetail(evt_type, evt_number == 0 ? evt_number : evt_number - firstOutput)));
            }
            return ToString();
        }

        /// <summary>
        /// Uses one of three layouts. For ARM, DISARM and the two channel tests, the detail text
        /// fills a {0} inside the event name and the pattern's {1} is blanked. For ZONE with
        /// evt_number above 1, a pattern fetched from frmProgLX under a fixed key fills {0` and the
        /// detail is looked up at evt_number - 2, so 5 becomes 3. Everything else, including ZONE
        /// numbers 0 and 1, inserts name and detail directly.
        /// </summary>
        public override string ToString()
        {
            if (evt_type == (byte)MonitorEventEvent.E_EVT.ARM || evt_type == (byte)MonitorEventEvent.E_EVT.DISARM || evt_type == (byte)MonitorEventEvent.E_EVT.CANAL_IN_TEST || evt_type == (byte)MonitorEventEvent.E_EVT.CANAL_OUT_TEST)
            {

                // The name's own {0} must be filled before the name goes into the pattern.
                // String.Replace does not rescan the text it inserts, so a {0} left inside the
                // name would survive into the result.
                return _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type).Replace("{0}", MonitorEventEvent.getEvtNameDetail(evt_type, evt_number))))
                               .Replace("{1}", "");
            }
            else if (evt_type == (byte)MonitorEventEvent.E_EVT.ZONE && evt_number > 1)
            {          
                return _pattern.Replace("{0}", frmProgLX.GetCustomEventPattern("MonitorEventEventZONE_ARM_STAY")).Replace("{1}", MonitorEventEvent.getEvtNameDetailGD30v2(evt_type, evt_number - 2));
            }
            return _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type)))
                    .Replace("{1}", (MonitorEventEvent.getEvtNameDetail(evt_type, evt_number)));

        }

        public override Color getColorForLogGUI()
        {
            return Color.Blue;
        }

        public override bool isReport()
        {
            return true;
        }

        public override bool isPower()
        {
            return isPowerForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isMalfunction()
        {
            return isMalfunctionForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isLink()
        {
            return isLinkForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isSystem()
        {
            return isSystemForEvtAndEvtNumber(evt_type, evt_number);
        }

    }


	/// <summary>
	/// Same payload and category checks as MonitorEventReportGPRS, but ToString has no ZONE rule,
	/// so zone events always show name and detail at evt_number.
	/// </summary>
	public class MonitorEventReportETH : MonitorEvent
    {
        private static String _pattern = "Report ETH {0} {1}";
        private byte old_proto;
        private byte counter;
        private byte evt_type;
        private byte evt_number;

        public static void setPattern(String pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public MonitorEventReportETH(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber)
        {
            if (input.Length >= offset + 4)
            {
                old_proto = input[offset];
                counter = input[offset + 1];
                evt_type = input[offset + 2];
                evt_number = input[offset + 3];
            }
        }

        /// <summary>
        /// Works like ToStringByFirstOutputNum(1): OUTPUT and RELAY numbers above 0 are reduced by
        /// one, so 4 becomes 3.
        /// </summary>
        public string ToStringCPX()
        {
            if ((evt_type == (byte)MonitorEventEvent.E_EVT.OUTPUT) || (evt_type == (byte)MonitorEventEvent.E_EVT.RELAY))
            {
                string etype = _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type)));
                return etype.Replace("{1}", (MonitorEventEvent.getEvtNameDetail(evt_type, evt_number == 0 ? evt_number : evt_number - 1)));
            }
            return ToString();
        }

        public override string ToString()
        {
            if (evt_type == (byte)MonitorEventEvent.E_EVT.ARM || evt_type == (byte)MonitorEventEvent.E_EVT.DISARM || evt_type == (byte)MonitorEventEvent.E_EVT.CANAL_IN_TEST || evt_type == (byte)MonitorEventEvent.E_EVT.CANAL_OUT_TEST)
            {
                return _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type).Replace("{0}", MonitorEventEvent.getEvtNameDetail(evt_type, evt_number)))).Replace("{1}", "");
            }                     
            return _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type)))
                           .Replace("{1}", (MonitorEventEvent.getEvtNameDetail(evt_type, evt_number)));
        }

        /// <summary>
        /// Matches the GPRS version; the text is built in DoToStringbyFirstOutputNum, and all other
        /// types fall back to ToString.
        /// </summary>
        public string ToStringByFirstOutputNum(int firstOutput)
        {
            if ((evt_type == (byte)MonitorEventEvent.E_EVT.OUTPUT) || (evt_type == (byte)MonitorEventEvent.E_EVT.RELAY))
            {
                return DoToStringbyFirstOutputNum(firstOutput);
            }
            else
            {
                return ToString();
            }
        }

        private string DoToStringbyFirstOutputNum(int firstOutput)
        {
            string etype = _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type)));
            return etype.Replace("{1}", (MonitorEventEvent.getEvtNameDetail(evt_type, evt_number == 0 ? evt_number : evt_number - firstOutput)));
        }


        public override Color getColorForLogGUI()
        {
            return Color.Blue;
        }

        public override bool isReport()
        {
            return true;
        }

        public override bool isPower()
        {
            return isPowerForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isMalfunction()
        {
            return isMalfunctionForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isLink()
        {
            return isLinkForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isSystem()
        {
            return isSystemForEvtAndEvtNumber(evt_type, evt_number);
        }

    }

    /// <summary>
    /// Same four-byte payload and category checks as the other report classes. ToString applies the
    /// GPRS ZONE rule but not its ARM, DISARM and test rule.
    /// </summary>
    public class MonitorEventReportSMS : MonitorEvent
    {
        private static String _pattern = "Report SMS {0} {1}";
        private byte old_proto;
        private byte counter;
        private byte evt_type;
        private byte evt_number;

        public static void setPattern(String pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public MonitorEventReportSMS(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber)
        {
            if (input.Length >= offset + 4)
            {
                old_proto = input[offset];
                counter = input[offset + 1];
                evt_type = input[offset + 2];
                evt_number = input[offset + 3];
            }
        }

        public override string ToString()
        {
            // ZONE numbers 0 and 1 take the plain path; higher numbers use the custom pattern and
            // a detail index two lower, so 2 becomes 0.
            if (evt_type == (byte)MonitorEventEvent.E_EVT.ZONE && evt_number > 1)
            {
                return _pattern.Replace("{0}", frmProgLX.GetCustomEventPattern("MonitorEventEventZONE_ARM_STAY")).Replace("{1}", MonitorEventEvent.getEvtNameDetailGD30v2(evt_type, evt_number - 2));               
            }
            return _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type)))
                           .Replace("{1}", (MonitorEventEvent.getEvtNameDetail(evt_type, evt_number)));
        }

        /// <summary>
        /// Counts outputs from 1, like ToStringCPX in the other report classes.
        /// </summary>
        public string ToStringEPX400()
        {
            return ToStringByFirstOutputNum(1);
        }

        public string ToStringByFirstOutputNum(int firstOutput)
        {
            if ((evt_type == (byte)MonitorEventEvent.E_EVT.OUTPUT) || (evt_type == (byte)MonitorEventEvent.E_EVT.RELAY))
            {
                return DoToStringbyFirstOutputNum(firstOutput);
            }
            else
            {
                return ToString();
            }
        }

        private string DoToStringbyFirstOutputNum(int firstOutput)
        {
            string etype = _pattern.Replace("{0}", (MonitorEventEvent.getEvtName(evt_type)));

            return etype.Replace("{1}", (MonitorEventEvent.getEvtNameDetail(evt_type, evt_number == 0 ? evt_number : evt_number - firstOutput)));
        }


        public override Color getColorForLogGUI()
        {
            return Color.Blue;
        }

        public override bool isReport()
        {
            return true;
        }

        public override bool isPower()
        {
            return isPowerForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isMalfunction()
        {
            return isMalfunctionForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isLink()
        {
            return isLinkForEvtAndEvtNumber(evt_type, evt_number);
        }

        public override bool isSystem()
        {
            return isSystemForEvtAndEvtNumber(evt_type, evt_number);
        }

    }

    /// <summary>
    /// Communication log event: a type byte followed by a null-terminated text. The type byte
    /// indexes both COMMUNICATION_TYPE and command_names, and the text is shown through
    /// getDisplayable.
    /// </summary>
    public class MonitorEventCommunication : MonitorEvent
	{
		/// <summary>
		/// Member order is the wire value: SERVER_START is 0, SENDING_OK 9, DIAL_ANSWERED 55,
		/// TEST_ETH 67 and UNK 68, which getCommType uses as its upper bound. Inserting or
		/// reordering members changes how every received byte is read.
		/// </summary>
		public enum COMMUNICATION_TYPE
		{
			SERVER_START,
			SERVER_START_H,
			SERVER_START_OLD,
			SERVER_START_OLD_H,
			SERVER_CONNECTED,
			SERVER_FAILURE_GPRS,
			SERVER_DISCONNECT,
			SERVER_ESTABLISHED,
			TIME_ADJUST,
			SENDING_OK,
			SENDING_FAILURE,
			GPRS_RECEIVED,
			GPRS_BIN_RS,
			GPRS_BIN_GET_CONFIG,
			GPRS_BIN_CONFIG,
			GPRS_BIN_FIRMWARE,
			GPRS_SENT,
			SMS_RECEIVED,
			SMS_SENT,
			SMS_FORWARD,
			DIAL_SIA,
			DIAL_CID,
			DIAL_FAILURE,
			DIAL_HANG,
			CID_HANDSHAKE,
			CID_KISSOFF,
			SIA_HANDSHAKE,
			SIA_ACK,
			SIA_NAK,
			INCOMING_VOICE,
			INCOMING_CSD_REJECTED,
			INCOMING_CSD_ACCEPTED,
			TEST_SMS_OLD,
			TEST_GPRS_OLD,
			TEST_SMS,
			TEST_GPRS,
			TEST_SIA,
			TEST_CID,
			SMS_TELNUM_INVALID,
			SMS_SENDING_ERROR,
			RS232_SENDING,
			RS232_SENDING_OLD,
			DTMF_SENDING,
			DTMF_SENDING_OLD,
			COMMAND,
			COMMAND_OK,
			VOICE_HANDSHAKE_ERROR,
			GPRS_BIN_READ_EFIFO,
			ETH_DHCP_NOT_OBTAINED,
			ETH_DHCP_OBTAINED,
			GPRS_SESSION_START,
			GSM_REGISTER_START,
			GSM_REGISTERED,
			DIAL_VOICECALL,
			VOICECALL_ACK,
			DIAL_ANSWERED,
			SERVER_START_ETH,
			SERVER_CONNECTED_ETH,
			SERVER_FAILURE_ETH,
			SERVER_DISCONNECT_ETH,
			SERVER_ESTABLISHED_ETH,
			ETH_RECEIVED,
			ETH_BIN_RS,
			ETH_BIN_GET_CONFIG,
			ETH_BIN_CONFIG,
			ETH_BIN_FIRMWARE,
			ETH_SENT,
			TEST_ETH,
			UNK,
		}

		private readonly byte what;
		private String info;

		/// <summary>
		/// Display names indexed by type value. The array holds 56 entries, SERVER_START through
		/// DIAL_ANSWERED, so types 56 to 67 and UNK get an empty name from getCommandName.
		/// </summary>
		private static String[] command_names = new String[]{
			"SERVER_START",
			"SERVER_START_H",
			"SERVER_START_OLD",
			"SERVER_START_OLD_H",
			"SERVER_CONNECTED",
			"SERVER_FAILURE_GPRS",
			"SERVER_DISCONNECT",
			"SERVER_ESTABLISHED",
			"TIME_ADJUST",
			"SENDING_OK",
			"SENDING_FAILURE",
			"GPRS_RECEIVED",
			"GPRS_BIN_RS",
			"GPRS_BIN_GET_CONFIG",
			"GPRS_BIN_CONFIG",
			"PRS_BIN_FIRMWARE",
			"GPRS_SENT",
			"SMS_RECEIVED",
			"SMS_SENT",
			"SMS_FORWARD",
			"DIAL_SIA",
			"DIAL_CID",
			"DIAL_FAILURE",
			"DIAL_HANG",
			"CID_HANDSHAKE",
			"CID_KISSOFF",
			"SIA_HANDSHAKE",
			"SIA_ACK",
			"SIA_NAK",
			"INCOMING_VOICE",
			"INCOMING_CSD_REJECTED",
			"INCOMING_CSD_ACCEPTED",
			"TEST_SMS_OLD,",
			"TEST_GPRS_OLD",
			"TEST_SMS",
			"TEST_GPRS",
			"TEST_SIA",
			"TEST_CID",
			"SMS_TELNUM_INVALID",
			"SMS_SENDING_ERROR",
			"RS232_SENDING",
			"RS232_SENDING_OLD",
			"DTMF_SENDING",
			"DTMF_SENDING_OLD",
			"COMMAND",
			"COMMAND_OK",
			"VOICE_HANDSHAKE_ERROR",
			"GPRS_BIN_READ_EFIFO",
			"ETH_DHCP_NOT_OBTAINED",
			"ETH_DHCP_OBTAINED",
			"GPRS_SESSION_START",
			"GSM_REGISTER_START",
			"GSM_REGISTERED",
			"DIAL_VOICECALL",
			"VOICECALL_ACK",
			"DIAL_ANSWERED",};

		private static String _pattern = "Communication {0} {1}({2})";

		/// <summary>
		/// Replaces one display name. Indexes outside the 56-entry array are ignored, so types 56
		/// and above cannot be named this way.
		/// </summary>
		public static void setCommandName(int idx, string name)
		{
			if (idx >= 0 && idx < command_names.Length)
			{
				command_names[idx] = name;
			}
		}

		/// <summary>
		/// Out-of-range indexes, including UNK's value 68, return an empty string instead of
		/// throwing.
		/// </summary>
		public static string getCommandName(int idx)
		{
			if (idx >= 0 && idx < command_names.Length)
			{
				return command_names[idx];
			}
			return "";
		}

		/// <summary>
		/// Starts true and is written only through the constructor's ref argument. Merging other
		/// events into this one does not change it.
		/// </summary>
		private readonly bool _nullCharFound = true;
		public MonitorEventCommunication(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
			: base(ev, hundreth, sq_Sq, sq_Ber)
		{
			if (input.Length >= offset + 1)
			{
				this.what = input[offset];
				info = getNullTerminatedString(input, offset + 1, ref _nullCharFound);
			}
		}

		public bool isNullCharFound()
		{
			return _nullCharFound;
		}

		public COMMUNICATION_TYPE getCommType()
		{
			return getCommType(what);
		}

		/// <summary>
		/// The four SERVER_START variants open a SERV_START merge and COMMAND opens a
		/// COMMAND_AND_ARGS merge; every other type, UNK included, returns NONE.
		/// </summary>
		public override MixedMessageType getMixedMessageType()
		{
			COMMUNICATION_TYPE ct = getCommType(what);
			switch (ct)
			{
				case COMMUNICATION_TYPE.SERVER_START:
				case COMMUNICATION_TYPE.SERVER_START_OLD:
				case COMMUNICATION_TYPE.SERVER_START_H:
				case COMMUNICATION_TYPE.SERVER_START_OLD_H:
					return MixedMessageType.SERV_START;
			}
			if (ct == COMMUNICATION_TYPE.COMMAND)
			{
				return MixedMessageType.COMMAND_AND_ARGS;
			}
			return MixedMessageType.NONE;
		}

		/// <summary>
		/// Appends the other event's text without checking its type value or order, so the caller
		/// must pass only events that belong to this one. Four event classes are accepted; anything
		/// else returns false and leaves info unchanged. A null info on either side concatenates as
		/// empty.
		/// </summary>
		public override bool MixMessage(MonitorEvent me)
		{
			if (me is MonitorEventCommunication)
			{
				setInfo(getInfo() + ((MonitorEventCommunication)me).getInfo());
				return true;
			}
			else if (me is MonitorEventCommunicationEx)
			{
				setInfo(getInfo() + ((MonitorEventCommunicationEx)me).getInfo());
				return true;
			}
			else if (me is MonitorEventCMDArgs)
			{
				setInfo(getInfo() + ((MonitorEventCMDArgs)me).getInfo());
				return true;
			}
			else if (me is MonitorEventCMDArgsEx)
			{
				setInfo(getInfo() + ((MonitorEventCMDArgsEx)me).getInfo());
				return true;
			}
			return false;
		}

		/// <summary>
		/// Any byte from 0 to 67 maps to the enum member with that value, and 68 and above give
		/// UNK. Example: 9 gives SENDING_OK and 200 gives UNK. The lower-bound test is always true
		/// for a byte.
		/// </summary>
		public static COMMUNICATION_TYPE getCommType(byte what)
		{
			if (what >= ((byte)COMMUNICATION_TYPE.SERVER_START) && what < ((byte)COMMUNICATION_TYPE.UNK))
			{
				return (COMMUNICATION_TYPE)what;
			}
			return COMMUNICATION_TYPE.UNK;
		}

		/// <summary>
		/// The plain and _H SERVER_START types form the pair to combine: this method matches the
		/// plain types, isSecondToCombine the _H types.
		/// </summary>
		public bool isFirstToCombine()
		{
			COMMUNICATION_TYPE ct = this.getCommType();

			return ct == COMMUNICATION_TYPE.SERVER_START || ct == COMMUNICATION_TYPE.SERVER_START_OLD;
		}

		public bool isBeforeFragmentedMessage()
		{
			COMMUNICATION_TYPE ct = this.getCommType();

			return ct == COMMUNICATION_TYPE.COMMAND;
		}

		public bool isSecondToCombine()
		{
			COMMUNICATION_TYPE ct = this.getCommType();

			return ct == COMMUNICATION_TYPE.SERVER_START_H || ct == COMMUNICATION_TYPE.SERVER_START_OLD_H;
		}

		internal void setInfo(String p)
		{
			info = p;
		}

		internal String getInfo()
		{
			return info;
		}


		/// <summary>
		/// {0} is the display name, which is empty for types 56 and above; {1} is the displayable
		/// text; {2} is the enum member name, which stays readable when {0} is empty. Example with
		/// the default pattern and type byte 9: "Communication SENDING_OK
		/// &lt;text&gt;(SENDING_OK)".
		/// </summary>
		public override string ToString()
		{
			return _pattern.Replace("{0}", getCommandName((int)this.getCommType()))
				   .Replace("{1}", getDisplayable(info))
				   .Replace("{2}", this.getCommType().ToString());
		}

		/// <summary>
		/// Builds the same text from a raw type byte and string, without an event object, using the
		/// same shared pattern and names.
		/// </summary>
		public static string ToStringStatic(byte what, String info)
		{
			return _pattern.Replace("{0}", getCommandName((int)getCommType(what)))
				   .Replace("{1}", getDisplayable(info))
				   .Replace("{2}", getCommType(what).ToString());
		}

		public static void setPattern(String pat)
		{
			if (pat != null && pat.Length > 0)
			{
				_pattern = pat;
			}
		}

		public override Color getColorForLogGUI()
		{
			return Color.BlueViolet;
		}

		/// <summary>
		/// Passes the raw type byte to the base class's isTestForCat.
		/// </summary>
		public override bool isTest()
		{
			return isTestForCat(what);
		}

		public override bool isCommunication()
		{
			return true;
		}

		/// <summary>
		/// 9 is the value of SENDING_OK in COMMUNICATION_TYPE, so this matches exactly that type.
		/// It compares the raw byte directly rather than going through getCommType.
		/// </summary>
		public override bool isCommunicationSendingOK()
		{
			return (what == 9);
		}

	}

}
