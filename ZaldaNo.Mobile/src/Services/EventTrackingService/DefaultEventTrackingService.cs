/*
 * Sends analytics events through App Center Analytics and adds the current user's email and
 * account number from the state service unless the caller already supplied them. StartTimedEvent
 * returns a nested timed event that starts an overall stopwatch when it is built. Callers then
 * chain Start, Stop, SetProperty and SetResult on it. Dispose writes every elapsed time into the
 * properties, defaults the result to "success" and passes everything back to Track. Nothing is
 * sent until Dispose runs, so the caller must dispose the timed event, typically with a using
 * block.
 */
using ZaldaNo.Mobile.Services.StateService;
using Microsoft.AppCenter.Analytics;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace ZaldaNo.Mobile.Services.EventTrackingService
{
    public class DefaultEventTrackingService : IEventTrackingService
    {
        private readonly IStateService _stateService;

        public DefaultEventTrackingService(IStateService stateService)
        {
            _stateService = stateService;
        }

        /// <summary>
        /// The caller's dictionary is changed in place. A "user" or "account" key the caller
        /// already set is kept, and state values fill only the missing ones. When no user or
        /// account is loaded, the key is still added, with a null value.
        /// </summary>
        public void Track(string eventType, IDictionary<string, string> properties = null)
        {
            if (properties == null)
            {
                properties = new Dictionary<string, string>();
            }

            if (!properties.ContainsKey("user"))
            {
                properties.Add("user", _stateService.User?.Email);
            }

            if (!properties.ContainsKey("account"))
            {
                properties.Add("account", _stateService.Account?.Number?.Number);
            }

            Analytics.TrackEvent(eventType, properties);
        }

        /// <summary>
        /// The timed event keeps this same dictionary instance, not a copy, and writes timings and
        /// the result into it when it is disposed.
        /// </summary>
        public ITimedEvent StartTimedEvent(string eventType, IDictionary<string, string> properties = null)
        {
            if (properties == null)
            {
                properties = new Dictionary<string, string>();
            }

            return new DefaultTimedEvent(this, eventType, properties);
        }

        private class DefaultTimedEvent : ITimedEvent, IDisposable
        {
            private readonly DefaultEventTrackingService _parent;
            private readonly string _eventType;
            private readonly IDictionary<string, string> _properties;
            /// <summary>
            /// The key "event-duration" holds the overall stopwatch. Calling Start with that name
            /// replaces it and resets the overall timing.
            /// </summary>
            private readonly IDictionary<string, Stopwatch> _stopwatches;

            public DefaultTimedEvent(DefaultEventTrackingService parent, string eventType, 
                IDictionary<string, string> properties)
            {
                _parent = parent;
                _eventType = eventType;
                _properties = properties;

                var eventStopwatch = new Stopwatch();
                _stopwatches = new Dictionary<string, Stopwatch>
                {
                    { "event-duration", eventStopwatch }
                };
                eventStopwatch.Start();
            }

            public ITimedEvent Start(string propertyName)
            {
                var stopwatch = new Stopwatch();
                // Starting a name that already exists replaces its stopwatch, so any time recorded
                // before is lost.
                _stopwatches[propertyName] = stopwatch;
                stopwatch.Start();
                return this;
            }

            public ITimedEvent Stop(string propertyName)
            {
                // Stopping a name that was never started does nothing.
                if (_stopwatches.TryGetValue(propertyName, out var stopwatch))
                {
                    stopwatch.Stop();
                }
                return this;
            }

            public ITimedEvent SetProperty(string propertyName, string propertyValue)
            {
                _properties[propertyName] = propertyValue;
                return this;
            }
            
            public ITimedEvent SetResult(string result)
            {
                _properties["result"] = result;
                return this;
            }

            public void Dispose()
            {
                // Every stopwatch is stopped before any is read, so the values written below do
                // not keep growing while the loop runs. Stopwatches already stopped by Stop keep
                // their value.
                foreach (var stopwatch in _stopwatches)
                {
                    stopwatch.Value.Stop();
                }
                foreach (var stopwatch in _stopwatches)
                {
                    // The "c" format writes the constant TimeSpan form, so 1.5 seconds becomes
                    // "00:00:01.5000000".
                    _properties[stopwatch.Key] = stopwatch.Value.Elapsed.ToString("c");
                }
                // A result set earlier with SetResult or SetProperty is kept, and "success" is
                // used only when none was set.
                if (!_properties.ContainsKey("result"))
                {
                    _properties.Add("result", "success");
                }
                // Track then adds the user and account keys, so timed events carry the same
                // identity fields as plain ones.
                _parent.Track(_eventType, _properties);
            }
        }
    }
}
