using System.Timers;
using Configurator.Logic.Device;

namespace Configurator.Logic.Common
{
    /// <summary>
    /// Time the Attempts and the Block for the SecurityGrade
    /// </summary>
    public class SecurityGradeTimer
    {
        private int AttemptsMax;        // Max Attempts before Blocking
        private int TimeoutAttempts;    // Time before client is allowed to try again
        private int TimeoutBlock;       // Time client is blocked
        private int Attempts;           // Current attempts

        private System.Timers.Timer TimerAttempts;      // Client is not allowed to fail before this timer expires
        private System.Timers.Timer TimerBlock;         // Block the client for attempts

        /// <summary>
        /// Gets the value indicating if a client is blocked
        /// </summary>
        public bool Blocked { get; private set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="level">Security level to create the timer for</param>
        public SecurityGradeTimer(int level)
        {
            // The level argument is not used, so every level gets the same limits.
            this.AttemptsMax = 3;
            this.TimeoutAttempts = 1 * 60;         // 1 Min
            this.TimeoutBlock = 1 * 90;            // 1.5 Min

            // The timers count in milliseconds, so the values are 60000 and 90000.
            this.TimerAttempts = new Timer(this.TimeoutAttempts * 1000);
            this.TimerBlock = new Timer(this.TimeoutBlock * 1000);
            this.TimerAttempts.Elapsed += new ElapsedEventHandler(OnTimedAttempts);
            this.TimerBlock.Elapsed += new ElapsedEventHandler(OnTimedBlock);
            // Both timers start stopped; a failed PIN starts them.
            this.TimerAttempts.Stop();
            this.TimerBlock.Stop();

            this.Blocked = false;
        }

        /// <summary>
        /// Attempts timer ran out
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arg</param>
        private void OnTimedAttempts(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread and clears the failure count.
            this.Attempts = 0;
        }

        /// <summary>
        /// Block timer ran out
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Arg</param>
        private void OnTimedBlock(object sender, ElapsedEventArgs e)
        {
            this.Attempts = 0;
            this.Blocked = false;
        }

        /// <summary>
        /// Pin tried and failed
        /// </summary>
        public void PasswordFailed()
        {
            this.Attempts++;
            this.TimerAttempts.Stop();
            this.TimerAttempts.Start();
            // The block starts on the fourth failure, since Attempts must exceed 3.
            if (this.Attempts > this.AttemptsMax)
            {
                this.Blocked = true;
                // The timer repeats by default, so it keeps firing every 90 seconds and clears
                // Blocked each time.
                this.TimerBlock.Stop();
                this.TimerBlock.Start();
            }
        }
    }
}
