/*
 * Decodes a state-change event made of a category byte, a state byte and a 32-bit description
 * value. It names the event through the event manager under EventCategory.State and is colored
 * green in the log.
 */
using System;

namespace Configurator.Logic.Monitor.MonitorTypes
{
    using Configurator.Devices.Events;
    using Configurator.Logic.Common;           
    using Configurator.Logic.Device.Events;     
    using Resources;  

    public class MonitorEventState : MonitorEvent
    {
        public StateCategory Category { get; set; }
        public byte State { get; set; }
        public MixedValue Description { get; set; }
                
        public MonitorEventState(DateTime dateTime, byte signal, byte ber) : 
            base(dateTime, signal, ber) 
        {
        }

        public MonitorEventState(DateTime dateTime, byte signal, byte ber, byte[] data, int offset) : 
            base(dateTime, signal, ber)
        {
            // Needs six bytes past offset. Otherwise Category and State stay 0 and Description
            // stays null, which is then what GetEventName receives.
            if (data.Length >= offset + 6)
            {
                this.Category = (StateCategory)data[offset + 0];
                this.State = data[offset + 1];

                this.Description = new MixedValue();
                // Functions.getLEInt reads the description from the four bytes at offset+2 through
                // offset+5. Only the Vint part of the MixedValue is filled.
                this.Description.Vint = Functions.getLEInt(data, offset + 2);
            }
        }

        public override string ToString(IDeviceEventManager deviceEventManager)
        {
            return (
                        base.ToString(deviceEventManager) + 
                        deviceEventManager.GetEventName(EventCategory.State, (int)this.Category, this.State, this.Description, null)
                   );
        }

        public override string ToDebugString()
        {
            return ("State: {Category " + this.Category + ", " + 
                    "State " + this.State + ", " + 
                    "Description " + this.Description + "} " + 
                    base.ToDebugString());

        }      

        public override System.Windows.Media.Color GetColorForLogGUI()
        {
            return MonitorEvent.Green;
        }
    }
}
