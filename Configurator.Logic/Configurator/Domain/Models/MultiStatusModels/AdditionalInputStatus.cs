namespace Domain.Models.MultiStatusModels
{
    /// <summary>
    /// Индексирует соотвествующие (порядок данных с устройства важен) биты в байте
    /// </summary>
    public enum AdditionalInputStates
    {
        /// <summary>
        /// Each member's position is a bit index inside the status byte, so order here must match
        /// the device.
        /// </summary>
        Service,
        Malfunction,
        OpenViolation,
        DoorsClosing,
        Alarm,
        Bypassed
    }

    /// <summary>
    /// Тип доп. данных, передаваемых с устройства
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// None is 0, meaning no extra data follows.
        /// </summary>
        None,
        Temperature
    }
}
