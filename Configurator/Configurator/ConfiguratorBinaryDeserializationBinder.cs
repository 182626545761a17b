/*
 * Maps the type names stored in binary-serialized settings to current types during
 * deserialization. Data written under the ProgramatorLX or the Configurator namespace, or under
 * the ENDeviceType and ENLanguage names, loads into the same ProgramatorLX settings classes and
 * the DeviceType enum. Only the simple assembly name is compared, so any version, culture or key
 * in the full name still matches.
 */
using System;
using System.Runtime.Serialization;

using Configurator.Logic.Device;

namespace Configurator
{
    class ConfiguratorBinaryDeserializationBinder : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            // The full assembly name arrives as, for example, "Configurator, Culture=neutral,
            // PublicKeyToken=null". Only the part before the first comma, "Configurator", is
            // compared; a name with no comma is used whole.
            string[] assemblyNames = assemblyName.Split(',');
            string an = assemblyNames[0];

            if (an == "Configurator" || an == "ProgramatorLX" || an == "Domain" || an == "Configurator.Logic")
            {
                // The cases come in pairs of names that map to one type, so the same data loads
                // whichever namespace it was written under. The ENDeviceType and ENLanguage names
                // resolve to the DeviceType and Language types.
                switch (typeName)
                {
                    case "Configurator.Logic.Device.DeviceType": return typeof(Configurator.Logic.Device.DeviceType);
                    case "Configurator.Logic.Common.ENDeviceType": return typeof(Configurator.Logic.Device.DeviceType);

                    case "ProgramatorLX.Konfiguracja.AppSettings": return typeof(ProgramatorLX.Konfiguracja.AppSettings);
                    case "Configurator.Konfiguracja.AppSettings": return typeof(ProgramatorLX.Konfiguracja.AppSettings);

                    case "ProgramatorLX.Konfiguracja.Communication": return typeof(ProgramatorLX.Konfiguracja.Communication);
                    case "Configurator.Konfiguracja.Communication": return typeof(ProgramatorLX.Konfiguracja.Communication);
                    case "ProgramatorLX.Common.ENLanguage": return typeof(ProgramatorLX.Common.Language);
                    case "Configurator.Common.Language": return typeof(ProgramatorLX.Common.Language);
                    case "ProgramatorLX.Settings.TabAccessSettingsHistory": return typeof(ProgramatorLX.Settings.TabAccessSettingsHistory);
                    case "Configurator.Settings.TabAccessSettingsHistory": return typeof(ProgramatorLX.Settings.TabAccessSettingsHistory);
                    case "ProgramatorLX.Settings.ConnectionSettingsHistory": return typeof(ProgramatorLX.Settings.ConnectionSettingsHistory);
                    case "Configurator.Settings.ConnectionSettingsHistory": return typeof(ProgramatorLX.Settings.ConnectionSettingsHistory);
                    case "ProgramatorLX.Settings.SAccessPoint": return typeof(ProgramatorLX.Settings.SAccessPoint);
                    case "Configurator.Settings.SAccessPoint": return typeof(ProgramatorLX.Settings.SAccessPoint);
                    case "ProgramatorLX.Common.RS232": return typeof(ProgramatorLX.Common.RS232);
                    case "Configurator.Common.RS232": return typeof(ProgramatorLX.Common.RS232);
                    case "ProgramatorLX.Common.GPRS": return typeof(ProgramatorLX.Common.GPRS);
                    case "Configurator.Common.GPRS": return typeof(ProgramatorLX.Common.GPRS);

                    case "ProgramatorLX.Common.ENDeviceType": return typeof(Configurator.Logic.Device.DeviceType);
                }
            }
            // Any other assembly or type name returns null, which leaves the formatter to resolve
            // the type through its default binding.
            return null;
        }
    }
}
