/*
 * Loads an XML catalogue of event types from an embedded resource chosen by device type, filters
 * and expands it for that device, and turns numeric events (category, id, number, optional extra
 * data) into display text built from resource strings. LoadEventsListForDevice reads the resource
 * and hands the text to the static LoadFromText. LoadFromText deserializes a fresh manager, drops
 * event types not meant for the device, merges shared detail lists and resolves extra-data
 * schemes, and the results are then copied into this instance. GetEventName looks names up in that
 * state and in caller-registered name callbacks, and records each event it formats so that a later
 * fragment can be joined to it through the byte buffer. The fragment flags it sets are read once
 * through IsNewFragment and IsEventDelayed.
 */
using Configurator.Logic.Device;
using Configurator.Logic.Device.Events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;

namespace Configurator.Devices.Events
{
    public class DeviceEventManager : IDeviceEventManager
    {
        /// <summary>
        /// Device used when formatting names: it decides whether the A1D8 transform applies and
        /// which device user names come from. Set by LoadEventsListForDevice and
        /// GetDeviceSMSEventsList.
        /// </summary>
        private DeviceType currentDeviceType;
        /// <summary>
        /// Caller-registered callbacks keyed by the NamesSource value of an event type; each gets a
        /// detail number and returns an extra name, or null or empty for none.
        /// </summary>
        private Dictionary<string, Func<int, string>> NamesSource;
        /// <summary>
        /// Maps each category to its position in EventsList; rebuilt on load, and if a category
        /// occurs twice the later list wins.
        /// </summary>
        private Dictionary<EventCategory, int> EventCategoryIndex;
        /// <summary>
        /// Set by GetEventName when a fragment continues the previous event; read and cleared by
        /// IsNewFragment.
        /// </summary>
        private bool newFragment;
        /// <summary>
        /// Set by GetEventName when it formats extra data of an event type whose NextFragmentOf is
        /// above -1; read and cleared by IsEventDelayed.
        /// </summary>
        private bool eventDelayed;
        
        /// <summary>
        /// Raw key/value pairs from the XML; LoadFromText copies them into the Settings dictionary,
        /// which is what lookups use.
        /// </summary>
        [XmlArray("SettingsList"), XmlArrayItem(typeof(Setting), ElementName = "Setting")]
        public List<Setting> SettingsList { get; set; }

        [XmlArray("EventsLists"), XmlArrayItem(typeof(EventsList), ElementName = "EventsList")]
        public List<EventsList> EventsList { get; set; }

        [XmlArray("EventDetailsLists"), XmlArrayItem(typeof(EventDetailsList), ElementName = "EventDetailsList")]
        public List<EventDetailsList> EventDetailsLists { get; set; }
        [XmlArray("ExtraDataSchemes"), XmlArrayItem(typeof(ExtraDataScheme), ElementName = "ExtraDataScheme")]
        public List<ExtraDataScheme> ExtraDataSchemes { get; set; }

        /// <summary>
        /// Private, so XmlSerializer neither reads nor writes it; filled only by LoadFromText from
        /// SettingsList.
        /// </summary>
        private Dictionary<string, string> Settings { get; set; }

        /// <summary>
        /// Byte buffer that collects the text of consecutive event fragments; it lives across
        /// GetEventName calls and is cleared when a fragment does not continue the previous event.
        /// </summary>
        private List<byte> message = new List<byte>();
        /// <summary>
        /// Category.id.number key of the last event GetEventName formatted, compared with the next
        /// fragment to decide whether it continues.
        /// </summary>
        private string lastMessageInfo = "";

        /// <summary>
        /// XmlSerializer also calls this constructor, so the dictionaries exist in every
        /// deserialized instance before LoadFromText fills them.
        /// </summary>
        public DeviceEventManager()
        {
            EventsList = new List<EventsList>();
            NamesSource = new Dictionary<string, Func<int, string>>();
            EventCategoryIndex = new Dictionary<EventCategory, int>();
            SettingsList = new List<Setting>();
            Settings = new Dictionary<string, string>();
            message.Clear();
        }

        public void LoadEventsListForDevice(DeviceType deviceType)
        {
            // Embedded resource name prefix; the device group name and .xml are appended.
            string dir = "Domain.Device.Events.EventTypes.EventTypes_";
            string name = "DEFAULT";
            // The six listed device types share the CPX catalogue; any other type uses DEFAULT.
            switch (deviceType)
            {
                case DeviceType.EAC_CPX:
                case DeviceType.EAC_CPXe:
                case DeviceType.DAC_M2:
                case DeviceType.DAC_CPX:
                case DeviceType.TAC_M2:
                case DeviceType.TAC_CPX:
                    name = "CPX";
                    break;
            }

            string fileName = name + ".xml";
            string extracted = "";
            try
            {
                Assembly asmbly = Assembly.GetExecutingAssembly();
                Stream stream = asmbly.GetManifestResourceStream(dir + fileName);
                // A missing resource falls back to Blank.xml under the same prefix.
                if (stream == null)
                {
                    stream = asmbly.GetManifestResourceStream(dir + "Blank.xml");
                }
                using (StreamReader reader = new StreamReader(stream))
                {
                    extracted = reader.ReadToEnd();
                }
            }
            catch (Exception)
            {
            }

            // Any failure while reading leaves extracted empty and is not reported here. The
            // loaded manager's members are copied in one by one rather than replacing this object,
            // so registered NamesSource callbacks and the fragment buffer survive a reload;
            // SettingsList itself is not copied, only the Settings dictionary built from it.
            DeviceEventManager em = LoadFromText(extracted, deviceType);
            EventsList = em.EventsList;
            EventCategoryIndex = em.EventCategoryIndex;
            EventDetailsLists = em.EventDetailsLists;
            ExtraDataSchemes = em.ExtraDataSchemes;
            Settings = em.Settings;

            // Stored last, after the catalogue is in place.
            currentDeviceType = deviceType;
        }

        /// <summary>
        /// Returns the count the chosen capability reports for the device, or 1 for any selection
        /// not handled in the switch.
        /// </summary>
        private int GetCaps(CapsSelect select, DeviceType deviceType)
        {
            var caps = DeviceCapsFactory.GetDeviceCaps(deviceType);
            int count = 1;
            switch (select)
            {
                case CapsSelect.InputsCount: count = caps.InputCount; break;
                case CapsSelect.OutputsCount: count = caps.OutputCount; break;
                case CapsSelect.WirelessOutputsCount: count = (int)caps.WirelessOutputCount; break;
                case CapsSelect.PartitionsCount: count = caps.PartitionCount; break;
                case CapsSelect.RemoteDeviceCaps: count = (int)caps.RemoteDeviceCaps; break;
                default: break;
            };
            return count;
        }

        private string GetSetting(string key)
        {
            // Missing keys give an empty string instead of throwing.
            if (!Settings.ContainsKey(key))
            {
                return "";
            }
            return Settings[key];
        }

        /// <summary>
        /// Merges two detail lists by Num, both sorted first: entries with distinct numbers are
        /// interleaved in ascending order, and where numbers match the add entry replaces the base
        /// one, or removes both when it has Delete set. For example base 1,2,3 with add 2 (Delete)
        /// and 4 gives 1,3,4. Base entries flagged DebugOnly are dropped before merging because
        /// debugMode is false; add entries are not filtered.
        /// </summary>
        private List<EventDetail> mergeDetails(List<EventDetail> baseList0, List<EventDetail> addList0)
        {
            bool debugMode = false;
            List<EventDetail> baseList = baseList0.FindAll(x => debugMode || !x.DebugOnly).OrderBy(x => x.Num).ToList();
            List<EventDetail> addList = addList0.OrderBy(x => x.Num).ToList();
            List<EventDetail> output = new List<EventDetail>();
            int i_base = 0;
            int i_add = 0;
            bool next = true;
            // Two-pointer walk; each pass consumes at least one entry, and the loop ends when both
            // lists are used up.
            while (next)
            {
                bool hasBase = i_base < baseList.Count;
                bool hasAdd = i_add < addList.Count;
                if (hasBase || hasAdd)
                {
                    if (!hasBase)
                    {
                        output.Add(addList[i_add]);
                        i_add++;
                        continue;
                    }
                    if (!hasAdd)
                    {
                        output.Add(baseList[i_base]);
                        i_base++;
                        continue;
                    }
                    if (baseList[i_base].Num < addList[i_add].Num)
                    {
                        output.Add(baseList[i_base]);
                        i_base++;
                        continue;
                    }
                    if (baseList[i_base].Num > addList[i_add].Num)
                    {
                        output.Add(addList[i_add]);
                        i_add++;
                        continue;
                    }
                    // Equal numbers: both indexes advance, so the base entry is never emitted.
                    if (addList[i_add].Delete == false)
                    {
                        output.Add(addList[i_add]);
                    }
                    i_base++;
                    i_add++;
                    continue;
                }
                next = false;
            }
            return output;
        }

        /// <summary>
        /// Deserializes a new manager from XML and prepares it for one device: per category it
        /// records the index, keeps only event types enabled for the device, fills detail lists and
        /// counts and attaches the extra-data scheme, then it builds the Settings dictionary. ev,
        /// newEv and events[j] all refer to the same EventType object, so changes through any of
        /// them affect the stored entry.
        /// </summary>
        static public DeviceEventManager LoadFromText(string text, DeviceType deviceType)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DeviceEventManager));
            // Device filters compare against the enum name exactly, so names listed in the XML
            // must match it with no spaces around them.
            string deviceName = deviceType.ToString();

            using (StringReader reader = new StringReader(text))
            {
                DeviceEventManager em = serializer.Deserialize(reader) as DeviceEventManager;
                for (int i = 0; i < em.EventsList.Count; i++)
                {
                    EventCategory category = em.EventsList[i].Category;
                    em.EventCategoryIndex[category] = i;
                    List<EventType> events = em.EventsList[i].EventTypes;
                    List<EventType> newEvents = new List<EventType>();
                    for (int j = 0; j < events.Count; j++)
                    {
                        EventType ev = events[j];
                        EventType newEv = ev;
                        bool deviceEnabled = true;
                        // Device lists the only devices the type applies to; without it the type
                        // applies to all.
                        if (ev.Device != null)
                        {
                            deviceEnabled = false;
                            foreach (string item in ev.Device.Split(','))
                            {
                                if (item == deviceName)
                                {
                                    deviceEnabled = true;
                                    break;
                                }
                            }
                        }
                        // DeviceExclude is checked after Device, so a device named in both is
                        // excluded.
                        if (deviceEnabled && ev.DeviceExclude != null)
                        {
                            foreach (string item in ev.DeviceExclude.Split(','))
                            {
                                if (item == deviceName)
                                {
                                    deviceEnabled = false;
                                    break;
                                }
                            }
                        }
                        if (deviceEnabled == false)
                        {
                            continue;
                        }
                        if (ev.UseEventDetails != null)
                        {
                            EventDetailsList edl = em.EventDetailsLists.Find(x => x.Name == ev.UseEventDetails);
                            if (edl != null)
                            {
                                // A count of zero is taken from the size of the referenced detail
                                // list.
                                if (ev.EventCount == 0)
                                {
                                    events[j].EventCount = edl.EventDetails.Count;
                                }
                                // Local details are merged into the shared named list and the
                                // result is stored back on it, so every later event type or
                                // extra-data item using the same name sees the merged list; the
                                // outcome depends on the order in the XML.
                                if (events[j].EventDetails.Count > 0)
                                {
                                    edl.EventDetails = em.mergeDetails(edl.EventDetails, events[j].EventDetails);
                                    em.EventsList[i].EventTypes[j].EventCount = edl.EventDetails.Count;
                                }
                                bool debugMode = false;
                                // The event type gets the list with DebugOnly entries removed, as
                                // debugMode is false.
                                newEv.EventDetails = edl.EventDetails.FindAll(x => debugMode || !x.DebugOnly);
                            }
                        }

                        // When CapsCount holds a defined CapsSelect value, the count comes from
                        // the device capabilities and overrides any count set above.
                        if (Enum.IsDefined(typeof(CapsSelect), ev.CapsCount))
                        {
                            newEv.EventCount = em.GetCaps(ev.CapsCount, deviceType);
                        }

                        // Every kept event type ends with a count of at least 1.
                        if (newEv.EventCount == 0)
                        {
                            newEv.EventCount = 1;
                        }

                        // The category's ExtraData scheme is the default; a non-null ExtraData on
                        // the event type overrides it.
                        string extraDataSchemeName = "";

                        if (!string.IsNullOrEmpty(em.EventsList[i].ExtraData))
                        {
                            extraDataSchemeName = em.EventsList[i].ExtraData;
                        }

                        if (ev.ExtraData != null)
                        {
                            extraDataSchemeName = ev.ExtraData;
                        }

                        // ExtraData is cleared when no scheme name applies or the name is not
                        // found, and GetEventName checks it before formatting extra data.
                        if (extraDataSchemeName != "" && em.ExtraDataSchemes.Count > 0)
                        {
                            ExtraDataScheme eds = em.ExtraDataSchemes.Find(x => x.Name == extraDataSchemeName);
                            if (eds != null)
                            {
                                ev.ExtraData = extraDataSchemeName;
                                // Each item's detail list is resolved and merged like the event
                                // details above, then the item is appended to the event type's own
                                // ExtraDataScheme.
                                for (int k = 0; k < eds.ExtraDataList.Count; k++)
                                {
                                    ExtraData extra = eds.ExtraDataList[k];
                                    if (extra.UseEventDetails != null)
                                    {
                                        EventDetailsList edl = em.EventDetailsLists.Find(x => x.Name == extra.UseEventDetails);
                                        if (edl != null)
                                        {
                                            if (extra.EventDetails.Count > 0)
                                            {
                                                edl.EventDetails = em.mergeDetails(edl.EventDetails, extra.EventDetails);
                                            }
                                            eds.ExtraDataList[k].EventDetails = edl.EventDetails;
                                            extra.EventDetails = edl.EventDetails;
                                        }
                                    }
                                    newEv.ExtraDataScheme.Name = eds.Name;
                                    newEv.ExtraDataScheme.Pattern = eds.Pattern;
                                    newEv.ExtraDataScheme.Join = eds.Join;
                                    newEv.ExtraDataScheme.ExtraDataList.Add(extra);
                                }
                            }
                            else
                            {
                                newEv.ExtraData = null;
                            }
                        }
                        else
                        {
                            newEv.ExtraData = null;
                        }
                        newEvents.Add(newEv);
                    }
                    // Replacing the list makes filtered-out types vanish from the category.
                    em.EventsList[i].EventTypes = newEvents;
                }

                if (em.SettingsList.Count > 0)
                {
                    // Empty or null keys are skipped, null values become empty strings, and a
                    // repeated key keeps the last value.
                    for (int i = 0; i < em.SettingsList.Count; i++)
                    {
                        string key = em.SettingsList[i].Key;
                        string val = em.SettingsList[i].Value;
                        if (key != null && key != "")
                        {
                            em.Settings[key] = (val != null) ? val : "";
                        }
                    }
                }

                return em;
            }
        }

        public void ClearNamesSource()
        {
            // Replaces the dictionary, dropping every registered callback.
            NamesSource = new Dictionary<string, Func<int, string>>();
        }

        public void SetNamesSource(string type, Func<int, string> source)
        {
            // Registering a type again replaces its callback.
            NamesSource[type] = source;
        }

        /// <summary>
        /// Resource lookup with a visible fallback: a missing key gives the code in brackets, for
        /// example prefix X_ and code 12 give [12], and an empty code gives an empty string.
        /// </summary>
        private string GetResource(string prefix, string code)
        {
            string output = Resources.Resource.ResourceManager.GetString(prefix + code);
            if (output == null)
            {
                return (code != "") ? "[" + code + "]" : code;
            }
            return output;
        }

        /// <summary>
        /// Builds the category.id.number key used to match fragments against lastMessageInfo.
        /// </summary>
        public string GetEventInfo(EventCategory category, int eventId, int eventNumber)
        {
            return category.ToString() + "." + eventId.ToString() + "." + eventNumber.ToString();
        }

        public string GetLastEventInfo()
        {
            return lastMessageInfo;
        }

        /// <summary>
        /// Picks the event type entry for the id, builds a detail part from a detail list,
        /// numbering or callbacks, translates names through resource keys under the category
        /// prefix, appends formatted extra data, and wraps the result in the category pattern
        /// unless prefixCode is "-". An unknown category gives EVENT[category.id.number]; a known
        /// category with no name gives Category[id.number]. Each call also updates the fragment
        /// state.
        /// </summary>
        public string GetEventName(EventCategory category, int eventId, int eventNumber, MixedValue extraData = null, string prefixCode = null)
        {
            string transName = null;
            string code2 = null;
            bool formatOutput = true;
            string detailPart = null;
            string transDetailName = null;
            string group = category.ToString();

            string resourcePrefix = "";
            string pattern = " {1}";
            string eventCodePart = "";
            // The flags describe only the current call, so they are reset before anything else.
            newFragment = false;
            eventDelayed = false;

            if (EventCategoryIndex.ContainsKey(category))
            {
                int index = EventCategoryIndex[category];
                // Without an explicit prefix, resource keys start with MonitorEvent, the category
                // name and an underscore.
                resourcePrefix = (EventsList[index].ResourcePrefix != null) ? EventsList[index].ResourcePrefix : "MonitorEvent" + group + "_";
                List<EventType> events = EventsList[index].EventTypes;
                if (EventsList[index].DetailPattern != null)
                {
                    pattern = EventsList[index].DetailPattern;
                }

                // Picks the entry with this id whose Num is the highest one not above the event
                // number; with entries at Num 0 and 8, event number 10 uses the Num 8 entry and 3
                // uses Num 0. Without any match no event name is built.
                List<EventType> eventEntries = events.FindAll(x => x.Id == eventId && x.Num <= eventNumber);
                if (eventEntries.Count > 0)
                {
                    if (eventEntries.Count > 1)
                    {
                        eventEntries = eventEntries.OrderByDescending(x => x.Num).ToList();
                    }
                    EventType eventType = eventEntries[0];
                    eventCodePart = EventsList[index].UseEventTypeCode ? eventType.Code : eventType.Id.ToString();
                    // DetailListOffset shifts the event number before it is looked up in the
                    // detail list.
                    int detailNum = eventNumber + eventType.DetailListOffset;
                    string detailListName = (eventType.UseEventDetails != null) ? eventType.UseEventDetails : "Detail";
                    // A detail found with a non-empty Code yields a specific name key
                    // (code.list.detail) and a detail name key (#_list.detail); a missing detail
                    // yields only the detail name key, using the number. A detail with an empty
                    // Code leaves both unset and also skips the numeric fallback below.
                    if (eventType.EventDetails.Count > 0 || eventType.EventCount > 1)
                    {
                        EventDetail ed = eventType.EventDetails.Find(x => x.Num == detailNum);
                        if (ed != null)
                        {
                            detailPart = ed.Code;
                            code2 = ed.Code2;
                            if (detailPart != "")
                            {
                                transName = eventCodePart + "." + detailListName + "." + detailPart;
                                transDetailName = "#_" + detailListName + "." + detailPart;
                            }
                        }
                        else
                        {
                            transDetailName = "#_" + detailListName + "." + (detailNum);
                        }
                    }
                    // Numeric fallback when no detail code was found: the A1D8 transform, applied
                    // only on devices that support that numbering, converts the number taken
                    // relative to StartingIndex; otherwise the raw event number is used.
                    if (detailPart == null)
                    {
                        int detailNum2 = eventNumber - eventType.StartingIndex;
                        string transform = eventType.DetailTransform;
                        if (transform == "A1D8")
                        {
                            if (!DeviceHas.SpecialNumberingA1A8(currentDeviceType))
                            {
                                transform = null;
                            }
                        }
                        if (transform == "A1D8")
                        {
                            detailPart = Configurator.Logic.Common.Functions.ConvertNumberToA1A8StandardX2((Int16)detailNum2);
                        }
                        else
                        {
                            detailPart = eventNumber.ToString();
                        }
                        transName = eventCodePart + "." + detailListName + "." + detailPart;
                    }
                    if (transName != null)
                    {
                        // A specific translation replaces the generic name; if it has no {1}
                        // placeholder it is used as is, without a detail part.
                        transName = Resources.Resource.ResourceManager.GetString(resourcePrefix + transName);
                        if (transName != null)
                        {
                            formatOutput = transName.Contains("{1}");
                        }
                    }
                    if (transDetailName != null)
                    {
                        // A translated detail name replaces the numeric or code detail part.
                        string transDetailName2 = Resources.Resource.ResourceManager.GetString(resourcePrefix + transDetailName);
                        if (transDetailName2 != null)
                        {
                            detailPart = transDetailName2;
                        }
                    }
                    // Falls back to the generic name of the event code, which stays subject to
                    // detail formatting.
                    if (transName == null)
                    {
                        transName = GetResource(resourcePrefix, eventCodePart);
                    }

                    if (transName != null)
                    {
                        if (formatOutput)
                        {
                            // Details are added only for events with several instances or a detail
                            // list.
                            if (eventType.EventCount > 1 || eventType.EventDetails.Count > 0)
                            {
                                // A registered callback for this event type appends its name after
                                // a dot, using the shifted detail number.
                                if (eventType.NamesSource != null && NamesSource.ContainsKey(eventType.NamesSource))
                                {
                                    string detailName = NamesSource[eventType.NamesSource](detailNum);
                                    if (detailName != null && detailName != "")
                                    {
                                        detailPart = detailPart + "." + detailName;
                                    }
                                }
                                // Names without a {1} get the category detail pattern appended;
                                // with the default " {1}" a name N and detail 3 become "N 3". {2}
                                // is filled from the detail's Code2 when present.
                                if (!transName.Contains("{1}") && detailPart != "")
                                {
                                    transName = transName + pattern;
                                }

                                transName = transName.Replace("{1}", detailPart);
                                if (code2 != null)
                                {
                                    transName = transName.Replace("{2}", code2);
                                }
                            }
                        }

                        // Extra data is formatted only when the event type kept a scheme and the
                        // caller passed a non-empty value.
                        if (eventType.ExtraData != null && extraData != null && !extraData.Empty())
                        {
                            string formatOutput2 = eventType.ExtraDataScheme.Pattern;
                            Dictionary<int, string> replacements = new Dictionary<int, string>();
                            // Each item in the scheme turns the same value into one text, stored
                            // by its position.
                            for (int i = 0; i < eventType.ExtraDataScheme.ExtraDataList.Count; i++)
                            {
                                string extraValue = "";
                                ExtraData ex = eventType.ExtraDataScheme.ExtraDataList[i];
                                int valueNum = 0;
                                switch (ex.Type)
                                {
                                    case ExtraDataType.V_INT:
                                        valueNum = extraData.Vint;
                                        extraValue = valueNum.ToString();
                                        break;
                                    case ExtraDataType.V_STRING:
                                        extraValue = extraData.Vstring;
                                        break;
                                    // Byte array items read one byte at Offset and treat it as
                                    // signed, so 0xFF becomes -1; an offset out of range reads 0.
                                    case ExtraDataType.V_BYTE_ARRAY:
                                        int index2 = ex.Offset;
                                        valueNum = (sbyte)extraData.GetArrayItem(index2);
                                        extraValue = valueNum.ToString();
                                        break;
                                    default:
                                        break;
                                }

                                // The event counts as a continuation when the last formatted event
                                // was the one named by NextFragmentOf or this same id, at the same
                                // event number; otherwise the buffer starts over. The value is
                                // appended as UTF-8, and on a continuation the whole buffer is
                                // read back as a null-terminated string so the text covers all
                                // fragments. Any other event formatted in between breaks the
                                // chain, since lastMessageInfo is updated on every call.
                                if (eventType.NextFragmentOf > -1)
                                {
                                    eventDelayed = true;
                                    string cur = GetEventInfo(category, eventType.NextFragmentOf, eventNumber);
                                    string prv = GetEventInfo(category, eventId, eventNumber);
                                    newFragment = cur == lastMessageInfo || prv == lastMessageInfo;
                                    if (!newFragment)
                                    {
                                        MessageClear();
                                    }

                                    byte[] buf = new System.Text.UTF8Encoding().GetBytes(extraValue);

                                    MessageAppend(buf);

                                    if (newFragment)
                                    {
                                        bool fail = false;
                                        extraValue = Logic.Common.Functions.GetNullTerminatedString(MessageGet(), 0, ref fail);
                                    }
                                }

                                List<EventDetail> eventDetails = eventType.ExtraDataScheme.ExtraDataList[i].EventDetails;
                                bool notRead = true;
                                // Flags above zero treat the value as a bit mask: every detail
                                // whose Num shares a bit with it contributes its translated name,
                                // joined with the item's Join. For example value 5 with details 1,
                                // 2 and 4 gives the names for 1 and 4. When nothing matches the
                                // value is reset to 0 so the exact lookup below can pick a detail
                                // numbered 0.
                                if (ex.Flags > 0)
                                {
                                    List<string> list = new List<string>();
                                    for (int j = 0; j < eventDetails.Count; j++)
                                    {
                                        if ((eventDetails[j].Num & valueNum) > 0)
                                        {
                                            notRead = false;
                                            list.Add(GetResource(resourcePrefix + "#_" + ex.UseEventDetails + ".", eventDetails[j].Code));
                                        }
                                    }
                                    extraValue = string.Join(ex.Join, list.ToArray());
                                    if (notRead)
                                    {
                                        valueNum = 0;
                                    }
                                }
                                if (notRead)
                                {
                                    // An exact match replaces the text with the translated detail
                                    // name; otherwise the plain value text stays.
                                    EventDetail ed = eventDetails.Find(x => x.Num == valueNum);
                                    if (ed != null)
                                    {
                                        extraValue = GetResource(resourcePrefix + "#_" + ex.UseEventDetails + ".", ed.Code);
                                    }
                                }
                                // Only the Users source is resolved, from the value cut to short
                                // and the current device type; an empty result keeps the text.
                                if (ex.NamesSource != null)
                                {
                                    string resolved = null;
                                    switch (ex.NamesSource)
                                    {
                                        case "Users":
                                            resolved = Info.GetUserDefaultName((short)valueNum, currentDeviceType);
                                            break;
                                        default:
                                            break;
                                    }
                                    if (!string.IsNullOrEmpty(resolved))
                                    {
                                        extraValue = resolved;
                                    }
                                }
                                // Empty texts are left out, so their placeholders are removed
                                // below.
                                if (!string.IsNullOrEmpty(extraValue))
                                {
                                    replacements[i] = extraValue;
                                }
                            }
                            // Without a scheme Join each text fills its own {i} placeholder; with
                            // a Join all texts are joined into {0}, and the extra empty arguments
                            // let string.Format accept placeholders up to {10}.
                            if (eventType.ExtraDataScheme.Join == null)
                            {
                                for (int i = 0; i < eventType.ExtraDataScheme.ExtraDataList.Count; i++)
                                {
                                    if (replacements.ContainsKey(i))
                                    {
                                        formatOutput2 = formatOutput2.Replace("{" + i + "}", replacements[i]);
                                    }
                                }
                            }
                            else
                            {
                                formatOutput2 = string.Format(formatOutput2, string.Join(eventType.ExtraDataScheme.Join, replacements.Values.ToList()), "", "", "", "", "", "", "", "", "", "");
                            }

                            // Removes any {0} to {9} still left.
                            for (int i = 0; i < 10; i++)
                            {
                                formatOutput2 = formatOutput2.Replace("{" + i + "}", "");
                            }
                            string eds = formatOutput2;
                            // Combines the name and the extra text through ExtraDataPattern, or
                            // simply concatenates them.
                            transName = String.Format(eventType.ExtraDataPattern != null ? eventType.ExtraDataPattern : "{0}{1}", transName, eds);
                        }
                    }
                }

                if (transName == null)
                {
                    transName = group + "[" + eventId.ToString() + "." + eventNumber.ToString() + "]";
                }

                // A prefixCode of "-" keeps the bare name; otherwise the category Pattern receives
                // the prefix text as {0} and the name as {1}. The prefix resource key is the
                // ResourceCategoryPrefix setting plus prefixCode, or plus the category name when
                // prefixCode is null or empty.
                if (prefixCode != "-")
                {
                    string pattern2 = EventsList[index].Pattern;
                    string prefixResource = GetSetting("ResourceCategoryPrefix");
                    string prefixResourceCode = !string.IsNullOrEmpty(prefixCode) ? prefixCode : EventsList[index].Category.ToString();
                    string prefixyText = GetResource(prefixResource, prefixResourceCode);
                    transName = string.Format(pattern2, prefixyText, transName);
                }

            }

            if (transName == null)
            {
                transName = "EVENT[" + ((int)category).ToString() + "." + eventId.ToString() + "." + eventNumber.ToString() + "]";
            }

            // Recorded on every call, including unknown categories, for the next fragment check.
            lastMessageInfo = GetEventInfo(category, eventId, eventNumber);

            return transName;
        }

        /// <summary>
        /// Serializes only the public lists; the private dictionaries are rebuilt on load. GetType
        /// makes a derived class serialize its own members too.
        /// </summary>
        public virtual string SaveToText()
        {
            XmlSerializer serializer = new XmlSerializer(GetType());
            using (StringWriter reader = new StringWriter())
            {
                serializer.Serialize(reader, this);
                return reader.ToString();
            }
        }

        /// <summary>
        /// Lists every instance of the SMSRedirect event types in the Event category, named without
        /// the category prefix. The device type parameter is stored on the instance and so affects
        /// later GetEventName calls. Numbers start at StartingIndex minus DetailListOffset so that
        /// GetEventName, which adds the offset back, looks up details from StartingIndex:
        /// StartingIndex 1, offset 1 and count 3 give numbers 0, 1, 2 and details 1, 2, 3. Numbers
        /// and ids are cast to byte, so values above 255 wrap.
        /// </summary>
        public List<DeviceEvent> GetDeviceSMSEventsList(DeviceType currentDeviceType)
        {
            this.currentDeviceType = currentDeviceType;
            List<DeviceEvent> list = new List<DeviceEvent>();
            EventCategory category = EventCategory.Event;
            if (EventCategoryIndex.ContainsKey(category))
            {
                int index = EventCategoryIndex[category];
                foreach (EventType et in EventsList[index].EventTypes)
                {
                    if (et.SMSRedirect)
                    {
                        int num = et.StartingIndex - et.DetailListOffset;
                        for (int i = 0; i < et.EventCount; i++)
                        {
                            int n = num + i;
                            string eventName = GetEventName(category, et.Id, n, null, "-");
                            DeviceEvent de = new DeviceEvent((byte)n, (byte)et.Id, et.Code, eventName);
                            list.Add(de);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Tests the number against one of two fixed sets chosen by toOutput; every other number
        /// gives false.
        /// </summary>
        static public bool EventRelated(byte number, bool toOutput)
        {
            if (toOutput)
            {
                if (number == 4 || number == 5 || number >= 28 && number <= 31)
                {
                    return true;
                }
            }
            else if (number == 0 || number == 1 || number == 12 || number == 13 || number == 26 || number == 27 || number == 40 || number == 41 || number == 42 || number == 43 || number == 44 || number == 45 || number == 46 || number == 47)
            {
                return true;
            }

            return false;
        }

        public static System.Resources.ResourceManager GetResourceManager()
        {
            // Creates a new ResourceManager on each call, over a different resource set from the
            // Resources.Resource one used by the lookups in this class.
            return new System.Resources.ResourceManager(typeof(Domain.Device.Events.EventTypesDict));
        }

        /// <summary>
        /// Buffer helpers used by the fragment handling in GetEventName; MessageGet returns a copy,
        /// so changing it leaves the buffer intact.
        /// </summary>
        public void MessageClear()
        {
            message.Clear();
        }

        public void MessageAppend(byte[] msgFragment)
        {
            message.AddRange(msgFragment);
        }

        public byte[] MessageGet()
        {
            return message.ToArray();
        }

        public DeviceType GetDeviceType()
        {
            return currentDeviceType;
        }

        /// <summary>
        /// Read-once flag: returns the value from the latest GetEventName call and clears it.
        /// </summary>
        public bool IsNewFragment()
        {
            var result = newFragment;
            newFragment = false;
            return result;
        }

        /// <summary>
        /// Same read-and-clear pattern as IsNewFragment, for the delayed flag.
        /// </summary>
        public bool IsEventDelayed()
        {
            var result = eventDelayed;
            eventDelayed = false;
            return result;
        }

        /// <summary>
        /// kell: Resources.resx-bol visszaadja a string-et.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public string GetString(string code)
        {
            // Returns null for a missing key, unlike GetResource.
            return Resources.Resource.ResourceManager.GetString(code);
        }

        /// <summary>
        /// kell: SMS-ben megjelenő szöveggel való összekötés.
        /// </summary>
        /// <param name="pattern"></param>
        /// <param name="eventTypeName"></param>
        /// <param name="eventDetailName"></param>
        /// <param name="eventDisplayableInfo"></param>
        /// <returns></returns>
        public string BuildEventName(string pattern, string eventTypeName, string eventDetailName, string eventDisplayableInfo)
        {
            // Inserts the type name at {0}. If the type name itself contains {0}, the detail name
            // goes there and {1} is removed: pattern "{0} {1}" with type name "Out {0}" and detail
            // "2" gives "Out 2 ". Otherwise the detail name fills {1}, and {2} always takes the
            // displayable info.
            string names = (eventDisplayableInfo != "") ? pattern : pattern;

            string output = names.Replace("{0}", eventTypeName);
            string placeholder = "{1}";
            if (output.Contains("{0}"))
            {
                placeholder = "{0}";
                output = output.Replace("{1}", "");
            }
            output = output.Replace(placeholder, eventDetailName).Replace("{2}", eventDisplayableInfo);
            return output;
        }
    }
}
