/*
 * Checksum contract that exposes the current CRC value and a reset.
 */
namespace Configurator.Logic.Security
{
    public interface ICrc
    {
        uint Value { get; }
        void Reset();
    }
}
