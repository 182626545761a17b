using System;
using Configurator.Logic.Device.Memory;
using ProgramatorLX.Common;

namespace Memory
{
   public class PSTN_DIALTONE_FREQUENCY : WordParam
   {
      public PSTN_DIALTONE_FREQUENCY( UInt16 usValue )
         : base( 0, usValue ) { }
   }

   public class DEVICE_TYPE : WordParam
   {
      public DEVICE_TYPE( ENDeviceType type )
         : base( 1, (UInt16)type ) { }
      public ENDeviceType getDeviceType()
      {
         UInt16 type = Get();
         // Only raw values 0 to 28 are cast to ENDeviceType. Any other stored value is reported as
         // ENDeviceType.NONE rather than as an undefined enum value.
         if( type >= 0 && type < 29 )
         {
            return (ENDeviceType)type;
         }
         return ENDeviceType.NONE;
      }
   }

   public class DEVICE_SLEEP_VOLTAGE : WordParam
   {
      public DEVICE_SLEEP_VOLTAGE(UInt16 usValue)
         : base( 2, usValue ) { }
   }

   /// <summary>
   /// DTA item. Can contain array of i.e. INT32.
   /// </summary>
   public class DtaParam : Param
   {
      #region Private variables

      private Int32 _iSize = 0;
      private Int32 _iLength = 0;
      private bool _bDontExpand = false;
      #endregion
      #region Public methods
      public Int32 GetDtaSize() { return _iSize; }
      public Int32 GetDtaLength() { return _iLength; }
      #endregion
      #region Internal methods
      internal void SetDtaSize( Int32 iDtaSize ) { _iSize = iDtaSize; }
      internal void SetDtaLength( Int32 iDtaLength ) { _iLength = iDtaLength; }
      #endregion

      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iIndex">DTA index.</param>
      public DtaParam( Int32 iIndex, bool bDontExpand )
      {
         // Every DTA item reports DWORD length whatever its actual byte count. The real size is
         // carried by GetDtaSize and GetDtaLength.
         this.Type   = ParamType.DTA;
         this.Length = ParamLength.DWORD;
         this.Index  = iIndex;
         _bDontExpand = bDontExpand;
      }

      /// <summary>
      /// Prepares the list for sending buffer.
      /// </summary>
      protected void PrepareValue( byte[] oValue, int iValueLength )
      {
         // Three values are recorded here. The stored size comes from Common.CalculateMemorySize
         // with a 4-byte unit. The true data length is kept separately, so readers such as
         // PrepareIntListFromValue and PrepareFromValue see only the real bytes, not the padding.
         _iSize    = Common.CalculateMemorySize( iValueLength, 4 );
         _iLength  = iValueLength;
         // With the don't-expand flag set, the buffer is exactly the data length and the fill loop
         // below does nothing. Otherwise the buffer takes the computed size and every byte past
         // the data is set to the map's empty value.
         int compensation = _bDontExpand ? _iLength : _iSize;
         this.Value = new byte[ compensation ];

         int i = 0;
         // Only the first iValueLength bytes of the source are copied. A source shorter than that
         // throws IndexOutOfRangeException.
         for ( ; i < _iLength; i++ )
         {
            this.Value[ i ] = oValue[ i ];
         }

         for ( ; i < compensation; i++ )
         {
            this.Value[ i ] = EFLASH.DEFAULT_MAP_MEMORY_EMPTY_VALUE;
         }
      }

      /// <summary>
      /// Prepares the list for sending buffer.
      /// </summary>
      public void Prepare( uint[] values ) 
      {
         // Each value is stored big-endian, 4 bytes per entry. For example, 0x12345678 becomes 12
         // 34 56 78.
         byte[] tmp = new byte[values.Length*4];
         for ( int i=0; i<values.Length; i++) 
         {
            int start = i*4;
            uint val = values[i];
            tmp[ start ]    = (byte)( (val & 0xFF000000) >> 24 );
            tmp[ start+1 ]  = (byte)( (val & 0x00FF0000) >> 16 );
            tmp[ start+2 ]  = (byte)( (val & 0x0000FF00) >> 8 );
            tmp[ start+3 ]  = (byte)(  val & 0x000000FF );
         }
         PrepareValue( tmp, tmp.Length );
      }

      /// <summary>
      /// Prepares the byte buffer for sending.
      /// </summary>
      public void Prepare( byte[] values )
      {
         PrepareValue( values, values.Length );
      }
   }

   public class IntArrayParam : DtaParam
   {
      public IntArrayParam( Int32 idx, bool dontExpand ) : base( idx, dontExpand ) {}
      public Int32 this[ Int32 idx ]
      {
         // Reads the 4 bytes at offset idx*4 of the prepared Value. It works only after a Prepare
         // call has filled Value, and only for idx inside the prepared data.
         get { return Common.getBEInt( Value, idx*4 ); }
      }
   }


   /// <summary>
   /// Class which represents DWORD item in map and provides its editing functionality.
   /// </summary>
   public class DWordParam : Param
   {
      #region Public methods
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iIndex">DWORD index.</param>
      /// <param name="oValue">Value to encapsulate.</param>
      public DWordParam( Int32 iIndex, UInt32 oValue )
         : base( ParamType.DWORD, ParamLength.DWORD, iIndex, Common.ConvertDWordToBytes( oValue ) ) { }

      /// <summary>
      /// Sets specified value to the item.
      /// </summary>
      /// <param name="uintValue">Value to set.</param>
      public void Set( UInt32 uintValue )
      {
         // Set replaces Value with a fresh byte array, so a reference to the previous array keeps
         // the old bytes.
         Value = Common.ConvertDWordToBytes( uintValue );
      }

      /// <summary>
      /// Gets value encapsulated by the item.
      /// </summary>
      /// <returns>Value of required size.</returns>
      public UInt32 Get()
      {
         return Common.ConvertBytesToDWord( Value );
      }

      #endregion
   }
   /// <summary>
   /// GLOBAL_OPTIONS option with masks
   /// </summary>
   public class GLOBAL_OPTIONS : DWordParam
   {
      /// <summary>
      /// The numbers passed to base constructors in this file are positions in the device map. Each
      /// parameter kind has its own numbering, so DWORD, STR16, STR32, STR64 and DTA entries all
      /// start from their own 0. Changing a number makes the tool program a different device field.
      /// These masks are single bits of the 32-bit option word and are listed out of bit order. A
      /// new mask must use a bit not yet taken here, for example not 0x00010000 or 0x00020000.
      /// </summary>
      public static UInt32 MSK_OLD_PROTOCOL                 = 0x00000001;
      public static UInt32 MSK_UDP                          = 0x00000002;
      public static UInt32 MSK_SMSLIMIT_EVENTS              = 0x00000004;
      public static UInt32 MSK_SMSLIMIT_TEST                = 0x00000008;
      public static UInt32 MSK_SMSLIMIT_USER                = 0x00000010;
      public static UInt32 MSK_SMSLIMIT_CMD                 = 0x00000020;
      public static UInt32 MSK_GPRS_MODE                    = 0x00000040;
      public static UInt32 MSK_CONNECT_NEXT                 = 0x00000080;
      public static UInt32 MSK_FAST_SMS                     = 0x00000100;
      public static UInt32 MSK_USE_FIFO                     = 0x00000200;
      public static UInt32 MSK_DUAL_VOICE                   = 0x00000400;
      public static UInt32 MSK_FLUSH_SMS_FIFO_ON_DISARM     = 0x00020000;
      public static UInt32 MSK_EXSB                         = 0x00010000;
      public static UInt32 MSK_ETH_CONNECT_NEXT             = 0x00040000;
      public static UInt32 MSK_ETH_GPRS_CONNECT_RETRY       = 0x00080000;
      public static UInt32 MSK_ENABLE_HTTP                  = 0x00100000;
      public static UInt32 MSK_BACKUP_SIM_ENABLE            = 0x00004000;
      /// <summary>
      /// The top bit of the option word.
      /// </summary>
      public static UInt32 MSK_NV_EVENTS_ENABLE             = 0x80000000;
      public GLOBAL_OPTIONS(UInt32 iValue) : base(0,iValue) {}
   }
   /// <summary>
   /// INPUT_TYPE option
   /// </summary>
   public class INPUT_TYPE : DWordParam
   {
      public INPUT_TYPE(UInt32 iValue) : base(1,iValue) {}
      public static bool nameToBit( string name )
      {
         // An input counts as set in the INPUT_TYPE mask only when its name ends with "NO". A null
         // name throws.
         if( name.EndsWith("NO") ) return true;
         return false;
      }
   }
   /// <summary>
   /// INPUT_LOCK option
   /// </summary>
   public class INPUT_LOCK : DWordParam
   {
      public INPUT_LOCK(UInt32 iValue) : base(2,iValue) {}
   }
   /// <summary>
   /// GPRS_TEST_PERIOD option
   /// </summary>
   public class GPRS_TEST_PERIOD : DWordParam
   {
      public GPRS_TEST_PERIOD(UInt32 iValue) : base(3,iValue) {}
   }
   /// <summary>
   /// SMS_TEST_PERIOD option
   /// </summary>
   public class SMS_TEST_PERIOD : DWordParam
   {
      public SMS_TEST_PERIOD(UInt32 iValue) : base(4,iValue) {}
   }
   /// <summary>
   /// CONNECTION_DELAY option
   /// </summary>
   public class CONNECTION_DELAY : DWordParam
   {
      public CONNECTION_DELAY(UInt32 iValue) : base(5,iValue) {}
   }
   /// <summary>
   /// SMSMODE_DELAY option
   /// </summary>
   public class SMSMODE_DELAY : DWordParam
   {
      public SMSMODE_DELAY(UInt32 iValue) : base(6,iValue) {}
   }
   /// <summary>
   /// POWERLOST_DELAY option
   /// </summary>
   public class POWERLOST_DELAY : DWordParam
   {
      public POWERLOST_DELAY(UInt32 iValue) : base(7,iValue) {}
   }
   /// <summary>
   /// SMSLIMIT_CNT option
   /// </summary>
   public class SMSLIMIT_CNT : DWordParam
   {
      public SMSLIMIT_CNT(UInt32 iValue) : base(8,iValue) {}
   }
   /// <summary>
   /// SMSLIMIT_TIMEOUT option
   /// </summary>
   public class SMSLIMIT_TIMEOUT : DWordParam
   {
      public SMSLIMIT_TIMEOUT(UInt32 iValue) : base(9,iValue) {}
   }
   /// <summary>
   /// GSM_WATCHDOG_TIMEOUT option
   /// </summary>
   public class GSM_WATCHDOG_TIMEOUT : DWordParam
   {
      public GSM_WATCHDOG_TIMEOUT(UInt32 iValue) : base(10,iValue) {}
   }
   /// <summary>
   /// GPRS_WATCHDOG_TIMEOUT option
   /// </summary>
   public class GPRS_WATCHDOG_TIMEOUT : DWordParam
   {
      public GPRS_WATCHDOG_TIMEOUT(UInt32 iValue) : base(11,iValue) {}
   }
   /// <summary>
   /// WATCHDOG_OPTIONS option with masks
   /// </summary>
   public class WATCHDOG_OPTIONS : DWordParam
   {
      /// <summary>
      /// The two reset flags occupy the top bits. The output flags sit in the low bytes: 0x01 to
      /// 0x04 for the plain outputs and 0x100 to 0x400 for the immediate variants, output n being
      /// bit n in each group.
      /// </summary>
      public const UInt32 MSK_MODEM_RESET     = 0x80000000;
      public const UInt32 MSK_DEVICE_RESET    = 0x40000000;
      public const UInt32 MSK_OUTPUT0_ON      = 0x00000001;
      public const UInt32 MSK_OUTPUT1_ON      = 0x00000002;
      public const UInt32 MSK_OUTPUT2_ON      = 0x00000004;
      public const UInt32 MSK_OUTPUT0_IMM_ON  = 0x00000100;
      public const UInt32 MSK_OUTPUT1_IMM_ON  = 0x00000200;
      public const UInt32 MSK_OUTPUT2_IMM_ON  = 0x00000400;

      /// <summary>
      /// GSM and GPRS watchdog options share these masks and differ only by map index, 12 or 13.
      /// </summary>
      public WATCHDOG_OPTIONS( Int32 iIndex, UInt32 iValue ) : base( iIndex, iValue ){}
   }
   /// <summary>
   /// GSM_WATCHDOG_OPTIONS option with masks
   /// </summary>
   public class GSM_WATCHDOG_OPTIONS : WATCHDOG_OPTIONS
   {
      public GSM_WATCHDOG_OPTIONS(UInt32 iValue) : base(12,iValue) {}
   }
   /// <summary>
   /// GPRS_WATCHDOG_OPTIONS option with masks
   /// </summary>
   public class GPRS_WATCHDOG_OPTIONS : WATCHDOG_OPTIONS
   {
      public GPRS_WATCHDOG_OPTIONS(UInt32 iValue) : base(13,iValue) {}
   }
   /// <summary>
   /// UART_BR option
   /// </summary>
   public class UART_BR : DWordParam
   {
      public UART_BR(UInt32 iValue) : base(17,iValue) {}
   }
   /// <summary>
   /// UART_FLUSH_TIMEOUT option
   /// </summary>
   public class UART_FLUSH_TIMEOUT : DWordParam
   {
      public UART_FLUSH_TIMEOUT(UInt32 iValue) : base(18,iValue) {}
   }
   /// <summary>
   /// UART_FLUSH_LEN option
   /// </summary>
   public class UART_FLUSH_LEN : DWordParam
   {
      public UART_FLUSH_LEN(UInt32 iValue) : base(19,iValue) {}
   }
   /// <summary>
   /// UART_TEST_MSG_TIMEOUT option
   /// </summary>
   public class UART_TEST_MSG_TIMEOUT : DWordParam
   {
      public UART_TEST_MSG_TIMEOUT(UInt32 iValue) : base(20,iValue) {}
   }
   /// <summary>
   /// DISCONNECT_TIMEOUT_SECONDARY option
   /// </summary>
   public class DISCONNECT_TIMEOUT_SECONDARY : DWordParam
   {
      public DISCONNECT_TIMEOUT_SECONDARY(UInt32 iValue) : base(22,iValue) {}
   }
   /// <summary>
   /// CONNECTION_DELAY_SECONDARY option
   /// </summary>
   public class CONNECTION_DELAY_SECONDARY : DWordParam
   {
      public CONNECTION_DELAY_SECONDARY(UInt32 iValue) : base(23,iValue) {}
   }
   /// <summary>
   /// CONNECTION_REPEATS option
   /// </summary>
   public class CONNECTION_REPEATS : DWordParam
   {
      public CONNECTION_REPEATS(UInt32 iValue) : base(24,iValue) {}
   }
   /// <summary>
   /// CONNECTION_REPEATS_SECONDARY option
   /// </summary>
   public class CONNECTION_REPEATS_SECONDARY : DWordParam
   {
      public CONNECTION_REPEATS_SECONDARY(UInt32 iValue) : base(25,iValue) {}
   }
   /// <summary>
   /// PSTN_OPTIONS option with masks
   /// </summary>
   public class PSTN_OPTIONS : DWordParam
   {
      /// <summary>
      /// Single-bit flags of the PSTN option word, bits 0 to 5.
      /// </summary>
      public static UInt32 USE_EXT_LINE                  = 0x00000001;
      public static UInt32 PSTN_OUTGOING_ENABLE          = 0x00000002;
      public static UInt32 PSTN_INCOMING_ENABLE          = 0x00000004;
      public static UInt32 PSTN_DISABLE_CALL_ID          = 0x00000008;
      public static UInt32 PSTN_DISABLE_EXT_WHEN_SERVER  = 0x00000010;
      public static UInt32 PSNT_OPTIONS_MSK_NV_BUFFER_ENABLE 	= 0x0020;
      public PSTN_OPTIONS(UInt32 iValue) : base(26,iValue) {}
   }
   /// <summary>
   /// PSTN_EXT_FAILURE_TIMEOUT option
   /// </summary>
   public class PSTN_EXT_FAILURE_TIMEOUT : DWordParam
   {
      public PSTN_EXT_FAILURE_TIMEOUT(UInt32 iValue) : base(27,iValue) {}
   }
   /// <summary>
   /// PSTN_OFFHOOK_IDLE_TIMEOUT option
   /// </summary>
   public class PSTN_OFFHOOK_IDLE_TIMEOUT : DWordParam
   {
      public PSTN_OFFHOOK_IDLE_TIMEOUT(UInt32 iValue) : base(28,iValue) {}
   }
   /// <summary>
   /// PSTN_OFFHOOK_TIMEOUT option
   /// </summary>
   public class PSTN_OFFHOOK_TIMEOUT : DWordParam
   {
      public PSTN_OFFHOOK_TIMEOUT(UInt32 iValue) : base(29,iValue) {}
   }
   /// <summary>
   /// PSTN_HANDSHAKE_DELAY0 option
   /// </summary>
   public class PSTN_HANDSHAKE_DELAY0 : DWordParam
   {
      public PSTN_HANDSHAKE_DELAY0(UInt32 iValue) : base(30,iValue) {}
   }
   /// <summary>
   /// PSTN_HANDSHAKE_DELAY1 option
   /// </summary>
   public class PSTN_HANDSHAKE_DELAY1 : DWordParam
   {
      public PSTN_HANDSHAKE_DELAY1(UInt32 iValue) : base(31,iValue) {}
   }
   /// <summary>
   /// PSTN_TELNUM_OPTIONS0 option
   /// </summary>
   public class PSTN_TELNUM_OPTIONS0 : DWordParam
   {
      public PSTN_TELNUM_OPTIONS0(UInt32 iValue) : base(32,iValue) {}
   }
   /// <summary>
   /// PSTN_TELNUM_OPTIONS1 option
   /// </summary>
   public class PSTN_TELNUM_OPTIONS1 : DWordParam
   {
      public PSTN_TELNUM_OPTIONS1(UInt32 iValue) : base(33,iValue) {}
   }
   /// <summary>
   /// EC_REQ_PERIOD option
   /// </summary>
   public class EC_REQ_PERIOD : DWordParam
   {
      public EC_REQ_PERIOD(UInt32 iValue) : base(34,iValue) {}
   }
   /// <summary>
   /// EC_OPTIONS option with masks
   /// </summary>
   public class EC_OPTIONS : DWordParam
   {
      /// <summary>
      /// These counts are plain static fields rather than constants, so any code can change them at
      /// run time.
      /// </summary>
      public static int MAX_COUNTERS_COUNT = 24;
      public static int MAX_EQABP_COUNTERS_COUNT = 1;

      /// <summary>
      /// Single-bit flags 0x1 to 0x8 of the EC option word.
      /// </summary>
      public const uint EC_OPTIONS_MSK_EVO_ENABLE = 0x0001;
      public const uint EF_EC_OPTIONS_MSK_LXFK_ENABLE = 0x0002;
      public const uint EF_EC_OPTIONS_MSK_LXFK_REMOVE_RES = 0x0004;
      public const uint EF_EC_OPTIONS_MSK_EQABP_ENABLE = 0x0008;
      public EC_OPTIONS(UInt32 iValue) : base(35,iValue) {}
   }
   /// <summary>
   /// DATACALL_TIMEOUT option
   /// </summary>
   public class DATACALL_TIMEOUT : DWordParam
   {
      public DATACALL_TIMEOUT(UInt32 iValue) : base(36,iValue) {}
   }
   /// <summary>
   /// EC_RES_TIMEOUT option
   /// </summary>
   public class EC_RES_TIMEOUT : DWordParam
   {
      public EC_RES_TIMEOUT(UInt32 iValue) : base(37,iValue) {}
   }
   /// <summary>
   /// VOICE_TEST0_PERIOD option
   /// </summary>
   public class VOICE_TEST0_PERIOD : DWordParam
   {
      public VOICE_TEST0_PERIOD(UInt32 iValue) : base(38,iValue) {}
   }
   /// <summary>
   /// VOICE_TEST1_PERIOD option
   /// </summary>
   public class VOICE_TEST1_PERIOD : DWordParam
   {
      public VOICE_TEST1_PERIOD(UInt32 iValue) : base(39,iValue) {}
   }
   /// <summary>
   /// VOICE_OPTIONS0 option with masks
   /// </summary>
   public class VOICE_OPTIONS0 : DWordParam
   {
      public const uint VOICE_OPTIONS_MSK_SIA = 0x0001;
      public VOICE_OPTIONS0(UInt32 iValue) : base(40,iValue) {}
   }
   /// <summary>
   /// VOICE_OPTIONS1 option
   /// </summary>
   public class VOICE_OPTIONS1 : DWordParam
   {
      public VOICE_OPTIONS1(UInt32 iValue) : base(41,iValue) {}
   }
   /// <summary>
   /// VOICE_REPEAT0 option
   /// </summary>
   public class VOICE_REPEAT0 : DWordParam
   {
      public VOICE_REPEAT0(UInt32 iValue) : base(42,iValue) {}
   }
   /// <summary>
   /// VOICE_REPEAT1 option
   /// </summary>
   public class VOICE_REPEAT1 : DWordParam
   {
      public VOICE_REPEAT1(UInt32 iValue) : base(43,iValue) {}
   }
   /// <summary>
   /// VOICE_LOCK0 option
   /// </summary>
   public class VOICE_LOCK0 : DWordParam
   {
      public VOICE_LOCK0(UInt32 iValue) : base(44,iValue) {}
   }
   /// <summary>
   /// VOICE_LOCK1 option
   /// </summary>
   public class VOICE_LOCK1 : DWordParam
   {
      public VOICE_LOCK1(UInt32 iValue) : base(45,iValue) {}
   }
   /// <summary>
   /// VOICE_INTERSPACE0 option
   /// </summary>
   public class VOICE_INTERSPACE0 : DWordParam
   {
      public VOICE_INTERSPACE0(UInt32 iValue) : base(46,iValue) {}
   }
   /// <summary>
   /// VOICE_INTERSPACE1 option
   /// </summary>
   public class VOICE_INTERSPACE1 : DWordParam
   {
      public VOICE_INTERSPACE1(UInt32 iValue) : base(47,iValue) {}
   }
   /// <summary>
   /// GSM_LINE_DIAL_TIMEOUT option
   /// </summary>
   public class GSM_LINE_DIAL_TIMEOUT : DWordParam
   {
      public GSM_LINE_DIAL_TIMEOUT(UInt32 iValue) : base(48,iValue) {}
   }
   /// <summary>
   /// PSTN_GSM_FAILURE_HOLD_TIMEOUT option
   /// </summary>
   public class PSTN_GSM_FAILURE_HOLD_TIMEOUT : DWordParam
   {
      public PSTN_GSM_FAILURE_HOLD_TIMEOUT(UInt32 iValue) : base(49,iValue) {}
   }
   /// <summary>
   /// PSTN_PSTN_FAILURE_HOLD_TIMEOUT option
   /// </summary>
   public class PSTN_PSTN_FAILURE_HOLD_TIMEOUT : DWordParam
   {
      public PSTN_PSTN_FAILURE_HOLD_TIMEOUT(UInt32 iValue) : base(50,iValue) {}
   }
   /// <summary>
   /// OUTPUT_NOTIFICATION_TIMEOUT option
   /// </summary>
   public class OUTPUT_NOTIFICATION_TIMEOUT : DWordParam
   {
      public OUTPUT_NOTIFICATION_TIMEOUT(UInt32 iValue) : base(51,iValue) {}
   }
   /// <summary>
   /// USERSMS_TEST_TIMEOUT option
   /// </summary>
   public class USERSMS_TEST_TIMEOUT : DWordParam
   {
      public USERSMS_TEST_TIMEOUT(UInt32 iValue) : base(52,iValue) {}
   }
   /// <summary>
   /// EXSB_SECOND_CODE_TIMEOUT option
   /// </summary>
   public class EXSB_SECOND_CODE_TIMEOUT : DWordParam
   {
      public EXSB_SECOND_CODE_TIMEOUT(UInt32 iValue) : base(53,iValue) {}
   }
   /// <summary>
   /// EXSB_SERVER_TIMEOUT option
   /// </summary>
   public class EXSB_SERVER_TIMEOUT : DWordParam
   {
      public EXSB_SERVER_TIMEOUT(UInt32 iValue) : base(54,iValue) {}
   }
   /// <summary>
   /// EXSB_BAD_CODE_COUNTER option
   /// </summary>
   public class EXSB_BAD_CODE_COUNTER : DWordParam
   {
      public EXSB_BAD_CODE_COUNTER(UInt32 iValue) : base(55,iValue) {}
   }
   /// <summary>
   /// PARTITION_DELAYED_INPUT option
   /// </summary>
   public class PARTITION_DELAYED_INPUT : DWordParam
   {
      public PARTITION_DELAYED_INPUT(UInt32 iValue) : base(56,iValue) {}
   }
   /// <summary>
   /// EOL_INPUT option
   /// </summary>
   public class EOL_INPUT : DWordParam
   {
      public EOL_INPUT(UInt32 iValue) : base(57,iValue) {}
      public static bool nameToBit( string name)
      {
         // Names starting with "DEOL-" also match here. An input of that kind is therefore marked
         // in both the EOL_INPUT and DEOL_INPUT masks.
         if( name.StartsWith("EOL-") || name.StartsWith("DEOL-") ) return true;
         return false;
      }
   }
   /// <summary>
   /// DEOL_INPUT option
   /// </summary>
   public class DEOL_INPUT : DWordParam
   {
      public DEOL_INPUT(UInt32 iValue) : base(58,iValue) {}
      public static bool nameToBit( string name )
      {
         // Only the "DEOL-" prefix matches, so plain "EOL-" inputs leave this mask clear.
         if( name.StartsWith("DEOL-") ) return true;
         return false;
      }
   }
   /// <summary>
   /// INPUT_TEST_PERIOD option
   /// </summary>
   public class INPUT_TEST_PERIOD : DWordParam
   {
      public INPUT_TEST_PERIOD(UInt32 iValue) : base(59,iValue) {}
   }
   /// <summary>
   /// INPUT_TEST_DURATION option
   /// </summary>
   public class INPUT_TEST_DURATION : DWordParam
   {
      public INPUT_TEST_DURATION(UInt32 iValue) : base(60,iValue) {}
   }
   /// <summary>
   /// INPUT_TEST_INPUTS option
   /// </summary>
   public class INPUT_TEST_INPUTS : DWordParam
   {
      public INPUT_TEST_INPUTS(UInt32 iValue) : base(61,iValue) {}
   }
   /// <summary>
   /// INPUT_TEST_OUTPUTS option
   /// </summary>
   public class INPUT_TEST_OUTPUTS : DWordParam
   {
      public INPUT_TEST_OUTPUTS(UInt32 iValue) : base(62,iValue) {}
   }
   /// <summary>
   /// PSTN_HANDSHAKE_POSTPONE option
   /// </summary>
   public class PSTN_HANDSHAKE_POSTPONE : DWordParam
   {
      public PSTN_HANDSHAKE_POSTPONE(UInt32 iValue) : base(63,iValue) {}
   }
   /// <summary>
   /// PSTN_OFFHOOK_DETECT_TIMEOUT option
   /// </summary>
   public class PSTN_OFFHOOK_DETECT_TIMEOUT : DWordParam
   {
      public PSTN_OFFHOOK_DETECT_TIMEOUT(UInt32 iValue) : base(64,iValue) {}
   }
   /// <summary>
   /// LXGATE_CLOSEPULSE option
   /// </summary>
   public class LXGATE_CLOSEPULSE : DWordParam
   {
      public LXGATE_CLOSEPULSE(UInt32 iValue) : base(67,iValue) {}
   }
   /// <summary>
   /// LXGATE_INFO_PERIOD option
   /// </summary>
   public class LXGATE_INFO_PERIOD : DWordParam
   {
      public LXGATE_INFO_PERIOD(UInt32 iValue) : base(68,iValue) {}
   }
   /// <summary>
   /// LXGATE_INFO_HOUR option
   /// </summary>
   public class LXGATE_INFO_HOUR : DWordParam
   {
      public LXGATE_INFO_HOUR(UInt32 iValue) : base(69,iValue) {}
   }

   /// <summary>
   /// Class which represents STR32 item in map and provides its editing functionality.
   /// </summary>
   public class Str32Param : Param
   {
      #region Public methods
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iIndex">STR32 index.</param>
      /// <param name="oValue">Value to encapsulate.</param>
      public Str32Param( Int32 iIndex, string oValue )
         : base( ParamType.STR32, ParamLength.STR32, iIndex, Common.ConvertStringToBytes( oValue, 32 ) ) { }

      /// <summary>
      /// Sets specified value to the item.
      /// </summary>
      /// <param name="strValue">Value to set.</param>
      public void Set( String strValue )
      {
         Value = Common.ConvertStringToBytes( strValue, 32 );
      }

      /// <summary>
      /// Gets value encapsulated by the item.
      /// </summary>
      /// <returns>Value of required size.</returns>
      public String Get()
      {
         return Common.ConvertBytesToString( Value, 32 );
      }

      #endregion
   }
   /// <summary>
   /// APN option
   /// </summary>
   public class APN : Str32Param
   {
      public APN(string strValue) : base(0,strValue) {}
   }
   /// <summary>
   /// UN option
   /// </summary>
   public class UN : Str32Param
   {
      public UN(string strValue) : base(1,strValue) {}
   }
   /// <summary>
   /// PW option
   /// </summary>
   public class PW : Str32Param
   {
      public PW(string strValue) : base(2,strValue) {}
   }
   /// <summary>
   /// SERVER option
   /// </summary>
   public class SERVER : Str32Param
   {
      public SERVER(string strValue) : base(3,strValue) {}
   }
   /// <summary>
   /// SERVER_SECONDARY option
   /// </summary>
   public class SERVER_SECONDARY : Str32Param
   {
      public SERVER_SECONDARY(string strValue) : base(4,strValue) {}
   }
   /// <summary>
   /// VOICE0_TEST_MSG option
   /// </summary>
   public class VOICE0_TEST_MSG : Str32Param
   {
      public VOICE0_TEST_MSG(string strValue) : base(5,strValue) {}
   }
   /// <summary>
   /// VOICE1_TEST_MSG option
   /// </summary>
   public class VOICE1_TEST_MSG : Str32Param
   {
      public VOICE1_TEST_MSG(string strValue) : base(6,strValue) {}
   }

   /// <summary>
   /// Class which represents STR16 item in map and provides its editing functionality.
   /// </summary>
   public class Str16Param : Param
   {
      #region Public methods
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iIndex">STR16 index.</param>
      /// <param name="oValue">Value to encapsulate.</param>
      public Str16Param( Int32 iIndex, string oValue )
         : base( ParamType.STR16, ParamLength.STR16, iIndex, Common.ConvertStringToBytes( oValue, 16 ) ) { }

      /// <summary>
      /// Sets specified value to the item.
      /// </summary>
      /// <param name="strValue">Value to set.</param>
      public void Set( String strValue )
      {
         Value = Common.ConvertStringToBytes( strValue, 16 );
      }

      /// <summary>
      /// Gets value encapsulated by the item.
      /// </summary>
      /// <returns>Value of required size.</returns>
      public String Get()
      {
         return Common.ConvertBytesToString( Value, 16 );
      }

      #endregion
   }
   /// <summary>
   /// DNS0 option
   /// </summary>
   public class DNS0 : Str16Param
   {
      public DNS0(string strValue) : base(0,strValue) {}
   }
   /// <summary>
   /// DNS1 option
   /// </summary>
   public class DNS1 : Str16Param
   {
      public DNS1(string strValue) : base(1,strValue) {}
   }
   /// <summary>
   /// SMS option
   /// </summary>
   public class SMS : Str16Param
   {
      public SMS(string strValue) : base(2,strValue) {}
   }
   /// <summary>
   /// CLIP_NUM option
   /// </summary>
   public class CLIP_NUM : Str16Param
   {
      public CLIP_NUM(string strValue) : base(3,strValue) {}
   }
   /// <summary>
   /// SMSC_NUM option
   /// </summary>
   public class SMSC_NUM : Str16Param
   {
      public SMSC_NUM(string strValue) : base(4,strValue) {}
   }
   /// <summary>
   /// PSTN_NUM0 option
   /// </summary>
   public class PSTN_NUM0 : Str16Param
   {
      public PSTN_NUM0(string strValue) : base(5,strValue) {}
   }
   /// <summary>
   /// PSTN_NUM1 option
   /// </summary>
   public class PSTN_NUM1 : Str16Param
   {
      public PSTN_NUM1(string strValue) : base(6,strValue) {}
   }
   /// <summary>
   /// VOICE0 option
   /// </summary>
   public class VOICE0 : Str16Param
   {
      public VOICE0(string strValue) : base(8,strValue) {}
   }
   /// <summary>
   /// VOICE1 option
   /// </summary>
   public class VOICE1 : Str16Param
   {
      public VOICE1(string strValue) : base(9,strValue) {}
   }
   /// <summary>
   /// VOICE_ACCOUNT0 option
   /// </summary>
   public class VOICE_ACCOUNT0 : Str16Param
   {
      public VOICE_ACCOUNT0(string strValue) : base(10,strValue) {}
   }
   /// <summary>
   /// VOICE_ACCOUNT1 option
   /// </summary>
   public class VOICE_ACCOUNT1 : Str16Param
   {
      public VOICE_ACCOUNT1(string strValue) : base(11,strValue) {}
   }
   /// <summary>
   /// LXGATE_ACCOUNTBALANCE option
   /// </summary>
   public class LXGATE_ACCOUNTBALANCE : Str16Param
   {
      public LXGATE_ACCOUNTBALANCE(string strValue) : base(12,strValue) {}
   }

   /// <summary>
   /// Class which represents STR64 item in map and provides its editing functionality.
   /// </summary>
   public class Str64Param : Param
   {
      #region Public methods
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iIndex">STR64 index.</param>
      /// <param name="oValue">Value to encapsulate.</param>
      public Str64Param( Int32 iIndex, string oValue )
         : base( ParamType.STR64, ParamLength.STR64, iIndex, Common.ConvertStringToBytes( oValue, 64 ) ) { }

      /// <summary>
      /// Sets specified value to the item.
      /// </summary>
      /// <param name="strValue">Value to set.</param>
      public void Set( String strValue )
      {
         Value = Common.ConvertStringToBytes( strValue, 64 );
      }

      /// <summary>
      /// Gets value encapsulated by the item.
      /// </summary>
      /// <returns>Value of required size.</returns>
      public String Get()
      {
         return Common.ConvertBytesToString( Value, 64 );
      }

      #endregion
   }

   /// <summary>
   /// GPRS_KEY option
   /// </summary>
   public class GPRS_KEY : Str64Param
   {
      public GPRS_KEY(string strValue) : base(0,strValue) {}
   }
   /// <summary>
   /// SMS_KEY option
   /// </summary>
   public class SMS_KEY : Str64Param
   {
      public SMS_KEY(string strValue) : base(1,strValue) {}
   }

   /// <summary>
   /// Class which represents DTA item INT32 array and provides functionality for its modification.
   /// </summary>
   public class Int32List : DtaParam
   {
      /// <summary>
      /// Internal inp32 list.
      /// </summary>
      private Int32 [] _int32List;

      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INT32 list size.</param>
      /// <param name="iIndex">INT32 index.</param>
      /// <param name="bDontExpand">INT32 don't expand.</param>
      public Int32List( Int32 iInt32ListSize, Int32 iIndex, bool bDontExpand )
         : base( iIndex, bDontExpand )
      {
         // The list starts zero-filled, so entries never set are sent as 0.
         _int32List = new Int32[ iInt32ListSize ];
         Reset();
      }

      /// <summary>
      /// Resets the internal list.
      /// </summary>
      protected void Reset()
      {
         for ( int i = 0; i < _int32List.Length; i++  )
         {
            _int32List[ i ] = 0;
         }
      }

      /// <summary>
      /// Gets internal list size.
      /// </summary>
      /// <returns></returns>
      public Int32 GetSize()
      {
         return _int32List.Length;
      }

      /// <summary>
      /// Sets value at given index to the list.
      /// </summary>
      /// <param name="iIndex">Index to set.</param>
      /// <param name="iValue">Value to set.</param>
      public void Set( Int32 iIndex, Int32 iValue )
      {
         _int32List[ iIndex ] = iValue;
      }

      /// <summary>
      /// Gets value from given index from the list.
      /// </summary>
      /// <param name="iIndex">Index to get.</param>
      /// <returns>Value from index.</returns>
      public Int32 Get( Int32 iIndex )
      {
         // Out-of-range or negative indexes return 0 instead of throwing. Set has no such guard,
         // so writes outside the list throw IndexOutOfRangeException.
         if ( _int32List.Length > 0 && iIndex > -1 && iIndex < _int32List.Length )
         {
            return _int32List[ iIndex ];
         }

         return 0;
      }

      /// <summary>
      /// Prepares the list for sending.
      /// </summary>
      public void PrepareValue()
      {
         // INT32 have 4 bytes.
         byte[] oByte = new byte[ _int32List.Length * 4 ];

         for ( int i = 0; i < _int32List.Length; i++ )
         {
            // Each entry fills 4 consecutive bytes in list order. The byte order must be the
            // reverse of what GetUIntWithReverseFromByteTable undoes in PrepareIntListFromValue,
            // so that a prepare followed by a read returns the same values.
            byte[] oValue = Common.ObjToBytes( Common.ReverseBytes( _int32List[ i ] ) );
            int iIndex = i * 4;
            for ( int j = 0; j < oValue.Length; j++ )
            {
               oByte[ iIndex + j ] = oValue[ j ];
            }
         }

         // The list is passed through the base class, which records the DTA length and applies the
         // don't-expand rule of this instance.
         base.PrepareValue( oByte, oByte.Length );
      }

      /// <summary>
      /// Prepares internal INT32 array from the DTA value.
      /// </summary>
      public void PrepareIntListFromValue()
      {
         // The length recorded for the DTA is used, not Value.Length. Padding bytes are therefore
         // never turned into list entries.
         if ( this.GetDtaLength() > 0 )
         {
            // Any trailing bytes beyond a multiple of 4 are ignored. The list is resized to match
            // the device data, so GetSize may then differ from the size given to the constructor.
            Int32 iLenIntList = this.GetDtaLength() / 4;
            _int32List = new int[ iLenIntList ];

            for ( int i = 0; i < iLenIntList; i++ )
            {
               _int32List[ i ] = (Int32)Common.GetUIntWithReverseFromByteTable( i*4, 4, this.Value );
            }
         }
      }
   }

   /// <summary>
   /// Class which represents INPUT_DELAY item in map and provides functionality for its modification.
   /// </summary>
   public class INPUT_DELAY : Int32List
   {
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INPUT_DELAY list size.</param>
      public INPUT_DELAY( Int32 iInt32ListSize )
         : base( iInt32ListSize, 0, true ){}
   }

   /// <summary>
   /// Class which represents PART_LOGIC item in map and provides functionality for its modification.
   /// </summary>
   public class PART_LOGIC_TYPE : DtaParam
   {
      /// <summary>
      /// partition is replaced as a whole by PrepareFromValue on a successful decode. References
      /// taken from it before a decode keep the old data.
      /// </summary>
      public s_partition partition;
      private ushort iNrOfGates = 8;

      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iNrOfPartition">Number of partitions.</param>
      /// <param name="iNrOfGates">Number of gates per partition.</param>
      public PART_LOGIC_TYPE( ushort iNrOfPartition, ushort iNrOfGates )
         : base( 1, true )
      {
         // The gate count decides both the per-partition block size and the buffer length. It must
         // not change after the offsets have been computed.
         this.iNrOfGates = iNrOfGates;
         partition = new s_partition();
         partition.nr_of_partition = iNrOfPartition;
         partition.offset = new uint[ iNrOfPartition ];
         partition.partitionInfo = new s_one_partition[ iNrOfPartition ];   // Number of structures s_one_partition is equal to number of partition.
         // The header is a 2-byte partition count followed by one 4-byte offset per partition. The
         // first partition block therefore starts right after it. With 2 partitions: 2 + 4*2 = 10.
         uint tmpOffset = 2 + 4 * (uint)iNrOfPartition;

         for ( int i=0; i < partition.partitionInfo.Length; i++ )
         {
            partition.partitionInfo[ i ].nr_of_and_gates = iNrOfGates;
            partition.partitionInfo[ i ].and_gates = new s_and_logic[ iNrOfGates ];
            for ( int j=0; j < iNrOfGates; j++ )
            {
               partition.partitionInfo[ i ].and_gates[ j ].and = 0;
               partition.partitionInfo[ i ].and_gates[ j ].not = 0;
            }
            // Each partition block is a 2-byte gate count plus 8 bytes per gate (4-byte "not",
            // 4-byte "and"). With 2 partitions and 1 gate, the blocks are 10 bytes each, so the
            // offsets are 10 and 20. These offsets must match the order PrepareValue writes the
            // blocks in, or the device will read the wrong words.
            partition.offset[ i ] = tmpOffset + (uint)i * (uint)( 2 + iNrOfGates * 2 * 4 );
         }
      }

      /// <summary>
      /// Set input to none for partition and gate.
      /// </summary>
      /// <param name="partitionNumber">Number of partion.</param>
      /// <param name="gate">Gate port.</param>
      protected void setInputNone( int partitionNumber, int gate )
      {
         setInput( partitionNumber, gate, -1 );
      }

      /// <summary>
      /// Set input for partition and gate.
      /// </summary>
      /// <param name="partitionNumber">Number of partion.</param>
      /// <param name="gate">Gate port.</param>
      /// <param name="input">Input which is set for partition and gate.</param>
      protected void setInput( int partitionNumber, int gate, int input )
      {
         if( input >= 0 )
         {
            // An input is stored as a single bit in the gate's "and" mask, so setting an input
            // replaces any bits set before. For example, input 3 gives 0x00000008.
            partition.partitionInfo[partitionNumber].and_gates[gate].and = (uint)1 << input;
         }
         else
         {
            // A negative input clears the mask, which is how "no input" is represented.
            partition.partitionInfo[ partitionNumber ].and_gates[ gate ].and = 0;
         }
      }

      /// <summary>
      /// Get input for partition and gate.
      /// </summary>
      /// <param name="partitionNumber">Number of partion.</param>
      /// <param name="gate">Gate port.</param>
      protected int getInput( int partitionNumber, int gate )
      {
         uint and = partition.partitionInfo[ partitionNumber ].and_gates[ gate ].and;
         // Returns the lowest set bit. If several bits were set by decoded device data, only the
         // first is reported. An empty mask gives -1.
         for ( int i = 0; i < 32; i++ )
         {
            if( ( and & ((uint)1 << i)) != 0 )
            {
               return i;
            }
         }
         return -1;
      }


      /// <summary>
      /// Prepares byte buffer for sending.
      /// </summary>
      public void PrepareValue()
      {
         // The total length uses the same layout as the offsets computed in the constructor. With
         // 2 partitions and 1 gate: 2 + 8 + 2*(2+8) = 30 bytes.
         int iLen = 2 + 4 * partition.nr_of_partition + partition.nr_of_partition * (2+8*iNrOfGates);
         byte[] tmpArray = new byte[ iLen ];

         int iIndex = 0;
         // Fields are written one after another. Each write advances by the marshalled size of the
         // previous field, so the field types of s_partition decide the on-wire widths. Changing a
         // field type changes the layout and shifts every later offset.
         int iSize = System.Runtime.InteropServices.Marshal.SizeOf( partition.nr_of_partition );
         byte[] tmpCharArray = Common.ObjToBytes( Common.ReverseBytes( partition.nr_of_partition ) );
         Common.Copy( tmpCharArray, tmpArray, iIndex, iSize );

         for (int j=0; j<partition.nr_of_partition; j++)
         {
            iIndex += iSize;
            iSize = System.Runtime.InteropServices.Marshal.SizeOf( Common.ReverseBytes( partition.offset[ j ] ) );
            tmpCharArray = Common.ObjToBytes( Common.ReverseBytes( partition.offset[ j ] ) );
            Common.Copy( tmpCharArray, tmpArray, iIndex, iSize );
         }

         for (int j=0; j<partition.nr_of_partition; j++)
         {
            iIndex += iSize;
            iSize = System.Runtime.InteropServices.Marshal.SizeOf( partition.partitionInfo[ j ].nr_of_and_gates );
            tmpCharArray = Common.ObjToBytes( Common.ReverseBytes( partition.partitionInfo[ j ].nr_of_and_gates ) );
            Common.Copy( tmpCharArray, tmpArray, iIndex, iSize );

            // Within a gate, "not" is written before "and". PrepareFromValue reads them back in
            // the same order, so both must change together.
            for (int i = 0; i < partition.partitionInfo[j].nr_of_and_gates; i++)
            {
               iIndex += iSize;
               iSize = System.Runtime.InteropServices.Marshal.SizeOf( partition.partitionInfo[ j ].and_gates[ i ].not );
               tmpCharArray = Common.ObjToBytes( Common.ReverseBytes( partition.partitionInfo[ j ].and_gates[ i ].not ) );
               Common.Copy( tmpCharArray, tmpArray, iIndex, iSize );
               iIndex += iSize;
               iSize = System.Runtime.InteropServices.Marshal.SizeOf( partition.partitionInfo[ j ].and_gates[ i ].and );
               tmpCharArray = Common.ObjToBytes( Common.ReverseBytes( partition.partitionInfo[ j ].and_gates[ i ].and ) );
               Common.Copy( tmpCharArray, tmpArray, iIndex, iSize );
            }
         }

         // The partition buffer is passed without padding because this DTA is built with the
         // don't-expand flag.
         base.PrepareValue( tmpArray, tmpArray.Length );
      }

      /// <summary>
      /// Prepares partition structure from value.
      /// </summary>
      public void PrepareFromValue()
      {
         // Decoding runs only when at least the 2-byte partition count is present. It reads into a
         // temporary structure and replaces the current partition only if every offset and gate
         // block fits inside the recorded DTA length. Malformed or truncated data therefore leaves
         // the previous configuration untouched instead of half-overwriting it.
         if( this.GetDtaLength() >= 2 )
         {
            bool error = false;
            s_partition tmp_partition = new s_partition();
            uint index = 0;
            ushort nr_of_partition = Common.GetUshortWithReverseFromByteTable( (int)index, 2, this.Value );
            index += 2;
            tmp_partition.nr_of_partition = nr_of_partition;
            tmp_partition.offset = new uint[ nr_of_partition ];
            tmp_partition.partitionInfo = new s_one_partition[ nr_of_partition ];

            for ( int i = 0; i < nr_of_partition; i++ )
            {
               // The count field can claim more partitions than the buffer holds. Each 4-byte
               // offset is read only while it lies before the last four bytes; otherwise the whole
               // decode is marked failed.
               if((uint)index < this.GetDtaLength() - 4 )
               {
                  tmp_partition.offset[ i ] = Common.GetUIntWithReverseFromByteTable( (int)index, 4, this.Value );
                  index += 4;
               }
               else
               {
                  error = true;
               }
            }

            for ( int i = 0; i < nr_of_partition; i++ )
            {
               // Offsets are absolute byte positions within Value, taken from the header rather
               // than recomputed. An offset of 0 would point back at the count field, so it is
               // treated as an error along with offsets past the buffer end.
               index = tmp_partition.offset[ i ];
               if( index != 0 && index < this.GetDtaLength() - 2)
               {
                  ushort nr_of_and_gates = Common.GetUshortWithReverseFromByteTable( (int)index, 2, this.Value );
                  tmp_partition.partitionInfo[ i ].nr_of_and_gates = nr_of_and_gates;
                  index += 2;
                  tmp_partition.partitionInfo[ i ].and_gates = new s_and_logic[ nr_of_and_gates ];
                  // Each gate takes 8 bytes, a 4-byte "not" word followed by a 4-byte "and" word.
                  // The whole gate block must fit before any gate is read. For example, 1 gate at
                  // offset 12 needs bytes 12..19, so the DTA length must be at least 20.
                  int iAndGatesSize = nr_of_and_gates * 2 * 4;
                  if( index + iAndGatesSize <= this.GetDtaLength() )
                  {
                     for ( int j = 0; j < nr_of_and_gates; j++ )
                     {
                        tmp_partition.partitionInfo[ i ].and_gates[ j ].not = Common.GetUIntWithReverseFromByteTable( (int)index, 4, this.Value );
                        index += 4;
                        tmp_partition.partitionInfo[ i ].and_gates[ j ].and = Common.GetUIntWithReverseFromByteTable( (int)index, 4, this.Value );
                        index += 4;
                     }
                  }
                  else
                  {
                     error = true;
                  }
               }
               else
               {
                  error = true;
               }
            }

            if( !error )
            {
               partition = tmp_partition;
            }
         }
      }


   }

   /// <summary>
   /// Class which represents PART_LOGIC item in map and provides functionality for its modification.
   /// </summary>
   public class PART_LOGIC : PART_LOGIC_TYPE
   {
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="partCount">PART_LOGIC list size.</param>
      public PART_LOGIC(ushort partCount) : base( partCount, 1 ) { }

      /// <summary>
      /// This map has one gate per partition, so every accessor here works on gate 0.
      /// </summary>
      public void setInput( int partNumber, int input )
      {
         this.setInput( partNumber, 0, input );
      }
      public void setInputNone( int partNumber )
      {
         this.setInputNone( partNumber, 0 );
      }

      public int getInput( int partitionNumber )
      {
         return getInput( partitionNumber, 0 );
      }

   }

   /// <summary>
   /// Class which represents PART_EXIT_DELAY item in map and provides functionality for its modification.
   /// </summary>
   public class PART_EXIT_DELAY : Int32List
   {
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INT32 list size.</param>
      public PART_EXIT_DELAY( Int32 iInt32ListSize )
         : base( iInt32ListSize, 2, true ) { }
   }

   /// <summary>
   /// Class which represents PART_INPUTS item in map and provides functionality for its modification.
   /// </summary>
   public class PART_INPUTS : Int32List
   {
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INT32 list size.</param>
      public PART_INPUTS( Int32 iInt32ListSize )
         : base( iInt32ListSize, 3, true ) { }
   }

   /// <summary>
   /// Class which represents OUTPUT_DELAY item in map and provides functionality for its modification.
   /// </summary>
   public class OUTPUT_DELAY : Int32List
   {
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INT32 list size.</param>
      public OUTPUT_DELAY( Int32 iInt32ListSize )
         : base( iInt32ListSize, 4, true ) { }
   }

   /// <summary>
   /// Class which represents OUT_WHEN_IN item in map and provides functionality for its modification.
   /// </summary>
   public class OUT_WHEN_IN : Int32List
   {
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INT32 list size.</param>
      public OUT_WHEN_IN( Int32 iInt32ListSize )
         : base( iInt32ListSize, 5, true ) { }
   }

   /// <summary>
   /// Class which represents OUT_WHEN_IN_NO_NET item in map and provides functionality for its modification.
   /// </summary>
   public class OUT_WHEN_IN_NO_NET : Int32List
   {
      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INT32 list size.</param>
      public OUT_WHEN_IN_NO_NET( Int32 iInt32ListSize )
         : base( iInt32ListSize, 6, true ) { }
   }

   /// <summary>
   /// Class which represents PARTITION_OPTIONS item in map and provides functionality for its modification.
   /// <value>See mask constants for allowed values of partitions' options.</value>
   /// </summary>
   public class PARTITION_OPTIONS : Int32List
   {
      /// <summary>
      /// Each byte of the partition option word holds one action group: arm-on, arm-off, disarm-on
      /// and disarm-off, from the low byte up. Bit 0 or 1 within a byte selects output 0 or 1. For
      /// example, MSK_DISARM_OFF1 is bit 1 of the top byte, 0x02000000.
      /// </summary>
      public const UInt32 MSK_ARM_ON0     =   0x00000001;
      public const UInt32 MSK_ARM_ON1     =   0x00000002;
      public const UInt32 MSK_ARM_OFF0    =   0x00000100;
      public const UInt32 MSK_ARM_OFF1    =   0x00000200;
      public const UInt32 MSK_DISARM_ON0  =   0x00010000;
      public const UInt32 MSK_DISARM_ON1  =   0x00020000;
      public const UInt32 MSK_DISARM_OFF0 =   0x01000000;
      public const UInt32 MSK_DISARM_OFF1 =   0x02000000;

      /// <summary>
      /// Constructor of the class.
      /// </summary>
      /// <param name="iInt32ListSize">INT32 list size.</param>
      public PARTITION_OPTIONS( Int32 iInt32ListSize )
         : base( iInt32ListSize, 7, true ) { }
   }

}
