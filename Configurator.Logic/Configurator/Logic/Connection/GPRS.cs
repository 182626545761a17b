/*
 * Declares GPRS as an internal class with no fields, methods or constructors.
 */
namespace Configurator.Logic.Connection
{
    class GPRS
    {
    }
}
