using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    /// <summary>
    /// Dword 19. The numbered comments give positions in the firmware list; the mask values count
    /// from bit 0 and do not match those numbers.
    /// </summary>
    public class CPX_SYSTEM_OPTIONS : DWordParam
    {
        public static int INDEX = 19;
        //PARTITION ONE ARM OPTIONS
        //0: allow change mode when disarmed
        //1: allow change mode when armed
        //2: allow change mode via SMS
        //3: alarm after exit

        //PARTITION TWO ARM OPTIONS
        //4: allow change mode when disarmed
        //5: allow change mode when armed
        //6: allow change mode via SMS
        //7: alarm after exit

        //SYSTEM OPTIONS
        //8: ignore ats
        public static readonly uint SHOW_FAILURES_HISTORY_MSK = 0x_0000_0001; //9: show alarms history
        //10: show jamming status //ON LX ONLY
        public static readonly uint ARM_PREVENTION_ON_FAILURE_MSK = 0x_0000_0004; //11: attention instead of arm on failure
        /// <summary>
        /// Each later flag takes the next bit, from 0x08 up to 0x1000.
        /// </summary>
        public static readonly uint ALARM_ACCES_AUTH_MSK = 0x_0000_0008; //12: require authentication for viewing alarm history
        public static readonly uint INTERLOCKING_DISPLAY_MSK = 0x_0000_0010; //13: display interlocking, instead of attention
        public static readonly uint TEMP_KEYB_LOCK_MSK = 0x_0000_0020; //14: block keypad when tampered [can't be unlocked even by service level user]
        public static readonly uint DURESS_ENABLED = 0x_0000_0040; //15: duress enabled/disabled


        public static readonly uint SHOW_PARTITION_ARM_MODE = 0x_0000_0080; //16: Shows what partition and what arm mode it was armed in, on the keypad display.

        //LX ONLY:
        public static readonly uint PREMISES_LOCK = 0x_0000_0100;//17: Locks the system preventing arm\disarm actions
        public static readonly uint DEFAULTS_RESTORAL_LOCK = 0x_0000_0200;//18: System defaults restoration lock

        public static readonly uint QUICK_ARMING = 0x_0000_0400;//19: Quick arm\disarm (no need for confirmation)
        /// <summary>
        /// The list number skips 20 here, but the mask still follows right after the previous flag.
        /// </summary>
        public static readonly uint ALARM_HISTORY_CLEARING = 0x_0000_0800;//21: Automatic alarm history clearing

        public static readonly uint ARM_IMPOSSIBLE_ON_FAILURE = 0x_0000_1000;//22: ARM IMPOSSIBLE ON FAILURE


        public CPX_SYSTEM_OPTIONS(uint val) : base(INDEX, val)
        {}
    }
}
