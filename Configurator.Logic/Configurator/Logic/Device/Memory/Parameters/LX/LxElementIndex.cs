/*
 * The values are slot numbers in the pointer table, not positions in a list. The numbers are not
 * consecutive: 1, 12, 13, 16, 32 and 33 have no name here, so a loop from 0 to 36 meets slots that
 * Enum.IsDefined rejects. Renumbering an entry makes it address a different slot.
 */
namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    /// <summary>
    /// Slot (element index) of each LX parameter in the device memory's pointer table.
    /// </summary>
    public enum LxElementIndex
    {
        INPUT_DELAY = 0,
        PART_EXIT_DELAY = 2,
        PART_INPUTS = 3,
        OUTPUT_DELAY = 4,
        OUT_WHEN_IN = 5,
        OUT_WHEN_IN_NO_NET = 6,
        PART_OPTIONS = 7,
        PERMITTED_SMS_NUMBERS = 8,
        PERMITTED_CSD_NUMBERS = 9,
        USERSMS_NUMBERS = 10,
        USERSMS_MESSAGES = 11,
        EVENT_OPTIONS = 14,
        SMSFORWARD_NUMBERS = 15,
        UART_TEST_RECV_MSG = 17,
        EC_SN_NUMBERS = 18,
        DATACALL_NUMBERS = 19,
        EC_TSTMSG_REQ = 20,
        EC_TSTMSG_RES = 21,
        VOICE0_EVENT_CODES = 22,
        VOICE1_EVENT_CODES = 23,
        INPUT_LIMIT_COUNT = 24,
        INPUT_LIMIT_PERIOD = 25,
        CLIPACTION_NUMBERS = 26,
        CLIPACTION_ACTION = 27,
        EVENT_TRANSLATION_TBL = 28,
        PREFIX_TABLE = 29,
        PERMITTED_OUTGOING_GSM_NUMBERS = 30,
        PERMITTED_INCOMING_GSM_NUMBERS = 31,
        /// <summary>
        /// Members are ordered by slot number, not by kind, so this partition delay sits at 34,
        /// well away from PART_EXIT_DELAY at 2.
        /// </summary>
        PART_ENTRY_DELAY = 34,
        LXGATE_USERS = 35,
        LXGATE_ADMINS = 36
    }
}
