/*
 * Defines the shapes XmlSerializer maps the event catalogue onto: attributes become scalar
 * properties and nested elements become lists. Constructors set the values used when an attribute
 * is absent, and LoadFromText and GetEventName then read and adjust these objects directly.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Configurator.Devices.Events
{
    // Root
    [XmlRoot("DeviceEventManager")]
    public class EventsList
    {
        /// <summary>
        /// Category becomes the key of EventCategoryIndex.
        /// </summary>
        [XmlAttribute]
        public EventCategory Category { get; set; }

        [XmlAttribute]
        public string ResourcePrefix { get; set; }

        [XmlAttribute]
        public string DetailPattern { get; set; }

        [XmlAttribute]
        public string Pattern { get; set; }

        [XmlAttribute]
        public string ExtraData { get; set; }

        [XmlAttribute]
        public bool UseEventTypeCode { get; set; }

        public List<EventType> EventTypes { get; set; }

        /// <summary>
        /// Defaults: empty Pattern and ExtraData, the latter meaning no category-wide scheme; null
        /// DetailPattern, so the " {1}" default applies; and event codes rather than ids as
        /// resource keys.
        /// </summary>
        public EventsList()
        {
            EventTypes = new List<EventType>();
            Pattern = "";
            ExtraData = "";
            DetailPattern = null;
            UseEventTypeCode = true;
        }
    }

    /// <summary>
    /// Several entries may share an Id; GetEventName uses the one with the highest Num not above
    /// the event number.
    /// </summary>
    public class EventType
    {
        [XmlAttribute]
        public string Code { get; set; }
        [XmlAttribute]
        public int Id { get; set; }
        [XmlAttribute]
        public int StartingIndex { get; set; }
        /// <summary>
        /// Zero is replaced at load by the detail list size, the capability count or 1.
        /// </summary>
        [XmlAttribute]
        public int EventCount { get; set; }
        [XmlAttribute]
        public bool SMSRedirect { get; set; }
        [XmlAttribute]
        public bool Reports { get; set; }
        [XmlAttribute]
        public int Num { get; set; }
        [XmlAttribute]
        public int NumMax { get; set; }
        [XmlAttribute]
        public int VisibleIndexOffset { get; set; }
        /// <summary>
        /// Added to the event number before detail lookups.
        /// </summary>
        [XmlAttribute]
        public int DetailListOffset { get; set; }
        [XmlAttribute]
        public string UseEventDetails { get; set; }
        [XmlAttribute]
        public CapsSelect CapsCount { get; set; }
        [XmlAttribute]
        public string DetailTransform { get; set; }
        [XmlAttribute]
        public string NamesSource { get; set; }
        [XmlAttribute]
        public string ExtraData { get; set; }
        [XmlAttribute]
        public string ExtraDataPattern { get; set; }
        /// <summary>
        /// Comma-separated device names; Device limits the entry to those devices and DeviceExclude
        /// removes devices from it.
        /// </summary>
        [XmlAttribute]
        public string Device { get; set; }
        [XmlAttribute]
        public string DeviceExclude { get; set; }
        /// <summary>
        /// -1 means not a fragment; any other value is the id of the event this one continues.
        /// </summary>
        [XmlAttribute]
        public int NextFragmentOf { get; set; }

        /// <summary>
        /// Both are filled in by LoadFromText as well as read from XML.
        /// </summary>
        public List<EventDetail> EventDetails { get; set; }
        public ExtraDataScheme ExtraDataScheme { get; set; }

        public EventType()
        {
            SMSRedirect = false;
            Reports = true;
            StartingIndex = 0;
            EventCount = 0;
            Num = 0;
            NumMax = int.MaxValue;
            VisibleIndexOffset = 1;
            DetailListOffset = 0;
            UseEventDetails = null;
            CapsCount = default(CapsSelect);
            DetailTransform = null;
            NamesSource = null;
            ExtraData = null;
            EventDetails = new List<EventDetail>();
            ExtraDataScheme = new ExtraDataScheme();
            Device = null;
            DeviceExclude = null;
            NextFragmentOf = -1;
        }

    }

    // Supporting
    public class EventDetailsList
    {
        /// <summary>
        /// Matched by the UseEventDetails value of event types and extra-data items.
        /// </summary>
        [XmlAttribute]
        public string Name { get; set; }
        public List<EventDetail> EventDetails { get; set; }
        public EventDetailsList()
        {
            EventDetails = new List<EventDetail>();
        }
    }

    /// <summary>
    /// Num identifies the detail within its list; when merged, Delete removes the matching base
    /// entry, and DebugOnly entries are dropped.
    /// </summary>
    public class EventDetail
    {
        [XmlAttribute]
        public int Num { get; set; }
        [XmlAttribute]
        public string Code { get; set; }
        [XmlAttribute]
        public string Code2 { get; set; }

        [XmlAttribute]
        public bool Delete { get; set; }

        [XmlAttribute]
        public bool DebugOnly { get; set; }

        public EventDetail()
        {
            Code = null;
            Code2 = null;
            Delete = false;
            DebugOnly = false;
        }
    }

    /// <summary>
    /// Pattern places item texts at {0}, {1} and so on, or all joined texts at {0} when Join is
    /// set.
    /// </summary>
    public class ExtraDataScheme
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Pattern { get; set; }
        [XmlAttribute]
        public string Join { get; set; }
        public List<ExtraData> ExtraDataList { get; set; }

        public ExtraDataScheme()
        {
            ExtraDataList = new List<ExtraData>();
        }
    }

    public class ExtraData
    {
        /// <summary>
        /// Chooses which form of the value is read; Offset is the byte index for array values.
        /// </summary>
        [XmlAttribute]
        public ExtraDataType Type { get; set; }
        [XmlAttribute]
        public int Offset { get; set; }
        [XmlAttribute]
        public string UseEventDetails { get; set; }
        [XmlAttribute]
        public string NamesSource { get; set; }
        /// <summary>
        /// A value above zero makes the value a bit mask over the detail numbers; Join separates
        /// the matched names.
        /// </summary>
        [XmlAttribute]
        public int Flags { get; set; }
        [XmlAttribute]
        public string Join { get; set; }

        public List<EventDetail> EventDetails { get; set; }

        public ExtraData()
        {
            Type = ExtraDataType.V_NONE;
            Offset = 0;
            UseEventDetails = null;
            EventDetails = new List<EventDetail>();
            Flags = 0;
            Join = "";
        }
    }

    // Settings
    public class Setting
    {
        /// <summary>
        /// Keys are looked up through GetSetting, for example ResourceCategoryPrefix.
        /// </summary>
        [XmlAttribute]
        public string Key { get; set; }

        [XmlAttribute]
        public string Value { get; set; }

        public Setting()
        {
        }
    }

}
