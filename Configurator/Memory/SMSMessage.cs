/*
 * Reference counter for a stored message text: it starts at one on creation, and callers raise or
 * lower it as more or fewer notifications share the text.
 */
using System;

namespace Memory
{
    public class SMSMessage
    {
        public int References;
        public SMSMessage()
        {
            this.References = 1;
        }
        public void AddRef()
        {
            this.References++;
        }
        public void RemoveRef()
        {
            this.References--;
        }
        public int GetRef()
        {
            return this.References;
        }
    }
}
