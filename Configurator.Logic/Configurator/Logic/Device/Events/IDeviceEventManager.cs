using Configurator.Devices.Events;
using System;

namespace Configurator.Logic.Device.Events
{
    /// <summary>
    /// Interface for device event manager.
    /// </summary>
    public interface IDeviceEventManager
    {
        /// <summary>
        /// Load static data(reference string list) from file for the specified device type.
        /// </summary>
        /// <param name="deviceType">The device type.</param>
        void LoadEventsListForDevice(DeviceType deviceType);

        /// <summary>
        /// Get event name.
        /// </summary>
        /// <param name="category">Event category.</param>
        /// <param name="eventId">Event id.</param>
        /// <param name="eventNumber">Event number.</param>
        /// <param name="extraData">Extra data info.</param>
        /// <param name="prefixCode">Event prefix code.</param>
        /// <returns>Returns event name in format: &lt;EVENT_TYPE&gt; - &lt;EVENT_DETAILS&gt;</returns>
        string GetEventName(EventCategory category, int eventId, int eventNumber, MixedValue extraData = null, string prefixCode = null);

        /// <summary>
        /// Set names source for a specified type.
        /// </summary>
        /// <param name="type">Names source type ("S", "P", "O", "U", "I", "R").
        /// <para>S - System resources</para>
        /// <para>P - Partitions</para>
        /// <para>O - Outputs</para>
        /// <para>U - Users</para>
        /// <para>I - Inputs</para>
        /// <para>R - Remote devices</para>
        /// </param>
        /// <param name="source">Names source. The function takes as parameter the source index and returns the name.</param>
        void SetNamesSource(string type, Func<int, string> source);

        /// <summary>
        /// Clear names source.
        /// </summary>
        void ClearNamesSource();

        /// <summary>
        /// Clear buffer.
        /// </summary>
        void MessageClear();

        /// <summary>
        /// Apend message to buffer.
        /// </summary>
        /// <param name="msgFragment">Message fragment.</param>
        void MessageAppend(byte[] msgFragment);

        /// <summary>
        /// Get buffer content and clear event info with extended parameters.
        /// </summary>
        /// <returns>Buffer Content.</returns>
        byte[] MessageGet();

        /// <summary>
        /// Gets the device type whose events definitions are loaded.
        /// </summary>
        /// <returns>Returns type of the device.</returns>
        DeviceType GetDeviceType();

        /// <summary>
        /// Returns the string stored for the given code.
        /// </summary>
        string GetString(string code);

        /// <summary>
        /// Parses pattern and build event name based on parameters.
        /// </summary>
        /// <param name="pattern">Pattern to be parsed.</param>
        /// <param name="eventTypeName">Event type name.</param>
        /// <param name="eventDetailName">Event detail name.</param>
        /// <param name="eventDisplayableInfo">Event displayable info.</param>
        /// <returns>Builded event name.</returns>
        string BuildEventName(string pattern, string eventTypeName, string eventDetailName, string eventDisplayableInfo);

        /// <summary>
        /// Get extended information about event.
        /// </summary>
        /// <param name="category">Event category.</param>
        /// <param name="eventId">Event id.</param>
        /// <param name="eventNumber">Event number.</param>
        /// <returns>Returns formatted full description about event.</returns>
        string GetEventInfo(EventCategory category, int eventId, int eventNumber);

        /// <summary>
        /// Get last event formatted info without parsing again.
        /// </summary>
        /// <returns>Return formatted event info.</returns>
        string GetLastEventInfo();

        /// <summary>
        /// Determine if event/message is new fragment - protocol v3.
        /// </summary>
        /// <returns>Returns true if new fragment is found.</returns>
        bool IsNewFragment();

        /// <summary>
        /// Determine if event/message is delayed - device status format v2.
        /// </summary>
        /// <returns>Returns true if messages is delayed.</returns>
        bool IsEventDelayed();
    }
}
