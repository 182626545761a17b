/*
 * None is -1, so the default value is Read, not None.
 */
namespace ProgramatorLX.Common
{
    public enum ReadWriteOperation
    {
        None = -1,
        Read = 0,
        Write = 1
    };
}
