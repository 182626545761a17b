/*
 * Enumerates connection settings: host, port, analyser name, password, timeouts and connection
 * pool limits.
 */
namespace DraveTra.Driver.Connection
{
    public enum Keywords
    {
        Host,
        Port,
        AnalyserName,
        Password,
        ConnectTimeout,
        Pooling,
        ConnectionLifeTime,
        MinPoolSize,
        MaxPoolSize,
        CommandTimeout,
    }
}
