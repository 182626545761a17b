/*
 * Copies a wireless device info object into a new object of the same class through double
 * dispatch. Clone calls Accept on the source, which calls the visitor method for its class, and
 * that method stores a fresh instance in the shared visitor's _result. Only Sn, LineNum and
 * SyncCounter are carried over, and UnknownDeviceInfo keeps only Sn; any other state of the copy
 * is what its parameterless constructor sets. One static visitor serves all calls, so Clone must
 * read Result right after Accept, before another clone overwrites it.
 */
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails;
using Configurator.Devices.Wireless.WirelessDeviceInfoDetails.WirelessDeviceInfoClasses;

namespace Configurator.Devices.Wireless
{
    public static class WiLessDeviceInfoCloningExtension
    {
        /// <summary>
        /// Every Visit method replaces _result with a new copy of the visited object; the visitor
        /// holds no state beyond that last copy.
        /// </summary>
        private class CloningVisitor : WiLessDeviceInfoVisitor
        {
            private IWirelessDeviceInfo _result;

            /// <summary>
            /// Holds the copy made by the most recent Visit call, or null before any has run.
            /// </summary>
            internal IWirelessDeviceInfo Result
            {
                get { return _result; }
            }

            #region utilities

            /// <summary>
            /// Copies the serial number only; LineNum and SyncCounter keep their defaults on the
            /// new object.
            /// </summary>
            private void CloneUnknownWilessDevice(UnknownDeviceInfo wdi)
            {
                _result = new UnknownDeviceInfo() { Sn = wdi.Sn };
            }

            #endregion

            #region overriders
            /// <summary>
            /// Each override below follows one pattern: a new object of the visited class with the
            /// three shared properties copied. A new device class needs its own override here,
            /// since the base declares every Visit method abstract.
            /// </summary>
            public override void VisitFl10(Fl10DeviceInfo wdi)
            {
                _result = new Fl10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitGs10(Gs10DeviceInfo wdi)
            {
                _result = new Gs10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitGs11(Gs11DeviceInfo wdi)
            {
                _result = new Gs11DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitGs12(Gs12DeviceInfo wdi)
            {
                _result = new Gs12DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitGs21(Gs21DeviceInfo wdi)
            {
                _result = new Gs21DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitGs22(Gs22DeviceInfo wdi)
            {
                _result = new Gs22DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitKp1w(Kp1wDeviceInfo wdi)
            {
                _result = new Kp1wDeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitKp2w(Kp2wDeviceInfo wdi)
            {
                _result = new Kp2wDeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitMc10(Mc10DeviceInfo wdi)
            {
                _result = new Mc10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitMc11(Mc11DeviceInfo wdi)
            {
                _result = new Mc11DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitMd10(Md10DeviceInfo wdi)
            {
                _result = new Md10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitP300(P300DeviceInfo wdi)
            {
                _result = new P300DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitPir10(Pir10DeviceInfo wdi)
            {
                _result = new Pir10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitPir11(Pir11DeviceInfo wdi)
            {
                _result = new Pir11DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitRc10(Rc10DeviceInfo wdi)
            {
                _result = new Rc10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitSd10(Sd10DeviceInfo wdi)
            {
                _result = new Sd10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitSd20(Sd20DeviceInfo wdi)
            {
                _result = new Sd20DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitGb10(Gb10DeviceInfo wdi)
            {
                _result = new Gb10DeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            /// <summary>
            /// The method name differs from the class it copies; this is the slot the visitor base
            /// declares for Bm8000c2wDeviceInfo.
            /// </summary>
            public override void VisitBm8000w(Bm8000c2wDeviceInfo wdi)
            {
                _result = new Bm8000c2wDeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitBm8000c3w(Bm8000c3wDeviceInfo wdi) 
            {
                _result = new Bm8000c3wDeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            /// <summary>
            /// Goes through the helper, so the plain unknown case copies only Sn, unlike the
            /// unknown input and remote cases below, which copy all three values.
            /// </summary>
            public override void VisitUnknownWilessDevice(UnknownDeviceInfo wdi)
            {
                CloneUnknownWilessDevice(wdi);
            }
            public override void VisitUnknownWiLessInputSensor(UnknownWiLessInputDeviceInfo wdi)
            {
                _result = new UnknownWiLessInputDeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            public override void VisitUnknownWiLessRemote(UnknownWiLessRemoteDeviceInfo wdi)
            {
                _result = new UnknownWiLessRemoteDeviceInfo() { Sn = wdi.Sn, LineNum = wdi.LineNum, SyncCounter = wdi.SyncCounter };
            }
            #endregion
        }

        /// <summary>
        /// Created once by the static constructor and reused by every Clone call, so its _result is
        /// shared between calls.
        /// </summary>
        private static readonly CloningVisitor v;
        
        static WiLessDeviceInfoCloningExtension()
        {
            v = new CloningVisitor();
        }
        
        /// <summary>
        /// The returned object is a new instance rather than wdi itself whenever wdi's Accept
        /// reaches one of the visitor's methods.
        /// </summary>
        public static IWirelessDeviceInfo Clone(this IWirelessDeviceInfo wdi)
        {
            wdi.Accept(v);
            return v.Result;
        }
    }
}
