using System.Collections.Generic;

namespace ZaldaNo.Mobile.Services.EventTrackingService
{
    /// <summary>
    /// Interface for classes that can track events in the app
    /// </summary>
    public interface IEventTrackingService
    {
        /// <summary>
        /// Track an untimed event occurence
        /// </summary>
        /// <param name="eventType">Type of event</param>
        /// <param name="properties">Name/value pairs of event information</param>
        void Track(string eventType, IDictionary<string, string> properties = null);

        /// <summary>
        /// Track a timed event. Note: The timer does not start until <see cref="ITimedEvent.Start(string)"/> is called.
        /// </summary>
        /// <param name="eventType">Type of event</param>
        /// <param name="properties">Name/value pairs of event information</param>
        ITimedEvent StartTimedEvent(string eventType, IDictionary<string, string> properties = null);
    }

    /// <summary>
    /// Interface for classes that provide a timed event tracking context
    /// </summary>
    public interface ITimedEvent : System.IDisposable
    {
        /// <summary>
        /// Start a new timer for a given name.
        /// </summary>
        /// <param name="propertyName">Property name</param>
        ITimedEvent Start(string propertyName);

        /// <summary>
        /// Stop the timer for a given name.
        /// </summary>
        /// <param name="propertyName">Property name</param>
        ITimedEvent Stop(string propertyName);

        /// <summary>
        /// Set a property value.
        /// </summary>
        /// <param name="propertyName">Property name</param>
        /// <param name="propertyValue">Property value</param>
        ITimedEvent SetProperty(string propertyName, string propertyValue);

        /// <summary>
        /// Convenience method for setting the "Result" name/value pair. This is common across most events.
        /// </summary>
        /// <param name="result">Result value</param>
        ITimedEvent SetResult(string result);
    }
}
