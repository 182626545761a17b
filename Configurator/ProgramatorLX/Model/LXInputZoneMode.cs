namespace ProgramatorLX.Model
{
    /// <summary>
    /// Zone modes as CPXInputModel.ZoneMode numbers them: the position in the mode list
    /// (statusMap), not the value stored in the device. Wireless zones store 0x40.
    /// </summary>
    public enum LXInputZoneMode
    {
        Wireless = 6
    }
}
