/*
 * Represents one partition for binding: an Id and a PartitionState, from which a background brush
 * and a display text are computed on each read. The State setter re-raises both computed
 * properties, because they have no fields of their own. A state outside the four handled values
 * makes Background and Text throw ArgumentOutOfRangeException.
 */
using System;
using Resources;
using DeviceMonitor.Core.Styles;
using Prism.Mvvm;

namespace DeviceMonitor.Core.Models
{
    public class Partition : BindableBase
    {
        #region Attributes

        private int id;
        private PartitionState state;

        #endregion

        #region Properties

        public int Id
        {
            get { return id; }
            set { SetProperty(ref id, value); }
        }

        public PartitionState State
        {
            get { return state; }
            set
            {
                SetProperty(ref state, value);
                // Raised even when SetProperty found no change.
                RaisePropertyChanged(nameof(Background));
                RaisePropertyChanged(nameof(Text));
            }
        }

        #endregion

        #region Methods

        public System.Windows.Media.Brush Background
        {
            get
            {
                switch (State)
                {
                    case PartitionState.Disarmed: return OwnBrushes.Green;
                    case PartitionState.StayDay: return OwnBrushes.Orange;
                    case PartitionState.ArmAway: return OwnBrushes.Red;
                    case PartitionState.SleepNight: return OwnBrushes.Blue;
                    default: throw new ArgumentOutOfRangeException(Resource.UnknownPartitionState);
                }
            }
        }

        /// <summary>
        ///  Vlasntost vrací text.
        /// </summary>
        public string Text => ToString();

        public override string ToString()
        {
            // Example: Id 2 with State ArmAway gives "2. " followed by Resource.PartitionArmAway.
            return Id + ". " + StateToString();
        }

        private string StateToString()
        {
            switch (State)
            {
                case PartitionState.Disarmed: return Resource.PartitionDisarmed;
                case PartitionState.StayDay: return Resource.PartitionStayDay;
                case PartitionState.ArmAway: return Resource.PartitionArmAway;
                // SleepNight reads the resource key spelled ParittionSleepNight, exactly as it
                // stands.
                case PartitionState.SleepNight: return Resource.ParittionSleepNight;
                default: throw new ArgumentOutOfRangeException(Resource.UnknownPartitionState);
            }
        }

        #endregion
    }
}
