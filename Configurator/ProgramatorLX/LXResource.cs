// The program's tests (tests/Configurator.App.Tests) reach its internal classes (MonitorState, RSSnap packets).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Configurator.App.Tests")]

namespace ProgramatorLX
{
    /// <summary>
    /// The main window's string table (resource "ProgramatorLX.LXResource", LXResource.resx).
    /// Most texts are read by key through a ResourceManager on this resource (frmProgLX,
    /// frmEventHistory, ...); the two below are read by name.
    /// </summary>
    internal class LXResource
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("ProgramatorLX.LXResource", typeof(LXResource).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        ///   Looks up a localized string similar to Additional information.
        /// </summary>
        internal static string tsAdditionalInformation
        {
            get { return ResourceManager.GetString("tsAdditionalInformation", Culture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to the open-file dialog's title.
        /// </summary>
        internal static string openfile_Title
        {
            get { return ResourceManager.GetString("openfile_Title", Culture); }
        }
    }
}
