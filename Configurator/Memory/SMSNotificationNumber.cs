/*
 * Holds the notification slots for one phone number: two fixed-size per-event tables (active and
 * non-active) plus one extra slot for each test kind. Each slot is an SMSRecord with a Used flag
 * and a text. Text getters return the text only while Used is set and "" otherwise. The get/set
 * methods taking SMS_NOTIFY_EXTRA_INFO dispatch to the table or test slot for that kind and ignore
 * the index for test kinds. Reset clears every slot in place and creates records only where none
 * exist yet.
 */
using System;

namespace Memory
{
    public class SMSNotificationNumber
    {
        private String number;
        /// <summary>
        /// Both tables are sized to maxItems in the constructor and are indexed by event id.
        /// </summary>
        private SMSRecord[] active;
        private SMSRecord[] nonActive;
        private SMSRecord activeTest;
        private SMSRecord nonActiveTest;

        public SMSNotificationNumber(String number, int maxItems)
        {
            this.number = number;
            this.active = new SMSRecord[maxItems];
            this.nonActive = new SMSRecord[maxItems];
            // The fresh arrays hold only nulls until Reset fills them, so every slot is non-null
            // before any getter or setter runs.
            Reset();
        }

        public void Reset()
        {
            this.activeTest = new SMSRecord(false, "");
            this.nonActiveTest = new SMSRecord(false, "");
            ResetActiveSMSTable();
            ResetNonActiveSMSTable();
        }

        /// <summary>
        /// Existing records are cleared in place rather than replaced, so any holder of a record
        /// reference sees it cleared.
        /// </summary>
        public void ResetActiveSMSTable()
        {
            for (int i = 0; i < this.active.Length; i++)
            {
                if (this.active[i] == null)
                {
                    this.active[i] = new SMSRecord(false, "");
                }
                else
                {
                    this.active[i].Used = false;
                    this.active[i].Text = "";
                }
            }
        }

        public void ResetNonActiveSMSTable()
        {
            for (int i = 0; i < this.nonActive.Length; i++)
            {
                if (this.nonActive[i] == null)
                {
                    this.nonActive[i] = new SMSRecord(false, "");
                }
                else
                {
                    this.nonActive[i].Used = false;
                    this.nonActive[i].Text = "";
                }
            }
        }

        public String getNumber()
        {
            return number;
        }

        public void setNumber(String n)
        {
            this.number = n;
        }

        /// <summary>
        /// For the two test kinds the index i is not used; any value other than the four kinds
        /// throws.
        /// </summary>
        public bool getEnabled(SMS_NOTIFY_EXTRA_INFO info, int i)
        {
            switch (info)
            {
                case SMS_NOTIFY_EXTRA_INFO.ACTIVE:
                    return getActiveEnabled(i);
                case SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE:
                    return getNonActiveEnabled(i);
                case SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE:
                    return getActiveEnabledForTest();
                case SMS_NOTIFY_EXTRA_INFO.TEST_NON_ACTIVE:
                    return getNonActiveEnabledForTest();
                default:
                    throw new Exception("Program error");
            }
        }

        public String getText(SMS_NOTIFY_EXTRA_INFO info, int i)
        {
            switch (info)
            {
                case SMS_NOTIFY_EXTRA_INFO.ACTIVE:
                    return getActiveText(i);
                case SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE:
                    return getNonActiveText(i);
                case SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE:
                    return getActiveTextForTest();
                case SMS_NOTIFY_EXTRA_INFO.TEST_NON_ACTIVE:
                    return getNonActiveTextForTest();
                default:
                    throw new Exception("Program error");
            }
        }

        public void set(SMS_NOTIFY_EXTRA_INFO info, int i, bool enabled, String text)
        {
            switch (info)
            {
                case SMS_NOTIFY_EXTRA_INFO.ACTIVE:
                    setActive(i, enabled, text);
                    break;
                case SMS_NOTIFY_EXTRA_INFO.NON_ACTIVE:
                    setNonActive(i, enabled, text);
                    break;
                case SMS_NOTIFY_EXTRA_INFO.TEST_ACTIVE:
                    setActiveForTest(enabled, text);
                    break;
                case SMS_NOTIFY_EXTRA_INFO.TEST_NON_ACTIVE:
                    setNonActiveForTest(enabled, text);
                    break;
                default:
                    throw new Exception("Program error");
            }
        }

        /// <summary>
        /// An i outside 0..maxItems-1 throws IndexOutOfRangeException here.
        /// </summary>
        public bool getActiveEnabled(int i)
        {
            return active[i].Used;
        }

        /// <summary>
        /// Counts slots with Used set; for example, with maxItems 4 and slots 0 and 2 enabled the
        /// result is 2.
        /// </summary>
        public int getActiveEnabledCount()
        {
            int result = 0;
            foreach (SMSRecord r in active)
                result += r.Used ? 1 : 0;
            return result;
        }

        /// <summary>
        /// A disabled slot reads as "" even when text is stored in it.
        /// </summary>
        public String getActiveText(int i)
        {
            return active[i].Used ? active[i].Text : "";
        }

        /// <summary>
        /// The text is stored even when enabled is false, but readers hide it until Used is set
        /// again.
        /// </summary>
        public void setActive(int i, bool enabled, String text)
        {
            this.active[i].Text = text;
            this.active[i].Used = enabled;
        }

        /// <summary>
        /// An out-of-range index reports false instead of throwing, so callers can probe event ids
        /// beyond the table.
        /// </summary>
        public bool getNonActiveEnabled(int i)
        {
            if ((i < 0) || (i >= nonActive.Length))
            {
                return false;
            }
            return nonActive[i].Used;
        }

        public int getNonActiveEnabledCount()
        {
            int result = 0;
            foreach (SMSRecord r in nonActive)
                result += r.Used ? 1 : 0;
            return result;
        }

        public String getNonActiveText(int i)
        {
            return nonActive[i].Used ? nonActive[i].Text : "";
        }

        public void setNonActive(int i, bool enabled, String text)
        {
            this.nonActive[i].Text = text;
            this.nonActive[i].Used = enabled;
        }

        /// <summary>
        /// The test slots are single records, independent of any event index.
        /// </summary>
        public Boolean getActiveEnabledForTest()
        {
            return activeTest.Used;
        }

        public String getActiveTextForTest()
        {
            return activeTest.Used ? activeTest.Text : "";
        }

        public void setActiveForTest(bool enabled, String text)
        {
            activeTest.Text = text;
            activeTest.Used = enabled;
        }

        public Boolean getNonActiveEnabledForTest()
        {
            return nonActiveTest.Used;
        }

        public String getNonActiveTextForTest()
        {
            return nonActiveTest.Used ? nonActiveTest.Text : "";
        }

        public void setNonActiveForTest(bool enabled, String text)
        {
            this.nonActiveTest.Text = text;
            this.nonActiveTest.Used = enabled;
        }
    }
}
