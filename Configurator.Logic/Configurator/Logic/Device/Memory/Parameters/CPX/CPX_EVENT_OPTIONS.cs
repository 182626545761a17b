/*
 * Reads and rewrites the event options table held in DtaParam index 0, tracking for one option bit
 * which events have it set. The table is a 16-bit record count, a 16-bit record size, then
 * fixed-size records that are marshalled into event_options_config_s through one unmanaged buffer.
 * AfterGet fills the event-to-flag dictionary from the device bytes; BeforeSet reloads the table
 * through the memory map, then writes it back with only that bit changed for events present in the
 * dictionary.
 */
using System;
using Configurator.Devices.Events;
using Configurator.Logic.Device.Memory.ParamTypes;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Configurator.Logic.Device.Memory.Parameters.CPX
{
    public class CPX_EVENT_OPTIONS : DtaParam
    {
        public CPX_EVENT_OPTIONS() : base(0, false)
        { }

        public Stream GetInputStream()
        {
            return new MemoryStream(Value);
        }
    }

    public class CPX_EVENT_OPTIONS_SELECTED : CPX_EVENT_OPTIONS
    {
        private Dictionary<EventId, bool> eventsSelected;

        public CPX_EVENT_OPTIONS_SELECTED(byte mask)
        {
            // Only Mask[0] is used: it holds the option bit or bits this instance reads and
            // writes.
            Mask = new byte[1];
            Mask[0] = mask;
            eventsSelected = new Dictionary<EventId, bool>();
        }

        public override bool AfterGet(MemoryMap map, IDeviceModel deviceModel = null)
        {
            BinaryReader reader = new BinaryReader(new MemoryStream(Value));
            // Header fields are read as signed little-endian 16-bit values, so a count above 32767
            // reads as negative and the loop parses no records.
            int eventsCount = reader.ReadInt16();
            int eventSz = reader.ReadInt16();
            IntPtr unmanagedPointer = Marshal.AllocHGlobal(eventSz);
            for (int i = 0; i < eventsCount; i++)
            {
                byte[] bytes = reader.ReadBytes(eventSz);
                // A truncated last record ends parsing; entries already read stay in the
                // dictionary.
                if (bytes == null || bytes.Length < eventSz)
                {
                    break;
                }
                Marshal.Copy(bytes, 0, unmanagedPointer, eventSz);
                event_options_config_s s = (event_options_config_s)Marshal.PtrToStructure(unmanagedPointer, typeof(event_options_config_s));

                int eventType;
                // Event types outside LXEventType are keyed as type 255 so they still get an
                // entry.
                if (!Enum.IsDefined(typeof(LXEventType), (int)s.event_type))
                {
                    eventType = 255;
                }
                else
                {
                    eventType = s.event_type;
                }
                EventId eid = EventId.Get((LXEventType)eventType, s.event_number);
                eventsSelected[eid] = (s.event_options & Mask[0]) > 0;
            }

            Marshal.FreeHGlobal(unmanagedPointer);
            return true;
        }
        
        public override bool BeforeSet(MemoryMap map, IDeviceModel deviceModel = null)
        {
            // The selection is copied first because the reload may run AfterGet, which would
            // overwrite these entries with the device's bits.
            Dictionary<EventId, bool> tempSelected =  new Dictionary<EventId,bool>(eventsSelected);
            // preload event options and update the ones that were defined
            map.GetParam(this);
            eventsSelected = tempSelected;

            BinaryReader reader = new BinaryReader(new MemoryStream(Value));

            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);

            int eventsCount = reader.ReadInt16();
            int eventSz = reader.ReadInt16();
            writer.Write((UInt16)eventsCount);
            writer.Write((UInt16)eventSz);

            IntPtr unmanagedPointer = Marshal.AllocHGlobal(eventSz);
            byte[] data = new byte[eventSz];
            for (int i = 0; i < eventsCount; i++)
            {
                byte[] bytes = reader.ReadBytes(eventSz);
                if (bytes == null || bytes.Length < eventSz)
                {
                    break;
                }
                Marshal.Copy(bytes, 0, unmanagedPointer, eventSz);
                event_options_config_s s = (event_options_config_s)Marshal.PtrToStructure(unmanagedPointer, typeof(event_options_config_s));
                EventId eid = new EventId((LXEventType)s.event_type, s.event_number);

                if (eventsSelected.ContainsKey(eid))
                {
                    // Clears the mask bits then sets them if selected, e.g. options 0x05, mask
                    // 0x04, not selected: 0x05 & ~0x04 = 0x01; events absent from the dictionary
                    // are written back as read.
                    s.event_options = (byte)((s.event_options & (~Mask[0])) | (eventsSelected[eid] ? Mask[0] : 0));
                }
                Marshal.StructureToPtr(s, unmanagedPointer, false);
                Marshal.Copy(unmanagedPointer, data, 0, eventSz);
                writer.Write(data);
            }

            Marshal.FreeHGlobal(unmanagedPointer);
            writer.Close();
            Prepare(stream.ToArray());

            return true;
        }
    }
}
