/*
 * Declares the visitor used for double dispatch over the wireless device info classes, with one
 * abstract method per concrete class, so code can act by device class without type checks. A
 * subclass must override every method. Adding a device class therefore means adding a method here
 * and an override in each visitor, such as the cloning visitor.
 */
namespace Configurator.Devices.Wireless.WirelessDeviceInfoDetails
{
    public abstract class WiLessDeviceInfoVisitor
    {
        public abstract void VisitGs10(WirelessDeviceInfoClasses.Gs10DeviceInfo wdi);
        public abstract void VisitGs11(WirelessDeviceInfoClasses.Gs11DeviceInfo wdi);
        public abstract void VisitGs12(WirelessDeviceInfoClasses.Gs12DeviceInfo wdi);
        public abstract void VisitGs21(WirelessDeviceInfoClasses.Gs21DeviceInfo wdi);
        public abstract void VisitGs22(WirelessDeviceInfoClasses.Gs22DeviceInfo wdi);
        public abstract void VisitKp1w(WirelessDeviceInfoClasses.Kp1wDeviceInfo wdi);
        public abstract void VisitKp2w(WirelessDeviceInfoClasses.Kp2wDeviceInfo wdi);
        public abstract void VisitMc10(WirelessDeviceInfoClasses.Mc10DeviceInfo wdi);
        public abstract void VisitMc11(WirelessDeviceInfoClasses.Mc11DeviceInfo wdi);
        public abstract void VisitMd10(WirelessDeviceInfoClasses.Md10DeviceInfo wdi);
        public abstract void VisitP300(WirelessDeviceInfoClasses.P300DeviceInfo wdi);
        public abstract void VisitPir10(WirelessDeviceInfoClasses.Pir10DeviceInfo wdi);
        public abstract void VisitPir11(WirelessDeviceInfoClasses.Pir11DeviceInfo wdi);
        public abstract void VisitRc10(WirelessDeviceInfoClasses.Rc10DeviceInfo wdi);
        public abstract void VisitSd10(WirelessDeviceInfoClasses.Sd10DeviceInfo wdi);
        public abstract void VisitSd20(WirelessDeviceInfoClasses.Sd20DeviceInfo wdi);
        public abstract void VisitFl10(WirelessDeviceInfoClasses.Fl10DeviceInfo wdi);
        public abstract void VisitGb10(WirelessDeviceInfoClasses.Gb10DeviceInfo wdi);
        /// <summary>
        /// The name says Bm8000w, but the parameter is Bm8000c2wDeviceInfo; the c3w variant has its
        /// own method below.
        /// </summary>
        public abstract void VisitBm8000w(WirelessDeviceInfoClasses.Bm8000c2wDeviceInfo wdi);
        public abstract void VisitBm8000c3w(WirelessDeviceInfoClasses.Bm8000c3wDeviceInfo wdi);
        /// <summary>
        /// The three Unknown* classes each get their own method. UnknownDeviceInfo is also what the
        /// serializer returns when a serial cannot be turned into an instance of a known class.
        /// </summary>
        public abstract void VisitUnknownWiLessInputSensor(WirelessDeviceInfoClasses.UnknownWiLessInputDeviceInfo wdi);
        public abstract void VisitUnknownWiLessRemote(WirelessDeviceInfoClasses.UnknownWiLessRemoteDeviceInfo wdi);
        public abstract void VisitUnknownWilessDevice(WirelessDeviceInfoClasses.UnknownDeviceInfo wdi);
    }
}
