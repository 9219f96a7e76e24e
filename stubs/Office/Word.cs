// Stand-in for Word's interop assembly (Microsoft.Office.Interop.Word). Word is the host program and
// is not rebuilt: interfaces, delegates and enums only, with the members the app calls.
using System.Runtime.InteropServices;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public delegate void ApplicationEvents4_WindowActivateEventHandler(Document Doc, Window Wn);
    public delegate void ApplicationEvents4_WindowDeactivateEventHandler(Document Doc, Window Wn);
    public delegate void ApplicationEvents4_WindowSelectionChangeEventHandler(Selection Sel);

    /// <summary>
    /// Declares three properties and three events only; Word's real Application interface has far
    /// more, so a test double can implement this one directly.
    /// </summary>
    public interface Application
    {
        Window ActiveWindow { get; }
        Selection Selection { get; }
        ListGalleries ListGalleries { get; }
        event ApplicationEvents4_WindowActivateEventHandler WindowActivate;
        event ApplicationEvents4_WindowDeactivateEventHandler WindowDeactivate;
        event ApplicationEvents4_WindowSelectionChangeEventHandler WindowSelectionChange;
    }

    public interface Document { }

    public interface Window
    {
        Selection Selection { get; }
        Pane ActivePane { get; }
    }

    public interface Pane
    {
        View View { get; }
    }

    public interface View
    {
        WdViewType Type { get; set; }
    }

    public interface Selection
    {
        WdSelectionType Type { get; }
        ShapeRange ShapeRange { get; }
        Range Range { get; }
        Sections Sections { get; }
    }

    public interface Sections
    {
        Section this[int Index] { get; }
    }

    public interface Section
    {
        HeadersFooters Headers { get; }
        HeadersFooters Footers { get; }
    }

    public interface HeadersFooters
    {
        HeaderFooter this[WdHeaderFooterIndex Index] { get; }
    }

    public interface HeaderFooter
    {
        PageNumbers PageNumbers { get; }
    }

    public interface PageNumbers
    {
        PageNumber Add([Optional] ref object PageNumberAlignment, [Optional] ref object FirstPage);
    }

    public interface PageNumber { }

    public interface Range
    {
        Font Font { get; set; }
        WdColorIndex HighlightColorIndex { get; set; }
        ListFormat ListFormat { get; }
        void InsertSymbol(int CharacterNumber, [Optional] ref object Font, [Optional] ref object Unicode, [Optional] ref object Bias);
        void InsertBreak([Optional] ref object Type);
    }

    public interface Font
    {
        int Bold { get; set; }
        int Italic { get; set; }
        int StrikeThrough { get; set; }
        WdUnderline Underline { get; set; }
        float Size { get; set; }
        WdColor Color { get; set; }
        string Name { get; set; }
    }

    public interface ListFormat
    {
        void ApplyListTemplate(ListTemplate ListTemplate, [Optional] ref object ContinuePreviousList, [Optional] ref object ApplyTo, [Optional] ref object DefaultListBehavior);
        void RemoveNumbers([Optional] ref object NumberType);
    }

    public interface ListGalleries
    {
        ListGallery this[WdListGalleryType Index] { get; }
    }

    public interface ListGallery
    {
        ListTemplates ListTemplates { get; }
    }

    public interface ListTemplates
    {
        // Word's Item takes ref object Index, which a C# indexer cannot declare; callers omit ref.
        ListTemplate this[object Index] { get; }
    }

    public interface ListTemplate
    {
        ListLevels ListLevels { get; }
    }

    public interface ListLevels
    {
        ListLevel this[int Index] { get; }
    }

    public interface ListLevel
    {
        string NumberFormat { get; set; }
        WdListNumberStyle NumberStyle { get; set; }
        Font Font { get; set; }
    }

    public interface ShapeRange
    {
        WrapFormat WrapFormat { get; }
        float Height { get; set; }
        float Width { get; set; }
        void IncrementRotation(float Increment);
        void Flip(MsoFlipCmd FlipCmd);
    }

    public interface WrapFormat
    {
        WdWrapType Type { get; set; }
    }

    public enum WdSelectionType { wdNoSelection = 0, wdSelectionIP = 1, wdSelectionNormal = 2, wdSelectionFrame = 3, wdSelectionColumn = 4, wdSelectionRow = 5, wdSelectionBlock = 6, wdSelectionInlineShape = 7, wdSelectionShape = 8 }

    public enum WdFontBias { wdFontBiasDefault = 0, wdFontBiasFareast = 1, wdFontBiasDontCare = 255 }

    public enum WdUnderline { wdUnderlineNone = 0, wdUnderlineSingle = 1 }

    public enum WdColor { wdColorAutomatic = -16777216, wdColorBlack = 0 }

    /// <summary>
    /// Lacks Word's wdNoHighlight, which is also 0 like wdAuto, and wdByAuthor, which is -1, so
    /// clearing a highlight can only be written as wdAuto here.
    /// </summary>
    public enum WdColorIndex { wdAuto = 0, wdBlack = 1, wdBlue = 2, wdTurquoise = 3, wdBrightGreen = 4, wdPink = 5, wdRed = 6, wdYellow = 7, wdWhite = 8, wdDarkBlue = 9, wdTeal = 10, wdGreen = 11, wdViolet = 12, wdDarkRed = 13, wdDarkYellow = 14, wdGray50 = 15, wdGray25 = 16 }

    /// <summary>
    /// Word also defines wdWrapFront as 3, the same value as wdWrapNone, which this stub leaves
    /// out; a 3 read back from Word shows here as wdWrapNone.
    /// </summary>
    public enum WdWrapType { wdWrapSquare = 0, wdWrapTight = 1, wdWrapThrough = 2, wdWrapNone = 3, wdWrapTopBottom = 4, wdWrapBehind = 5, wdWrapInline = 7 }

    public enum WdViewType { wdNormalView = 1, wdOutlineView = 2, wdPrintView = 3, wdPrintPreview = 4, wdMasterView = 5, wdWebView = 6, wdReadingView = 7 }

    /// <summary>
    /// Only three of Word's break kinds are listed; column, line, and even- or odd-page section
    /// breaks are missing.
    /// </summary>
    public enum WdBreakType { wdSectionBreakNextPage = 2, wdSectionBreakContinuous = 3, wdPageBreak = 7 }

    public enum WdPageNumberAlignment { wdAlignPageNumberLeft = 0, wdAlignPageNumberCenter = 1, wdAlignPageNumberRight = 2 }

    public enum WdListGalleryType { wdBulletGallery = 1, wdNumberGallery = 2, wdOutlineNumberGallery = 3 }

    public enum WdListNumberStyle { wdListNumberStyleArabic = 0, wdListNumberStyleLowercaseRoman = 2, wdListNumberStyleUppercaseLetter = 3, wdListNumberStyleBullet = 23, wdListNumberStyleZodiac1 = 30, wdListNumberStyleTradChinNum1 = 33, wdListNumberStyleTradChinNum2 = 34 }

    public enum WdListApplyTo { wdListApplyToWholeList = 0, wdListApplyToThisPointForward = 1, wdListApplyToSelection = 2 }

    public enum WdDefaultListBehavior { wdWord8ListBehavior = 0, wdWord9ListBehavior = 1, wdWord10ListBehavior = 2 }

    public enum WdNumberType { wdNumberParagraph = 1, wdNumberListNum = 2, wdNumberAllNumbers = 3 }

    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1, wdHeaderFooterFirstPage = 2, wdHeaderFooterEvenPages = 3 }
}
