/*
 * One notification slot: whether it is enabled, and its message text.
 */
namespace Memory
{
    public class SMSRecord
    {
        public bool Used;
        public string Text;
        public SMSRecord(bool IsUsed, string sText)
        {
            Used = IsUsed;
            Text = sText;
        }
    }
}
