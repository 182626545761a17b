using System;
namespace ProgramatorLX.Monitor
{
    /// <summary>
    /// Debugger events
    /// </summary>
    public class MonitorEventDebugMultiStringEx : MonitorEventFragmentedMessageEx
    {
        // defaluktowa wartosc wzoru do wyswietlania tego typu eventow; wartosc mozna zmienic poprzez setPattern
        private static string _pattern  = "Report {0} {1}";

        /// <summary>
        /// Fragment parsing of input from offset is done by the base class, which fills fragment
        /// and info.
        /// </summary>
        public MonitorEventDebugMultiStringEx(DateTime ev, byte hundreth, byte sq_Sq, byte sq_Ber, ushort batt, ushort power, uint acceleration, uint status, byte[] input, int offset)
            :base(ev, hundreth, sq_Sq, sq_Ber, batt, power, acceleration, status, input, offset)
        {
        }
        
        public override string ToString()
        {
            // Literal replacement: {0} is the fragment number and {1} is the displayable form of
            // info.
            return _pattern.Replace("{0}",""+fragment).Replace("{1}",MonitorEvent.getDisplayable(info));
        }
        
        // metoda przyjmuje wzor ktory defakto ma byc uzywany
        public static void setPattern(String pat)
        {
            if(pat != null && pat.Length > 0)
            {
                _pattern = pat;
            }
        }

        override public bool isDebug()
        {
            return true;
        }
    }
}
