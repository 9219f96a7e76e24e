/*
 * Declares four Word states: closed, opened, or text or shape selected.
 */
using Microsoft.Office.Interop.Word;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace ScreenPad_Office
{
    public enum WordStatus { CLOSED, OPENED, SELECT_TEXT, SELECT_SHAPE }
}
