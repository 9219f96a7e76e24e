// Stand-in for Excel's interop assembly (Microsoft.Office.Interop.Excel). Excel is the host program
// and is not rebuilt: interfaces, delegates and enums only, with the members the app calls. A
// VARIANT member is dynamic, as in the real assembly with embedded interop types.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    public delegate void AppEvents_WindowActivateEventHandler(Workbook Wb, Window Wn);
    public delegate void AppEvents_WindowDeactivateEventHandler(Workbook Wb, Window Wn);
    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);

    /// <summary>
    /// Application has only three properties and three events here, so a plain test class can
    /// implement it; Excel's real interop Application declares hundreds of members, all of which an
    /// implementing class would have to supply.
    /// </summary>
    public interface Application
    {
        Range ActiveCell { get; }
        dynamic Selection { get; }
        Window ActiveWindow { get; }
        event AppEvents_WindowActivateEventHandler WindowActivate;
        event AppEvents_WindowDeactivateEventHandler WindowDeactivate;
        event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
    }

    public interface Workbook { }

    public interface Window
    {
        bool FreezePanes { get; set; }
        int SplitRow { get; set; }
        int SplitColumn { get; set; }
        bool Split { get; set; }
    }

    public interface Range
    {
        dynamic VerticalAlignment { get; set; }
        dynamic HorizontalAlignment { get; set; }
        Font Font { get; }
        Interior Interior { get; }
        Range EntireRow { get; }
        Range EntireColumn { get; }
        dynamic MergeCells { get; set; }
        Borders Borders { get; }
        int Row { get; }
        int Column { get; }
        dynamic Value2 { get; set; }
        dynamic FormulaR1C1 { get; set; }
        Range get_Offset([Optional] object RowOffset, [Optional] object ColumnOffset);
        dynamic Insert([Optional] object Shift, [Optional] object CopyOrigin);
        dynamic BorderAround2([Optional] object LineStyle, [Optional, DefaultParameterValue(XlBorderWeight.xlThin)] XlBorderWeight Weight, [Optional, DefaultParameterValue(XlColorIndex.xlColorIndexAutomatic)] XlColorIndex ColorIndex, [Optional] object Color, [Optional] object ThemeColor);
    }

    public interface Font
    {
        dynamic Color { get; set; }
        dynamic Bold { get; set; }
        dynamic Italic { get; set; }
        dynamic Strikethrough { get; set; }
        dynamic Underline { get; set; }
        dynamic Size { get; set; }
    }

    public interface Interior
    {
        dynamic ColorIndex { get; set; }
        dynamic Color { get; set; }
    }

    public interface Borders
    {
        Border this[XlBordersIndex Index] { get; }
        dynamic LineStyle { get; set; }
    }

    public interface Border
    {
        dynamic LineStyle { get; set; }
    }

    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }

    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }

    public enum XlUnderlineStyle { xlUnderlineStyleNone = -4142, xlUnderlineStyleSingle = 2 }

    public enum XlBordersIndex { xlEdgeLeft = 7, xlEdgeTop = 8, xlEdgeBottom = 9, xlEdgeRight = 10 }

    public enum XlLineStyle { xlContinuous = 1 }

    /// <summary>
    /// Lists only xlThin and xlMedium, while Excel's XlBorderWeight also has xlHairline and
    /// xlThick.
    /// </summary>
    public enum XlBorderWeight { xlThin = 2, xlMedium = -4138 }

    public enum XlColorIndex { xlColorIndexAutomatic = -4105 }
}
