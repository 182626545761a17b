/*
 * Numbers the monitor report kinds; values run implicitly from ServerStart = 0, and the trailing
 * comments record each member's resulting number, so inserting a member before the pinned values
 * shifts the ones that follow it.
 */
namespace Configurator.Logic.Monitor
{
    /// <summary>
    /// Communication type for monitor reports.
    /// </summary>
    public enum CommunicationType
    {
        ServerStart,        // 0
        ServerStartH,       // 1
        ServerStartOld,     // 2
        ServerStartOldH,    // 3
        ServerConnected,    // 4
        ServerFailureGPRS,  // 5
        ServerDisconnect,   // 6
        ServerEstablished,  // 7
        TimeAdjust,         // 8
        SendingOk,          // 9
        SendingFailure,     // 10
        GPRSReceived,       // 11
        GPRSBinRS,          // 12
        GPRSBinGetConfig,   // 13
        GPRSBinConfig,      // 14
        GPRSBinFirmware,    // 15
        GPRSSent,           // 16
        SMSReceived,        // 17
        SMSSent,            // 18
        SMSForward,         // 19
        DialSIA,            // 20
        DialCID,            // 21
        DialFailure,        // 22
        DialHang,           // 23
        CIDHandshake,       // 24
        CIDKissoff,         // 25
        SIAHandshake,       // 26
        SIAACK,             // 27
        SIANAK,             // 28
        IncomingVoice,      // 29
        IncomingCSDRejected, // 30
        IncomingCSDAccepted, // 31
        TestSMSOld,         // 32
        TestGPRSOld,        // 33
        TestSMS,            // 34
        TestGPRS,           // 35
        TestSIA,            // 36
        TestCID,            // 37
        SMSTelephoneNumberInvalid,  // 38
        SMSSendingError,    // 39
        RS232Sending,       // 40
        RS232SendingOld,    // 41
        PSTNSending,        // 42
        PSTNSendingOld,     // 43
        Command,            // 44
        CommandOK,          // 45
        VoiceHandshakeError, // 46
        GPRSBinReadEfifo,   //47
        /// <summary>
        /// The explicit 48 equals what implicit counting already gives here, so it only pins the
        /// value; EthDHCPObtained follows as 49 and GPRSSessionStart as 50.
        /// </summary>
        EthDHCPNotObtained=48,//48
        EthDHCPObtained,//49
        GPRSSessionStart,//50
        /// <summary>
        /// The assignments of 51 and 53 also repeat the implicit count; they act as checkpoints, so
        /// GSMRegistered is 52 and VoicecallACK and DialAnswered are 54 and 55.
        /// </summary>
        GSMRegisterStart=51,//51
        GSMRegistered,//52
        DialVoicecall=53,//53
        VoicecallACK,//54
        DialAnswered,//55
        /// <summary>
        /// Ethernet report kinds start at a pinned 56, right after DialAnswered at 55 with no gap,
        /// and count upward to TestETH at 67.
        /// </summary>
        ServerStartETH = 56,
        ServerConnectedETH,
        ServerFailureETH,
        ServerDisconnectETH,
        ServerEstablishedETH,
        ETHReceived,
        ETHBinRS,
        ETHBinGetConfig,
        ETHBinConfig,
        ETHBinFirmware,
        ETHSent,
        TestETH,
    }
}
