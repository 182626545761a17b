/*
 * Decodes a communication monitor record: after the common status fields handled by the base
 * constructor, the payload holds one type byte followed by a null-terminated text. The type byte
 * is classified through MonitorEventCommunication.getCommType, and that class drives the combining
 * flags, the mixed-message category and ToString. MixMessage lets a record grow by appending the
 * text of a following communication or command-argument record, so info can change after
 * construction while the type byte cannot.
 */
using MixedMessageType = Configurator.Logic.Monitor.MixedMessageType;
using System;

namespace ProgramatorLX.Monitor
{
  public class MonitorEventCommunicationEx : MonitorEventEx
  {
    private readonly byte what;
    protected string info { get; private set; }
    private readonly bool _nullCharFound = false;

    public MonitorEventCommunicationEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset) 
      : base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status)
    {
      // Starts true and is passed by ref to getNullTerminatedString, which may update it. When the
      // payload is empty it stays true, and what and info keep their defaults of 0 and null.
      _nullCharFound = true;
      {
        // Only the type byte is length-checked here; the text read starts right after it.
        if (input.Length >= offset + 1)
        {
          what = input[offset++];
          info = this.getNullTerminatedString(input, offset, ref _nullCharFound);
        }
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

    public byte getWhat()
    {
      return what;
    }

    internal void setInfo(string p)
    {
      this.info = p;
    }
    
    public override string ToString()
    {
      return MonitorEventCommunication.ToStringStatic(what, info);
    }

    /// <summary>
    /// The server-start types split into two groups: the non-H variants mark the first record of a
    /// pair to combine, and the _H variants mark the second (see isSecondToCombine).
    /// </summary>
    public bool isFirstToCombine()
    {
      MonitorEventCommunication.COMMUNICATION_TYPE type = MonitorEventCommunication.getCommType(what);
      return type == MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START 
          || type == MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_OLD;
    }

    public bool isSecondToCombine()
    {
      MonitorEventCommunication.COMMUNICATION_TYPE type = MonitorEventCommunication.getCommType(what);
      return type == MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_H
          || type == MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_OLD_H;
    }

    /// <summary>
    /// All four server-start variants, H or not, fall in the same SERV_START category, so first and
    /// second records are treated alike here. Only COMMAND maps to COMMAND_AND_ARGS, and every
    /// other type maps to NONE.
    /// </summary>
    public override MixedMessageType getMixedMessageType()
    {
      MonitorEventCommunication.COMMUNICATION_TYPE type = MonitorEventCommunication.getCommType(what);
      switch(type) 
      {
        case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START:
        case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_OLD:
        case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_H:
        case MonitorEventCommunication.COMMUNICATION_TYPE.SERVER_START_OLD_H:
          return MixedMessageType.SERV_START;
      }

      if (type == MonitorEventCommunication.COMMUNICATION_TYPE.COMMAND) 
        return MixedMessageType.COMMAND_AND_ARGS;
      return MixedMessageType.NONE;
    }

    /// <summary>
    /// For the four accepted record types this appends the other record's text to this one's and
    /// returns true. Any other type returns false and leaves info unchanged. A null text on either
    /// side concatenates as empty.
    /// </summary>
    public override bool MixMessage(MonitorEvent me)
    {
      if (me is MonitorEventCommunication) 
      {
        this.setInfo(this.getInfo() + (me as MonitorEventCommunication).getInfo());
        return true;
      }
      if (me is MonitorEventCommunicationEx) 
      {
        this.setInfo(this.getInfo() + (me as MonitorEventCommunicationEx).getInfo());
        return true;
      }
      if (me is MonitorEventCMDArgs)
      {
        this.setInfo(this.getInfo() + (me as MonitorEventCMDArgs).getInfo());
        return true;
      }
      if (me is MonitorEventCMDArgsEx) 
      {
        this.setInfo(this.getInfo() + (me as MonitorEventCMDArgsEx).getInfo());
        return true;
      }
      return false;
    }

    public override System.Drawing.Color getColorForLogGUI()
    {
      return System.Drawing.Color.BlueViolet;
    }

    public override bool isTest()
    {
      return isTestForCat(what);
    }

    public override bool isCommunication()
    {
      return true;
    }

    /// <summary>
    /// Tests the raw type byte directly, not through getCommType.
    /// </summary>
    public override bool isCommunicationSendingOK()
    {
      return what == 9;
    }
  }
}
