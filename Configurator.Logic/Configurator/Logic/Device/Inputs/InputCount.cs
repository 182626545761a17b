/*
 * A plain pair of wired and wireless input counts for one model.
 */
namespace Configurator.Logic.Device.Inputs
{
    public class InputCount
    {
        public int WiredCount { get; set; }
        public int WirelessCount { get; set; }
    }
}
