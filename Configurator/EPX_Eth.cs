using System;
using Memory;

namespace Memory
{

  /// <summary>
  /// Watchdog timeout
  /// </summary>
  public class EPX_ETH_WATCHDOG_TIMEOUT : DWordParam
  {
    /// <summary>
    /// DWord index 70 opens the Ethernet timing block that runs through 79; index 77 is not
    /// assigned in this block.
    /// </summary>
    public EPX_ETH_WATCHDOG_TIMEOUT(UInt32 iValue) 
      : base(70, iValue)
    { }
  }

  /// <summary>
  /// Watchdog options
  /// </summary>
  public class EPX_ETH_WATCHDOG_OPTIONS : WATCHDOG_OPTIONS
  {
      /// <summary>
      /// Uses the watchdog options base at dword index 71, so the mask constants of that base apply
      /// to this value.
      /// </summary>
      public EPX_ETH_WATCHDOG_OPTIONS(UInt32 iValue)
          : base(71, iValue)
      { }
  }


  /// <summary>
  /// Status connection main channel
  /// </summary>
  public class EPX_ETH_MAIN_CONNECTION_RPT : DWordParam
  {
      /// <summary>
      /// DWord 72 holds the main-channel report value and 73 the backup one.
      /// </summary>
      public EPX_ETH_MAIN_CONNECTION_RPT(UInt32 iValue)
          : base(72, iValue)
      { }
  }

  /// <summary>
  /// Status connection backup channel
  /// </summary>
  public class EPX_ETH_BACKUP_CONNECTION_RPT : DWordParam
  {
      public EPX_ETH_BACKUP_CONNECTION_RPT(UInt32 iValue)
          : base(73, iValue)
      { }
  }

  /// <summary>
  /// Timpul pentru testarea alternativa intre canale in cazul defectarii 
  /// ambelor canale principal si backup
  /// </summary>
  public class EPX_ETH_TEST_PERIOD : DWordParam
  {
      public EPX_ETH_TEST_PERIOD(UInt32 iValue)
          : base(74, iValue)
      { }
  }

  /// <summary>
  /// Intarzierea la reconectare dupa ce au fost incercate primele N reconectari 
  /// intr-un interval foarte scurt
  /// </summary>
  public class EPX_ETH_CONNECTION_DELAY : DWordParam
  {
      public EPX_ETH_CONNECTION_DELAY(UInt32 iValue)
          : base(75, iValue)
      { }
  }

  /// <summary>
  /// Index 76 dword EPX_ETH_ATTEMPTS_LIMIT Number of allowed reconnect attempts, before introducing 
  /// connection delays 
  /// </summary>
  public class EPX_ETH_ATTEMPTS_LIMIT : DWordParam
  {
      /// <summary>
      /// DWord 76; the delay at 75 applies only after this many reconnect attempts.
      /// </summary>
      public EPX_ETH_ATTEMPTS_LIMIT(UInt32 iValue) : base(76, iValue)
      { }
  }

  /// <summary>
  /// Intarzierea la reconectare dupa ce au fost incercate primele N reconectari 
  /// intr-un interval foarte scurt
  /// </summary>
  public class EPX_ETH_CONNECTION_DELAY_SECONDARY : DWordParam
  {
      /// <summary>
      /// Secondary-path counterpart of the delay at 75, stored at 78.
      /// </summary>
      public EPX_ETH_CONNECTION_DELAY_SECONDARY(UInt32 iValue)
          : base(78, iValue)
      { }
  }



  /// <summary>
  /// Secondary Background Monitoring Period
  /// Index 79 DWORD EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY Background monitoring period 
  /// when the uC links are connected via the secondary path
  /// </summary>
  public class EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY : DWordParam
  {
      public EPX_ETH_DISCONNECT_TIMEOUT_SECONDARY(UInt32 iValue)
          : base(79, iValue)
      { }
  }

 


  /// <summary>
  /// PORTUL pt GPRS IDX 13
  /// </summary>
  public class EPX_ETH_PORT_NUMBER : Str8Param
  {
      /// <summary>
      /// Port is kept as an 8-character string parameter, not a number, at string index 13.
      /// </summary>
      public EPX_ETH_PORT_NUMBER(string strValue)
          : base(13, strValue)
      {  }
  }
  /// <summary>
  /// PORTUL SECONDARY pt GPRS IDX 14
  /// </summary>
  public class EPX_ETH_PORT_NUMBER_SECONDARY : Str8Param
  {
      public EPX_ETH_PORT_NUMBER_SECONDARY(string strValue)
          : base(14, strValue)
      {  }
  }
  
  // pin code pt backup sim
  public class EPX_PIN_CODE_BACKUP_SIM : Str8Param
  {
      /// <summary>
      /// Shares the 8-character string table with the two ports, at index 15.
      /// </summary>
      public EPX_PIN_CODE_BACKUP_SIM(string strValue)
          : base(15, strValue)
      { }
  }

  /// <summary>
  /// DNS pentru comunicatii GPRS IDX 13
  /// </summary>
  public class EPX_ETH_DNS0 : Str16Param
  {
      /// <summary>
      /// 16-character string index 13; indexes 13 to 17 hold the DNS, address, mask and gateway
      /// strings.
      /// </summary>
      public EPX_ETH_DNS0(string strValue) : base(13, strValue)
      {
      }
  }
  /// <summary>
  /// DNS SECONDARY pentru comunicatii GPRS IDX 14
  /// </summary>
  public class EPX_ETH_DNS1 : Str16Param
  {
      public EPX_ETH_DNS1(string strValue)
          : base(14, strValue)
      {
      }
  }
  /// <summary>
  /// ETH_STATIC_IP IDX 15
  /// </summary>
  public class EPX_ETH_ADDRESS : Str16Param
  {
      public EPX_ETH_ADDRESS(string strValue) : base(15, strValue)
      {
      }
  }
  /// <summary>
  /// ETH_MASK IDX 16
  /// </summary>
  public class EPX_ETH_MASK : Str16Param
  {
      public EPX_ETH_MASK(string strValue) : base(16, strValue)
      {
      }
  }
  /// <summary>
  /// ETH_GATE IDX 17
  /// </summary>
  public class EPX_ETH_GATE : Str16Param
  {
      public EPX_ETH_GATE(string strValue) : base(17, strValue)
      {
      }
  }

  /// <summary>
  /// Server IDX 7
  /// </summary>
  public class EPX_ETH_SERVER : Str32Param
  {
      /// <summary>
      /// 32-character string index 7, with the secondary server at 8.
      /// </summary>
      public EPX_ETH_SERVER(string strValue)
          : base(7, strValue)
      { }
  }
  /// <summary>
  /// Server SECONDARY IDX 8
  /// </summary>
  public class EPX_ETH_SERVER_SECONDARY : Str32Param
  {
      public EPX_ETH_SERVER_SECONDARY(string strValue)
          : base(8, strValue)
      { }
  }

  public class ETH_KEY :Str64Param
  {
      /// <summary>
      /// Stored as a 64-character string parameter at index 2.
      /// </summary>
      public ETH_KEY(string strValue)
          : base(2, strValue)
      { }
  }
}
