/*
 * Carries one WordStatus value with an event; the settable property lets handlers replace it.
 */
using System;

namespace ScreenPad_Office
{
    class WordEventArgs:EventArgs
    {
        public WordStatus wordStatus
        {
            get;
            set;
        }

        public WordEventArgs(WordStatus status)
        {
            wordStatus = status;
        }
    }
}
