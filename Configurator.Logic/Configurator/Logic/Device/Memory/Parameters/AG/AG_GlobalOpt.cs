/*
 * Defines the AG device's double-word parameters. The global options word sits at slot INDEX (0)
 * with named single-bit masks, and the other parameters take fixed slots 1 to 14, each defaulting
 * to 0 when no value is given.
 */
using Configurator.Logic.Device.Memory.ParamTypes;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{

    public class AG_GLOBAL_OPTIONS : DWordParam
    {
        /// <summary>
        /// Public static and writable. AG_OPT_FAST_SMS reads it when built, so changing it would
        /// move that bit parameter together with this one.
        /// </summary>
        public static int INDEX = 0;

        /// <summary>
        /// Every mask is a single bit: 0x02, 0x04, 0x08, 0x20, 0x40, 0x80, 0x100, 0x2000, 0x4000,
        /// 0x8000 and 0x10000. Bits 0, 4 and 9 to 12 have no name here.
        /// </summary>
        public static uint MSK_UDP = 0x00000002;

        public static uint MSK_SMSLIMIT_EVENTS = 0x00000004;
        public static uint MSK_SMSLIMIT_TEST = 0x00000008;
        public static uint MSK_SMSLIMIT_CMD = 0x00000020;
        public static uint MSK_GPRS_MODE = 0x00000040;
        public static uint MSK_CONNECT_NEXT = 0x00000080;
        public static uint MSK_FAST_SMS = 0x00000100;
        public static uint MSK_VIBRA_WHEN_CHARGER_ENABLE = 0x00002000;
        public static uint MSK_MANDOWN_WHEN_CHARGE_ENABLE = 0x00004000;
        public static uint MSK_SW_RESET_ENABLE = 0x00008000;
        public static uint MSK_SW_POWEROFF_ENABLE = 0x00010000;
       
        public AG_GLOBAL_OPTIONS(uint iValue = 0)
            : base(INDEX, iValue)
        {

        }
    }
    
  
    public class AG_GPRS_TEST_PERIOD : DWordParam
    {
        public AG_GPRS_TEST_PERIOD(uint iValue = 0)
            : base(1, iValue)
        {

        }
    }

    public class AG_SMS_TEST_PERIOD : DWordParam
    {
        public AG_SMS_TEST_PERIOD(uint iValue = 0)
            : base(2, iValue)
        {

        }
    }

    public class AG_CONNECTION_DELAY : DWordParam
    {
        public AG_CONNECTION_DELAY(uint iValue = 0)
            : base(3, iValue)
        {

        }
    }

    public class AG_SMSMODE_DELAY : DWordParam
    {
        public AG_SMSMODE_DELAY(uint iValue = 0)
            : base(4, iValue)
        {

        }
    }

    public class AG_SMSLIMIT_CNT : DWordParam
    {
        public AG_SMSLIMIT_CNT(uint iValue = 0)
            : base(5, iValue)
        {

        }
    }

    public class AG_SMSLIMIT_TIMEOUT : DWordParam
    {
        public AG_SMSLIMIT_TIMEOUT(uint iValue = 0)
            : base(6, iValue)
        {

        }
    }

    /// <summary>
    /// Default (60000) is only exposed as a static value; the constructor still uses 0 when no
    /// value is passed.
    /// </summary>
    public class AG_GSM_WATCHDOG_TIMEOUT : DWordParam
    {
        public static uint Default = 60000;

        public AG_GSM_WATCHDOG_TIMEOUT(uint iValue = 0)
            : base(7, iValue)
        {

        }
    }

    /// <summary>
    /// Default is 90000 and, as with the GSM watchdog, is not applied by the constructor.
    /// </summary>
    public class AG_GPRS_WATCHDOG_TIMEOUT : DWordParam
    {
        public static uint Default = 90000;

        public AG_GPRS_WATCHDOG_TIMEOUT(uint iValue = 0)
            : base(8, iValue)
        {

        }
    }

    public class AG_GSM_WATCHDOG_OPTIONS : DWordParam
    {
        public AG_GSM_WATCHDOG_OPTIONS(uint iValue = 0)
            : base(9, iValue)
        {

        }
    }
    public class AG_GPRS_WATCHDOG_OPTIONS : DWordParam
    {
        public AG_GPRS_WATCHDOG_OPTIONS(uint iValue = 0)
            : base(10, iValue)
        {

        }
    }

    public class AG_IP_DISCONNECT_TIMEOUT : DWordParam
    {
        public AG_IP_DISCONNECT_TIMEOUT(uint iValue = 0)
            : base(11, iValue)
        {

        }
    }

    public class AG_IP_DISCONNECT_TIMEOUT_SECONDARY : DWordParam
    {
        public AG_IP_DISCONNECT_TIMEOUT_SECONDARY(uint iValue = 0)
            : base(12, iValue)
        {

        }
    }

    public class AG_CONNECTION_DELAY_SECONDARY : DWordParam
    {
        public AG_CONNECTION_DELAY_SECONDARY(uint iValue = 0)
            : base(13, iValue)
        {

        }
    }

    public class AG_CONNECTION_REPEATS : DWordParam
    {
        public AG_CONNECTION_REPEATS(uint iValue = 0)
            : base(14, iValue)
        {

        }
    }



}
