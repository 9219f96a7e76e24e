/*
 * Declares six PowerPoint states: closed, opened, presenting, or text, shape or slide selected.
 */
using Microsoft.Office.Interop.PowerPoint;
using System.Windows;
using System.Windows.Controls;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using System.Windows.Forms;

namespace ScreenPad_Office
{
    /// <summary>
    /// Values follow declaration order, so CLOSED is zero.
    /// </summary>
    public enum PPTStatus { CLOSED, OPENED, PRESENTATION, SELECT_TEXT, SELECT_SHAPE, SELECT_SLIDE}
}
