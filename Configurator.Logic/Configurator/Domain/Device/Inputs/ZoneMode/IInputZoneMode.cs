/*
 * Contract for an input zone mode: its wiring type and device name.
 */
namespace Domain.Device.Inputs.ZoneMode
{
    public interface IInputZoneMode
    {
        InputZoneModeType Type { get; set; }
        string DeviceName { get; set; }
    }
}
