/*
 * Decodes a state record of category, state and 32-bit value and turns it into a log line. Names
 * come from static tables indexed by category and state. setCategoryName, setCategoryEvent and the
 * label setters replace those names at run time for every instance. ToString fills a four-slot
 * pattern with the category name, state name, original code and a value whose rendering depends on
 * the category. ToStringDt sends device types that IsCpx accepts to the manager's Status event
 * name instead.
 */
namespace Configurator.Monitor
{
using System;
using System.Collections.Generic;
using Configurator.Devices.Events;
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;

public class MonitorEventState : MonitorEvent
{
    /// <summary>
    /// Bit masks tested against value for InHAS records. Each set bit appends one label in
    /// ToString: for example, 0x01 appends the INPUT_ARMED label and 0x200 the PREMISES_LOCKED
    /// label.
    /// </summary>
    private const int MSK_SHOW_FAILURES_HISTORY = 0x01;
    private const int MSK_IGNORE_ATS = 0x02;
    private const int MSK_ARM_PREVENTION_ON_FAILURE = 0x04;
    private const int HISTORY_NEED_AUTHORIZATION = 0x08;
    private const int MSK_GRADE2_STATUS = 0x10;
    private const int MSK_KEYBOARD_LOCK = 0x20;
    private const int DURESS_ENABLED = 0x80;
    private const int CONTROLLER_BUSY_PREMISES_LOCKED = 0x200;

    /// <summary>
    /// Slots are {0} category name, {1} state name, {2} original code and {3} value. Example
    /// default output: "State PSTN PSTN_ONHOOK PSTN_ONHOOK 0".
    /// </summary>
    private static string _pattern = "State {0} {1} {2} {3}";
    private readonly byte category;
    /// <summary>
    /// Carries the value to the manager in ToStringDt.
    /// </summary>
    private readonly MixedValue exData = new MixedValue();
    private readonly byte state;
    private readonly int value;

    private Dictionary<int, string> statusFlagsCPX = new Dictionary<int, string>
    {
        {
            0x000, "READY"
        },
        {
            CONTROLLER_BUSY_PREMISES_LOCKED, "PREMISES_LOCKED"
        },
        {
            0x01, "INPUT_ARMED"
        },
        {
            0x02, "WD_ACTIVE_OR_FAILURE"
        },
        {
            0x04, "IC_FAILURE_OR_TAMPER"
        },
        {
            0x08, "AC_FAILURE"
        },
        {
            0x10, "BATTERY_FAILURE"
        },
        {
            0x20, "ATS_FAILURE"
        },
        {
            0x80, "OTHER_FAILURES"
        },
        {
            0x100, "ARMED"
        }
    };

    public MonitorEventState(IDeviceEventManager deviceEventManager, DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
        : base(deviceEventManager, ev, hundreth, sq_Sq, sq_Ber)
    {
        // The record needs 6 bytes: category, state, then a 4-byte little-endian value. With a
        // shorter buffer all three stay zero, which prints as GENERAL with SERVICE CABLE BEGIN and
        // value 0.
        if (input.Length >= offset + 6)
        {
            category = input[offset];
            state = input[offset + 1];
            value = (int)Configurator.Memory.Common.getLEInt(input, offset + 2);
            exData.Vint = value;
        }
    }

    public int getCategory()
    {
        return category;
    }

    public int getState()
    {
        return state;
    }

    public int getValue()
    {
        return value;
    }

    /// <summary>
    /// Stores the prevention label in both the display table and the original-code table, so InHAS
    /// state 1 shows it in both the state slot and the code slot.
    /// </summary>
    public static void setPrevention(string prevention)
    {
        PREVENTION = prevention;
        category_events[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION] =
            category_events_orig_codes[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION] =
                prevention;
    }

    /// <summary>
    /// Works like setPrevention, but for InHAS state 0.
    /// </summary>
    public static void setPreventionOverrided(string preventionOverrided)
    {
        PREVENTION_OVERRIDED = preventionOverrided;
        category_events[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION_OVERRIDED] =
            category_events_orig_codes[(int)CATEGORY_TYPE.InHAS][(int)CAT_InHAS_EVENTS.InHAS_SETTING_PREVENTION_OVERRIDED] =
                preventionOverrided;
    }

    /// <summary>
    /// Stores the label that the InHAS branch of ToString appends for bit 0x01.
    /// </summary>
    public static void setInputArmed(string inputArmed)
    {
        INPUT_ARMED = inputArmed;
    }

    public static void setWdActiveOrFailure(string wdActiveOrFailure)
    {
        WD_ACTIVE_OR_FAILURE = wdActiveOrFailure;
    }

    public static void setIcFailureOrTamper(string icFailureOrTamper)
    {
        IC_FAILURE_OR_TAMPER = icFailureOrTamper;
    }

    public static void setAcFailure(string acFailure)
    {
        AC_FAILURE = acFailure;
    }

    public static void setBatteryFailure(string batteryFailure)
    {
        BATTERY_FAILURE = batteryFailure;
    }

    public static void setAtsFailure(string atsFailure)
    {
        ATS_FAILURE = atsFailure;
    }

    public static void setOtherFailures(string otherFailures)
    {
        OTHER_FAILURES = otherFailures;
    }

    /// <summary>
    /// Stores the label for bit 0x200, which ToString appends before every other InHAS label.
    /// </summary>
    public static void setPremisesLock(string otherPremisesLock)
    {
        PREMISES_LOCKED = otherPremisesLock;
    }

    public static void setArmed(string armed)
    {
        ARMED = armed;
    }

    /// <summary>
    /// An index outside the table is ignored. Because the table is static, a change affects every
    /// instance.
    /// </summary>
    public static void setCategoryName(int cat, string name)
    {
        if (cat >= 0 && cat < category_names.Length)
        {
            category_names[cat] = name;
        }
    }

    /// <summary>
    /// Changes only the display table, not the original codes, so afterwards the state slot and
    /// code slot can differ. If the name contains {1}, ToString puts the value inside it.
    /// </summary>
    public static void setCategoryEvent(int cat, int idx, string name)
    {
        if (cat >= 0 && cat < category_events.Length)
        {
            var ce = category_events[cat];
            if (idx >= 0 && idx < ce.Length)
            {
                ce[idx] = name;
            }
        }
    }

    public override string ToString()
    {
        string val;
        // PSTN DTMF-end values map to dial-pad characters: 10 is 0, 11 to 15 are *, #, A, B and C
        // with their CID letters, and 0 is D. Any other value prints as a number, so 7 gives "7".
        if (category == (byte)CATEGORY_TYPE.PSTN && state == (byte)CAT_PSTN_EVENTS.PSTN_DTMF_END)
        {
            if (value == 0)
            {
                val = "D (CID: null)";
            }
            else if (value == 10)
            {
                val = "0";
            }
            else if (value == 11)
            {
                val = "* (CID: B)";
            }
            else if (value == 12)
            {
                val = "# (CID: C)";
            }
            else if (value == 13)
            {
                val = "A (CID: D)";
            }
            else if (value == 14)
            {
                val = "B (CID: E)";
            }
            else if (value == 15)
            {
                val = "C (CID: F)";
            }
            else
            {
                val = value.ToString();
            }
        }
        else if (category == (byte)CATEGORY_TYPE.InHAS)
        {
            // Builds a space-prefixed list of labels for the set bits: premises lock first, then
            // ascending bit order. Other bits, such as 0x40 and 0x100, add nothing. Example: value
            // 0x209 gives the PREMISES_LOCKED, INPUT_ARMED and AC_FAILURE labels, in that order.
            val = string.Empty;
            if ((value & CONTROLLER_BUSY_PREMISES_LOCKED) == CONTROLLER_BUSY_PREMISES_LOCKED)
            {
                val += " " + PREMISES_LOCKED;
            }

            if ((value & MSK_SHOW_FAILURES_HISTORY) == MSK_SHOW_FAILURES_HISTORY)
            {
                val += " " + INPUT_ARMED;
            }

            if ((value & MSK_IGNORE_ATS) == MSK_IGNORE_ATS)
            {
                val += " " + WD_ACTIVE_OR_FAILURE;
            }

            if ((value & MSK_ARM_PREVENTION_ON_FAILURE) == MSK_ARM_PREVENTION_ON_FAILURE)
            {
                val += " " + IC_FAILURE_OR_TAMPER;
            }

            if ((value & HISTORY_NEED_AUTHORIZATION) == HISTORY_NEED_AUTHORIZATION)
            {
                val += " " + AC_FAILURE;
            }

            if ((value & MSK_GRADE2_STATUS) == MSK_GRADE2_STATUS)
            {
                val += " " + BATTERY_FAILURE;
            }

            if ((value & MSK_KEYBOARD_LOCK) == MSK_KEYBOARD_LOCK)
            {
                val += " " + ATS_FAILURE;
            }

            if ((value & DURESS_ENABLED) == DURESS_ENABLED)
            {
                val += " " + OTHER_FAILURES;
            }

            if (val == string.Empty)
            {
                // When no recognised bit is set, for example with value 0, the text reads READY.
                val = "READY";
            }
        }
        else
        {
            // Other categories print the value in decimal.
            val = $"{value}";
        }

        var cat = getCategory(category);
        var st = getState(category, state);
        var orig_code = getStateOrig(category, state);
        var result = _pattern.Replace("{0}", cat);
        // If the state name has its own {1} placeholder, the value goes inside the name and slot
        // {3} is emptied, so the value is not printed twice.
        if (st.Contains("{1}"))
        {
            st = st.Replace("{1}", val);
            result = result.Replace("{3}", string.Empty);
        }

        result = result.Replace("{1}", st).Replace("{2}", orig_code).Replace("{3}", val);
        return result;
    }

    /// <summary>
    /// Device types that IsCpx rejects use the pattern form. The others get the manager's Status
    /// event name for this category and state, with the value carried in exData.
    /// </summary>
    public override string ToStringDt(DeviceType devType)
    {
        if (!DeviceHas.IsCpx(devType))
        {
            return ToString();
        }

        return deviceEventManager.GetEventName(EventCategory.Status, category, state, exData, null);
    }

    /// <summary>
    /// Looks up the original code. An out-of-range category or state falls back to the state number
    /// in decimal.
    /// </summary>
    public string getStateOrig(byte cat, byte state)
    {
        if (cat >= 0 && cat < category_events_orig_codes.Length)
        {
            var ce = category_events_orig_codes[cat];
            if (state >= 0 && state < ce.Length)
            {
                return ce[state];
            }
        }

        return $"{state}";
    }

    public static void setPattern(string pat)
    {
        if (pat != null && pat.Length > 0)
        {
            _pattern = pat;
        }
    }

    /// <summary>
    /// Reads the instance's category field. An index past the name table prints as the number.
    /// </summary>
    private string getCategory(byte cat)
    {
        if (category < 0 || category >= category_names.Length)
        {
            return $"{category}";
        }

        return category_names[category];
    }

    /// <summary>
    /// Uses the same bounds rule as getStateOrig, but against the display table.
    /// </summary>
    private string getState(byte cat, byte state)
    {
        if (cat >= 0 && cat < category_events.Length)
        {
            var ce = category_events[cat];
            if (state >= 0 && state < ce.Length)
            {
                return ce[state];
            }
        }

        return $"{state}";
    }

    public override System.Drawing.Color getColorForLogGUI()
    {
        return System.Drawing.Color.DarkGreen;
    }

    public override bool isSystem()
    {
        return true;
    }

    /// <summary>
    /// Enum values match the category byte and the row indexes of the name tables.
    /// </summary>
    public enum CATEGORY_TYPE
    {
        GENERAL,
        PSTN,
        InHAS
    }

    public enum CAT_GENERAL_EVENTS
    {
        SERVICE_CABLE_BEGIN,
        SERVICE_CABLE_END,
        GSM_WATCHDOG,
        GPRS_WATCHDOG,
        SIM_ERROR,
        SIM_OK,
        VOICE_LIMIT_EXCEEDED,
        ETH_CABLE_ERROR,
        ETH_CABLE_10,
        ETH_CABLE_100
    }

    /// <summary>
    /// Positions match the PSTN row of both tables, so PSTN_DTMF_END is 4.
    /// </summary>
    public enum CAT_PSTN_EVENTS
    {
        PSTN_ONHOOK,
        PSTN_OFFHOOK,
        PSTN_DIALTONE_BEGIN,
        PSTN_DIALTONE_END,
        PSTN_DTMF_END,
        PSTN_TELNUM_VALID,
        PSTN_CID_FORMAT_INVALID,
        PSTN_CID_CRC_INVALID,
        PSTN_CID_VALID,
        PSTN_CID_KISSOFF,
        PSTN_CID_HANDSHAKE,
        PSTN_SIA_HANDSHAKE,
        PSTN_SIA_ACK,
        PSTN_SIA_NAK,
        PSTN_DTMF_HANDSHAKE_NONE,
        PSTN_SIGNALING_END,
        PSTN_IGNORE_NUMBER_DUE_TO_PSTN
    }

    /// <summary>
    /// Index 0 is the overridden form and index 1 the plain prevention.
    /// </summary>
    public enum CAT_InHAS_EVENTS
    {
        InHAS_SETTING_PREVENTION_OVERRIDED,
        InHAS_SETTING_PREVENTION
    }

    private static string[] category_names = { "GENERAL", "PSTN", "InHAS" };

    /// <summary>
    /// Display names per category and state, editable through setCategoryEvent. The GENERAL row has
    /// one more entry than CAT_GENERAL_EVENTS: ETH_WATCHDOG at index 10. The InHAS row holds the
    /// prevention labels, which setPrevention and setPreventionOverrided rewrite.
    /// </summary>
    private static string[][] category_events = new string[3][]
    {
        new string[]
        {
            "SERVICE CABLE BEGIN", "SERVICE CABLE END", "GSM WATCHDOG", "GPRS WATCHDOG", "SIM ERROR", "SIM OK",
            "VOICE_LIMIT_EXCEEDED", "ETH_CABLE_ERROR", "ETH_CABLE_10", "ETH_CABLE_100", "ETH_WATCHDOG"
        },
        new string[]
        {
            "PSTN_ONHOOK", "PSTN_OFFHOOK", "PSTN_DIALTONE_BEGIN", "PSTN_DIALTONE_END", "PSTN_DTMF_END",
            "PSTN_TELNUM_VALID", "PSTN_CID_FORMAT_INVALID", "PSTN_CID_CRC_INVALID", "PSTN_CID_VALID",
            "PSTN_CID_KISSOFF", "PSTN_CID_HANDSHAKE", "PSTN_SIA_HANDSHAKE", "PSTN_SIA_ACK", "PSTN_SIA_NAK",
            "PSTN_DTMF_HANDSHAKE_NONE", "PSTN_SIGNALING_END", "PSTN_IGNORE_NUMBER_DUE_TO_PSTN"
        },
        new string[]
        {
            PREVENTION_OVERRIDED, PREVENTION
        }
    };

    /// <summary>
    /// Original codes shown in slot {2}. Only the two prevention setters change them.
    /// </summary>
    private static string[][] category_events_orig_codes = new string[3][]
    {
        new string[]
        {
            "SERVICE CABLE BEGIN", "SERVICE CABLE END", "GSM WATCHDOG", "GPRS WATCHDOG", "SIM ERROR", "SIM OK",
            "VOICE_LIMIT_EXCEEDED", "ETH_CABLE_ERROR", "ETH_CABLE_10", "ETH_CABLE_100", "ETH_WATCHDOG"
        },
        new string[]
        {
            "PSTN_ONHOOK", "PSTN_OFFHOOK", "PSTN_DIALTONE_BEGIN", "PSTN_DIALTONE_END", "PSTN_DTMF_END",
            "PSTN_TELNUM_VALID", "PSTN_CID_FORMAT_INVALID", "PSTN_CID_CRC_INVALID", "PSTN_CID_VALID",
            "PSTN_CID_KISSOFF", "PSTN_CID_HANDSHAKE", "PSTN_SIA_HANDSHAKE", "PSTN_SIA_ACK", "PSTN_SIA_NAK",
            "PSTN_DTMF_HANDSHAKE_NONE", "PSTN_SIGNALING_END", "PSTN_IGNORE_NUMBER_DUE_TO_PSTN"
        },
        new string[]
        {
            PREVENTION_OVERRIDED, PREVENTION
        }
    };

    /// <summary>
    /// Label texts set at run time through the static setters and shared by every instance.
    /// </summary>
    private static string PREVENTION;
    private static string PREVENTION_OVERRIDED;
    private static string INPUT_ARMED;
    private static string WD_ACTIVE_OR_FAILURE;
    private static string IC_FAILURE_OR_TAMPER;
    private static string AC_FAILURE;
    private static string BATTERY_FAILURE;
    private static string ATS_FAILURE;
    private static string OTHER_FAILURES;
    private static string ARMED;
    private static string PREMISES_LOCKED;
}
}
