/*
 * Declares two enumerations: formula shortcuts and cell alignments, with vertical options listed
 * before horizontal ones.
 */
using Microsoft.Office.Interop.Excel;
using System.Windows;
using System.Windows.Controls;

namespace ScreenPad_Office
{
    public enum ExcelFormulas { AutoSum, AutoAverage, AutoCount, AutoAnd}
    public enum ExcelAligment { VAlignTop, VAlignCenter, VAlignBottom, HAlignLeft, HAlignCenter, HAlignRight }
}
