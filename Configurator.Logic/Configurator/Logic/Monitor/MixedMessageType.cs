/*
 * Mixed message kinds, numbered implicitly from SERV_START = 0 to NONE = 3.
 */
namespace Configurator.Logic.Monitor
{
    public enum MixedMessageType
    {
        SERV_START,
        COMMAND_AND_ARGS,
        FRAGMENTED_MESSAGE,
        NONE
    }
}
