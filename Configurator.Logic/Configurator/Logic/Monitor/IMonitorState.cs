/*
 * Takes raw bytes through Feed and yields MonitorEvent objects through Consume.
 */
using Configurator.Logic.Monitor.MonitorTypes;
namespace Configurator.Logic.Monitor
{
    public interface IMonitorState
    {
        void Feed(byte[] input);
        MonitorEvent Consume();
        byte[] GetAllData();
        void Clear();
    }
}
