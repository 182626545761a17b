/*
 * Decorates another zone mode's display text, wrapping it as Wired (text) when the zone mode
 * type's numeric value is below 8 and leaving it unchanged otherwise.
 */
using System;

namespace Domain.Device.Inputs.ZoneMode.Decorators
{
    public class InputZoneModeWiredDecorator : IInputZoneMode
    {
        protected IInputZoneMode inputZoneMode;
        public InputZoneModeType Type { get; set; }
        public string DeviceName { get; set; }
        public InputZoneModeWiredDecorator(IInputZoneMode inputZoneMode)
        {
            this.inputZoneMode = inputZoneMode;
            this.Type = inputZoneMode.Type;
        }
        public override string ToString()
        {
            string decoratedString = inputZoneMode.ToString();
            // Type is copied from the wrapped mode at construction but can be set afterwards, and
            // this check uses the copy, not the wrapped mode's current Type.
            if ((int)Type < 8)
                decoratedString = Resources.Resource.Wired + " (" + decoratedString + ")";
            return decoratedString;
        }
    }
}
