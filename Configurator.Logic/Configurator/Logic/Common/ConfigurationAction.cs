namespace Configurator.Logic.Common
{
    /// <summary>
    /// Action to be taken with configuration.
    /// </summary>
    public enum ConfigurationAction
    {
        /// <summary>
        /// Writes configuration to the connected device.
        /// </summary>
        WriteToDevice,

        /// <summary>
        /// Saves a configuration to a file.
        /// </summary>
        SaveToFile
    }
}
