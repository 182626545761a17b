namespace Configurator.Logic.Common
{
    /// <summary>
    /// List of providers for SOLTAZOConnector.
    /// </summary>
    public enum SOLTAZOConnectorType
    {
        /// <summary>Gets or sets AG.</summary>
        AG,

        /// <summary>Gets or sets AT.</summary>
        AT,

        /// <summary>Gets or sets PX.</summary>
        PX,

        /// <summary>Gets or sets LX.</summary>
        LX,

        /// <summary>Gets or sets CP or GD.</summary>
        CP_GD,

        /// <summary>Gets or sets FP.</summary>
        FP,

        /// <summary>Gets or sets SD.</summary>
        SD
    }
}
