/*
 * Maps a DeviceType value to a new device model object, with one concrete class per listed type
 * and a bare DeviceModel for anything else. Each call builds a fresh instance, so models never
 * share state through this factory. The static CurrentDeviceType property is only stored here:
 * GetDeviceModel neither reads nor updates it, so callers must keep it in step with the model they
 * use.
 */
using Configurator.Logic.Device.Factory.Devices;

namespace Configurator.Logic.Device.Factory {
    /// <summary>
    /// Creates new device model
    /// </summary>
    public class DeviceModelFactory {
        /// <summary>
        /// Current device type
        /// </summary>
        public static DeviceType CurrentDeviceType { get; set; }

        /// <summary>
        /// Gets device model
        /// </summary>
        /// <param name="deviceType"></param>
        /// <returns></returns>
        public static IDeviceModel GetDeviceModel(DeviceType deviceType) {
            // Stays null only until the switch runs; every branch, default included, assigns it,
            // so the method never returns null.
            IDeviceModel device = null;

            // Each case calls the parameterless constructor of the class with the same name, so
            // caps and parameter counts are fixed by that class and not by the caller.
            switch (deviceType) {
                case DeviceType.CPX200N:
                    device = new CPX200N();
                    break;

                case DeviceType.CPX200NB:
                    device = new CPX200NB();
                    break;

                case DeviceType.CPX200NW:
                    device = new CPX200NW();
                    break;

                case DeviceType.CPX200NWB:
                    device = new CPX200NWB();
                    break;

                case DeviceType.CPX220NWB:
                    device = new CPX220NWB();
                    break;

                // CPX230NWB is also the type for which CPXInput.GetSpecialId numbers zones through
                // Functions.ConvertNumberToA1A8StandardX2 instead of the plain Id.
                case DeviceType.CPX230NWB:
                    device = new CPX230NWB();
                    break;

                case DeviceType.EPX400:
                    device = new EPX400();
                    break;

                case DeviceType.EPX400XC:
                    device = new EPX400XC();
                    break;

                case DeviceType.LX10:
                    device = new LX10();
                    break;

                case DeviceType.LX20:
                    device = new LX20();
                    break;

                case DeviceType.LX20G:
                    device = new LX20G();
                    break;

                case DeviceType.LX20GL:
                    device = new LX20GL();
                    break;

                case DeviceType.LX20B:
                    device = new LX20B();
                    break;

                case DeviceType.LX20S:
                    device = new LX20S();
                    break;

                case DeviceType.PX100D:
                    device = new PX100D();
                    break;

                case DeviceType.PX100N:
                    device = new PX100N();
                    break;

                case DeviceType.PX200N:
                    device = new PX200N();
                    break;

                case DeviceType.PX200NB:
                    device = new PX200NB();
                    break;

                case DeviceType.EX10:
                    device = new EX10();
                    break;

                case DeviceType.EX20:
                    device = new EX20();
                    break;

                case DeviceType.LX1NB:
                    device = new LX1NB();
                    break;

                case DeviceType.LX2N:
                    device = new LX2N();
                    break;

                case DeviceType.LX2NB:
                    device = new LX2NB();
                    break;

                case DeviceType.WX2NB:
                    device = new WX2NB();
                    break;

                case DeviceType.GD30:
                    device = new GD30();
                    break;

                case DeviceType.GD30v2:
                    device = new GD30v2();
                    break;

                case DeviceType.FPX:
                    device = new FPX();
                    break;

                case DeviceType.RPX:
                    device = new RPX();
                    break;

                case DeviceType.ActiveGuard:
                    device = new ActiveGuard();
                    break;

                case DeviceType.ActiveTrack:
                    device = new ActiveTrack();
                    break;

                case DeviceType.ActiveTrack2:
                    device = new ActiveTrack2();
                    break;

                case DeviceType.ActiveTrackBP:
                    device = new ActiveTrackBP();
                    break;

                // Any value without a case of its own, DeviceType.NONE included, lands here.
                default:
                    // Null caps make the DeviceModel constructor fetch caps from DeviceCapsFactory
                    // for DeviceType.NONE, and null counts leave Params.Count as a new
                    // DeviceParameters holds it. The model starts with no MemoryMap, so
                    // LoadFromFile and SaveToFile need one assigned first (LoadFromDevice can
                    // supply it), and until then ServiceCode yields a null PIN.
                    device = new DeviceModel(DeviceType.NONE, null, null);
                    break;
            }

            return device;
        }
    }
}
