using System.Globalization;

namespace ProgramatorLX.Model
{
    /// <summary>
    /// A configuration tab driven by a controller (EPXController): it is set up once, relabelled
    /// for a language, filled from a device map and written back into one.
    /// </summary>
    public interface IModule
    {
        void InitModule();
        void SetLocale(CultureInfo cul);
        void LoadData(Memory.Device device);
        void SaveData(Memory.Device device);
    }
}
