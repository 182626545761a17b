/*
 * Looks up event records held in an ArrayList of event_info by id or by type and number, and reads
 * a named pattern string from resources. Each lookup scans the list in order and returns the first
 * match, falling back to the id as text or to -1.
 */
using LXEventType = Configurator.Devices.Events.LXEventType;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using Memory;

namespace ProgramatorLX
{
    public partial class frmProgLX : System.Windows.Forms.Form
    {
        private string findEventInfoNameWithIdOn(ArrayList list, int p)
        {
            foreach (event_info evt in list)
            {
                if (evt.evt_id_on == p)
                {
                    return evt.evt_name;
                }
            }
            // With no match the numeric id itself is shown, so 17 becomes "17".
            return p.ToString();
        }
        private string findEventInfoNameWithId_SHOWONOFF(ArrayList list, int p, string on, string off)
        {
            foreach (event_info evt in list)
            {
                // An event whose on and off ids are equal gets its bare name; this check precedes
                // the on test so such events get no prefix.
                if (p == evt.evt_id_on && evt.evt_id_on == evt.evt_id_off)
                {
                    return evt.evt_name;
                }
                if (evt.evt_id_on == p)
                {
                    return on + " " + evt.evt_name;
                }
                if (evt.evt_id_off == p)
                {
                    return off + " " + evt.evt_name;
                }
            }
            return p.ToString();
        }
        private int findEventIdWithTypeAndNo(ArrayList list, Configurator.Devices.Events.LXEventType type, byte nr)
        {
            foreach (event_info evt in list)
            {
                // The on pair is tested before the off pair for each entry; -1 signals no match.
                if (evt.type_on == type && evt.nr_on == nr)
                {
                    return evt.evt_id_on;
                }
                if ( evt.type_off ==type && evt.nr_off == nr)
                {
                    return evt.evt_id_off;
                }
            }
            return -1;
        }
        // liefert das Musterbild für den Customeditor
        public static string GetCustomEventPattern(string patternName)
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LXResource));
            // The resource string is chosen for the current thread's UI-independent culture.
            return resources.GetString(patternName, System.Threading.Thread.CurrentThread.CurrentCulture);
        }
    }
}
