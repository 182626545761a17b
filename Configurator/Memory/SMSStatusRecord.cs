/*
 * Value type pairing an on text with an off text; as a struct, copies are independent of each
 * other.
 */
namespace Memory
{
    public struct SMSStatusRecord
    {
        public string TextOn;
        public string TextOff;
        public SMSStatusRecord(string sTextOn, string sTextOff)
        {
            TextOn = sTextOn;
            TextOff = sTextOff;
        }
    }
}
