/*
 * Monitor message kinds; the default value is SERV_START, not NONE.
 */
namespace Configurator.Monitor
{
    public enum MixedMessageType
    {
        SERV_START,
        COMMAND_AND_ARGS,
        FRAGMENTED_MESSAGE,
        NONE
    }
}
