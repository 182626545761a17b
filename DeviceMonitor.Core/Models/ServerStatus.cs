/*
 * ColoredText whose text and color are computed from a server status value instead of stored:
 * Connected gives the green Connected text, and any other value gives the red Disconnected text.
 */
using DeviceMonitor.Core.Styles;
using DeviceMonitor.Core.Utils;
using System.Windows.Media;

namespace DeviceMonitor.Core.Models
{
    public class ServerStatus : ColoredText
    {
        private ServerStatusType serverStatusType;

        public ServerStatusType ServerStatusType 
        { 
            get { return serverStatusType; }
            set 
            { 
                // Text and Foreground depend on this value, so their change notifications are
                // raised here too, even when SetProperty saw no change.
                SetProperty(ref serverStatusType, value);
                RaisePropertyChanged(nameof(Text));
                RaisePropertyChanged(nameof(Foreground));
            }
        }

        public override Brush Foreground
        {
            get
            {

                if (ServerStatusType != ServerStatusType.Connected)
                    return OwnBrushes.Red;

                return OwnBrushes.Green;
            }
            // The setter still stores into the base field, but the getter ignores it.
            set { SetProperty(ref foreground, value); }
        }

        public override string Text
        {
            get
            {
                if (ServerStatusType != ServerStatusType.Connected)
                    return Resources.Resource.Disconnected;

                return Resources.Resource.Connected;
            }
            set { SetProperty(ref text, value); }
        }
    }
}
