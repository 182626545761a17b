using System.Globalization;

namespace ProgramatorLX.Forms.Monitor
{
    /// <summary>
    /// A part of a monitor window (group box, panel, the monitor itself) that relabels itself when
    /// the monitor's language changes (the monitors call SetLocale on each such child).
    /// </summary>
    public interface IControls
    {
        void SetLocale(CultureInfo cul);
    }
}
