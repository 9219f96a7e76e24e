/*
 * Publishes free-text log messages as event 1 of an EventSource provider, through the shared
 * static Log instance.
 */
using System.Diagnostics.Tracing;

namespace ScreenPad_Office
{
    [EventSource(Name = "SeldeLor", Guid = "{0C38EB47-9955-4E90-A5B1-AE1CEF2346E8}")]
    public sealed class AppEventSource : EventSource
    {
        public static AppEventSource Log = new AppEventSource();

        [Event(1)]
        public void LogEvent(string message) { WriteEvent(1, message); }
    }
}
