/*
 * Two states for a connection; Closed comes first, so it is the default value.
 */
namespace DraveTra.Driver.Connection
{
    public enum ConnectionState
    {
        Closed,
        Open,
    }
}
