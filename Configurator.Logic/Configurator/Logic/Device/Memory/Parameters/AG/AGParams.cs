/*
 * Defines typed parameter objects for an AG device. Most are byte parameters, each bound to a
 * fixed slot number passed to ByteParam; the volume parameters also carry a default value, a list
 * index and a vibration flag. ByteList holds a growable byte array that the test and event
 * modifier classes fill through boolean properties, adding each code at most once.
 * AGEventOptionParam and AGSmsForwardConfigParam write their records as a block that starts with a
 * count and an element size, and PrepareFromValue parses that block back.
 * AG_EVENT_OPTIONS_SELECTED uses AfterGet and BeforeSet to read and write one masked bit in each
 * event's options byte, keeping the other bits as read from the memory map.
 */
using System;
using Configurator.Devices.Events;
using Configurator.Logic.Device.Memory.ParamTypes;
using Configurator.Logic.Device.Memory.Parameters.LX;
using Configurator.Logic.Common;
using System.Collections.Generic;
using System.Collections;

namespace Configurator.Logic.Device.Memory.Parameters.AG
{
    /// <summary>
    /// Single bit of the global options double word: it passes AG_GLOBAL_OPTIONS.INDEX and
    /// MSK_FAST_SMS (0x00000100) to DWordBitParam, so it addresses the same slot as
    /// AG_GLOBAL_OPTIONS.
    /// </summary>
    public class AG_OPT_FAST_SMS : DWordBitParam
    {
        public AG_OPT_FAST_SMS(bool value = false)
            : base(AG_GLOBAL_OPTIONS.INDEX, AG_GLOBAL_OPTIONS.MSK_FAST_SMS, value)
        {

        }
    }
    /// <summary>
    /// Byte parameter that defines 
    /// microphone volume setting in AG device
    /// </summary>
    public class AG_MIC_GAIN : ByteParam
    {
        /// <summary>
        /// Bound to byte slot 0; the gain and tilt parameters take slots 0 to 2.
        /// </summary>
        public AG_MIC_GAIN(byte bValue)
            : base(0, bValue)
        {

        }
    }

    /// <summary>
    /// Byte parameter that defines 
    /// speaker volume setting in AG device
    /// </summary>
    public class AG_SPK_GAIN : ByteParam
    {
        public AG_SPK_GAIN(byte bValue)
            : base(1, bValue)
        {

        }
    }

    public class AG_TILT : ByteParam
    {
        public AG_TILT(byte bValue = 0)
            : base(2, bValue)
        {

        }
    }

    /// <summary>
    /// The eight dial ring parameters take consecutive byte slots 3 to 10, so AG_DIAL_RINGn uses
    /// slot 3 + n; for example, AG_DIAL_RING5 uses slot 8.
    /// </summary>
    public class AG_DIAL_RING0 : ByteParam
    {
        public AG_DIAL_RING0(byte bValue)
            : base(3, bValue)
        {

        }
    }
    public class AG_DIAL_RING1 : ByteParam
    {
        public AG_DIAL_RING1(byte bValue)
            : base(4, bValue)
        {

        }
    }
    public class AG_DIAL_RING2 : ByteParam
    {
        public AG_DIAL_RING2(byte bValue)
            : base(5, bValue)
        {

        }
    }
    public class AG_DIAL_RING3 : ByteParam
    {
        public AG_DIAL_RING3(byte bValue)
            : base(6, bValue)
        {

        }
    }
    public class AG_DIAL_RING4 : ByteParam
    {
        public AG_DIAL_RING4(byte bValue)
            : base(7, bValue)
        {

        }
    }
    public class AG_DIAL_RING5 : ByteParam
    {
        public AG_DIAL_RING5(byte bValue)
            : base(8, bValue)
        {

        }
    }
    public class AG_DIAL_RING6 : ByteParam
    {
        public AG_DIAL_RING6(byte bValue)
            : base(9, bValue)
        {

        }
    }
    public class AG_DIAL_RING7 : ByteParam
    {
        public AG_DIAL_RING7(byte bValue)
            : base(10, bValue)
        {

        }
    }

    /// <summary>
    /// Byte parameter that also stores a default value, an index into a list, and whether vibration
    /// is on; the subclasses below fill these in from their own static fields.
    /// </summary>
    public class AGVolumeParam : ByteParam
    {
        /// <summary>
        /// Mask for the highest bit (0x80) of a byte value.
        /// </summary>
        public static byte VibrateMask = 0x80;
        public byte Default;
        public byte ListIndex;
        public bool Vibration;

        /// <summary>
        /// Because bValue defaults to 0, a parameter built without a value holds 0 rather than
        /// Default; a caller that wants the default must pass it in.
        /// </summary>
        public AGVolumeParam(int index, byte defValue, byte translIdx, bool isVibrationOn, byte bValue = 0)
            :base(index, bValue)
        {
            Default = defValue;
            ListIndex = translIdx;
            Vibration = isVibrationOn;
        }
    }

    /// <summary>
    /// The volume parameters take byte slots 11 to 17 with list indices 1 to 7. Their default,
    /// index and vibration values are public static fields that are read when each instance is
    /// built, so changing them affects only instances built afterwards.
    /// </summary>
    public class AG_RFID_START_VOLUME : AGVolumeParam
    {
        public static byte defValue = 5;
        public static byte translIdx = 1;
        public static bool isVibrationOn = false;

        public AG_RFID_START_VOLUME(byte bValue = 0)
            : base(11, defValue, translIdx, isVibrationOn, bValue)
        {
        }
    }

    public class AG_RFID_READOUT_VOLUME : AGVolumeParam
    {
        public static byte defValue = 5;
        public static byte translIdx = 2;
        public static bool isVibrationOn = false;
        public AG_RFID_READOUT_VOLUME(byte bValue = 0)
            : base(12, defValue, translIdx, isVibrationOn, bValue)
        {
        }
    }

    public class AG_LOWBATT_VOLUME : AGVolumeParam
    {
        public static byte defValue = 3;
        public static byte translIdx = 3;
        public static bool isVibrationOn = false;
        public AG_LOWBATT_VOLUME(byte bValue = 0)
        :base(13, defValue, translIdx, isVibrationOn, bValue)
        {
        }
    }

    /// <summary>
    /// This is the only volume parameter built with vibration on.
    /// </summary>
    public class AG_INCOMING_CALL_VOLUME : AGVolumeParam
    {
        public static byte defValue = 9;
        public static byte translIdx = 4;
        public static bool isVibrationOn = true;

        public AG_INCOMING_CALL_VOLUME(byte bValue = 0)
            : base(14, defValue, translIdx, isVibrationOn, bValue)
        {
        }
    }

    public class AG_INCOMING_SMS_VOLUME : AGVolumeParam
    {
        public static byte defValue = 3;
        public static byte translIdx = 5;
        public static bool isVibrationOn = false;
        public AG_INCOMING_SMS_VOLUME(byte bValue = 0)
            : base(15, defValue, translIdx, isVibrationOn, bValue)
        {
        }
    }

    public class AG_EMERGENCY_VOLUME : AGVolumeParam
    {
        public static byte defValue = 9;
        public static byte translIdx = 6;
        public static bool isVibrationOn = false;

        public AG_EMERGENCY_VOLUME(byte bValue = 0)
            : base(16, defValue, translIdx, isVibrationOn, bValue)
        {
        }
    }

    public class AG_MANDOWN_PREALARM_VOLUME : AGVolumeParam
    {
        public static byte defValue = 9;
        public static byte translIdx = 7;
        public static bool isVibrationOn = false;
        public AG_MANDOWN_PREALARM_VOLUME(byte bValue = 0)
            : base(17, defValue, translIdx, isVibrationOn, bValue)
        {
        }
    }

    /// <summary>
    /// Byte parameter that defines 
    /// gps algorithm option in AG device
    /// </summary>
    public class AT_GPS_ALGCHOICE_TYPE : ByteParam
    {
        public static byte oldAlgorithm = 0x00;
        public static byte newAlgorithm = 0x01;

        /// <summary>
        /// Slot 18; the constructor accepts any byte, not only the two static codes above.
        /// </summary>
        public AT_GPS_ALGCHOICE_TYPE(byte bValue)
            : base(18, bValue)
        {
        }
    }

    /// <summary>
    /// Byte parameter that defines 
    /// gps accuracy option in AG device
    /// </summary>
    public class AT_GPS_ACCURACY_TYPE : ByteParam
    {
        public static byte accLow = 0x00;
        public static byte accDefault = 0x01;
        public static byte accHigh = 0x02;

        public AT_GPS_ACCURACY_TYPE(byte bValue)
            : base(19, bValue)
        {
        }
    }

    /// <summary>
    /// Byte parameter that defines 
    /// gps ignore route tracking option in AG device
    /// </summary>
    public class AT_GPS_IGNOREPOINTS_TYPE : ByteParam
    {
        /// <summary>
        /// Ignore route tracking mask.
        /// </summary>
        public static byte MSK_IgnoreRouteTracking = 0x01;
        /// <summary>
        /// Each mask is a separate bit (0x01 to 0x10), so several options can be combined with OR
        /// in the one byte at slot 20; for example, IgnoreEvents plus CellLocate gives 0x0A.
        /// </summary>
        public static byte MSK_IgnoreEvents = 0x02;
        public static byte MSK_EnergySave = 0x04;
        public static byte MSK_CellLocate = 0x08;
        public static byte MSK_LastLocation = 0x10; //Last location

        public AT_GPS_IGNOREPOINTS_TYPE(byte bValue)
            : base(20, bValue)
        {
        }
    }


    public class AT_NO_SERVER_INDICATION_OPTIONS_TYPE : ByteParam
    {
        /// <summary>
        /// Bit 0 of the byte at slot 21; unlike the other masks in this file, this one is a const.
        /// </summary>
        public const byte MSK_NoServerIndicationEnable = 0x01;
        public AT_NO_SERVER_INDICATION_OPTIONS_TYPE(byte bValue=0)
            : base(21, bValue)
        {

        }
    }


    public class AT_INCOMING_VOICECALL_OPTIONS : ByteParam
    {
        public static byte AnswerAuto = 0x00;
        /// <summary>
        /// Codes 0 and 1 stored at slot 22; the constructor's default of 0 equals AnswerAuto.
        /// </summary>
        public static byte AnswerWithCallMeOnly = 0x01;

        public AT_INCOMING_VOICECALL_OPTIONS(byte bValue=0)
            : base(22, bValue)
        {

        }
    }

   

    /// <summary>
    /// Byte at slot 23, built from three flag bits plus named presets. MinFunctionality adds the
    /// bits 0x01 + 0x02 + 0x04 = 0x07; adding gives the same result as OR here because no two bits
    /// overlap.
    /// </summary>
    public class EF_LOW_CURRENT : ByteParam
    {
        public static byte Enable = 0x01;
        public static byte ModemOff = 0x02;
        public static byte McuSleep = 0x04;

        public static byte Off = 0;
        /// <summary>
        /// Static field initializers run in textual order, so Enable is already 0x01 when Lite and
        /// MinFunctionality are computed; moving these lines above Enable would make them 0.
        /// </summary>
        public static byte Lite = Enable;
        public static byte MinFunctionality = (byte)(Enable + ModemOff + McuSleep);
        public EF_LOW_CURRENT(byte bValue=0)
            : base(23, bValue)
        {       
            
        }
    }

    /// <summary>
    /// The list starts empty (size 0) at data index 0 with bDontExpand set. Each boolean property
    /// reports whether its code is in the list. Setting a property to true appends the code once,
    /// and the list keeps the order of setting: setting IsLocation and then IsPowerStatus gives
    /// {15, 6}.
    /// </summary>
    public class AG_TEST_MODIFIERS : ByteList
    {
        private const byte CONST_TEST_MSG_EVENT_MODIFIER_POWER_STATUS = 6;
        private const byte CONST_TEST_MSG_EVENT_MODIFIER_CONN_STATUS = 3;
        private const byte CONST_TEST_MSG_EVENT_MODIFIER_SQ = 2;
        private const byte CONST_TEST_MSG_EVENT_MODIFIER_BATT = 4;
        private const byte CONST_TEST_MSG_EVENT_MODIFIER_ACCELERATION = 7;
        private const byte CONST_TEST_MSG_EVENT_MODIFIER_LOCATION = 15;

        public AG_TEST_MODIFIERS()
            : base(0, 0, true)
        {
        }

        public bool IsPowerStatus
        {
            get
            {
                return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_POWER_STATUS);
            }
            // Assigning false is ignored, so a code once added cannot be removed through these
            // properties.
            set
            {
                if (value)
                {
                    Append(CONST_TEST_MSG_EVENT_MODIFIER_POWER_STATUS);
                }
            }
        }
        public bool IsGSMStatus
        {
            get
            {
                return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_CONN_STATUS);

            }
            set
            {
                if (value)
                {
                    Append(CONST_TEST_MSG_EVENT_MODIFIER_CONN_STATUS);
                }
            }
        }
        public bool IsSignalLevel
        {
            get
            {
                return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_SQ);
            }
            set
            {
                if (value)
                {
                    Append(CONST_TEST_MSG_EVENT_MODIFIER_SQ);

                }
            }
        }
        /// <summary>
        /// This property is tied to code 7.
        /// </summary>
        public bool IsAvgCongestion
        {
            get
            {
                return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_ACCELERATION);
            }
            set
            {
                if (value)
                {
                    Append(CONST_TEST_MSG_EVENT_MODIFIER_ACCELERATION);
                }
            }

        }
        public bool IsBatterySuspense
        {
            get
            {
                return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_BATT);
            }
            set
            {
                if (value)
                {
                    Append(CONST_TEST_MSG_EVENT_MODIFIER_BATT);
                }
            }
        }
        public bool IsLocation
        {
            get
            {
                return IsInArray(CONST_TEST_MSG_EVENT_MODIFIER_LOCATION);
            }
            set
            {
                if (value)
                {
                    Append(CONST_TEST_MSG_EVENT_MODIFIER_LOCATION);
                }
            }
        }
    }
    /// <summary>
    /// Same codes and property behaviour as AG_TEST_MODIFIERS, but bound to data index 1.
    /// </summary>
    public class AG_EVENT_MODIFIERS : ByteList
    {
        private const byte CONST_EVT_MSG_EVENT_MODIFIER_POWER_STATUS = 6;
        private const byte CONST_EVT_MSG_EVENT_MODIFIER_CONN_STATUS = 3;
        private const byte CONST_EVT_MSG_EVENT_MODIFIER_SQ = 2;
        private const byte CONST_EVT_MSG_EVENT_MODIFIER_BATT = 4;
        private const byte CONST_EVT_MSG_EVENT_MODIFIER_ACCELERATION = 7;
        private const byte CONST_EVT_MSG_EVENT_MODIFIER_LOCATION = 15;

        public AG_EVENT_MODIFIERS()
            : base(0, 1, true)
        {
        }

        public bool IsPowerStatus
        {
            get
            {
                return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_POWER_STATUS);
            }
            set
            {
                if (value)
                {
                    Append(CONST_EVT_MSG_EVENT_MODIFIER_POWER_STATUS);
                }
            }
        }
        public bool IsGSMStatus
        {
            get
            {
                return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_CONN_STATUS);
            }
            set
            {
                if (value)
                {
                    Append(CONST_EVT_MSG_EVENT_MODIFIER_CONN_STATUS);
                }
            }
        }
        public bool IsSignalLevel
        {
            get
            {
                return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_SQ);
            }
            set
            {
                if (value)
                {
                    Append(CONST_EVT_MSG_EVENT_MODIFIER_SQ);
                }
            }
        }
        public bool IsAvgCongestion
        {
            get
            {
                return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_ACCELERATION);
            }
            set
            {
                if (value)
                {
                    Append(CONST_EVT_MSG_EVENT_MODIFIER_ACCELERATION);
                }
            }
        }
        public bool IsBatterySuspense
        {
            get
            {
                return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_BATT);
            }
            set
            {
                if (value)
                {
                    Append(CONST_EVT_MSG_EVENT_MODIFIER_BATT);
                }
            }
        }
        public bool IsLocation
        {
            get
            {
                return IsInArray(CONST_EVT_MSG_EVENT_MODIFIER_LOCATION);
            }
            set
            {
                if (value)
                {
                    Append(CONST_EVT_MSG_EVENT_MODIFIER_LOCATION);
                }
            }
        }
    }

    /// <summary>
    /// DtaParam whose data is a plain byte array. The array is rebuilt whenever it grows, and it is
    /// copied to and from the base value by the two Prepare methods.
    /// </summary>
    public class ByteList : DtaParam
    {
        protected byte[] _byteList;

        public ByteList(int iByteListSize, int iIndex, bool bDontExpand)
            : base(iIndex, bDontExpand)
        {
            // Reset writes zero to every element and keeps the length; a list created with a
            // nonzero size therefore already contains zeros.
            _byteList = new byte[iByteListSize];
            this.Reset();
        }

        protected void Reset()
        {
            for (int i = 0; i < _byteList.Length; i++)
                _byteList[i] = 0;
        }
        public int GetSize()
        {
            return _byteList.Length;
        }
        
        /// <summary>
        /// There is no bounds check; an index outside the array throws IndexOutOfRangeException.
        /// </summary>
        public void Set(int iIndex, byte byteValue)
        {
            _byteList[iIndex] = byteValue;
        }
        /// <summary>
        /// Linear scan over the whole array. If the list was created with a nonzero size, its
        /// zero-filled elements make IsInArray(0) return true.
        /// </summary>
        public bool IsInArray(byte byteValue)
        {
            for (int i = 0; i < _byteList.Length; i++)
            {
                if (_byteList[i] == byteValue)
                    return true;

            }
            return false;
        }
        /// <summary>
        /// Adds a value only if it is absent, by copying the array into one that is one element
        /// longer and writing the value last. For example, [6] plus 3 gives [6, 3]; appending 6
        /// again leaves the array unchanged.
        /// </summary>
        public void Append(byte byteValue)
        {

            if (!IsInArray(byteValue))
            {
                byte[] tempByteList = new byte[_byteList.Length + 1];
                _byteList.CopyTo(tempByteList, 0);
                _byteList = tempByteList;
                _byteList[_byteList.Length - 1] = byteValue;
            }

        }

        /// <summary>
        /// Returns 0 for any index out of range instead of throwing, so a 0 result cannot be told
        /// apart from a stored zero.
        /// </summary>
        public byte Get(int iIndex)
        {
            if (_byteList.Length > 0 && iIndex > -1 && iIndex < _byteList.Length)
                return _byteList[iIndex];

            return 0;
        }

        /// <summary>
        /// Hands the whole current array and its length to the base PrepareValue; call it after the
        /// list is built and before the value is used.
        /// </summary>
        public void PrepareValue()
        {
            PrepareValue(_byteList, _byteList.Length);
        }

        /// <summary>
        /// Copies the first GetDtaLength() bytes of Value into a new array. When that length is 0,
        /// the previous list is kept unchanged rather than cleared.
        /// </summary>
        public void PrepareByteListFromValue()
        {
            if (GetDtaLength() > 0)
            {
                int length = GetDtaLength();
                _byteList = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    _byteList[i] = Value[i];
                }
            }

        }
    }

    /// <summary>
    /// String list parameter at data index 3, built either from a count of strings or from an
    /// existing collection.
    /// </summary>
    public class AG_SMSFORWARD_NUMBERS : StrListParam
    {
        public AG_SMSFORWARD_NUMBERS(ushort usNrOfStrings)

            : base(usNrOfStrings, 3)
        {
        }
        public AG_SMSFORWARD_NUMBERS(System.Collections.ICollection aryStrings)
            : base(aryStrings, 3)
        {
        }
    }

    /// <summary>
    /// DtaParam at index 2 holding four-byte event option records: type, number, options and
    /// priority.
    /// </summary>
    public class AGEventOptionParam : DtaParam
    {
        /// <summary>
        /// Record count, held as a short because it is written and read as the two-byte count field
        /// of the block.
        /// </summary>
        protected short _nr_of_elements;

        protected s_event_option_config[] _evt_opt_conf;
        public short Count()
        {
            return _nr_of_elements;
        }

        /// <summary>
        /// There is no bounds check; an index outside the array throws.
        /// </summary>
        public s_event_option_config getEventOptionConfig(int idx)
        {
            return _evt_opt_conf[idx];
        }
        
        /// <summary>
        /// Bytes per record, written into the block header; PrepareFromValue replaces it with the
        /// size read from the data.
        /// </summary>
        protected short _element_size = 4;

        /// <summary>
        /// A null list gives zero records. Otherwise the list count is cast to short, and each
        /// element's four fields are copied one by one into a new array owned by this object.
        /// </summary>
        public AGEventOptionParam(List<s_event_option_config> aryEventOptions) : base(2, false)
        {
            if (aryEventOptions != null)
            {
                _nr_of_elements = (short)aryEventOptions.Count;
                
                _evt_opt_conf = new s_event_option_config[_nr_of_elements];
                for (int i = 0; i < _nr_of_elements; i++)
                {
                    _evt_opt_conf[i].evt_type = aryEventOptions[i].evt_type;
                    _evt_opt_conf[i].evt_number = aryEventOptions[i].evt_number;
                    _evt_opt_conf[i].evt_options = aryEventOptions[i].evt_options;
                    _evt_opt_conf[i].evt_priority = aryEventOptions[i].evt_priority;
                }
            }
            else
            {
                _nr_of_elements = 0;
                _evt_opt_conf = new s_event_option_config[_nr_of_elements];
            }
        }

        public void PrepareValue()
        {
            // Block layout: two bytes of count, two bytes of element size, then four bytes per
            // record, with both header fields byte-reversed by Functions.ReverseBytes. For
            // example, 3 records need 4 + 4 × 3 = 16 bytes.
            byte[] byteValue = new byte[4 + (_element_size * _nr_of_elements)];
            int nCnt = 0;

            byte[] tempValue = Functions.ObjToBytes(Functions.ReverseBytes(_nr_of_elements));
            Functions.Copy(tempValue, byteValue, nCnt, tempValue.Length);
            nCnt += tempValue.Length;

            tempValue = Functions.ObjToBytes(Functions.ReverseBytes(_element_size));
            Functions.Copy(tempValue, byteValue, nCnt, tempValue.Length);
            nCnt += tempValue.Length;
            
            // Each record adds its four bytes in field order, so nCnt advances by 4 per record,
            // starting at offset 4.
            for (int i = 0; i < _evt_opt_conf.Length; i++)
            {
                byteValue[nCnt] = _evt_opt_conf[i].evt_type;
                nCnt += 1;

                byteValue[nCnt] = _evt_opt_conf[i].evt_number;
                nCnt += 1;

                byteValue[nCnt] = _evt_opt_conf[i].evt_options;
                nCnt += 1;

                byteValue[nCnt] = _evt_opt_conf[i].evt_priority;
                nCnt += 1;
            }
            PrepareValue(byteValue, byteValue.Length);
        }

        /// <summary>
        /// Reads the count at offset 0 and the element size at offset 2. A zero count returns
        /// early, leaving the previous record array in place.
        /// </summary>
        public void PrepareFromValue()
        {
            _nr_of_elements = Functions.GetShortWithReverseFromByteTable(0, 2, Value);
            _element_size = Functions.GetShortWithReverseFromByteTable(2, 2, Value);

            if (_nr_of_elements == 0)
                return;

            int nCnt = 4;

            _evt_opt_conf = new s_event_option_config[_nr_of_elements];
            // i is the byte offset within the record area, stepping by the fixed stride of 4, and
            // i / 4 is the record index. With a count of 2, record 0 comes from Value[4..7] and
            // record 1 from Value[8..11].
            for (int i = 0; i < _nr_of_elements * nCnt; i += nCnt)
            {
                _evt_opt_conf[i / nCnt] = new s_event_option_config(Value[nCnt + i], Value[nCnt + i + 1], Value[nCnt + i + 2], Value[nCnt + i + 3]);

            }

        }
    }

    /// <summary>
    /// Keeps, for each EventId, whether the bit chosen by the one-byte mask is set in that event's
    /// options byte. It starts with no records because the base receives null.
    /// </summary>
    public class AG_EVENT_OPTIONS_SELECTED : AGEventOptionParam
    {
        private Dictionary<EventId, bool> eventsSelected;

        public AG_EVENT_OPTIONS_SELECTED(byte mask) : base(null)
        {
            Mask = new byte[] { mask };
            eventsSelected = new Dictionary<EventId, bool>();
        }

        /// <summary>
        /// Parses Value, then stores one entry per record keyed by event type and number. With
        /// options 0x05, a mask of 0x04 gives true and a mask of 0x02 gives false. Entries from
        /// earlier calls whose events are no longer present stay in the dictionary.
        /// </summary>
        public override bool AfterGet(MemoryMap map, IDeviceModel deviceModel = null)
        {
            PrepareFromValue();

            for (int i = 0; i < _nr_of_elements; i++)
            {
                byte iType = _evt_opt_conf[i].evt_type;
                byte iNumber = _evt_opt_conf[i].evt_number;
                // Type bytes that are not defined LXEventType values are mapped to 255, so all
                // unknown types share one key per event number.
                int iEventTypeId= (Enum.IsDefined(typeof(LXEventType), (int)iType)) ? (int)iType : 255;

                var evtId = new EventId((LXEventType)iEventTypeId, iNumber);

                byte iTempOpt = _evt_opt_conf[i].evt_options;


                eventsSelected[evtId] = ((iTempOpt & Mask[0]) > 0);

            }
            return true;
        }

        /// <summary>
        /// The selections are copied before map.GetParam(this) and put back afterwards, so the
        /// caller's choices are kept whatever the read changes. The loop then works on the records
        /// just read from the map, which is why the read must come first.
        /// </summary>
        public override bool BeforeSet(MemoryMap map, IDeviceModel deviceModel = null)
        {
            var tmp = new Dictionary<EventId, bool>(eventsSelected);
            map.GetParam(this);

            eventsSelected = tmp;
            for (int i = 0; i < _nr_of_elements; i++)
            {
                byte iType = _evt_opt_conf[i].evt_type;
                byte iNumber = _evt_opt_conf[i].evt_number;
                int iEventTypeId = (Enum.IsDefined(typeof(LXEventType), (int)iType)) ? (int)iType : 255;

                var evtId = new EventId((LXEventType)iEventTypeId, iNumber);
                byte iTempOpt = _evt_opt_conf[i].evt_options;

                // Records whose event has no entry keep their options unchanged. For the others,
                // the mask bit is cleared and then set only if the event is selected: options 0x07
                // with mask 0x02 and selection false gives 0x05. Other bits are never touched.
                if (eventsSelected.ContainsKey(evtId))
                {
                    iTempOpt = (byte)((iTempOpt & ~Mask[0]) | (eventsSelected[evtId] ? Mask[0] : 0));
                    _evt_opt_conf[i].evt_options = iTempOpt;

                }

			}

            // Serializes the updated records so that the value written out reflects the new
            // selections.
            PrepareValue();
            return true;
        }
    }

    /// <summary>
    /// DtaParam at index 4 holding pairs of source and destination indices, in the same
    /// count-and-element-size block format as the event options.
    /// </summary>
    public class AGSmsForwardConfigParam : DtaParam
    {
        private ushort _nr_of_pair;
        public ushort getNumberOfPairs()
        {
            return _nr_of_pair;
        }

        private s_pair_t[] _pairs;

        public s_pair_t getPair(int idx)
        {
            return _pairs[idx];
        }

        /// <summary>
        /// Four bytes per pair, matching the two two-byte fields that PrepareFromValue reads.
        /// </summary>
        private ushort _element_size = 4;

        /// <summary>
        /// Each ArrayList element is cast to s_pair_t, so an element of another type throws
        /// InvalidCastException; a null list gives no pairs.
        /// </summary>
        public AGSmsForwardConfigParam(ArrayList aryPhonePair)
            : base(4, false)
        {
            if (aryPhonePair != null)
            {
                _nr_of_pair = (ushort)aryPhonePair.Count;

                _pairs = new s_pair_t[_nr_of_pair];
                s_pair_t s_pair;
                for (int i = 0; i < _nr_of_pair; i++)
                {
                    s_pair = (s_pair_t)aryPhonePair[i];
                    _pairs[i].source_idx = s_pair.source_idx;
                    _pairs[i].destination_idx = s_pair.destination_idx;
                }
            }
            else
            {
                _nr_of_pair = 0;

                _pairs = new s_pair_t[0];
            }
        }

        public void PrepareValue()
        {
            // The buffer is 4 + 4 × count bytes: the header, then source and destination for each
            // pair, each written byte-reversed.
            byte[] byteValue = new byte[4 + (4 * _nr_of_pair)];
            int nCnt = 0;

            byte[] tempValue = Functions.ObjToBytes(Functions.ReverseBytes(_nr_of_pair));
            Functions.Copy(tempValue, byteValue, nCnt, tempValue.Length);
            nCnt += tempValue.Length;

            tempValue = Functions.ObjToBytes(Functions.ReverseBytes(_element_size));
            Functions.Copy(tempValue, byteValue, nCnt, tempValue.Length);
            nCnt += tempValue.Length;

            for (int i = 0; i < _pairs.Length; i++)
            {
                tempValue = Functions.ObjToBytes(Functions.ReverseBytes(_pairs[i].source_idx));
                Functions.Copy(tempValue, byteValue, nCnt, tempValue.Length);
                nCnt += tempValue.Length;

                tempValue = Functions.ObjToBytes(Functions.ReverseBytes(_pairs[i].destination_idx));
                Functions.Copy(tempValue, byteValue, nCnt, tempValue.Length);
                nCnt += tempValue.Length;
            }
            PrepareValue(byteValue, byteValue.Length);
        }

        /// <summary>
        /// Reads the count and element size from the header. A zero count returns early and keeps
        /// the previous pairs.
        /// </summary>
        public void PrepareFromValue()
        {
            _nr_of_pair = Functions.GetUshortWithReverseFromByteTable(0, 2, Value);
            _element_size = Functions.GetUshortWithReverseFromByteTable(2, 2, Value);

            if (_nr_of_pair == 0)
                return;

            _pairs = new s_pair_t[_nr_of_pair];

            // i steps by 2, so pair i / 2 reads its source at offset 4 + 2i and its destination at
            // 4 + 2(i + 1). For pair 1 (i = 2), these are offsets 8 and 10.
            for (int i = 0; i < _nr_of_pair * 2; i += 2)
            {
                _pairs[i / 2] = new s_pair_t(
                    Functions.GetUshortWithReverseFromByteTable(4 + (i * 2), 2, Value),
                    Functions.GetUshortWithReverseFromByteTable(4 + ((i + 1) * 2), 2, Value));
            }
        }
    }
}
