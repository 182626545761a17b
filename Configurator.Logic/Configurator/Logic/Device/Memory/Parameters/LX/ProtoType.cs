namespace Configurator.Logic.Device.Memory.Parameters.LX
{
    /// <summary>
    /// Base protocol types.
    /// </summary>
    public enum ProtoType
    {
        /// <summary>
        /// Values are implicit and sequential from 0, so member order fixes each protocol's value.
        /// </summary>
        ContactID,
        AdemcoFast,
        DTMF,
        SIA,
        AutoCID,
        AutoSIA
    }
}
