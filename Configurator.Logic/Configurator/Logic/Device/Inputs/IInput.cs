namespace Configurator.Logic.Device.Inputs
{
    /// <summary>
    /// IInput interface.
    /// </summary>
    public interface IInput : IMemorizedModule
    {
        /// <summary>
        /// Gets or sets input id.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        /// Gets input unique identifier.
        /// </summary>
        /// <returns>Special id of the input.</returns>
        string GetSpecialId();
    }
}
