using System;
using Memory;

namespace Memory
{

  #region Masca activări anitonă
    /// <summary>
    /// Masca activari antena
    /// </summary>
    public class EPX_MANT_MAIN_ANTENNA : ByteParam
    {
        /// <summary>
        /// Index 15 in the byte-parameter table; it shares the number with string parameters, so
        /// indexes are only unique within one parameter type.
        /// </summary>
        public EPX_MANT_MAIN_ANTENNA(byte bValue)
            : base(15, bValue)
        {
        }
    }
    /// <summary>
    /// Masca activari antena
    /// </summary>
    public class EPX_MANT_ENABLE_MULTIANT : ByteParam
    {
        /// <summary>
        /// Byte parameter 16, the next slot after the main-antenna mask.
        /// </summary>
        public EPX_MANT_ENABLE_MULTIANT(byte bValue)
            : base(16, bValue)
        {
        }
    }
  #endregion


  #region Prioritatea canelelor
    /// <summary>
    /// Holds one of the priority codes below; the caller picks the byte index, so this type can
    /// address any channel slot.
    /// </summary>
    public class EPX_CHANNEL_PRIORITY : ByteParam
    {
        /// <summary>
        /// Priority code 0 marks a channel that is not used; 1 to 3 rank main, backup and
        /// emergency.
        /// </summary>
        public const byte UNUSED = 0;
        public const byte MAIN = 1;
        public const byte BACKUP = 2;
        public const byte EMERGENCY = 3;

        public EPX_CHANNEL_PRIORITY(int index, byte bValue)
            : base(index, bValue)
        {
        }
    }

    /// <summary>
    /// Transfer type priority masks
    /// indexes: 18, 19, 20
    /// </summary>
    public class EPX_CHANNEL_ETH_PRIORITY : ByteParam
    {
        /// <summary>
        /// Byte index 18; GPRS and SMS take 19 and 20, so the three transfer priorities are
        /// contiguous.
        /// </summary>
        public EPX_CHANNEL_ETH_PRIORITY(byte bValue)
            : base(18, bValue)
        {
        }

    }
    public class EPX_CHANNEL_GPRS_PRIORITY : ByteParam
    {
        public EPX_CHANNEL_GPRS_PRIORITY(byte bValue)
            : base(19, bValue)
        {

        }
    }

    public class EPX_CHANNEL_SMS_PRIORITY : ByteParam
    {
        public EPX_CHANNEL_SMS_PRIORITY(byte bValue)
            : base(20, bValue)
        {

        }
    }
  #endregion

  #region Detalii către backup
    /// <summary>
    /// 0065 40 EPX_MANT_GO_BACK_TO_MAIN Interval de timp dupa care sa incerce reconectarea la canalul principal
    /// </summary>
    public class EPX_MANT_GO_BACK_TO_MAIN : DWordParam
    {
        /// <summary>
        /// DWord index 65, directly before the backup test interval at 66.
        /// </summary>
        public EPX_MANT_GO_BACK_TO_MAIN(UInt32 iValue)
            : base(65, iValue)
        {
        }
    }

    /// <summary>
    /// Intervalul de timp dupa care sa schimbe automat canalul si sa caute un canal de rezerva care functioneaza
    /// </summary>
    public class EPX_MANT_BACKUP_TEST : DWordParam
    {
        public EPX_MANT_BACKUP_TEST(UInt32 iValue)
            : base(66, iValue)
        {
        }
    }
  #endregion
}
