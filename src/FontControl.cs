/*
 * Declares one enumeration of six font commands: four styles and two zoom steps.
 */
using System.Windows;
using Microsoft.Office.Interop.Word;

namespace ScreenPad_Office
{
    public enum FontControl { Bold, Italic, Underline, Strikethrough, FontZoomIn, FontZoomOut}
}
