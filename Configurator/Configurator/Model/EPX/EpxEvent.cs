/*
 * Holds one event's type, on and off IDs and description, plus two option bytes: one for the "on"
 * transition and one for the "off" transition. Each boolean property reads or sets one bit: 0x01
 * for GPRS, 0x02 for SMS, 0x04 for Ethernet and 0x80 for skipping the initial state. MaskOn and
 * MaskOff expose the raw bytes.
 */
using System;

namespace Configurator.Model.EPX
{
  public class EpxEvent
  {
    private int evType;
    private int idOn;
    private int idOff;
    private string desc;
    /// <summary>
    /// Both option bytes start at zero, so every flag reads false until it is set.
    /// </summary>
    private Byte eventOnOptions;
    private Byte eventOffOptions;

    public int EventType { get { return evType; } }
    public int IdOn { get { return idOn; } }
    public int IdOff { get { return idOff; } }
    public string Desc { get { return desc; } }

    public EpxEvent(int type, int idon, int idoff, string description)
    {
      this.evType = type;
      this.idOn = idon;
      this.idOff = idoff;
      this.desc = description;
    }

    public bool EthOn
    {
      get { return (eventOnOptions & 0x04) == 0x04; }
      set
      {
        if (value)
        {
          eventOnOptions |= 0x04;
        }
        else
        {
          // 0xFB has every bit set except 0x04, so only that bit is cleared; for example, 0x87 &
          // 0xFB gives 0x83.
          eventOnOptions &= 0xFB;
        }
      }
    }

    public bool EthOff
    {
      get { return (eventOffOptions & 0x04) == 0x04; }
      set
      {
        if (value)
        {
          eventOffOptions |= 0x04;
        }
        else
        {
          eventOffOptions &= 0xFB;
        }
      }
    }

    public bool GprsOn
    {
      get { return (eventOnOptions & 0x01) == 0x01; }
      set
      {
        if (value)
        {
          eventOnOptions |= 0x01;
        }
        else
        {
          eventOnOptions &= 0xFE;
        }
      }
    }

    public bool GprsOff
    {
      get { return (eventOffOptions & 0x01) == 0x01; }
      set
      {
        if (value)
        {
          eventOffOptions |= 0x01;
        }
        else
        {
          eventOffOptions &= 0xFE;
        }
      }
    }

    public bool SmsOn
    {
      get { return (eventOnOptions & 0x02) == 0x02; }
      set
      {
        if (value)
        {
          eventOnOptions |= 0x02;
        }
        else
        {
          eventOnOptions &= 0xFD;
        }
      }
    }

    public bool SmsOff
    {
      get { return (eventOffOptions & 0x02) == 0x02; }
      set
      {
        if (value)
        {
          eventOffOptions |= 0x02;
        }
        else
        {
          eventOffOptions &= 0xFD;
        }
      }
    }

    /// <summary>
    /// The getter reads only the on byte, but the setter writes bit 0x80 in both bytes. A later
    /// MaskOff assignment can therefore make the two bytes differ.
    /// </summary>
    public bool SkipInitialState
    {
      get
      {
        return (eventOnOptions & 0x80) == 0x80;
      }
      set
      {
        if (value)
        {
          eventOnOptions |= 0x80;
          eventOffOptions |= 0x80;
        }
        else
        {
          eventOnOptions &= 0x7F;
          eventOffOptions &= 0x7F;
        }
      }
    }

    /// <summary>
    /// These two flags are plain fields and are not stored in either option byte.
    /// </summary>
    public bool SkipInitialVisible { get; set; }
   
    public bool ShowOnMonitoring { get; set; }

    /// <summary>
    /// Assigning the mask replaces the whole byte, including the 0x80 skip bit.
    /// </summary>
    public byte MaskOn
    {
      get
      {
        return this.eventOnOptions;
      }
      set
      {
        this.eventOnOptions = value;
      }
    }

    public byte MaskOff
    {
      get
      {
        return this.eventOffOptions;
      }
      set
      {
        this.eventOffOptions = value;
      }
    }


  }
}
