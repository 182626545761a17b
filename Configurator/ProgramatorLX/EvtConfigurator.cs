/*
 * Holds the shared state for building an event table for one device type. The constructor asks
 * LxDevice for that type's event table, empties it and sets the event id counter to 0, so
 * subclasses add entries starting at id 0. Both configure methods are empty.
 */
using System.Collections;
using System.Resources;
using System.Windows.Forms;

using Memory;
using ProgramatorLX.Common;

using ProgramatorLX.Localization;

namespace ProgramatorLX {
    /// <summary>
    /// Summary description for EvtConfigurator.
    /// </summary>
    public class EvtConfigurator {
        private void configure() {
        }
    }

    public class EvtDeviceConfigurator {
        protected ResourceManager _ResourceManager;
        protected LocalizactionConstans resourceConstans;
        protected ENDeviceType deviceType;
        protected ArrayList evt;
        protected ushort evt_id;

        public EvtDeviceConfigurator(ResourceManager resourceManager, ENDeviceType deviceType, LocalizactionConstans resourceConstans) {
            this._ResourceManager = resourceManager;
            this.deviceType = deviceType;
            this.resourceConstans = resourceConstans;

            evt = createArrayList();
        }

        public ArrayList createArrayList() {
            ArrayList evt = LxDevice.getEvtConTableForDevice(deviceType, false);
            evt.Clear();
            // Every entry a subclass adds takes two consecutive ids from this counter.
            this.evt_id = 0;
            return evt;
        }

        public void configure() {
        }
    }
}
