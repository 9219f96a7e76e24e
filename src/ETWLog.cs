/*
 * Writes diagnostic text to ETW through one shared event source instance, which SendMessageManager
 * calls as ETWLog.Log.Message.
 */
using System;
using System.Diagnostics.Tracing;

namespace ScreenPad_Office
{
    [EventSource(Name = "BRIVERIA-ScreenPad.Diagnostics", Guid = "726853BC-3B49-4F4D-B3DB-73CFC96631A8", LocalizationResources = "Resources")]
    sealed class ETWLog : EventSource
    {
        public static ETWLog Log = new ETWLog();

        [Event(eventId: 1, Level = EventLevel.Informational)]
        public void Message(string msg) { WriteEvent(1, msg); }

        /// <summary>
        /// Event id 2 carries no payload, and the id each method passes to WriteEvent must equal
        /// its Event attribute id.
        /// </summary>
        [Event(eventId: 2, Level = EventLevel.Critical)]
        public void Unhandled_Exception() { WriteEvent(2); }
    }
}
