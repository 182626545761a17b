/*
 * Defines the 32-bit configuration words stored at fixed parameter indexes: each class passes its
 * index to DWordParam, which keeps the value there. GLOBAL_OPTIONS is a bit field whose masks are
 * tested and changed through IsSet and Set. The two watchdog option classes share one set of mask
 * bits through WatchdogOptionsParam. The remaining classes only bind an index, some with a default
 * value of 0 and some requiring the value.
 */
using Configurator.Logic.Device.Memory.ParamTypes;
using System;

namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    public class GLOBAL_OPTIONS : DWordParam
    {
        /// <summary>
        /// Index under which the global option dword is stored, passed to the base constructor.
        /// </summary>
        public static int INDEX = 0;

        
        // Global option dword
        public static uint MSK_OLD_PROTOCOL = 0x0001;
        public static uint MSK_UDP = 0x0002;
        public static uint MSK_SMSLIMIT_EVENTS = 0x0004;
        public static uint MSK_SMSLIMIT_TEST = 0x0008;
        public static uint MSK_SMSLIMIT_USER = 0x0010;
        public static uint MSK_SMSLIMIT_CMD = 0x0020;
        public static uint MSK_GPRS_MODE = 0x00000040;
        public static uint MSK_CONNECT_NEXT = 0x80;
        public static uint MSK_FAST_SMS = 0x100;
        public static uint MSK_USE_FIFO = 0x200;
        public static uint MSK_DUAL_VOICE = 0x00000400;
        public static uint MSK_EXSB = 0x00010000;
        public static uint MSK_FLUSH_SMS_FIFO_ON_DISARM = 0x00020000;
        public static uint MSK_ETH_CONNECT_NEXT = 0x00040000;// Note: orig 0x00100000, shift -2
        public static uint MSK_ETH_GPRS_CONNECT_RETRY = 0x00080000;// Note: orig 0x00200000, shift -2
        public static uint MSK_WIFI_CONNECT_NEXT = 0x00080000;// Note: orig 0x00200000, shift -2
        public static uint MSK_ENABLE_HTTP = 0x00100000;
        public static uint MSK_BACKUP_SIM_ENABLE = (uint) 0x200000;
        public static uint MSK_WIFI_WPS_ENABLE = 0x400000;
        public static uint MSK_NV_EVENTS_ENABLE = (uint)0x80000000;

 

        public GLOBAL_OPTIONS(uint iValue = 0)
            : base(INDEX, iValue)
        {
        }

        /// <summary>
        /// True only when every bit of the mask is set: with value 0x0001, IsSet(0x0003) is false.
        /// A mask of 0 always returns true.
        /// </summary>
        public bool IsSet(uint bitMask)
        {
            return (Get() & bitMask) == bitMask;
        }
        /// <summary>
        /// Read-modify-write that changes only the mask bits; starting each time from 0x0005,
        /// Set(0x0004, false) stores 0x0001 and Set(0x0002, true) stores 0x0007.
        /// </summary>
        public void Set(uint bitMask, bool value)
        {
            uint current = Get();
            if (!value)
                current &= ~bitMask;
            else
                current |= bitMask;
            Set(current);
        }
    }
    /// <summary>
    /// Base for the GSM and GPRS watchdog option words; it adds the shared mask bits and leaves
    /// index and value to the subclass.
    /// </summary>
    public class WatchdogOptionsParam : DWordParam
    {
        // Watchdog Options mask bits
        public const uint MSK_MODEM_RESET = 0x80000000;
        /// <summary>
        /// The two reset bits sit at the top of the word, clear of the output bits below.
        /// </summary>
        public const uint MSK_DEVICE_RESET = 0x40000000;

        /// <summary>
        /// One bit per output, 0 to 2, in the low byte.
        /// </summary>
        public const uint MSK_OUTPUT0_ON = 0x0001;
        public const uint MSK_OUTPUT1_ON = 0x0002;
        public const uint MSK_OUTPUT2_ON = 0x0004;

        /// <summary>
        /// The IMM_ON bits repeat the output bits shifted up by 8, e.g. output 1 uses 0x0002 and
        /// 0x0200.
        /// </summary>
        public const uint MSK_OUTPUT0_IMM_ON = 0x0100;
        public const uint MSK_OUTPUT1_IMM_ON = 0x0200;
        public const uint MSK_OUTPUT2_IMM_ON = 0x0400;
        public WatchdogOptionsParam(int iIndex, uint iValue) : base(iIndex, iValue)
        {
        }
    }

    public class INPUT_TYPE:DWordParam
    {
        /// <summary>
        /// True when the name ends in "NO", compared by string.EndsWith with the current culture;
        /// any other ending gives false, and a null name throws NullReferenceException.
        /// </summary>
        public static bool nameToBit(string name)
        {
            if (name.EndsWith("NO"))
                return true;
            return false;
        }

        public INPUT_TYPE(uint iValue)
            : base(1, iValue)
        {
        }
    }
    public class INPUT_LOCK : DWordParam
    {
        public INPUT_LOCK(uint iValue = 0)
            : base(2, iValue)
        {
        }
    }
    public class GPRS_TEST_PERIOD : DWordParam
    {
        public GPRS_TEST_PERIOD(uint iValue = 0)
            : base(3, iValue)
        {
        }
    }
    public class SMS_TEST_PERIOD : DWordParam
    {
        public SMS_TEST_PERIOD(uint iValue = 0)
            : base(4, iValue)
        {
        }
    }
    public class CONNECTION_DELAY : DWordParam
    {
        public CONNECTION_DELAY(uint iValue = 0)
            : base(5, iValue)
        {
        }
    }
    public class SMSMODE_DELAY : DWordParam
    {
        public SMSMODE_DELAY(uint iValue = 0)
            : base(6, iValue)
        {
        }
    }
    public class POWERLOST_DELAY : DWordParam
    {
        public POWERLOST_DELAY(uint iValue)
            : base(7, iValue)
        {
        }
    }

    public class SMSLIMIT_CNT : DWordParam
    {
        public SMSLIMIT_CNT(uint iValue = 0)
            : base(8, iValue)
        {
        }
    }
    public class SMSLIMIT_TIMEOUT : DWordParam
    {
        public SMSLIMIT_TIMEOUT(uint iValue = 0)
            : base(9, iValue)
        {
        }
    }
    public class GSM_WATCHDOG_TIMEOUT : DWordParam
    {
        public GSM_WATCHDOG_TIMEOUT(uint iValue = 0)
            : base(10, iValue)
        {
        }
    }
    public class GPRS_WATCHDOG_TIMEOUT : DWordParam
    {
        public GPRS_WATCHDOG_TIMEOUT(uint iValue = 0)
            : base(11, iValue)
        {
        }
    }

    /// <summary>
    /// Both watchdog option classes take their masks from WatchdogOptionsParam and differ only in
    /// index, 12 for GSM and 13 for GPRS.
    /// </summary>
    public class GSM_WATCHDOG_OPTIONS : WatchdogOptionsParam
    {
        public GSM_WATCHDOG_OPTIONS(uint iValue = 0)
            : base(12, iValue)
        {
        }
    }
    public class GPRS_WATCHDOG_OPTIONS : WatchdogOptionsParam
    {
        public GPRS_WATCHDOG_OPTIONS(uint iValue = 0)
            : base(13, iValue)
        {
        }
    }

    /// <summary>
    /// The UART words, like POWERLOST_DELAY and INPUT_TYPE, have no default, so a value must always
    /// be given.
    /// </summary>
    public class UART_BR : DWordParam
    {
        public UART_BR(uint iValue)
            : base(17, iValue)
        {
        }
    }
    public class UART_FLUSH_TIMEOUT : DWordParam
    {
        public UART_FLUSH_TIMEOUT(uint iValue)
            : base(18, iValue)
        {
        }
    }
    public class UART_FLUSH_LEN : DWordParam
    {
        public UART_FLUSH_LEN(uint iValue)
            : base(19, iValue)
        {
        }
    }
    public class UART_TEST_MSG_TIMEOUT : DWordParam
    {
        public UART_TEST_MSG_TIMEOUT(uint iValue)
            : base(20, iValue)
        {
        }
    }
    public class DISCONNECT_TIMEOUT_SECONDARY : DWordParam
    {
        /// <summary>
        /// Default is not used by the constructor, whose own default is 0; a caller that wants 300
        /// passes it explicitly.
        /// </summary>
        public static uint Default = 300;
        public DISCONNECT_TIMEOUT_SECONDARY(uint iValue = 0)
            : base(22, iValue)
        {
        }
    }
    public class CONNECTION_DELAY_SECONDARY : DWordParam
    {
        public CONNECTION_DELAY_SECONDARY(uint iValue = 0)
            : base(23, iValue)
        {
        }
    }
    public class CONNECTION_REPEATS : DWordParam
    {
        public CONNECTION_REPEATS(uint iValue = 0)
            : base(24, iValue)
        {
        }
    }
    public class CONNECTION_REPEATS_SECONDARY : DWordParam
    {
        public CONNECTION_REPEATS_SECONDARY(uint iValue = 0)
            : base(25, iValue)
        {
        }
    }
}
