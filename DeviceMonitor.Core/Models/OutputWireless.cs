/*
 * Wireless variant of Output that reports its state through the paired Input given to its
 * constructor. While that input is in the Tamper state, the background turns gray and the state
 * name becomes the Tamper resource text; in any other state both defer to the base class.
 */
using DeviceMonitor.Core.Utils;
using System.Windows.Media;

namespace DeviceMonitor.Core.Models
{
    public class OutputWireless : Output
    {
        #region Fields

        public Input _device;
        public override Input Input
        {
            get { return _device; }
        }

        #endregion

        #region Constructor

        public OutputWireless(Input device)
        {
            _device = device;
        }

        #endregion

        #region Properties

        public override bool IsWireless
        {
            get { return true; }
        }

        public override Brush Background
        {
            get
            {
                // Reads Input on every call, so the device passed to the constructor must not be
                // null.
                var inputStatus = Input.State;
                if (inputStatus == InputState.Tamper)
                    return Styles.OwnBrushes.Gray;
                else 
                    return base.Background;
            }
        }

        protected override void SetStateName(OutputState state)
        {
            var inputStatus = Input.State;
            if (inputStatus == InputState.Tamper)
                StateName = Resources.Resource.Tamper;
            else
                base.SetStateName(state);
        }
        #endregion
    }
}
