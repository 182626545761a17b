/*
 * Tracks the displayed state of one zone input for binding: a main InputState with its colour,
 * tooltip brush and localized name, a signal strength, and extra Wireless-mode flags. Data arrives
 * either as plain arm, tamper and lock bits through SetInputStateFromStatus, or as a
 * ZoneMultiStatus whose setter derives the signal strength, the extra states and a possible Unused
 * state. Both paths use NotUsedByMultiStatus, but only the ZoneMultiStatus setter turns its result
 * into a lock that freezes State. The known flag records that real data has arrived, and it
 * decides whether missing bits mean NoViolation or leave the old state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Configurator.Logic.Common;
using Domain.Common;
using Domain.Device.Inputs.ZoneMode;
using Domain.Models;
using Prism.Mvvm;
using DeviceMonitor.Core.Utils;
using Resources;
using DeviceMonitor.Core.Styles;
using Domain.Models.MultiStatusModels;

namespace DeviceMonitor.Core.Models
{
    public class Input : BindableBase
    {
        #region Attributes

        /// <summary>
        /// Set only by the ZoneMultiStatus setter when a zone is found permanently unused. Nothing
        /// in this class clears it, so every later State write is ignored.
        /// </summary>
        private bool stateIsLocked;
        private InputState state;
        /// <summary>
        /// Assigned only for Wireless-mode zones in SetAdditionalStates; other modes keep the
        /// previous value.
        /// </summary>
        private ZoneStatusByte additionalInputStateRaw = null;
        /// <summary>
        /// Becomes true once any data has been applied. SetInputStateFromStatus falls back to
        /// NoViolation only when it is true.
        /// </summary>
        private bool known;
        private TrulyObservableCollection<ColoredText> additionalStates;
        private string stateName;
        private int signalStrength;
        private ZoneMultiStatus zoneMultiStatus = null;
        private bool a1a8InputName;
        /// <summary>
        /// Holds at most one entry for each AdditionalInputStates value, because AddAdditionalState
        /// adds only when no match exists; the SingleOrDefault lookups rely on that.
        /// </summary>
        private ICollection<AdditionalInputState> additionalStateList;
        #endregion

        #region Properties

        public int Id { get; set; }

        public InputState State
        {
            get { return state; }
            set
            {
                // A locked input keeps its state and raises nothing, so an Unused zone stays
                // Unused whatever status bits arrive later.
                if (!stateIsLocked)
                {
                    SetProperty(ref state, value);
                    // This and the three raises below run even when SetProperty found no change.
                    // Background and ToolTipStateForeground are computed from State, and
                    // AdditionalStates may have been rebuilt through its field by
                    // SetAdditionalStates without any notification.
                    SetStateName(value);
                    RaisePropertyChanged(nameof(Background));
                    RaisePropertyChanged(nameof(ToolTipStateForeground));
                    RaisePropertyChanged(nameof(AdditionalStates));
                }
            }
        }

        public ZoneStatusByte AdditionalInputStateRaw
        {
            get => additionalInputStateRaw;
            set => additionalInputStateRaw = value;
        }

        /// <summary>
        /// Plain field access with no change notification, unlike most properties here.
        /// </summary>
        public bool Known
        {
            get { return known; }
            set { known = value; }
        }

        public TrulyObservableCollection<ColoredText> AdditionalStates
        {
            get => additionalStates;
           set
           {
                SetProperty(ref additionalStates, value);
           }
        }

        public string StateName
        {
            get { return stateName; }
            set { SetProperty(ref stateName, value); }
        }

        /// <summary>
        /// Rebuilt on each read, so the screen updates only when AddAdditionalState or
        /// RemoveAdditionalState raises its change.
        /// </summary>
        public String AdditionalStateText => GetAdditionalStateText();

        /// <summary>
        ///     Translated name of input
        /// </summary>
        public String Text => Functions.GetInputName(a1a8InputName, Id);

        public int SignalStrength
        {
            get { return signalStrength; }
            set
            {
                // The text and visibility views are re-raised on every set, and setting any value,
                // even zero, marks the input known.
                SetProperty(ref signalStrength, value);
                RaisePropertyChanged(nameof(SignalStrengthText));
                RaisePropertyChanged(nameof(SignalStrengthVisibility));
                known = true;
            }
        }

        public String SignalStrengthText => TypeConverters.StringToPercentValue(SignalStrength.ToString());

        public Visibility SignalStrengthVisibility 
        {
            get
            {
                // Zero or negative strengths are Hidden rather than Collapsed, so the indicator
                // still keeps its layout space.
                if (SignalStrength <= 0)
                    return Visibility.Hidden;
                return Visibility.Visible;
            }
        }

        public Brush ToolTipStateForeground
        {
            get
            {
                // Only Violation, Lock and Tamper supply a tooltip brush; the other handled states
                // return null. A State outside the six handled values throws.
                switch (State)
                {
                    case InputState.NoViolation: return null;
                    case InputState.Violation: return OwnBrushes.Red;
                    case InputState.Lock: return Brushes.White;
                    case InputState.Tamper: return OwnBrushes.Red;
                    case InputState.Unused: return null;
                    case InputState.NoInformation: return null;
                    default: throw new ArgumentOutOfRangeException(Resource.UnknownInputState);
                }
            }
        }

        public Brush Background
        {
            get
            {
                switch (State)
                {
                    case InputState.NoViolation: return OwnBrushes.Green;
                    case InputState.Violation: return OwnBrushes.Red;
                    case InputState.Lock: return OwnBrushes.Orange;
                    case InputState.Tamper: return Brushes.Gray;
                    case InputState.Unused: return OwnBrushes.UnusedButtonBrush;
                    case InputState.NoInformation: return OwnBrushes.UnusedButtonBrush;
                    default: throw new ArgumentOutOfRangeException(Resource.UnknownInputState);
                }
            }
        }

        /// <summary>
        /// Gives the same result as SetInputStateFromStatus, since it only forwards the three bits.
        /// </summary>
        public void SetInputStateFromMultiStatus(bool inputArm,  bool inputTamper, bool inputLock)
        {
            SetInputStateFromStatus(inputArm, inputTamper, inputLock);
        }

        public void SetInputStateFromStatus(bool inputArm, bool inputTamper, bool inputLock)
        {
            bool used = false;

            // Checks run in priority order: lock, then tamper, then arm. For example, inputArm and
            // inputLock both true give Lock, and the arm bit is ignored. Every State write here is
            // dropped if the input is locked.
            if (inputLock)
            {
                State = InputState.Lock;
                used = true;
            }
            else if (inputTamper)
            {
                State = InputState.Tamper;
                used = true;
            }
            else if (inputArm)
            {
                State = InputState.Violation;
                used = true;
            }
            else if (ZoneMultiStatus != null)
            {
                // The permanently result is discarded on this path, so the input becomes Unused
                // without locking State.
                bool permanently =false;

                if (NotUsedByMultiStatus(ref permanently))
                {
                    State = InputState.Unused;
                    used = true;
                }
            }

            if (used)
            {
                known = true;
            }
            else
            {
                // With no bit set and no earlier data, State is left as it was, so an input that
                // has never reported is not shown as NoViolation.
                if (known)
                {
                    State = InputState.NoViolation;
                }
            }
        }

        public ZoneMultiStatus ZoneMultiStatus
        {
            get { return zoneMultiStatus; }
            set
            {
                SetProperty(ref zoneMultiStatus, value);
                // value must not be null: it is dereferenced here, after SetProperty has already
                // stored it.
                SignalStrength = value.SignalStrength;
                // Runs before the Unused check below, so its Tamper test reads the state from
                // before this update.
                SetAdditionalStates(zoneMultiStatus);
                bool permanently = false;
                // NotUsedByMultiStatus sets permanently on every true result, so an input made
                // Unused here is also locked. Without this branch, AdditionalStates change is
                // raised only by a later State write.
                if (NotUsedByMultiStatus(ref permanently))
                {
                    State = InputState.Unused;
                    if (permanently)
                        stateIsLocked = true;
                }
                known = true;
            }
        }

        /// <summary>
        /// Returns true when the zone has a mode and either has no partition while its zone type is
        /// not active without one, or is a Wireless/Unused zone with serial number zero. Every true
        /// result also sets permanently.
        /// </summary>
        public bool NotUsedByMultiStatus(ref bool permanently)
        {
            // permanently is only ever written true, so callers must pass false in to read a
            // meaningful result.
            bool ret = false;
            // A status without a ZoneMode gives false, whatever its partitions or serial number.
            if (zoneMultiStatus?.ZoneMode != null)
            {
                bool break24ZoneModeNotAllocated = ((zoneMultiStatus.ZoneMode.Type == InputZoneModeType.Wireless ||
                                                     zoneMultiStatus.ZoneMode.Type == InputZoneModeType.Unused) &&
                                                    zoneMultiStatus.SerialNumber == 0);
                // Examples: ZonePartitions 0 with a zone type for which
                // isActiveWithNoPartitionAssigned returns false gives true. ZonePartitions 3 with
                // a Wireless mode and SerialNumber 0 gives true. ZonePartitions 3 with
                // SerialNumber 7 gives false.
                if (zoneMultiStatus.ZonePartitions == 0)
                {
                    if (!Functions.isActiveWithNoPartitionAssigned(zoneMultiStatus.ZoneType.Type) || break24ZoneModeNotAllocated)
                    {
                        ret = true;
                        permanently = true;
                    }
                }
                else
                {
                    if (break24ZoneModeNotAllocated)
                    {
                        ret = true;
                        permanently = true;
                    }
                }
            }
            return ret;
        }
        #endregion

        #region Constructors

        public Input(bool a1a8InputName)
        {
            // Kept for Text, which passes this flag and Id to Functions.GetInputName.
            this.a1a8InputName = a1a8InputName;
            // state still holds its default value here, so StateName starts as that value's name.
            // Calling SetStateName directly skips the State setter and its extra notifications.
            SetStateName(state);
            additionalStateList = new List<AdditionalInputState>();
        }

        #endregion

        #region Public methods
        public void AddAdditionalState (AdditionalInputStates state)
        {
            // SingleOrDefault would throw on two matches, but the add-only-if-missing rule keeps
            // duplicates out.
            var resolvedState = additionalStateList.SingleOrDefault(x => x.State == state);
            if (resolvedState == null)
            {
                additionalStateList.Add(new AdditionalInputState(state));
                known = true;
            }
            // Raised even when the state was already present, so repeating an add only refreshes
            // the text.
            RaisePropertyChanged(nameof(AdditionalStateText));
            known = true;
        }

        public void RemoveAdditionalState(AdditionalInputStates state)
        {
            var resolvedState = additionalStateList.SingleOrDefault(x => x.State == state);
            if (resolvedState != null)
            {
                additionalStateList.Remove(resolvedState);
                known = true;
            }
            // Removing a state that is not present changes nothing but still raises the text
            // change.
            RaisePropertyChanged(nameof(AdditionalStateText));
        }

        public void ClearAdditionalState()
        {
            // Raises no AdditionalStateText change, so bound text refreshes only on the next add
            // or remove.
            additionalStateList.Clear();
        }

        public override string ToString()
        {
            return Id.ToString();
        }

        #endregion

        #region Private methods

        private void SetStateName(InputState state)
        {
            switch (state)
            {
                case InputState.Violation:
                    StateName = Resource.Violation;
                    break;
                case InputState.NoViolation:
                    StateName = Resource.NoViolation;
                    break;
                case InputState.Lock:
                    StateName = Resource.Lock;
                    break;
                case InputState.Tamper:
                    StateName = Resource.Tamper;
                    break;
                case InputState.Unused:
                    StateName = Resource.Unused;
                    break;
                case InputState.NoInformation:
                    StateName = Resource.NoInformation;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(Resource.UnknownInputState);
            }
        }

        private string GetAdditionalStateText()
        {
            StringBuilder sb = new StringBuilder();
            // Symbols are joined in insertion order with no separator, and an empty list gives an
            // empty string.
            foreach (var input in additionalStateList)
            {
                sb.Append(input.Symbol);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the field directly, so no AdditionalStates change is raised here; the State
        /// setter raises it later. Only Wireless-mode zones get entries, and every other mode ends
        /// with an empty list.
        /// </summary>
        private void SetAdditionalStates(ZoneMultiStatus zoneMultiStatus)
        {
            ZoneStatusByte zoneStatusByte = zoneMultiStatus.ZoneStatusByte;
            // A new collection replaces the old one on every call, so entries from an earlier
            // status never carry over.
            additionalStates = new TrulyObservableCollection<ColoredText>();
            if (zoneMultiStatus.ZoneMode?.Type == InputZoneModeType.Wireless)
            {
                AdditionalInputStateRaw = zoneStatusByte;
                known = true;
                if (zoneStatusByte.LowBatteryWarning != 0)
                {
                    ColoredText ct = new ColoredText();
                    // Level 1 gives Yellow, 2 gives Orange, and any other non-zero level, for
                    // example 3, gives Red.
                    ct.Foreground = zoneStatusByte.LowBatteryWarning == 1 ? OwnBrushes.Yellow : (zoneStatusByte.LowBatteryWarning == 2 ? OwnBrushes.Orange : OwnBrushes.Red);
                    ct.Text = Resource.LowBatteryWarning;
                    additionalStates.Add(ct);
                }
                // Skipped when State already shows Tamper, so the same condition is not listed
                // twice.
                if (zoneStatusByte.Tamper && state != InputState.Tamper)
                {
                    ColoredText ct = new ColoredText();
                    ct.Foreground = OwnBrushes.Red;
                    ct.Text = Resource.Tamper;
                    additionalStates.Add(ct);
                }
                if (zoneStatusByte.Malfunction)
                {
                    ColoredText ct = new ColoredText();
                    ct.Foreground = OwnBrushes.Orange;
                    ct.Text = Resource.Malfunction;
                    additionalStates.Add(ct);
                }
                if (zoneStatusByte.ServiceTime)
                {
                    ColoredText ct = new ColoredText();
                    ct.Foreground = OwnBrushes.Orange;
                    ct.Text = Resource.ServiceTime;
                    additionalStates.Add(ct);
                }
            }
        }
        #endregion
    }
}
