namespace ProgramatorLX.Forms.Monitor.Controls
{
    /// <summary>
    /// Mobile technology codes the device reports with its signal (getMobileTech); each has a
    /// text of the same name in the group box's resources.
    /// </summary>
    public static class CommunicationGSMRangeMessages
    {
        public enum Levels : uint
        {
            noSignal = 0,
            signal2G = 1,
            signal3G = 2
        }
    }
}
