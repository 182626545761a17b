using Configurator.Forms;

namespace Configurator.Tabs.ActiveTrackBP
{
    /// <summary>
    /// Monitoring page of the ActiveTrackBP (the section ActiveTrackBPController places in the
    /// main window's tMonitoring page). Its model, ActiveTrackBPMonitoringModel (event options and
    /// report modifiers), is not built: it needs a newer form of Memory's EventOptions/SEvent than
    /// the library has, so the page holds no settings and leaves those parameters as they are.
    /// </summary>
    public class ActiveTrackBPMonitoringTab : ConfigurationSection
    {
    }
}
