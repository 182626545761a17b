/*
 * Renders an ETH report fragment through a replaceable class-wide pattern; getColorForLogGUI
 * returns blue and isDebug returns true.
 */
using System;
using System.Drawing;

namespace ProgramatorLX.Monitor
{
    public class MonitorEventETH : MonitorEventFragmentedMessage
    {
        private static string _pattern = "Report ETH {0} {1}";

        public MonitorEventETH(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, byte[] input, int offset)
            : base(ev, hundreth, sq_Sq, sq_Ber, input, offset)
        { }

        public override string ToString()
        {
            // Each {0} gets the fragment number and each {1} gets the displayable info text.
            return _pattern.Replace("{0}", this.fragment.ToString()).Replace("{1}", MonitorEvent.getDisplayable(info));
        }

        /// <summary>
        /// Changes the pattern for every instance of this class; null or empty input is ignored and
        /// the old pattern is kept.
        /// </summary>
        public static void setPattern(string pat)
        {
            if (pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        public override Color getColorForLogGUI()
        {
            return Color.Blue;
        }

        public override bool isDebug()
        {
            return true;
        }

    }
}
