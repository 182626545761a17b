/*
 * Holds the resource key prefix of an event's name and its optional number, null for unnumbered
 * events.
 */
using System;

namespace ProgramatorLX.Localization
{
    public class EventLocalizationInfo
    {
        public String constName { get; set; }
        public Int32? posValue { get; set; }

        public EventLocalizationInfo(String constName, Int32? posValue) {
            this.constName = constName;
            this.posValue = posValue;
        }
    }
}
