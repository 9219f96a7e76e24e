/*
 * Handles the Word panel's sub-panel and text-formatting buttons, as part of the ScreenPad_Word
 * window. Row 2 handlers such as Bullets, Scale, Rotate, Wrap Text, Add Page Numbers, Insert
 * Symbols and View first call CloseRow2AllWindow. They then re-read the "Theme" resource into the
 * shared Theme field, tint the clicked button's image and make its Grid visible. Page Break and
 * every Row 3 handler leave the panels alone. They pass a fixed argument to one wordPlugins
 * method, then write the same event name to ETWLog and to BIManager, so each click is logged and
 * counted once.
 */
using BusinessIntelligenceCollection.Collection;
using Microsoft.Office.Interop.Word;
using System.Windows;
using System.Windows.Controls;

namespace ScreenPad_Office
{
    /// <summary>
    /// ScreenPad_Word.xaml 的互動邏輯
    /// </summary>
    public partial class ScreenPad_Word : System.Windows.Window
    {
        #region Row2
        #region Home
        /// <summary>
        /// Opens the bullets sub-panel. The steps run in this order: close the Row 2 panels, tint
        /// this button, then show Grid_Bullets. Each later Row 2 handler repeats this pattern with
        /// its own button, image and grid.
        /// </summary>
        private void Btn_Home_Bullets_Click(object sender, RoutedEventArgs e) {
            // This runs before the tint and the Visible assignment. Anything CloseRow2AllWindow
            // resets therefore cannot undo the state this click sets.
            CloseRow2AllWindow();
            // The theme is read again on every click, so a theme change between clicks takes
            // effect at once. FindResource throws if the key cannot be found. Through the "as"
            // cast, a non-string value becomes null and takes the else branch.
            Theme = FindResource("Theme") as string;
            if (Theme == "Dark") {
                // The three byte arguments are the tint for the "Dark" theme. The comparison is
                // exact and case-sensitive, so "dark" would fall to the other branch.
                ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0x40, 0xBF, 0xFF);
            }
            else {
                // Any theme other than exactly "Dark", null included, gets this second triple.
                ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0x00, 0x48, 0xD9);
            }
            // The panel is shown only after the tint is applied, so it never appears next to an
            // untinted button.
            Grid_Bullets.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same open-panel pattern as Bullets. The button is paired with Img_Home_Scale, whose name
        /// differs from the button's, so a renamed image must be changed here as well.
        /// </summary>
        private void Btn_Home_ScaleItem_Click(object sender, RoutedEventArgs e) {
            CloseRow2AllWindow();
            Theme = FindResource("Theme") as string;
            if (Theme == "Dark") {
                ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0x40, 0xBF, 0xFF);
            }
            else {
                ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0x00, 0x48, 0xD9);
            }
            // Grid_ScaleItem is the panel this button owns. Pointing it at another grid would show
            // the wrong panel after the close call.
            Grid_ScaleItem.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same pattern for rotation. The button Btn_Home_RotateItem tints Img_Home_Rotate and
        /// shows Grid_RotateItem.
        /// </summary>
        private void Btn_Home_RotateItem_Click(object sender, RoutedEventArgs e) {
            CloseRow2AllWindow();
            Theme = FindResource("Theme") as string;
            if (Theme == "Dark") {
                ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0x40, 0xBF, 0xFF);
            }
            else {
                ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0x00, 0x48, 0xD9);
            }
            Grid_RotateItem.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Same pattern for text wrapping. The button tints Img_Home_Text, not an image named after
        /// WrapText.
        /// </summary>
        private void Btn_Home_WrapText_Click(object sender, RoutedEventArgs e) {
            CloseRow2AllWindow();
            Theme = FindResource("Theme") as string;
            if (Theme == "Dark") {
                ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0x40, 0xBF, 0xFF);
            }
            else {
                ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0x00, 0x48, 0xD9);
            }
            Grid_WrapText.Visibility = Visibility.Visible;
        }
        #endregion
        #region Insert
        /// <summary>
        /// Acts at once with no sub-panel. Unlike the Row 2 handlers around it, it neither closes
        /// open panels nor changes any tint.
        /// </summary>
        private void Btn_Insert_PageBreak_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_Insert_PageBreak_Click");
            // Word_Page does the work; this handler adds only the console trace and the logging
            // around it.
            wordPlugins.Word_Page();

            // The ETW message and the BI event name are the same string, so the two logs can be
            // matched by name.
            ETWLog.Log.Message("PAGE_BREAK");
            // The call takes the subject, the event name, the behavior, the page and a count of 1.
            // This event is filed under the Insert page constant, while the Row 3 formatting
            // events below use the base Word page.
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "PAGE_BREAK", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD_INSERT, 1);
        }
        /// <summary>
        /// Opens the page-number sub-panel through the same close, tint and show steps as the Home
        /// buttons.
        /// </summary>
        private void Btn_Insert_AddPageNumbers_Click(object sender, RoutedEventArgs e) {
            CloseRow2AllWindow();
            Theme = FindResource("Theme") as string;
            if (Theme == "Dark") {
                ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0x40, 0xBF, 0xFF);
            }
            else {
                ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0x00, 0x48, 0xD9);
            }
            Grid_AddPageNumbers.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Opens the symbol sub-panel through the same steps. Img_Insert_Symbols and
        /// Grid_InsertSymbols belong to this button only.
        /// </summary>
        private void Btn_Insert_InsertSymbols_Click(object sender, RoutedEventArgs e) {
            CloseRow2AllWindow();
            Theme = FindResource("Theme") as string;
            if (Theme == "Dark") {
                ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0x40, 0xBF, 0xFF);
            }
            else {
                ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0x00, 0x48, 0xD9);
            }
            Grid_InsertSymbols.Visibility = Visibility.Visible;
        }
        #endregion
        #region View
        /// <summary>
        /// Toggles on the isViewView field rather than always opening. With the flag false, one
        /// click closes Row 2 panels, sets the flag, tints the button and shows Grid_ViewView. With
        /// the flag true, the next click only clears it.
        /// </summary>
        private void Btn_View_View_Click(object sender, RoutedEventArgs e) {
            // In this branch the close call, tint and visibility are all skipped. Grid_ViewView
            // keeps whatever visibility it has, and only the flag changes.
            if (isViewView) {
                isViewView = false;
                return;
            }
            else {
                // The close call runs before the flag is set to true. Any reset of isViewView
                // inside it therefore cannot override the new value.
                CloseRow2AllWindow();
                isViewView = true;
                Theme = FindResource("Theme") as string;
                if (Theme == "Dark") {
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0x40, 0xBF, 0xFF);
                }
                else {
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0x00, 0x48, 0xD9);
                }
                // The panel is shown last, after the flag and the tint, just as in the non-toggle
                // handlers.
                Grid_ViewView.Visibility = Visibility.Visible;
            }
        }
        #endregion
        #endregion

        #region Row3  
        #region Home
        #region FontEditor
        /// <summary>
        /// The four font-editor handlers differ only in the FontControl value they pass. All of
        /// them report the single event name "FONT_EDITOR", so the logs do not show which style was
        /// clicked.
        /// </summary>
        private void Btn_FontEditor_Bold_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontEditor_Bold_Click");
            // Word_FontControl receives the enum value Bold. What it does with the current text is
            // up to that method.
            wordPlugins.Word_FontControl(FontControl.Bold);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontEditor_Italic_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontEditor_Italic_Click");
            wordPlugins.Word_FontControl(FontControl.Italic);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontEditor_Underline_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontEditor_Underline_Click");
            wordPlugins.Word_FontControl(FontControl.Underline);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontEditor_Strikethrough_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontEditor_Strikethrough_Click");
            wordPlugins.Word_FontControl(FontControl.Strikethrough);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }
        #endregion
        #region FontColor     
        /// <summary>
        /// Each font-color button passes one fixed integer to Word_FontColor and logs "FONT_COLOR".
        /// Changing a button's color means changing only this literal.
        /// </summary>
        private void Btn_FontColor_Black_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Black_Click");
            // Black is passed as 0, with every byte clear.
            wordPlugins.Word_FontColor(0);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_White_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_White_Click");
            // White is passed as 0xFFFFFF, with all three low bytes set to 0xFF.
            wordPlugins.Word_FontColor(0xFFFFFF);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_DarkRed_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_DarkRed_Click");
            // The Red button below passes 0xFF and the Yellow button 0xFFFF. In these literals the
            // lowest byte goes with red and the next byte with green, so a value built in the
            // usual red-green-blue order would give a different color. The byte order must stay
            // whatever Word_FontColor expects.
            wordPlugins.Word_FontColor(0xC0);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_Red_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Red_Click");
            wordPlugins.Word_FontColor(0xFF);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_Orange_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Orange_Click");
            wordPlugins.Word_FontColor(0xC0FF);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_Yellow_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Yellow_Click");
            wordPlugins.Word_FontColor(0xFFFF);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_LightGreen_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_LightGreen_Click");
            // This value sets all three low bytes. Reading it byte by byte, lowest first, follows
            // the same order as the single-channel values above.
            wordPlugins.Word_FontColor(0x50D092);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_Green_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Green_Click");
            wordPlugins.Word_FontColor(0x50B000);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_LightBlue_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_LightBlue_Click");
            // Like every literal here, the value passes unchanged to Word_FontColor, so the
            // handler adds no range check. Anything wider than the three low bytes would reach
            // that method as it is.
            wordPlugins.Word_FontColor(0xF0B000);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_Blue_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Blue_Click");
            wordPlugins.Word_FontColor(0xC07000);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_DarkBlue_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_DarkBlue_Click");
            wordPlugins.Word_FontColor(0x602000);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_Purple_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Purple_Click");
            wordPlugins.Word_FontColor(0xA03070);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_CornFlowerBlue_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_CornFlowerBlue_Click");
            wordPlugins.Word_FontColor(0xC9CC84);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_DarkGreen_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_DarkGreen_Click");
            wordPlugins.Word_FontColor(0x97C989);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_FontColor_Brown_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_FontColor_Brown_Click");
            wordPlugins.Word_FontColor(0x5A6B7E);
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }
        #endregion
        #region TextHighlightColor
        /// <summary>
        /// The highlight handlers pass a Word WdColorIndex value to Word_FillColor and log
        /// "TEXT_HL_COLOR". "None" passes wdAuto rather than a color, so this is the button that
        /// should clear the color.
        /// </summary>
        private void Btn_TextHighlightColor_None_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_None_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdAuto);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        /// <summary>
        /// Black, like the rest of this group, uses a named entry of the Word interop enumeration
        /// rather than a raw integer. The available colors are therefore limited to that
        /// enumeration.
        /// </summary>
        private void Btn_TextHighlightColor_Black_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Black_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdBlack);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_White_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_White_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdWhite);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Yellow_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Yellow_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdYellow);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_BrightGreen_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_BrightGreen_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdBrightGreen);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Turquoise_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Turquoise_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdTurquoise);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Pink_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Pink_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdPink);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Blue_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Blue_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdBlue);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Red_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Red_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdRed);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_DarkBlue_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_DarkBlue_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdDarkBlue);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Teal_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Teal_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdTeal);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Green_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Green_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdGreen);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Violet_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Violet_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdViolet);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_DarkRed_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_DarkRed_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdDarkRed);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_DarkYellow_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_DarkYellow_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdDarkYellow);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        /// <summary>
        /// The two gray buttons pass wdGray50 and wdGray25, two separate named entries of the same
        /// enumeration.
        /// </summary>
        private void Btn_TextHighlightColor_Gray50_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Gray50_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdGray50);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        private void Btn_TextHighlightColor_Gray25_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_TextHighlightColor_Gray25_Click");
            wordPlugins.Word_FillColor(WdColorIndex.wdGray25);
            ETWLog.Log.Message("TEXT_HL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "TEXT_HL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }
        #endregion
        #region Numbering
        /// <summary>
        /// The numbering handlers pass the fixed list kind "Numbering" and an index: 0 for None, 1
        /// for the 123 button and 2 for the ABC button. The word "Numbering" and these indexes must
        /// match what Word_BulletAndNumberList expects.
        /// </summary>
        private void Btn_Numbering_None_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_Numbering_None_Click");
            wordPlugins.Word_BulletAndNumberList("Numbering", 0);
            ETWLog.Log.Message("NUMBERING");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        /// <summary>
        /// Index 1 goes with the 123 button. Any new style would need the next index, 3, in a
        /// handler of the same form.
        /// </summary>
        private void Btn_Numbering_123_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_Numbering_123_Click");
            wordPlugins.Word_BulletAndNumberList("Numbering", 1);
            ETWLog.Log.Message("NUMBERING");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }

        /// <summary>
        /// Index 2 goes with the ABC button. All three numbering buttons log the one event name
        /// "NUMBERING", so the logs do not record which style was picked.
        /// </summary>
        private void Btn_Numbering_ABC_Click(object sender, RoutedEventArgs e) {
            System.Console.WriteLine("Btn_Numbering_ABC_Click");
            wordPlugins.Word_BulletAndNumberList("Numbering", 2);
            ETWLog.Log.Message("NUMBERING");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BI_BEHAVIOR.Click, BI_PAGES.SCREENXPERT_OFFICE_WORD, 1);
        }
        #endregion
        #endregion
        #endregion
    }
}
