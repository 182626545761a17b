/*
 * Top-level store for SMS notification settings. It combines a capped list of phone numbers with
 * per-event flags and texts, a per-event table of on/off status texts, and UniqueMessages, which
 * tracks the distinct message texts in use and their total character count. Changes to enabled
 * messages go through UniqueMessages.replace so reference counts and total length track the slots,
 * and getLenLeft compares that total with a fixed character budget. PopulateArrayListBySPhoneText
 * loads one kind and event from device memory tables into this structure.
 */
using System;
using System.Collections;

namespace Memory
{
    public class SMSNotifications
    {
        /// <summary>
        /// Keys are the strings' hash codes, not the strings, so two different texts with equal
        /// hash codes share one entry and one length. Values are SMSMessage reference counts.
        /// </summary>
        public class UniqueMessages : Hashtable
        {
            /// <summary>
            /// Sum of the lengths of the distinct texts currently counted; each text counts once,
            /// however many references it has.
            /// </summary>
            private int _totalLen = 0;
            public void ClearLengths()
            {
                this.Clear();
                this._totalLen = 0;
            }

            public int getTotalLen()
            {
                return this._totalLen;
            }

            /// <summary>
            /// Releases one reference to oldString and takes one on newString; a null on either
            /// side skips that half. A length is subtracted only when the last reference goes and
            /// added only on the first. Example: adding "Alarm" twice raises the total by 5 once;
            /// releasing one reference keeps 5, and releasing the second drops it to 0.
            /// </summary>
            public void replace(string oldString, string newString)
            {
                if (oldString != null)
                {
                    Object oldHashKey = oldString.GetHashCode();
                    if (this.ContainsKey(oldHashKey))
                    {
                        SMSMessage smsMessage = (SMSMessage)this[oldHashKey];
                        smsMessage.RemoveRef();
                        if (smsMessage.GetRef() <= 0)
                        {
                            this.Remove(oldHashKey);
                            this._totalLen -= oldString.Length;
                        }
                    }
                }

                if (newString != null)
                {
                    Object newHashKey = newString.GetHashCode();
                    if (this.ContainsKey(newHashKey))
                    {
                        SMSMessage smsMessage = (SMSMessage)this[newHashKey];
                        smsMessage.AddRef();
                    }
                    else
                    {
                        SMSMessage item = new SMSMessage();
                        this.Add(newHashKey, item);
                        this._totalLen += newString.Length;
                    }
                }
            }
        }

        private int maxSMSCharacters; // emulated memory allocation space
        private int maxEvents;
        private SMSNotificationNumberList notificationList;
        public SMSNotifications.UniqueMessages Messages = new SMSNotifications.UniqueMessages();

        public SMSNotifications(int maxNumbers, int maxEvents, int maxSMSCharacters)
        {
            this.maxEvents = maxEvents;
            this.maxSMSCharacters = maxSMSCharacters;
            notificationList = new SMSNotificationNumberList(maxNumbers);
            // One status record per event is created here; Clear blanks their texts but never
            // reallocates the array.
            SMSStatusDataSet = new SMSStatusRecord[maxEvents];
            for (int i = 0; i < maxEvents; i++)
            {
                SMSStatusDataSet[i] = new SMSStatusRecord();
            }
            ClearLengths();
        }

        public int getMaxEvents()
        {
            return this.maxEvents;
        }

        /// <summary>
        /// Numbers, status texts and message counts are reset together, so counted lengths never
        /// refer to dropped entries.
        /// </summary>
        public void Clear()
        {
            notificationList.Clear();
            for (int i = 0; i < maxEvents; i++)
            {
                SMSStatusDataSet[i].TextOn = SMSStatusDataSet[i].TextOff = "";
            }
            ClearLengths();
        }

        public void ClearLengths()
        {
            Messages.ClearLengths();
        }

        public int getTotalLen()
        {
            return this.Messages.getTotalLen();
        }

        /// <summary>
        /// Can go negative when counted texts exceed the budget; for example, a budget of 160 with
        /// 170 used gives -10.
        /// </summary>
        public int getLenLeft()
        {
            int used = this.Messages.getTotalLen();
            return this.maxSMSCharacters - used;
        }

        /// <summary>
        /// The old text is released only if the slot was enabled, and the new one is counted only
        /// when enabling, so disabled slots hold no reference. replace runs before set because
        /// getText reads the slot's previous state. Unknown numbers are ignored.
        /// </summary>
        public void changeNotificationForNumber(SMS_NOTIFY_EXTRA_INFO info, String phoneNum,
                                                int eventId, Boolean enabled, String msg)
        {
            SMSNotificationNumber n = notificationList.getForNumber(phoneNum);
            if (n != null)
            {
                String oldMsg = null;
                if (n.getEnabled(info, eventId))
                {
                    oldMsg = n.getText(info, eventId);
                }
                Messages.replace(oldMsg, enabled ? msg : null);
                n.set(info, eventId, enabled, msg);
            }
        }

        /// <summary>
        /// Adjusts only the counts; no slot's stored text is changed.
        /// </summary>
        public void changeMessage(String previousMsg, String newMsg)
        {
            Messages.replace(previousMsg, newMsg);
        }

        public String getNotificationTextForNumber(SMS_NOTIFY_EXTRA_INFO info, String phoneNum, int eventId)
        {
            SMSNotificationNumber n = notificationList.getForNumber(phoneNum);
            if (n != null)
            {
                return n.getText(info, eventId);
            }
            return "";
        }

        public Boolean getNotificationEnabledForNumber(SMS_NOTIFY_EXTRA_INFO info, String phoneNum, int eventId)
        {
            SMSNotificationNumber n = notificationList.getForNumber(phoneNum);
            return n != null ? n.getEnabled(info, eventId) : false;
        }

        /// <summary>
        /// An array of structs, so elements must be edited through the index, as Clear does, for
        /// changes to stick.
        /// </summary>
        public SMSStatusRecord[] SMSStatusDataSet;

        public bool removePhone(String phone)
        {
            return notificationList.removeForNumber(phone);
        }

        public bool addPhone(String p)
        {
            return notificationList.addNumber(p, maxEvents);
        }

        public bool changeNumber(String previous, String newValue)
        {
            return notificationList.renameForNumber(previous, newValue);
        }

        public int getEnabledCount(SMS_NOTIFY_EXTRA_INFO info, int eventId)
        {
            return notificationList.getEnabledCount(info, eventId);
        }

        /// <summary>
        /// First pass: each pair whose indices are in range of the number and message tables
        /// enables that event for the number, adding the number if needed. Pairs with out-of-range
        /// indices are skipped. Each enabled message takes a new reference via replace(null,
        /// message), and the slot's previous text is not released.
        /// </summary>
        internal void PopulateArrayListBySPhoneText(SMS_NOTIFY_EXTRA_INFO info, int eventId, s_phone_text sphones,
                                                    USERSMS_NUMBERS userSMSNumber, USERSMS_MESSAGES userSMSMessage, Boolean isSMSExt)
        {
            // source  : s_phone_text from memory
            // target  : SMSNotifications
            // phone enabled notifications
            for (int i = 0; i < sphones.nr_of_pairs; i++)
            {
                int phoneNumberIndex = (int)sphones.pair[i].PhoneNumber_idx;
                int textIndex = (int)sphones.pair[i].text_idx;
                if ((phoneNumberIndex >= 0) && (phoneNumberIndex < userSMSNumber.GetSize()) &&
                    (textIndex >= 0) && (textIndex < userSMSMessage.GetSize()))
                {
                    // copy sms details in notification list
                    String phoneNumber = userSMSNumber.Get(phoneNumberIndex);
                    String message = userSMSMessage.Get(textIndex);

                    SMSNotificationNumber n = notificationList.getForNumber(phoneNumber);
                    if (n == null)
                    {
                        // addNumber can refuse when the list is full, so n is fetched again and
                        // may stay null, dropping the pair.
                        notificationList.addNumber(phoneNumber, maxEvents);
                        n = notificationList.getForNumber(phoneNumber);
                    }
                    if (n != null)
                    {
                        Messages.replace(null, message);
                        n.set(info, eventId, true, message);
                    }
                }
            }
            // fill with non-enabled all other numbers;
            for (int i = 0; i < userSMSNumber._nr_of_string; i++)
            {
                // Second pass: numbers in the table that are not yet in the list are added with
                // this event disabled, and numbers already present are left untouched.
                String phoneNumber = userSMSNumber.Get(i);
                String message = " ";
                SMSNotificationNumber n = notificationList.getForNumber(phoneNumber);
                if (n == null)
                {
                    notificationList.addNumber(phoneNumber, maxEvents);
                    n = notificationList.getForNumber(phoneNumber);
                    if (n == null) continue;
                    // Each newly added number takes a reference on the single-space text, whose
                    // one-character length is counted once.
                    Messages.replace(null, message);
                    n.set(info, eventId, false, message);
                }
            }
        }
    }
}
