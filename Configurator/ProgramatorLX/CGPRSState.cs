using GPRSStateType = Configurator.GPRSStateType;
using System;

namespace ProgramatorLX
{
    /// <summary>
    /// Keeps the packet and message sequence numbers of the request in flight, together with what
    /// to show once its answer comes in.
    /// </summary>
    public class CGPRSState
    {
        #region Publiczne Pola

        /// <summary>
        /// Largest write payload per request, in bytes.
        /// </summary>
        public const int WRITE_DATA_BUFFER = 64;                // Data buffer length in bytes

        /// <summary>
        /// Largest read reply, covering the data index, the count and the data.
        /// </summary>
        public static int READ_DATA_BUFFER = 256;          // Data buffer length in bytes (data Index + data count + data)

        /// <summary>
        /// Goes into the sq attribute of the packet element.
        /// </summary>
        public int sqP;                                         // GPRS Packet ID
        /// <summary>
        /// Goes into the sq attribute of the msg element.
        /// </summary>
        public int sqM;                                         // GPRS Message ID

        public GPRSStateType State;                // Current State

        public string ErrorMsg;

        public int LastHistBeginAddress;
        public int LastHistEndAddress;

        public int progressToSetAfterReceive;
        public string messageToShowAfterReceive;

        public bool anserwerReceived;

        #endregion Publiczne Pola

        #region Publiczne Metody

        /// <summary>
        /// Konstruktor
        /// </summary>
        public CGPRSState()
        {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="newSQP">Nowe Id Pakietu</param>
        /// <param name="newSQM">Nowe Id Wiadomosci</param>
        /// <param name="newStat">Nowy Stan</param>
        public CGPRSState(int newSQP, int newSQM, GPRSStateType newStat,int progressToSetAfterReceive,string messageToShowAfterReceive)
        {
            SetState(newSQP, newSQM, newStat);

            this.progressToSetAfterReceive = progressToSetAfterReceive;
            this.messageToShowAfterReceive = messageToShowAfterReceive;
            // A new request starts with no error message left from the one before.
            ErrorMsg = null;
        }

        /// <summary>
        /// Ustawia nowy stan
        /// </summary>
        /// <param name="newSQP">Nowe Id Pakietu</param>
        /// <param name="newSQM">Nowe Id Wiadomosci</param>
        /// <param name="newState">Nowy Stan</param>
        public void SetState(int newSQP, int newSQM, GPRSStateType newState)
        {
            sqP = newSQP;
            sqM = newSQM;
            State = newState;
        }

        #endregion Publiczne Metody


    }
}
