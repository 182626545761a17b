/*
 * A list of per-number notification entries, capped at a maximum count fixed at construction.
 * Lookup, add, remove and rename are all keyed by exact string match on the number. Adding refuses
 * a duplicate or a full list, and renaming refuses a target that is already present. It also
 * counts how many numbers have a given kind and event enabled.
 */
using System;
using System.Collections.Generic;

namespace Memory
{
    public class SMSNotificationNumberList : List<SMSNotificationNumber>
    {
        private int maxCount;

        public SMSNotificationNumberList(int maxCount)
        {
            this.maxCount = maxCount;
        }

        /// <summary>
        /// Linear scan that returns the first entry whose number matches, or null.
        /// </summary>
        public SMSNotificationNumber getForNumber(String number)
        {
            foreach (SMSNotificationNumber sn in this)
            {
                if (sn.getNumber().Equals(number))
                {
                    return sn;
                }
            }
            return null;
        }

        /// <summary>
        /// maxEvents sizes the new entry's tables. Returns false when Count has reached maxCount or
        /// the number exists; for example, with maxCount 2 and two numbers present, a third is
        /// rejected.
        /// </summary>
        public Boolean addNumber(String number, int maxEvents)
        {
            if ((this.Count >= this.maxCount) || (getForNumber(number) != null)) return false;
            SMSNotificationNumber newNumber = new SMSNotificationNumber(number, maxEvents);
            Add(newNumber);
            return true;
        }

        public Boolean removeForNumber(String number)
        {
            foreach (SMSNotificationNumber sn in this)
            {
                if (sn.getNumber().Equals(number))
                {
                    // Removing inside the foreach works only because the method returns right
                    // after.
                    this.Remove(sn);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The first pass rejects any rename onto an existing number, so renaming a number to
        /// itself also returns false.
        /// </summary>
        public Boolean renameForNumber(String oldNumber, String newNumber)
        {
            foreach (SMSNotificationNumber sn in this)
            {
                if (sn.getNumber().Equals(newNumber))
                {
                    return false;
                }
            }
            foreach (SMSNotificationNumber sn in this)
            {
                if (sn.getNumber().Equals(oldNumber))
                {
                    sn.setNumber(newNumber);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// eventId goes straight to getEnabled, so it is ignored for test kinds, and an
        /// out-of-range id counts as disabled for the non-active kind.
        /// </summary>
        public int getEnabledCount(SMS_NOTIFY_EXTRA_INFO info, int eventId)
        {
            int result = 0;
            foreach (SMSNotificationNumber snn in this)
            {
                if (snn.getEnabled(info, eventId))
                {
                    result++;
                }
            }
            return result;
        }
    }
}
