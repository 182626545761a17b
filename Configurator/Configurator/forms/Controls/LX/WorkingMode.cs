using Configurator.Resources;

namespace ProgramatorLX.Forms.Controls.LX
{
    /// <summary>
    /// One entry of a server's working-mode combo (DisplayMember "Name", ValueMember "Value").
    /// The numbers follow LX20BAccessTab.SetWorkingMode: a phone number gives 1, an address with a
    /// port gives 2, both give 3, neither 0.
    /// </summary>
    public class WorkingMode
    {
        public enum Mode
        {
            Serverless = 0,
            SMS = 1,
            GPRS = 2,
            GPRSSMS = 3,
        }

        private readonly bool serverlessAsUnused;

        public WorkingMode(Mode mode, bool serverlessAsUnused = false)
        {
            Value = mode;
            this.serverlessAsUnused = serverlessAsUnused;
        }

        public Mode Value { get; private set; }

        /// <summary>
        /// Serverless reads "unused" where a second SIM's server may simply be left unset.
        /// </summary>
        public string Name
        {
            get
            {
                if (Value == Mode.Serverless && serverlessAsUnused)
                    return LocalResource.DeviceWorkingModeUnused;
                return LocalResource.ResourceManager.GetString("DeviceWorkingMode" + Value);
            }
        }

        public static bool IsSMS(Mode mode)
        {
            return mode == Mode.SMS || mode == Mode.GPRSSMS;
        }

        public static bool IsGprs(Mode mode)
        {
            return mode == Mode.GPRS || mode == Mode.GPRSSMS;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
