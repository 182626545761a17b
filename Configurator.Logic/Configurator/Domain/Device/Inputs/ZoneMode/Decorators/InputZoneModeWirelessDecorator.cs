/*
 * Decorates another zone mode's display text, replacing it with DeviceName for wireless zones that
 * have a name and leaving it unchanged otherwise.
 */
using System;

namespace Domain.Device.Inputs.ZoneMode.Decorators
{
    /// <summary>
    /// Bascbir decoratordur
    /// </summary>
    public class InputZoneModeWirelessDecorator : IInputZoneMode
    {
        protected IInputZoneMode inputZoneMode;
        public InputZoneModeType Type { get; set; }
        public string DeviceName { get; set; }
        /// <summary>
        /// The wrapped mode must not be null, because its Type is read here.
        /// </summary>
        public InputZoneModeWirelessDecorator(IInputZoneMode inputZoneMode)
        {
            this.inputZoneMode = inputZoneMode;
            this.Type = inputZoneMode.Type;
            this.DeviceName = string.Empty;
        }
        public override string ToString()
        {
            string decoratedString = inputZoneMode.ToString();
            // DeviceName starts empty, so the wrapped text shows until a name is set; a null
            // DeviceName is not equal to string.Empty and makes ToString return null.
            if (this.Type == InputZoneModeType.Wireless && this.DeviceName != string.Empty)
            {
                decoratedString = DeviceName;
            }
            return decoratedString;
        }
    }
}
