namespace Configurator.Logic.Connection.Protocol
{
    /// <summary>
    /// Transport protocol a connection to the device runs over (CSD, TCP, UDP).
    /// </summary>
    interface IProtocol
    {
    }
}
