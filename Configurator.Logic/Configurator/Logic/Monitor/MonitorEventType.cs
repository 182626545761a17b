namespace Configurator.Logic.Monitor
{
    /// <summary>
    /// Values are explicit or implicit in sequence; WirelessInputEvent falls on 32, LogReport on
    /// 33, and EventReportEth is fixed at 34. New members must keep this numbering.
    /// </summary>
    public enum MonitorEventType
    {
        Event = 0,
        DebugString,
        String,
        Status,
        EventReportVoice,
        EventReportGPRS,
        EventReportSMS,
        Communication,
        Sms,
        Gprs,
        CmdArgs,
        ModemResponse,
        MultiString,
        State,
        Desc,
        DebugMultistring,
        EventInfoEx,
        DebugStringEx,
        StringEx,
        StatusEx,
        EventReportVoiceEx,
        ReportGprsEx,
        ReportSmsEx,
        CommunicationEx,
        SmsEx,
        GprsEx,
        CmdArgsEx,
        ModemResponseEx,
        MultiStringEx,
        StateEx,
        DescEx,
        DebugMultistringEx,
        WirelessInputEvent,
        LogReport,
        EventReportEth = 34,
        Eth,
        MultiStatus = 36
    }
}
