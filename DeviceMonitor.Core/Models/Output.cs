/*
 * Represents one output for binding: an Id and an Off/On state, with a background brush computed
 * on each read and a localized state name stored when State is set. Background, SetStateName,
 * IsWireless and Input are virtual, so subclasses can change the colours, the naming and the
 * wireless details. The base class reports the output as not wireless.
 */
using System;
using Resources;
using DeviceMonitor.Core.Styles;
using Prism.Mvvm;

namespace DeviceMonitor.Core.Models
{
    public class Output : BindableBase
    {
        #region Attributes

        private int id;
        private OutputState state;
        private string stateName;

        #endregion

        #region Properties

        public int Id
        {
            get { return id; }
            set { SetProperty(ref id, value); }
        }

        public OutputState State
        {
            get { return state; }
            set
            {
                SetProperty(ref state, value);
                RaisePropertyChanged(nameof(Background));
                // SetStateName runs after the Background raise on every assignment, even an
                // unchanged one. It throws for values other than Off and On.
                SetStateName(value);
            }
        }

        public string StateName
        {
            get { return stateName; }
            set { SetProperty(ref stateName, value); }
        }

        public virtual System.Windows.Media.Brush Background
        {
            get
            {
                switch (State)
                {
                    case OutputState.Off: return OwnBrushes.Green;
                    case OutputState.On: return OwnBrushes.Red;
                    // Any OutputState other than Off or On throws when the background is read.
                    default: throw new ArgumentOutOfRangeException(Resource.UnknownOutputState);
                }
            }
        }

        /// <summary>
        ///  Vlasntost vrací text.
        /// </summary>
        public string Text => ToString();

        #endregion

        #region Methods

        public override string ToString()
        {
            // Text mirrors this, so the displayed text is only the Id number.
            return Id.ToString();
        }

        protected virtual void SetStateName(OutputState state)
        {
            switch (state)
            {
                case OutputState.Off:
                    StateName = Resource.Off;
                    break;
                case OutputState.On:
                    StateName = Resource.On;
                    break;
                default: throw new ArgumentOutOfRangeException(Resource.UnknownOutputState);
            }
        }

        #endregion
        #region operator module special

        public virtual bool IsWireless => false;
        /// <summary>
        /// Builds a new Input on every read, so two reads never return the same object, and nothing
        /// set on one is kept.
        /// </summary>
        public virtual Input Input => new Input(false);

       #endregion
    }
}
