/*
 * Defines XML-serializable SMS data: a text with a used flag, a pair of on and off texts, and a
 * message that carries a reference count. SMSMessage starts at one reference, and callers raise it
 * with AddRef, lower it with RemoveRef and read it with GetRef.
 */
using System.Xml;
using System.Xml.Serialization;

namespace ProgramatorLX .Common
{
    [System.SerializableAttribute()]
    public struct SMSRecord
    {
        [System.Xml.Serialization.XmlElementAttribute("Used")]
        public bool Used;
        [System.Xml.Serialization.XmlElementAttribute("Text")]
        public string Text;

        public SMSRecord(bool IsUsed, string sText)
        {
            Used = IsUsed;
            Text = sText;
        }
    }

    [System.SerializableAttribute()]
    public class SMSMessage
    {
        [System.Xml.Serialization.XmlElementAttribute("References")]
        public int References;

        public SMSMessage()
        {
            // A new message already counts as one, so its creator need not call AddRef.
            References = 1;
        }

        public void AddRef()
        {
            References++;
        }

        public void RemoveRef()
        {
            // Nothing stops the count here, so it can fall to zero or below.
            References--;
        }

        public int GetRef()
        {
            return References;
        }
    }

    [System.SerializableAttribute()]
    public struct SMSStatusRecord
    {
        [System.Xml.Serialization.XmlElementAttribute("On")]
        public string TextOn;
        [System.Xml.Serialization.XmlElementAttribute("Off")]
        public string TextOff;

        public SMSStatusRecord(string sTextOn, string sTextOff)
        {
            TextOn = sTextOn;
            TextOff = sTextOff;
        }
    }

}
