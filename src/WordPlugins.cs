/*
 * Connects to a Word instance that is already running over COM and offers formatting commands that
 * act on what the user last selected there. The constructor starts a background thread that
 * attaches to Word and subscribes to its window events, then writes each bitmap resource to a PNG
 * folder. Word's selection-change event drives shared state: it stores the selected shape or text
 * range, sets StatusIsText, and raises wordEvent with one reused status object. The Word_ methods
 * then use those stored ranges, or the live active window, and swallow any COM error, so a failing
 * command returns without reporting.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using WordProcess = Microsoft.Office.Interop.Word.Application; 
using ioSeek = System.IO.SeekOrigin;

namespace ScreenPad_Office
{
    partial class WordPlugins
    {
        /// <summary>
        /// True only after GetActiveObject and the event subscription both succeeded; cleared at
        /// the start of each connection attempt and on release.
        /// </summary>
        public bool isConnect;
        /// <summary>
        /// Set by each selection-change event: false when a shape is selected, true for any other
        /// selection type, and true before the first event.
        /// </summary>
        public bool StatusIsText = true;
        
        /// <summary>
        /// Holds the value Word_Status last returned.
        /// </summary>
        public bool GetStatus_flag;

        /// <summary>
        /// One instance is reused for every selection event, so handlers receive the same object
        /// with wordStatus overwritten each time; it reads CLOSED until the first event.
        /// </summary>
        private WordEventArgs status = new WordEventArgs(ScreenPad_Office.WordStatus.CLOSED);
        public event EventHandler wordEvent;
        
        /// <summary>
        /// Null until a connection succeeds and again after release; methods that use it directly
        /// end in their catch blocks while it is null.
        /// </summary>
        private WordProcess wordApp;
        /// <summary>
        /// Each selection event updates only one of these two fields; the other keeps whatever an
        /// earlier event stored.
        /// </summary>
        private Range selectText;
        private Microsoft.Office.Interop.Word.ShapeRange selectShape;

        
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);


        /// <summary>
        /// Folder that the constructor fills with one PNG per bitmap resource.
        /// </summary>
        string imageOutputPath = "C:\\ProgramData\\BRIVERIA\\Office\\Image";

        public WordPlugins()
        {
            // Connecting runs on its own thread, so the constructor does not wait through the
            // retry delays and isConnect may still be false when it returns.
            Thread PlugIn_MainThread = new Thread(new ThreadStart(InitialComObject));
            PlugIn_MainThread.Start();

            if (!Directory.Exists(imageOutputPath)) 
            {
                Directory.CreateDirectory(imageOutputPath);
            }
            
            // The two true arguments create the set if needed and fall back to parent cultures.
            System.Resources.ResourceSet resourceSet = Properties.Resources.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);

            foreach (System.Collections.DictionaryEntry i_Resource in resourceSet)
            {
                string p_strKeyName = i_Resource.Key.ToString();
                object p_strValue = i_Resource.Value;

                // Only bitmaps are exported, each named by its resource key plus .png; other
                // resource types are skipped.
                if (p_strValue.GetType() == typeof(System.Drawing.Bitmap))
                {
                    // Existing files are kept, so once a PNG exists a changed resource is not
                    // written again.
                    if (!File.Exists(imageOutputPath + "\\" + p_strKeyName + ".png"))
                    {
                        ((System.Drawing.Bitmap)p_strValue).Save(imageOutputPath + "\\" + p_strKeyName + ".png");
                    }
                }
            }
            
        }

        public void InitialComObject()
        {
            // With Word not running, five failed attempts mean the thread gives up after about 250
            // ms of sleeping.
            InitialWordComObject(5);
        }

        #region InitialComObject

        ~WordPlugins()
        {
            ReleaseWordComObject();
        }

        public bool InitialWordComObject(int retryCount)
        {
            int i = 0;
            // An earlier connection counts for nothing until Word answers again.
            isConnect = false;
            // A retryCount of zero or less makes no attempt and returns false; with 5, i runs 1
            // through 5 and the loop stops after the fifth attempt.
            while (i++ < retryCount)
            {
                try
                {
                    // Attaches only to a Word that is already running and does not start one, so
                    // this throws while Word is closed.
                    wordApp = (WordProcess)Marshal.GetActiveObject("Word.Application");
                    // If subscribing throws, wordApp is already set but isConnect stays false, and
                    // the whole attempt is repeated.
                    SetWordEvent();
                    isConnect = true;
                }
                catch (Exception)
                {
                    // The sleep follows every failure including the last, so five failures cost
                    // about 250 ms.
                    Thread.Sleep(50);
                    continue;
                }
                // Reached only after a successful attempt.
                break;
            }
            return this.isConnect;
        }

        private void SetWordEvent()
        {
            wordApp.WindowActivate += new ApplicationEvents4_WindowActivateEventHandler(WindowActivate);
            wordApp.WindowDeactivate += new ApplicationEvents4_WindowDeactivateEventHandler(WindowDeactivate);
            wordApp.WindowSelectionChange += new ApplicationEvents4_WindowSelectionChangeEventHandler(WindowSelectionChange);
        }

        /// <summary>
        /// Runs in the finalizer too, so it never throws.
        /// </summary>
        public void ReleaseWordComObject()
        {
            try
            {
                if (wordApp != null)
                {
                    // New delegates for the same methods compare equal to the ones added in
                    // SetWordEvent, so these lines detach those handlers.
                    wordApp.WindowActivate -= new ApplicationEvents4_WindowActivateEventHandler(WindowActivate);
                    wordApp.WindowDeactivate -= new ApplicationEvents4_WindowDeactivateEventHandler(WindowDeactivate);
                    wordApp.WindowSelectionChange -= new ApplicationEvents4_WindowSelectionChangeEventHandler(WindowSelectionChange);
                    // Drops this wrapper's reference to Word; it does not close Word.
                    Marshal.ReleaseComObject(wordApp);
                }
            }
            catch (Exception) { }
            // Cleared even when the release threw, so a later InitialWordComObject starts with no
            // instance.
            wordApp = null;
            isConnect = false;
        }

        #endregion

        private void WindowActivate(Document Doc, Microsoft.Office.Interop.Word.Window Wn)
        {
            Console.WriteLine("WindowActivate");
        }

        private void WindowDeactivate(Document Doc, Microsoft.Office.Interop.Word.Window Wn)
        {
            Console.WriteLine("WindowDeactivate");
        }

        private void WindowSelectionChange(Microsoft.Office.Interop.Word.Selection Sel)
        {
            try
            {
                // Any other type, including an inline picture or a bare insertion point, takes the
                // text branch.
                if (Sel.Type == WdSelectionType.wdSelectionShape)
                {
                    status.wordStatus = WordStatus.SELECT_SHAPE;
                    selectShape = Sel.ShapeRange;
                    StatusIsText = false;
                }
                else
                {
                    status.wordStatus = WordStatus.SELECT_TEXT;
                    selectText = Sel.Range;
                    StatusIsText = true;
                }
                
                // With no subscribers nothing is called; an exception from a handler is swallowed
                // by the catch below.
                wordEvent?.Invoke(this, status);
            }
            catch (Exception) { }
        }

        public bool Word_Status()
        {
            GetStatus_flag = StatusIsText;
            return GetStatus_flag;
        }

        public void Word_Symbol(int SymbolNumber, string Font)
        {
            try
            {
                // InsertSymbol takes its optional arguments by ref as objects, hence the boxed
                // locals.
                object fontName = Font;
                // Makes SymbolNumber a Unicode character code rather than an ANSI one.
                object unicode = true;
                object fontBias = WdFontBias.wdFontBiasDontCare;

                // Before any text selection selectText is null, so this throws and the catch
                // swallows it.
                selectText.InsertSymbol(SymbolNumber, ref fontName, ref unicode, ref fontBias);
            }
            catch (Exception) { }
        }

        public void Word_FontControl(FontControl mode)
        {
            try
            {
                if (selectText != null)
                {
                    switch (mode)
                    {
                        case FontControl.Bold:
                            // Word reports these attributes as ints, 0 meaning off; any nonzero
                            // value, including the value Word returns for mixed formatting, is
                            // treated as on and turned off, and off becomes -1.
                            selectText.Font.Bold = selectText.Font.Bold == 0 ? -1 : 0;
                            break;
                        case FontControl.Italic:
                            selectText.Font.Italic = selectText.Font.Italic == 0 ? -1 : 0;
                            break;
                        case FontControl.Underline:
                            // Any underline style counts as on, so a double underline becomes none
                            // and only none becomes single.
                            selectText.Font.Underline = selectText.Font.Underline != WdUnderline.wdUnderlineNone ? WdUnderline.wdUnderlineNone : WdUnderline.wdUnderlineSingle;
                            break;
                        case FontControl.Strikethrough:
                            selectText.Font.StrikeThrough = selectText.Font.StrikeThrough == 0 ? -1 : 0;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception) { }
        }

        public void Word_FontSize(int fontSize)
        {
            try
            {
                // No null check here; a null selectText ends in the catch.
                selectText.Font.Size = fontSize; 
            }
            catch (Exception) { }
        }

        public void Word_FontColor(int value)
        {
            try
            {
                if (selectText != null)
                {
                    // The int is cast without a range check and passed straight to Word.
                    selectText.Font.Color = (WdColor)value;
                }
            }
            catch (Exception) { }
        }
        
        public void Word_FillColor(WdColorIndex value)
        {
            try
            {
                if (selectText != null)
                {
                    // Sets the text highlight, not paragraph shading.
                    selectText.HighlightColorIndex = value;
                }
            }
            catch (Exception) { }
        }

        public void Word_WrapTextAroundPicture(WdWrapType value)
        {
            try
            {
                // Uses the shape stored by the last shape-selection event, not the live selection.
                if (selectShape != null)
                {
                    selectShape.WrapFormat.Type = value;
                }
            }
            catch (Exception) { }
        }

        public void Word_RotateShape(int mode, double value)
        {
            try
            {
                // Reads the live selection instead of the stored one and stores it back, so later
                // wrap changes use this shape.
                selectShape = wordApp.ActiveWindow.Selection.ShapeRange;

                // Mode 0 adds value degrees to the current rotation, so 30 then 30 gives 60; modes
                // 1 and 2 flip; any other mode only refreshes selectShape.
                if (mode == 0)
                {
                    selectShape.IncrementRotation((float)value);
                }
                else if (mode == 1)
                {
                    selectShape.Flip(Microsoft.Office.Core.MsoFlipCmd.msoFlipVertical);
                }
                else if (mode == 2)
                {
                    selectShape.Flip(Microsoft.Office.Core.MsoFlipCmd.msoFlipHorizontal);
                }
            }
            catch (Exception) { }
        }

        public void Word_ZoomShape(double height, double width)
        {
            try
            {
                selectShape = wordApp.ActiveWindow.Selection.ShapeRange;

                // Height is set before width, each in points exactly as given.
                selectShape.Height = (float)height;
                selectShape.Width = (float)width;
            }
            catch (Exception) { }
        }
        public void Word_ShapeGetHeightAndWidth(out double height, out double width)
        {
            try
            {
                selectShape = wordApp.ActiveWindow.Selection.ShapeRange;
                height = selectShape.Height;
                width = selectShape.Width;
            }
            catch (Exception) {
                // On any failure both outputs read 0, and the caller gets these instead of an
                // exception.
                height = 0;
                width = 0;
            }
            
        }
        public void Word_ViewLayout(int mode)
        {
            try
            {
                // Mode 0 selects print layout, mode 1 reading view; any other value leaves the
                // view as it is.
                if (mode == 0)
                {
                    wordApp.ActiveWindow.ActivePane.View.Type = WdViewType.wdPrintView;
                }
                else if (mode == 1)
                {
                    wordApp.ActiveWindow.ActivePane.View.Type = WdViewType.wdReadingView;
                }
            }
            catch (Exception) { }
        }

        public void Word_Page()
        {
            try
            {
                object breakType = Microsoft.Office.Interop.Word.WdBreakType.wdPageBreak;
                // Inserted at the stored text range rather than the live selection.
                selectText.InsertBreak(ref breakType);
            }
            catch (Exception) { }
        }

        public void Word_ShowPageNumber(string strType, bool bHeader)
        {
            try
            {
                // Center stays the alignment when strType matches no case; the match is
                // case-sensitive.
                object alignment = WdPageNumberAlignment.wdAlignPageNumberCenter;
                object useDefaultFont = true;

                WdHeaderFooterIndex HeaderFooterIndex = WdHeaderFooterIndex.wdHeaderFooterPrimary;
                
                switch (strType)
                {
                    case "Left":
                        alignment = WdPageNumberAlignment.wdAlignPageNumberLeft;
                        break;
                    case "Center":
                        alignment = WdPageNumberAlignment.wdAlignPageNumberCenter;
                        break;
                    case "Right":
                        alignment = WdPageNumberAlignment.wdAlignPageNumberRight;
                        break;
                    default:
                        break;
                }

                if (bHeader)
                {
                    // Sections is 1-based, so this is the first section the selection touches;
                    // only its primary header or footer gets the number, not a separate first-page
                    // or even-page one.
                    wordApp.Selection.Sections[1].Headers[HeaderFooterIndex].PageNumbers.Add(ref alignment, ref useDefaultFont);
                }
                else
                {
                    wordApp.Selection.Sections[1].Footers[HeaderFooterIndex].PageNumbers.Add(ref alignment, ref useDefaultFont);
                }
            }
            catch (Exception) { }
        }

        public void Word_BulletAndNumberList(string kind, int index)
        {
            try
            {
                if (selectText != null)
                {
                    if (index == 0)
                    {
                        // Index 0 removes the numbers or bullets of either kind.
                        object numberType = WdNumberType.wdNumberParagraph;
                        selectText.ListFormat.RemoveNumbers(ref numberType);
                        return;
                    }

                    ListTemplate template = null;
                    // Any kind other than these two exact strings leaves template null, so nothing
                    // is applied.
                    if (kind == "Numbering")
                    {
                        // Indexes 1 to 7: 123, ABC, 1 11 111, Chinese 123, Chinese big 123, heavenly
                        // stems, i ii iii. 1 11 111 is outline numbering, so every level n reads
                        // 1.1...n.
                        WdListNumberStyle[] numberStyles = { WdListNumberStyle.wdListNumberStyleArabic, WdListNumberStyle.wdListNumberStyleUppercaseLetter, WdListNumberStyle.wdListNumberStyleArabic, WdListNumberStyle.wdListNumberStyleTradChinNum1, WdListNumberStyle.wdListNumberStyleTradChinNum2, WdListNumberStyle.wdListNumberStyleZodiac1, WdListNumberStyle.wdListNumberStyleLowercaseRoman };
                        // Indexes 4 to 6 use the other separator string; every other index uses a
                        // period.
                        string separator = index >= 4 && index <= 6 ? "\u3001" : ".";
                        // Only index 3 fills all nine levels; the others set level 1 alone.
                        int levels = index == 3 ? 9 : 1;

                        // Changes template 1 of the gallery in place, so the edit remains in
                        // Word's gallery after the call.
                        template = wordApp.ListGalleries[index == 3 ? WdListGalleryType.wdOutlineNumberGallery : WdListGalleryType.wdNumberGallery].ListTemplates[1];
                        string numberFormat = "";
                        for (int level = 1; level <= levels; level++)
                        {
                            // The format accumulates across levels: for index 3, level 1 gets
                            // "%1.", level 2 "%1.%2.", level 3 "%1.%2.%3.".
                            numberFormat += "%" + level + separator;
                            // An index above 7 throws here on the first level, before any level
                            // changes, and nothing is applied.
                            template.ListLevels[level].NumberStyle = numberStyles[index - 1];
                            template.ListLevels[level].NumberFormat = numberFormat;
                        }
                    }
                    else if (kind == "Bullets")
                    {
                        // Indexes 1 to 7: dot, square, diamond, colour marks, check, two-colour arrow,
                        // star. Word keeps a symbol font's character codes at 0xF000 and up.
                        string[] bulletFonts = { "Symbol", "Wingdings", "Wingdings", "Wingdings", "Wingdings", "Wingdings", "Wingdings" };
                        int[] bulletCharacters = { 0xF0B7, 0xF0A7, 0xF075, 0xF076, 0xF0FC, 0xF0D8, 0xF0AB };

                        template = wordApp.ListGalleries[WdListGalleryType.wdBulletGallery].ListTemplates[1];
                        // Style is set before the arrays are indexed, so an index above 7 still
                        // changes this gallery template's style and then throws into the catch.
                        template.ListLevels[1].NumberStyle = WdListNumberStyle.wdListNumberStyleBullet;
                        // The code becomes a single char that forms the whole level format, drawn
                        // in the matching font below.
                        template.ListLevels[1].NumberFormat = ((char)bulletCharacters[index - 1]).ToString();
                        template.ListLevels[1].Font.Name = bulletFonts[index - 1];
                    }

                    if (template != null)
                    {
                        // False restarts numbering instead of continuing an earlier list.
                        object continuePrevious = false;
                        object applyTo = WdListApplyTo.wdListApplyToSelection;
                        object defaultBehavior = WdDefaultListBehavior.wdWord10ListBehavior;

                        selectText.ListFormat.ApplyListTemplate(template, ref continuePrevious, ref applyTo, ref defaultBehavior);
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
