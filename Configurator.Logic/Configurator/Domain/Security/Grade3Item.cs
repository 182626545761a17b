/*
 * Five security items, numbered implicitly from Passwords6Chars = 0 to BlockAfterFailedAttempts =
 * 4.
 */
namespace Domain.Security
{
    public enum Grade3Item
    {
        Passwords6Chars,
        ServiceCodeNotDefault,
        NonVolatileMonitoringEventsFifo,
        NonVolatileMessagesFifo,
        BlockAfterFailedAttempts
    }
}
