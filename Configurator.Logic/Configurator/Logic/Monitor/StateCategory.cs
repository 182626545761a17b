/*
 * State categories with explicit values 0 to 3.
 */
namespace Configurator.Logic.Monitor 
{
    public enum StateCategory
    {
        General = 0,
        PSTN = 1,
        InHas = 2,
        NetworkStatus = 3
    }
}
