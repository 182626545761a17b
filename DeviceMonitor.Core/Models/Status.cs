/*
 * Holds the device's supply, battery, signal, clock and server readings as bindable properties,
 * and each one raises change notification through SetProperty when it is replaced. The constructor
 * gives every instance its own three-colour objects with fixed bounds and starts the server as
 * Disconnected. As a result, the four reference properties are non-null on a new Status.
 */
using System;
using Resources;
using Prism.Mvvm;

namespace DeviceMonitor.Core.Models
{
    public class Status: BindableBase
    {
        #region Attributes
                        
        private VoltageThreeColorsValue ac;
        private VoltageThreeColorsValue battery;
        private SignalThreeColorsValue signal;

        private DateTime dateTime;

        private ServerStatus server;

        #endregion

        #region Properties

        public VoltageThreeColorsValue AC
        {
            get { return ac; }
            set { SetProperty(ref ac, value); }
        }

        public VoltageThreeColorsValue Battery
        {
            get { return battery; }
            set { SetProperty(ref battery, value); }
        }

        public SignalThreeColorsValue Signal
        {
            get { return signal; }
            set { SetProperty(ref signal, value); }
        }

        public DateTime DateTime
        {
            get { return dateTime; }
            set { SetProperty(ref dateTime, value); }
        }

        public ServerStatus Server
        {
            get { return server; }
            set { SetProperty(ref server, value); }
        }

        #endregion

        #region Constructors

        public Status()
        {
            // Each Status gets new bound objects; only the four bounds are set here.
            AC = new VoltageThreeColorsValue { MinValue = 14, MediumValue = 16, CorrectValue = 20, MaxValue = 22 };
            // Battery uses the same number, 11, for both MinValue and MediumValue.
            Battery = new VoltageThreeColorsValue { MinValue = 11, MediumValue = 11, CorrectValue = 14.2, MaxValue = 15};
            // For Signal, CorrectValue and MaxValue are both 101.
            Signal = new SignalThreeColorsValue { MinValue = 30, MediumValue = 60, CorrectValue = 101, MaxValue = 101 };

            // The server shows Disconnected until a caller assigns another ServerStatus.
            Server = new ServerStatus { ServerStatusType = ServerStatusType.Disconnected };
        }

        #endregion
    }
}
