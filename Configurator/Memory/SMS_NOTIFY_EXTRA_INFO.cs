namespace Memory
{
    /// <summary>
    /// Which message of a notified number is meant: the event's start or end message, or the
    /// test message. ZESTAW_0 and ZESTAW_1 (first and second set) are the start and end messages.
    /// </summary>
    public enum SMS_NOTIFY_EXTRA_INFO
    {
        ACTIVE,
        NON_ACTIVE,
        TEST_ACTIVE,
        TEST_NON_ACTIVE,
        ZESTAW_0 = ACTIVE,
        ZESTAW_1 = NON_ACTIVE
    }
}
