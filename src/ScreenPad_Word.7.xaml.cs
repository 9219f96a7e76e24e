using ScreenPad_Tool;
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using Clipboard = System.Windows.Clipboard;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using SendKeys = System.Windows.Forms.SendKeys;

namespace ScreenPad_Office
{
    public partial class ScreenPad_Word : Window
    {
        public ScreenPad_Word() => InitializeComponent();

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

            this.Left = 0;
            // The top edge scales with the screen width: a width of 1440 puts it at 632 + 10 =
            // 642.
            this.Top = Mouse_Detect.ScreenWidth * 632 / 1440 + 10;

            // With an empty language setting, LocalLanguage is never set here, so
            // language-dependent handlers such as the ribbon button do nothing.
            if (LocalSetting.Language == "") return;

            LocalLanguage = LocalSetting.Language;
            ConfigureWindowLanguage();


        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Clears shared panel state so the next opening starts from nothing; Btn_Close_Click
            // repeats the same resets because hiding a window does not raise Closed.
            Word_StarOrNot = false;
            LocalLanguage = null;
            Word_TimeSpan = 0;
            Word_LinkReset();
            Word_Jump = false;
        }

        #region Form1

        private void Word_Btn_Link_Click(object sender, RoutedEventArgs e)
        {
            Word_LinkBG.Visibility = Visibility.Visible;
            Word_LinkKey.Visibility = Visibility.Visible;
        }

        private void Word_Btn_Unlink_Click(object sender, RoutedEventArgs e)
        {
            Word_LinkReset();
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {

            // Hides rather than closes, so this instance and its panel tree are kept and
            // Window_Closed does not run.
            this.Hide();
            // Brings back every open ScreenPad window, not just the first one found.
            foreach (Window window in Application.Current.Windows) { if (window.GetType() == typeof(ScreenPad)) { window.Show(); } }
            if (Word_Link == true) Word_LinkReset();



            // Only the four top-level panels are collapsed; the nested pop-out grids keep whatever
            // visibility they had.
            Grid_Home_Text.Visibility = Visibility.Collapsed;
            Grid_Home_Shape.Visibility = Visibility.Collapsed;
            Grid_Insert.Visibility = Visibility.Collapsed;
            Grid_View.Visibility = Visibility.Collapsed;

            // Same reset as in Window_Closed, because Hide does not raise Closed.
            Word_StarOrNot = false;
            LocalLanguage = null;
            Word_TimeSpan = 0;
            Word_LinkReset();
            Word_Jump = false;

        }

        #endregion

        #region MenuBar

        /// <summary>
        /// SendWait blocks until the target has processed the keys. The keys go to whichever window
        /// has focus, not necessarily the word processor.
        /// </summary>
        private void Btn_Save_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("^{S}");

        private void Btn_Ribbon_Click(object sender, RoutedEventArgs e)
        {
            // en-US shows the not-found panel and records this window's placement; zh-TW and zh-CN
            // try to reach the word processor instead; any other value, including null, does
            // nothing.
            if (LocalLanguage == "en-US")
            {
                Word_NotFound_BG.Visibility = Visibility.Visible;
                HWNDA = new WindowInteropHelper(this).Handle;
                WINDOWPLACEMENT1 = GetPlacement(HWNDA);
            }
            else if (LocalLanguage == "zh-TW" || LocalLanguage == "zh-CN")
            {
                Access_Word();
                Foreground_NotTarget_Mask();
            }
        }

        private void Btn_Home_Click(object sender, RoutedEventArgs e)
        {
            // Acts as a toggle on the text panel. The shape panel is collapsed either way, and
            // Insert and View are always collapsed afterwards.
            if (Grid_Home_Text.Visibility == Visibility.Visible)
            {
                Grid_Home_Text.Visibility = Visibility.Collapsed;
                Grid_Home_Shape.Visibility = Visibility.Collapsed;
            }
            else
            {
                Grid_Home_Text.Visibility = Visibility.Visible;
                Grid_Home_Shape.Visibility = Visibility.Collapsed;
                Grid_Insert.Visibility = Visibility.Collapsed;
                Grid_View.Visibility = Visibility.Collapsed;
            }

            Grid_Insert.Visibility = Visibility.Collapsed;
            Grid_View.Visibility = Visibility.Collapsed;
        }

        private void Btn_Insert_Click(object sender, RoutedEventArgs e)
        {
            // Toggles its own panel and collapses its siblings, so at most one top-level panel is
            // open.
            if (Grid_Insert.Visibility == Visibility.Visible) Grid_Insert.Visibility = Visibility.Collapsed;
            else Grid_Insert.Visibility = Visibility.Visible;
            Grid_Home_Text.Visibility = Visibility.Collapsed;
            Grid_Home_Shape.Visibility = Visibility.Collapsed;
            Grid_View.Visibility = Visibility.Collapsed;
        }

        private void Btn_View_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_View.Visibility == Visibility.Visible) Grid_View.Visibility = Visibility.Collapsed;
            else Grid_View.Visibility = Visibility.Visible;
            Grid_Home_Text.Visibility = Visibility.Collapsed;
            Grid_Home_Shape.Visibility = Visibility.Collapsed;
            Grid_Insert.Visibility = Visibility.Collapsed;
        }

        private void Btn_Numkey_Click(object sender, RoutedEventArgs e)
        {
            // Uses Hidden rather than Collapsed, so the keypad keeps its layout space. Only Hidden
            // counts as closed: any other state, including Collapsed, is treated as shown and
            // becomes Hidden.
            if (NumKey.Visibility == Visibility.Hidden)
            {
                NumKey.Visibility = Visibility.Visible;

            }
            else
            {
                NumKey.Visibility = Visibility.Hidden;
            }
        }

        #endregion

        #region Grid_Home_Text

        private void Btn_Home_FontEditor_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other text pop-outs, this one also collapses Grid_Home_Shape.
            if (Grid_FontEditor.Visibility == Visibility.Visible) Grid_FontEditor.Visibility = Visibility.Collapsed;
            else Grid_FontEditor.Visibility = Visibility.Visible;
            Grid_Home_Shape.Visibility = Visibility.Collapsed;
            Grid_FontSize.Visibility = Visibility.Collapsed;
            Grid_FontColor.Visibility = Visibility.Collapsed;
            Grid_TextHighlightColor.Visibility = Visibility.Collapsed;
            Grid_Numbering.Visibility = Visibility.Collapsed;
            Grid_Bullets.Visibility = Visibility.Collapsed;
        }

        private void Btn_Home_FontSize_Click(object sender, RoutedEventArgs e)
        {
            // Each text pop-out collapses the other five, so only one is open at a time.
            if (Grid_FontSize.Visibility == Visibility.Visible) Grid_FontSize.Visibility = Visibility.Collapsed;
            else Grid_FontSize.Visibility = Visibility.Visible;
            Grid_FontEditor.Visibility = Visibility.Collapsed;
            Grid_FontColor.Visibility = Visibility.Collapsed;
            Grid_TextHighlightColor.Visibility = Visibility.Collapsed;
            Grid_Numbering.Visibility = Visibility.Collapsed;
            Grid_Bullets.Visibility = Visibility.Collapsed;
        }

        private void Btn_Home_FontColor_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_FontColor.Visibility == Visibility.Visible) Grid_FontColor.Visibility = Visibility.Collapsed;
            else Grid_FontColor.Visibility = Visibility.Visible;
            Grid_FontEditor.Visibility = Visibility.Collapsed;
            Grid_FontSize.Visibility = Visibility.Collapsed;
            Grid_TextHighlightColor.Visibility = Visibility.Collapsed;
            Grid_Numbering.Visibility = Visibility.Collapsed;
            Grid_Bullets.Visibility = Visibility.Collapsed;
        }

        private void Btn_Home_TextHighlightColor_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_TextHighlightColor.Visibility == Visibility.Visible) Grid_TextHighlightColor.Visibility = Visibility.Collapsed;
            else Grid_TextHighlightColor.Visibility = Visibility.Visible;
            Grid_FontEditor.Visibility = Visibility.Collapsed;
            Grid_FontSize.Visibility = Visibility.Collapsed;
            Grid_FontColor.Visibility = Visibility.Collapsed;
            Grid_Numbering.Visibility = Visibility.Collapsed;
            Grid_Bullets.Visibility = Visibility.Collapsed;
        }

        private void Btn_Home_Numbering_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_Numbering.Visibility == Visibility.Visible) Grid_Numbering.Visibility = Visibility.Collapsed;
            else Grid_Numbering.Visibility = Visibility.Visible;
            Grid_FontEditor.Visibility = Visibility.Collapsed;
            Grid_FontSize.Visibility = Visibility.Collapsed;
            Grid_FontColor.Visibility = Visibility.Collapsed;
            Grid_TextHighlightColor.Visibility = Visibility.Collapsed;
            Grid_Bullets.Visibility = Visibility.Collapsed;
        }

        private void Btn_Home_Bullets_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_Bullets.Visibility == Visibility.Visible) Grid_Bullets.Visibility = Visibility.Collapsed;
            else Grid_Bullets.Visibility = Visibility.Visible;
            Grid_FontEditor.Visibility = Visibility.Collapsed;
            Grid_FontSize.Visibility = Visibility.Collapsed;
            Grid_FontColor.Visibility = Visibility.Collapsed;
            Grid_TextHighlightColor.Visibility = Visibility.Collapsed;
            Grid_Numbering.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Grid_Home_Shape

        private void Btn_Home_ScaleItem_Click(object sender, RoutedEventArgs e)
        {
            // The scale, rotate and wrap pop-outs exclude each other in the same way.
            if (Grid_ScaleItem.Visibility == Visibility.Visible) Grid_ScaleItem.Visibility = Visibility.Collapsed;
            else Grid_ScaleItem.Visibility = Visibility.Visible;
            Grid_RotateItem.Visibility = Visibility.Collapsed;
            Grid_WrapText.Visibility = Visibility.Collapsed;
        }


        private void Btn_Home_RotateItem_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_RotateItem.Visibility == Visibility.Visible) Grid_RotateItem.Visibility = Visibility.Collapsed;
            else Grid_RotateItem.Visibility = Visibility.Visible;
            Grid_ScaleItem.Visibility = Visibility.Collapsed;
            Grid_WrapText.Visibility = Visibility.Collapsed;
        }

        private void Btn_Home_WrapText_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_WrapText.Visibility == Visibility.Visible) Grid_WrapText.Visibility = Visibility.Collapsed;
            else Grid_WrapText.Visibility = Visibility.Visible;
            Grid_ScaleItem.Visibility = Visibility.Collapsed;
            Grid_RotateItem.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Grid_Insert

        private void Btn_Insert_AddPageNumbers_Click(object sender, RoutedEventArgs e)
        {
            // The page-number and symbol pop-outs exclude each other.
            if (Grid_AddPageNumbers.Visibility == Visibility.Visible) Grid_AddPageNumbers.Visibility = Visibility.Collapsed;
            else Grid_AddPageNumbers.Visibility = Visibility.Visible;
            Grid_InsertSymbols.Visibility = Visibility.Collapsed;
        }

        private void Btn_Insert_InsertSymbols_Click(object sender, RoutedEventArgs e)
        {
            if (Grid_InsertSymbols.Visibility == Visibility.Visible) Grid_InsertSymbols.Visibility = Visibility.Collapsed;
            else Grid_InsertSymbols.Visibility = Visibility.Visible;
            Grid_AddPageNumbers.Visibility = Visibility.Collapsed;
        }


        #endregion

        #region Grid_View

        private void Btn_View_Mode_Click(object sender, RoutedEventArgs e)
        {
            // IsKeyDown is cleared only when the panel opens, not when it closes.
            if (Grid_ViewView.Visibility == Visibility.Visible) Grid_ViewView.Visibility = Visibility.Collapsed;
            else { IsKeyDown = false; Grid_ViewView.Visibility = Visibility.Visible; }
        }

        #endregion

        #region Grid_FontEditor

        private void Btn_FontEditor_Bold_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("^{B}");

        private void Btn_FontEditor_Italic_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("^{I}");

        private void Btn_FontEditor_Underline_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("^{U}");

        /// <summary>
        /// A bare % modifies only the next key, so this is Alt+H, then a separate 4.
        /// </summary>
        private void Btn_FontEditor_Strikethrough_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{4}");

        #endregion

        #region Grid_FontSize

        private void Btn_FontSize_Value_Click(object sender, RoutedEventArgs e)
        {
            // The sender must be a Button, or reading Name throws. At most one name matches; a
            // name that matches none sends nothing but still closes the panel below.
            Button btnCombo = sender as Button;
            // ^+ holds Ctrl and Shift for the next key only.
            if (btnCombo.Name == "Btn_FontSize_Inf") SendKeys.SendWait("^+{<}");
            if (btnCombo.Name == "Btn_FontSize_Sup") SendKeys.SendWait("^+{>}");
            // F2, the digits of the size, then Enter. Each digit is braced so it is sent as a
            // single key.
            if (btnCombo.Name == "Btn_FontSize_8") SendKeys.SendWait("{F2}{8}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_12") SendKeys.SendWait("{F2}{1}{2}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_16") SendKeys.SendWait("{F2}{1}{6}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_20") SendKeys.SendWait("{F2}{2}{0}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_24") SendKeys.SendWait("{F2}{2}{4}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_28") SendKeys.SendWait("{F2}{2}{8}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_32") SendKeys.SendWait("{F2}{3}{2}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_36") SendKeys.SendWait("{F2}{3}{6}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_40") SendKeys.SendWait("{F2}{4}{0}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_44") SendKeys.SendWait("{F2}{4}{4}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_48") SendKeys.SendWait("{F2}{4}{8}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_52") SendKeys.SendWait("{F2}{5}{2}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_56") SendKeys.SendWait("{F2}{5}{6}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_60") SendKeys.SendWait("{F2}{6}{0}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_64") SendKeys.SendWait("{F2}{6}{4}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_68") SendKeys.SendWait("{F2}{6}{8}{ENTER}");
            if (btnCombo.Name == "Btn_FontSize_72") SendKeys.SendWait("{F2}{7}{2}{ENTER}");
            // The size panel closes after every pick, whether or not a key was sent.
            Grid_FontSize.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Grid_FontColor

        /// <summary>
        /// Every colour below replays this exact sequence first, so changing it changes all of
        /// them.
        /// </summary>
        private void Btn_FontColor_Black_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{FM}{N}{1}{ENTER}");

        private void Btn_FontColor_White_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{FM}{N}{202}{ENTER}");

        private void Btn_FontEditor_DarkRed_Click(object sender, RoutedEventArgs e)
        {
            // Relies on the Black sequence leaving the colour entry open. The value between F2 and
            // F3 selects the colour named in the trailing comment.
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}77{F3}");//DarkRed
        }

        private void Btn_FontColor_Red_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}192{F3}");//Red
        }

        private void Btn_FontColor_Orange_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}46{F3}");//Orange
        }

        private void Btn_FontColor_Yellow_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}47{F3}");//Yellow
        }

        private void Btn_FontColor_LightGreen_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}50{F3}");//Light green
        }

        private void Btn_FontColor_Green_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}52{F3}");//Green
        }

        private void Btn_FontColor_Blue_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}18{F3}");//Blue
        }

        private void Btn_FontColor_LightBlue_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}19{F3}");//Light blue
        }

        private void Btn_FontColor_DarkBlue_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}21{F3}");//Dark blue
        }

        private void Btn_FontColor_Purple_Click(object sender, RoutedEventArgs e)
        {
            Btn_FontColor_Black_Click(null, null);
            SendKeys.SendWait("{F2}25{F3}");//Purple
        }

        #endregion

        #region Grid_TextHighlightColor

        /// <summary>
        /// Each highlight sends the same Alt+H prefix, then a colour-specific key group.
        /// </summary>
        private void Btn_TextHighlightColor_Yellow_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{YY}");

        private void Btn_TextHighlightColor_BrightGreen_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{GG}");

        private void Btn_TextHighlightColor_Turquoise_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{TT}");

        private void Btn_TextHighlightColor_Pink_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{PP}");

        private void Btn_TextHighlightColor_Blue_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{BB}");

        private void Btn_TextHighlightColor_Red_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{RR}");

        private void Btn_TextHighlightColor_DarkBlue_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{XX}");

        private void Btn_TextHighlightColor_Teal_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{0}");

        private void Btn_TextHighlightColor_Green_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{2}");

        private void Btn_TextHighlightColor_Violet_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{5}");

        private void Btn_TextHighlightColor_DarkRed_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{7}");

        private void Btn_TextHighlightColor_DarkYellow_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{6}");

        private void Btn_TextHighlightColor_Gray50_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{8}");

        private void Btn_TextHighlightColor_Gray25_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{W}");

        private void Btn_TextHighlightColor_Black_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{9}");

        private void Btn_TextHighlightColor_None_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{HL}{N}");

        #endregion

        #region Grid_Numbering

        /// <summary>
        /// Sends the same keys as Btn_Bullets_None_Click.
        /// </summary>
        private void Btn_Numbering_None_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{U}{E}{R}");

        private void Btn_Numbering_123_Click(object sender, RoutedEventArgs e)
        {
            // Clears the current numbering first, then applies the new style. Inside braces % is
            // sent as a literal percent sign, unlike the bare % in the clearing sequence.
            Btn_Numbering_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{N}{D}{NW}{F1}{1}{ENTER}");
        }

        private void Btn_Numbering_ABC_Click(object sender, RoutedEventArgs e)
        {
            Btn_Numbering_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{N}{D}{NW}{F1}{3}{ENTER}");
        }

        private void Btn_Numbering_111_Click(object sender, RoutedEventArgs e)
        {
            Btn_Numbering_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{N}{D}{NW}{F1}{4}{ENTER}");
        }

        private void Btn_Numbering_Chinese123_Click(object sender, RoutedEventArgs e)
        {
            Btn_Numbering_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{N}{D}{NW}{F1}{7}{ENTER}");
        }

        private void Btn_Numbering_ChineseBig123_Click(object sender, RoutedEventArgs e)
        {
            Btn_Numbering_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{N}{D}{NW}{F1}{8}{ENTER}");
        }

        private void Btn_Numbering_ChineseHeavenlyStem_Click(object sender, RoutedEventArgs e)
        {
            Btn_Numbering_None_Click(null, null);
            // The key after F1 selects the style; only this style uses a letter.
            SendKeys.SendWait("{%}{H}{N}{D}{NW}{F1}{s}{ENTER}");
        }

        private void Btn_Numbering_iii_Click(object sender, RoutedEventArgs e)
        {
            Btn_Numbering_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{N}{D}{NW}{F1}{9}{ENTER}");
        }

        #endregion

        #region Grid_Bullets

        private void Btn_Bullets_None_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("%{H}{U}{E}{R}");

        private void Btn_Bullets_Dot_Click(object sender, RoutedEventArgs e)
        {
            // Clears the current bullets before applying the new one.
            Btn_Bullets_None_Click(null, null);

            SendKeys.SendWait("{%}{H}{U}{D or T}{DL}{T or E}{1}{2}{ENTER}");
        }

        private void Btn_Bullets_Square_Click(object sender, RoutedEventArgs e)
        {
            Btn_Bullets_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{U}{D or T}{DL}{T or E}{1}{3}{ENTER}");

        }

        private void Btn_Bullets_Diamond_Click(object sender, RoutedEventArgs e)
        {
            Btn_Bullets_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{U}{D or T}{DL}{T or E}{1}{5}{ENTER}");

        }

        private void Btn_Bullets_ColorMarks_Click(object sender, RoutedEventArgs e)
        {
            Btn_Bullets_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{U}{D or T}{DL}{T or E}{1}{7}{ENTER}");

        }

        private void Btn_Bullets_Check_Click(object sender, RoutedEventArgs e)
        {
            Btn_Bullets_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{U}{D or T}{DL}{T or E}{1}{8}{ENTER}");

        }

        private void Btn_Bullets_TwoColorArrow_Click(object sender, RoutedEventArgs e)
        {
            Btn_Bullets_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{U}{D or T}{DL}{T or E}{9}{5}{ENTER}");

        }

        private void Btn_Bullets_Star_Click(object sender, RoutedEventArgs e)
        {
            Btn_Bullets_None_Click(null, null);
            SendKeys.SendWait("{%}{H}{U}{D or T}{DL}{T or E}{1}{1}{ENTER}");

        }

        #endregion

        #region Grid_ScaleItem

        /// <summary>
        /// Bound to a RepeatButton, so holding it resends the whole sequence on every repeat tick.
        /// </summary>
        private void Minus_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{S}{Q}{ENTER}");

        private void Plus_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{S}{Z}{ENTER}");

        #endregion

        #region Grid_RotateItem

        /// <summary>
        /// Shift+F10 opens the context menu of the current selection, so these act only when a
        /// shape or item is selected.
        /// </summary>
        private void Btn_RotateItem_RotateRight90_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{L}{R}");

        private void Btn_RotateItem_RotateLeft90_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{L}{E}");

        private void Btn_RotateItem_FlipVertical_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{L}{F}{V}");

        private void Btn_RotateItem_FlipHorizontal_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{L}{F}{H}");

        #endregion

        #region Grid_WarpText

        /// <summary>
        /// Each wrap option uses the same context-menu path and differs only in its last key.
        /// </summary>
        private void Btn_WrapText_InLineWithText_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{A}{W}{L}");

        private void Btn_WrapText_Square_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{A}{W}{S}");

        private void Btn_WrapText_Tight_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{A}{W}{T}");

        private void Btn_WrapText_Through_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{A}{W}{H}");

        private void Btn_WrapText_TopAndBottom_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{A}{W}{O}");

        private void Btn_WrapText_InFrontOfText_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{A}{W}{I}");

        private void Btn_WrapText_BehindText_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("+{F10}{A}{W}{V}");

        #endregion

        #region Grid_AddPageNumbers

        /// <summary>
        /// Inserts a break in one pass, with no pauses.
        /// </summary>
        private void Btn_Insert_PageBreak_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{B}{P}{ENTER}");

        private void Btn_AddPageNumbers_TopLeft_Click(object sender, RoutedEventArgs e)
        {
            // The dialog needs time to appear. The three 500 ms sleeps block the UI thread for 1.5
            // s in total, and the panel does not respond meanwhile.
            SendKeys.SendWait("{%}{N}{B}{R}");
            Thread.Sleep(500);
            // The second step is the same for every position; only the first and third steps
            // differ.
            SendKeys.SendWait("{TAB}{K}{W}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{C}{TAB}{TAB}{ENTER}");
            Thread.Sleep(500);
            // The final close is sent after the last pause, so it acts on whatever window has
            // focus at that moment.
            SendKeys.SendWait("{%}{F4}");
        }

        private void Btn_AddPageNumbers_TopMiddle_Click(object sender, RoutedEventArgs e)
        {
            SendKeys.SendWait("{%}{N}{B}{R}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{K}{W}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{TAB}{TAB}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{%}{F4}");
        }

        private void Btn_AddPageNumbers_TopRight_Click(object sender, RoutedEventArgs e)
        {
            SendKeys.SendWait("{%}{N}{B}{R}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{K}{W}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{TAB}{J}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{%}{F4}");
        }

        private void Btn_AddPageNumbers_BottomLeft_Click(object sender, RoutedEventArgs e)
        {
            // Bottom positions start with U in place of R; the rest follows the same three-pause
            // pattern.
            SendKeys.SendWait("{%}{N}{B}{U}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{K}{W}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{TAB}{TAB}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{%}{F4}");
        }

        private void Btn_AddPageNumbers_BottomMiddle_Click(object sender, RoutedEventArgs e)
        {
            SendKeys.SendWait("{%}{N}{B}{U}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{K}{W}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{P}{TAB}{TAB}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{%}{F4}");
        }

        private void Btn_AddPageNumbers_BottomRight_Click(object sender, RoutedEventArgs e)
        {
            SendKeys.SendWait("{%}{N}{B}{U}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{K}{W}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{TAB}{R}{TAB}{TAB}{ENTER}");
            Thread.Sleep(500);
            SendKeys.SendWait("{%}{F4}");
        }


        #endregion

        #region Grid_InsertSymbols

        /// <summary>
        /// Every symbol opens the same dialog, enters a button-specific digit code after {ALT} and
        /// closes the dialog. The codes are typed as written, with their leading zeros.
        /// </summary>
        private void Btn_InsrtSymbols_01_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{6}{9}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_02_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{2}{4}{7}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_03_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{2}{5}{0}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_04_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{0}{3}{8}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_05_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{7}{3}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_06_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{3}{4}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_07_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{3}{5}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_08_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{4}{9}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_11_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{8}{4}{2}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_12_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{1}{4}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_13_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{0}{3}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_14_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{0}{4}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_15_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{0}{5}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_16_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{8}{7}{3}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_17_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{8}{9}{3}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_18_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{8}{9}{9}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_21_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{4}{7}{1}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_22_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{8}{2}{5}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_23_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{1}{2}{1}{1}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_24_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{1}{8}{2}{3}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_25_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{8}{4}{3}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_26_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{0}{0}{9}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_27_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{8}{3}{9}{ENTER}{%}{F4}");

        private void Btn_InsrtSymbols_28_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}{N}{U}{S}{ALT}{9}{6}{4}{ENTER}{%}{F4}");

        #endregion

        #region Grid_View_View

        private void Btn_View_PrintLayout_Click(object sender, RoutedEventArgs e)
        {
            // Uses a braced, literal % and a lowercase w, while ReadMode uses a bare % (Alt) and
            // no braces; each pair is sent as two separate SendWait calls.
            SendKeys.SendWait("{%}w{p}");
            SendKeys.SendWait("{%}{F8}");
        }

        private void Btn_View_ReadMode_Click(object sender, RoutedEventArgs e)
        {
            SendKeys.SendWait("%wr");
            SendKeys.SendWait("%{F8}");

        }

        #endregion

        #region Grid_LinkKey

        private void Word_Button_Link_Cancel(object sender, RoutedEventArgs e)
        {
            // Closes the link editor without changing any stored link.
            Word_LinkBG.Visibility = Visibility.Collapsed;
            Word_LinkKey.Visibility = Visibility.Collapsed;
        }
        private void Word_Button_Link_Confirm(object sender, RoutedEventArgs e)
        {
            // If either field is empty, nothing is stored and the editor stays open.
            if (LinkTriggerKey.Text == "" || LinkFuncKey.Text == "")
            {
                return;
            }

            string keystring = "";

            #region Modifier Keys

            // The (bool) casts throw if a checkbox is in the indeterminate state, so these
            // checkboxes must stay two-state.
            if ((bool)CheckBox_LinkSystemKey.IsChecked)
                keystring += "SKA5C";
            if ((bool)CheckBox_LinkCtrlKey.IsChecked)
                keystring += "_CTRL_";
            if ((bool)CheckBox_LinkAltKey.IsChecked)
                keystring += "_ALT_";
            if ((bool)CheckBox_LinkShiftKey.IsChecked)
                keystring += "_SHIFT_";


            #endregion

            keystring += SetModifierString((string)LinkTriggerKey.Text);

            // Stored before the function is resolved; the else branch below overwrites it.
            Word_LinkTrigger_MatchingKeyString = keystring;

            #region ProcessName

            // Each known function name maps to one key string. An unknown name stores two
            // different placeholder strings, one for the trigger and one for the function, so they
            // never pair with a real key.
            if (LinkFuncKey.Text == "Minus") Word_LinkFunc_MatchingKeyString = "{%}{W}{Q}{ENTER}";
            else if (LinkFuncKey.Text == "Plus") Word_LinkFunc_MatchingKeyString = "{%}{W}{I}{ENTER}";
            else if (LinkFuncKey.Text == "Numkey") Word_LinkFunc_MatchingKeyString = "{%}{W}{N}{ENTER}";
            else if (LinkFuncKey.Text == "Ribbon") Word_LinkFunc_MatchingKeyString = "{F6}";
            else if (LinkFuncKey.Text == "Home") Word_LinkFunc_MatchingKeyString = "{%}{H}";
            else if (LinkFuncKey.Text == "Insert") Word_LinkFunc_MatchingKeyString = "{%}{N}";
            else if (LinkFuncKey.Text == "View") Word_LinkFunc_MatchingKeyString = "{%}{W}";
            else if (LinkFuncKey.Text == "Bullets") Word_LinkFunc_MatchingKeyString = "{%}{H}{U}{ENTER}";
            else if (LinkFuncKey.Text == "Shape") Word_LinkFunc_MatchingKeyString = "{+}{F10}";
            else if (LinkFuncKey.Text == "Bold") Word_LinkFunc_MatchingKeyString = "{^}b";
            else if (LinkFuncKey.Text == "Italic") Word_LinkFunc_MatchingKeyString = "{^}i";
            else if (LinkFuncKey.Text == "Underline") Word_LinkFunc_MatchingKeyString = "{^}u";
            else if (LinkFuncKey.Text == "Strikethrough") Word_LinkFunc_MatchingKeyString = "{%}hb4";

            else { Word_LinkFunc_MatchingKeyString = "!@#$%^&*()_+RR"; Word_LinkTrigger_MatchingKeyString = ")(*&^%$#@!_+RR"; }

            #endregion

            // Set only after both strings are assigned. CriticalMask_Set is cleared together with
            // it.
            Word_Link = true;
            CriticalMask_Set = false;

            // The editor closes only on a successful confirm.
            Word_LinkBG.Visibility = Visibility.Collapsed;
            Word_LinkKey.Visibility = Visibility.Collapsed;
        }


        #endregion

        #region Grid_NumKey

        private void Btn_NumKeyBack_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle as Btn_Numkey_Click; both tests check Hidden.
            if (NumKey.Visibility == Visibility.Hidden)
            {
                NumKey.Visibility = Visibility.Visible;

            }
            else
            {
                NumKey.Visibility = Visibility.Hidden;
            }
        }

        private void Btn_Numkey_7_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("7");

        private void Btn_Numkey_8_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("8");

        private void Btn_Numkey_9_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("9");

        private void Btn_Numkey_Slash_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("/");

        /// <summary>
        /// Removes the character before the cursor rather than after it.
        /// </summary>
        private void Btn_Numkey_Delete_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{BACKSPACE}");

        private void Btn_Numkey_4_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("4");

        private void Btn_Numkey_5_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("5");

        private void Btn_Numkey_6_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("6");

        private void Btn_Numkey_Multiply_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("*");

        private void Btn_Numkey_1_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("1");

        private void Btn_Numkey_2_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("2");

        private void Btn_Numkey_3_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("3");

        private void Btn_Numkey_Substract_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("-");

        /// <summary>
        /// Braced, so a literal % is typed instead of Alt being pressed.
        /// </summary>
        private void Btn_Numkey_Percent_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{%}");

        private void Btn_Numkey_0_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("0");

        private void Btn_Numkey_Dot_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait(".");

        private void Btn_Numkey_Comma_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait(",");

        /// <summary>
        /// Sends the Enter key.
        /// </summary>
        private void Btn_Numkey_Enter_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{Enter}");

        /// <summary>
        /// Braced, so a literal + is typed instead of Shift being pressed.
        /// </summary>
        private void Btn_Numkey_Plus_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("{+}");

        private void Btn_Numkey_Equal_Click(object sender, RoutedEventArgs e) => SendKeys.SendWait("=");

        #endregion

        #region Mask

        private void Word_Button_Launch(object sender, MouseButtonEventArgs e)
        {
            // Reacts only to TextBlock senders. Text that matches no case opens nothing.
            TextBlock textBlock = sender as TextBlock;
            if (textBlock != null)
            {
                string textBlockContent = textBlock.Text;
                string UrlForOneNote = null;
                switch (textBlockContent)
                {
                    case "microsoft.com":
                        UrlForOneNote = "https://www.microsoft.com/zh-tw/microsoft-365/onenote/download-office-onenote-for-windows";
                        break;
                    case "amazon.com":
                        UrlForOneNote = "https://www.amazon.co.jp/microsoft-onenote-2019-for-windows-10/dp/b083h5wr52";
                        break;
                    case "rakuten.co.jp":
                        UrlForOneNote = "https://item.rakuten.co.jp/bks-sports/hj-e0b2-10000607/";
                        break;
                }

                if (!String.IsNullOrWhiteSpace(UrlForOneNote))
                {
                    // Opens the text with the shell's default handler.
                    System.Diagnostics.Process.Start(UrlForOneNote);
                    // The mask replaces the not-found panel only while this window is topmost.
                    if (this.Topmost == true) { Mask_Word.Visibility = Visibility.Visible; Word_NotFound_BG.Visibility = Visibility.Hidden; }
                }
            }
        }

        private void Word_Button_OK(object sender, RoutedEventArgs e)
        {
            // Hidden, not Collapsed, matching its initial state.
            Word_NotFound_BG.Visibility = Visibility.Hidden;
        }

        #endregion

        #region Layout

        internal Button Word_Btn_Link, Word_Btn_UnLink, Btn_Close, Btn_Save, Btn_Ribbon, Btn_Home, Btn_Insert, Btn_View, Btn_Numkey;
        internal Button Btn_Home_FontEditor, Btn_Home_FontSize, Btn_Home_FontColor, Btn_Home_TextHighlightColor, Btn_Home_Numbering, Btn_Home_Bullets;
        internal Button Btn_Home_ScaleItem, Btn_Home_RotateItem, Btn_Home_WrapText;
        internal Button Btn_Insert_AddPageNumbers, Btn_Insert_InsertSymbols, Btn_View_View;
        internal Button Btn_FontEditor_Bold, Btn_FontEditor_Italic, Btn_FontEditor_Underline, Btn_FontEditor_Strikethrough;
        internal Button Btn_FontEditor_Black, Btn_FontEditor_White, Btn_FontEditor_DarkRed, Btn_FontEditor_Red, Btn_FontEditor_Orange, Btn_FontEditor_Yellow;
        internal Button Btn_FontEditor_LightGreen, Btn_FontEditor_Green, Btn_FontEditor_LightBlue, Btn_FontEditor_Blue, Btn_FontEditor_DarkBlue, Btn_FontEditor_Purple;
        internal Button Btn_TextHighlightColor_Yellow, Btn_TextHighlightColor_BrightGreen, Btn_TextHighlightColor_Turquoise, Btn_TextHighlightColor_Pink;
        internal Button Btn_TextHighlightColor_Blue, Btn_TextHighlightColor_Red, Btn_TextHighlightColor_DarkBlue, Btn_TextHighlightColor_Teal;
        internal Button Btn_TextHighlightColor_Green, Btn_TextHighlightColor_Violet, Btn_TextHighlightColor_DarkRed, Btn_TextHighlightColor_DarkYellow;
        internal Button Btn_TextHighlightColor_Gray50, Btn_TextHighlightColor_Gray25, Btn_TextHighlightColor_Black, Btn_TextHighlightColor_None;
        internal Button Btn_Numbering_None, Btn_Numbering_123, Btn_Numbering_ABC, Btn_Numbering_111;
        internal Button Btn_Numbering_Chinese123, Btn_Numbering_ChineseBig123, Btn_Numbering_ChineseHeavenlyStem, Btn_Numbering_iii;
        internal Button Btn_Bullets_None, Btn_Bullets_Dot, Btn_Bullets_Square, Btn_Bullets_Diamond;
        internal Button Btn_Bullets_ColorMarks, Btn_Bullets_Check, Btn_Bullets_TwoColorArrow, Btn_Bullets_Star;
        internal Button Btn_RotateItem_RotateRight90, Btn_RotateItem_RotateLeft90, Btn_RotateItem_FlipVertical, Btn_RotateItem_FlipHorizontal;
        internal Button Btn_WrapText_InLineWithText, Btn_WrapText_Square, Btn_WrapText_Tight, Btn_WrapText_Through;
        internal Button Btn_WrapText_TopAndBottom, Btn_WrapText_InFrontOfText, Btn_WrapText_BehindText;
        internal Button Btn_Insert_PageBreak, Btn_AddPageNumbers_TopLeft, Btn_AddPageNumbers_TopMiddle, Btn_AddPageNumbers_TopRight;
        internal Button Btn_AddPageNumbers_BottomLeft, Btn_AddPageNumbers_BottomMiddle, Btn_AddPageNumbers_BottomRight;
        internal Button Btn_InsrtSymbols_01, Btn_InsrtSymbols_02, Btn_InsrtSymbols_03, Btn_InsrtSymbols_04, Btn_InsrtSymbols_05, Btn_InsrtSymbols_06, Btn_InsrtSymbols_07, Btn_InsrtSymbols_08;
        internal Button Btn_InsrtSymbols_11, Btn_InsrtSymbols_12, Btn_InsrtSymbols_13, Btn_InsrtSymbols_14, Btn_InsrtSymbols_15, Btn_InsrtSymbols_16, Btn_InsrtSymbols_17, Btn_InsrtSymbols_18;
        internal Button Btn_InsrtSymbols_21, Btn_InsrtSymbols_22, Btn_InsrtSymbols_23, Btn_InsrtSymbols_24, Btn_InsrtSymbols_25, Btn_InsrtSymbols_26, Btn_InsrtSymbols_27, Btn_InsrtSymbols_28;
        internal Button Btn_View_PrintLayout, Btn_View_ReadMode, Mask_Btn_Close;

        internal RepeatButton Btn_Minus, Btn_Plus;
        internal RepeatButton Btn_Numkey_7, Btn_Numkey_8, Btn_Numkey_9, Btn_Numkey_except, Btn_Numkey_delete;
        internal RepeatButton Btn_Numkey_4, Btn_Numkey_5, Btn_Numkey_6, Btn_Numkey_mutiple;
        internal RepeatButton Btn_Numkey_1, Btn_Numkey_2, Btn_Numkey_3, Btn_Numkey_minus, Btn_Numkey_percent;
        internal RepeatButton Btn_Numkey_0, Btn_Numkey_Dot, Btn_Numkey_Comma, Btn_Numkey_Enter, Btn_Numkey_Add, Btn_Numkey_Equal;

        internal Grid Grid_Home_Text, Grid_Home_Shape, Grid_Insert, Grid_View;
        internal Grid Grid_FontEditor, Grid_FontSize, Grid_FontColor, Grid_TextHighlightColor, Grid_Numbering, Grid_Bullets;
        internal Grid Grid_ScaleItem, Grid_RotateItem, Grid_WrapText, Grid_AddPageNumbers, Grid_InsertSymbols, Grid_ViewView;
        internal Grid Word_LinkBG, Word_LinkKey, NumKey, ForgroundNotTargetMask, Mask_Word, Word_NotFound_BG, APP_Key;

        /// <summary>
        /// Builds the whole tree in code. Children added later sit above earlier ones in the same
        /// Grid, so the masks and the not-found panel, added last, cover the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            Grid root = new Grid();
            Content = root;

            Loaded += Window_Loaded;
            Closed += Window_Closed;

            Word_Btn_Link = NewButton(root, "Word_Btn_Link", Word_Btn_Link_Click);
            Word_Btn_UnLink = NewButton(root, "Word_Btn_UnLink", Word_Btn_Unlink_Click);
            Btn_Close = NewButton(root, "Btn_Close", Btn_Close_Click);
            Btn_Save = NewButton(root, "Btn_Save", Btn_Save_Click);
            Btn_Ribbon = NewButton(root, "Btn_Ribbon", Btn_Ribbon_Click);
            Btn_Home = NewButton(root, "Btn_Home", Btn_Home_Click);
            Btn_Insert = NewButton(root, "Btn_Insert", Btn_Insert_Click);
            Btn_View = NewButton(root, "Btn_View", Btn_View_Click);
            Btn_Numkey = NewButton(root, "Btn_Numkey", Btn_Numkey_Click);

            Grid_Home_Text = NewGrid(root, "Grid_Home_Text", Visibility.Collapsed);
            Btn_Home_FontEditor = NewButton(Grid_Home_Text, "Btn_Home_FontEditor", Btn_Home_FontEditor_Click);
            Btn_Home_FontSize = NewButton(Grid_Home_Text, "Btn_Home_FontSize", Btn_Home_FontSize_Click);
            Btn_Home_FontColor = NewButton(Grid_Home_Text, "Btn_Home_FontColor", Btn_Home_FontColor_Click);
            Btn_Home_TextHighlightColor = NewButton(Grid_Home_Text, "Btn_Home_TextHighlightColor", Btn_Home_TextHighlightColor_Click);
            Btn_Home_Numbering = NewButton(Grid_Home_Text, "Btn_Home_Numbering", Btn_Home_Numbering_Click);
            Btn_Home_Bullets = NewButton(Grid_Home_Text, "Btn_Home_Bullets", Btn_Home_Bullets_Click);

            Grid_Home_Shape = NewGrid(root, "Grid_Home_Shape", Visibility.Collapsed);
            Btn_Home_ScaleItem = NewButton(Grid_Home_Shape, "Btn_Home_ScaleItem", Btn_Home_ScaleItem_Click);
            Btn_Home_RotateItem = NewButton(Grid_Home_Shape, "Btn_Home_RotateItem", Btn_Home_RotateItem_Click);
            Btn_Home_WrapText = NewButton(Grid_Home_Shape, "Btn_Home_WrapText", Btn_Home_WrapText_Click);

            Grid_Insert = NewGrid(root, "Grid_Insert", Visibility.Collapsed);
            Btn_Insert_AddPageNumbers = NewButton(Grid_Insert, "Btn_Insert_AddPageNumbers", Btn_Insert_AddPageNumbers_Click);
            Btn_Insert_InsertSymbols = NewButton(Grid_Insert, "Btn_Insert_InsertSymbols", Btn_Insert_InsertSymbols_Click);

            Grid_View = NewGrid(root, "Grid_View", Visibility.Collapsed);
            Btn_View_View = NewButton(Grid_View, "Btn_View_View", Btn_View_Mode_Click);

            Grid_FontEditor = NewGrid(root, "Grid_FontEditor", Visibility.Collapsed);
            Btn_FontEditor_Bold = NewButton(Grid_FontEditor, "Btn_FontEditor_Bold", Btn_FontEditor_Bold_Click);
            Btn_FontEditor_Italic = NewButton(Grid_FontEditor, "Btn_FontEditor_Italic", Btn_FontEditor_Italic_Click);
            Btn_FontEditor_Underline = NewButton(Grid_FontEditor, "Btn_FontEditor_Underline", Btn_FontEditor_Underline_Click);
            Btn_FontEditor_Strikethrough = NewButton(Grid_FontEditor, "Btn_FontEditor_Strikethrough", Btn_FontEditor_Strikethrough_Click);

            Grid_FontSize = NewGrid(root, "Grid_FontSize", Visibility.Collapsed);
            for (int i = 0; i < 14; i++) NewButton(Grid_FontSize, null, Btn_FontSize_Value_Click);

            Grid_FontColor = NewGrid(root, "Grid_FontColor", Visibility.Collapsed);
            Btn_FontEditor_Black = NewButton(Grid_FontColor, "Btn_FontEditor_Black", Btn_FontColor_Black_Click);
            Btn_FontEditor_White = NewButton(Grid_FontColor, "Btn_FontEditor_White", Btn_FontColor_White_Click);
            Btn_FontEditor_DarkRed = NewButton(Grid_FontColor, "Btn_FontEditor_DarkRed", Btn_FontEditor_DarkRed_Click);
            Btn_FontEditor_Red = NewButton(Grid_FontColor, "Btn_FontEditor_Red", Btn_FontColor_Red_Click);
            Btn_FontEditor_Orange = NewButton(Grid_FontColor, "Btn_FontEditor_Orange", Btn_FontColor_Orange_Click);
            Btn_FontEditor_Yellow = NewButton(Grid_FontColor, "Btn_FontEditor_Yellow", Btn_FontColor_Yellow_Click);
            Btn_FontEditor_LightGreen = NewButton(Grid_FontColor, "Btn_FontEditor_LightGreen", Btn_FontColor_LightGreen_Click);
            Btn_FontEditor_Green = NewButton(Grid_FontColor, "Btn_FontEditor_Green", Btn_FontColor_Green_Click);
            Btn_FontEditor_LightBlue = NewButton(Grid_FontColor, "Btn_FontEditor_LightBlue", Btn_FontColor_LightBlue_Click);
            Btn_FontEditor_Blue = NewButton(Grid_FontColor, "Btn_FontEditor_Blue", Btn_FontColor_Blue_Click);
            Btn_FontEditor_DarkBlue = NewButton(Grid_FontColor, "Btn_FontEditor_DarkBlue", Btn_FontColor_DarkBlue_Click);
            Btn_FontEditor_Purple = NewButton(Grid_FontColor, "Btn_FontEditor_Purple", Btn_FontColor_Purple_Click);

            Grid_TextHighlightColor = NewGrid(root, "Grid_TextHighlightColor", Visibility.Collapsed);
            Btn_TextHighlightColor_Yellow = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Yellow", Btn_TextHighlightColor_Yellow_Click);
            Btn_TextHighlightColor_BrightGreen = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_BrightGreen", Btn_TextHighlightColor_BrightGreen_Click);
            Btn_TextHighlightColor_Turquoise = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Turquoise", Btn_TextHighlightColor_Turquoise_Click);
            Btn_TextHighlightColor_Pink = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Pink", Btn_TextHighlightColor_Pink_Click);
            Btn_TextHighlightColor_Blue = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Blue", Btn_TextHighlightColor_Blue_Click);
            Btn_TextHighlightColor_Red = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Red", Btn_TextHighlightColor_Red_Click);
            Btn_TextHighlightColor_DarkBlue = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_DarkBlue", Btn_TextHighlightColor_DarkBlue_Click);
            Btn_TextHighlightColor_Teal = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Teal", Btn_TextHighlightColor_Teal_Click);
            Btn_TextHighlightColor_Green = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Green", Btn_TextHighlightColor_Green_Click);
            Btn_TextHighlightColor_Violet = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Violet", Btn_TextHighlightColor_Violet_Click);
            Btn_TextHighlightColor_DarkRed = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_DarkRed", Btn_TextHighlightColor_DarkRed_Click);
            Btn_TextHighlightColor_DarkYellow = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_DarkYellow", Btn_TextHighlightColor_DarkYellow_Click);
            Btn_TextHighlightColor_Gray50 = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Gray50", Btn_TextHighlightColor_Gray50_Click);
            Btn_TextHighlightColor_Gray25 = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Gray25", Btn_TextHighlightColor_Gray25_Click);
            Btn_TextHighlightColor_Black = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_Black", Btn_TextHighlightColor_Black_Click);
            Btn_TextHighlightColor_None = NewButton(Grid_TextHighlightColor, "Btn_TextHighlightColor_None", Btn_TextHighlightColor_None_Click);

            Grid_Numbering = NewGrid(root, "Grid_Numbering", Visibility.Collapsed);
            Btn_Numbering_None = NewButton(Grid_Numbering, "Btn_Numbering_None", Btn_Numbering_None_Click);
            Btn_Numbering_123 = NewButton(Grid_Numbering, "Btn_Numbering_123", Btn_Numbering_123_Click);
            Btn_Numbering_ABC = NewButton(Grid_Numbering, "Btn_Numbering_ABC", Btn_Numbering_ABC_Click);
            Btn_Numbering_111 = NewButton(Grid_Numbering, "Btn_Numbering_111", Btn_Numbering_111_Click);
            Btn_Numbering_Chinese123 = NewButton(Grid_Numbering, "Btn_Numbering_Chinese123", Btn_Numbering_Chinese123_Click);
            Btn_Numbering_ChineseBig123 = NewButton(Grid_Numbering, "Btn_Numbering_ChineseBig123", Btn_Numbering_ChineseBig123_Click);
            Btn_Numbering_ChineseHeavenlyStem = NewButton(Grid_Numbering, "Btn_Numbering_ChineseHeavenlyStem", Btn_Numbering_ChineseHeavenlyStem_Click);
            Btn_Numbering_iii = NewButton(Grid_Numbering, "Btn_Numbering_iii", Btn_Numbering_iii_Click);

            Grid_Bullets = NewGrid(root, "Grid_Bullets", Visibility.Collapsed);
            Btn_Bullets_None = NewButton(Grid_Bullets, "Btn_Bullets_None", Btn_Bullets_None_Click);
            Btn_Bullets_Dot = NewButton(Grid_Bullets, "Btn_Bullets_Dot", Btn_Bullets_Dot_Click);
            Btn_Bullets_Square = NewButton(Grid_Bullets, "Btn_Bullets_Square", Btn_Bullets_Square_Click);
            Btn_Bullets_Diamond = NewButton(Grid_Bullets, "Btn_Bullets_Diamond", Btn_Bullets_Diamond_Click);
            Btn_Bullets_ColorMarks = NewButton(Grid_Bullets, "Btn_Bullets_ColorMarks", Btn_Bullets_ColorMarks_Click);
            Btn_Bullets_Check = NewButton(Grid_Bullets, "Btn_Bullets_Check", Btn_Bullets_Check_Click);
            Btn_Bullets_TwoColorArrow = NewButton(Grid_Bullets, "Btn_Bullets_TwoColorArrow", Btn_Bullets_TwoColorArrow_Click);
            Btn_Bullets_Star = NewButton(Grid_Bullets, "Btn_Bullets_Star", Btn_Bullets_Star_Click);

            Grid_ScaleItem = NewGrid(root, "Grid_ScaleItem", Visibility.Collapsed);
            Btn_Minus = NewRepeatButton(Grid_ScaleItem, "Btn_Minus", Minus_Click);
            Btn_Plus = NewRepeatButton(Grid_ScaleItem, "Btn_Plus", Plus_Click);

            Grid_RotateItem = NewGrid(root, "Grid_RotateItem", Visibility.Collapsed);
            Btn_RotateItem_RotateRight90 = NewButton(Grid_RotateItem, "Btn_RotateItem_RotateRight90", Btn_RotateItem_RotateRight90_Click);
            Btn_RotateItem_RotateLeft90 = NewButton(Grid_RotateItem, "Btn_RotateItem_RotateLeft90", Btn_RotateItem_RotateLeft90_Click);
            Btn_RotateItem_FlipVertical = NewButton(Grid_RotateItem, "Btn_RotateItem_FlipVertical", Btn_RotateItem_FlipVertical_Click);
            Btn_RotateItem_FlipHorizontal = NewButton(Grid_RotateItem, "Btn_RotateItem_FlipHorizontal", Btn_RotateItem_FlipHorizontal_Click);

            Grid_WrapText = NewGrid(root, "Grid_WrapText", Visibility.Collapsed);
            Btn_WrapText_InLineWithText = NewButton(Grid_WrapText, "Btn_WrapText_InLineWithText", Btn_WrapText_InLineWithText_Click);
            Btn_WrapText_Square = NewButton(Grid_WrapText, "Btn_WrapText_Square", Btn_WrapText_Square_Click);
            Btn_WrapText_Tight = NewButton(Grid_WrapText, "Btn_WrapText_Tight", Btn_WrapText_Tight_Click);
            Btn_WrapText_Through = NewButton(Grid_WrapText, "Btn_WrapText_Through", Btn_WrapText_Through_Click);
            Btn_WrapText_TopAndBottom = NewButton(Grid_WrapText, "Btn_WrapText_TopAndBottom", Btn_WrapText_TopAndBottom_Click);
            Btn_WrapText_InFrontOfText = NewButton(Grid_WrapText, "Btn_WrapText_InFrontOfText", Btn_WrapText_InFrontOfText_Click);
            Btn_WrapText_BehindText = NewButton(Grid_WrapText, "Btn_WrapText_BehindText", Btn_WrapText_BehindText_Click);

            Grid_AddPageNumbers = NewGrid(root, "Grid_AddPageNumbers", Visibility.Collapsed);
            Btn_Insert_PageBreak = NewButton(Grid_AddPageNumbers, "Btn_Insert_PageBreak", Btn_Insert_PageBreak_Click);
            Btn_AddPageNumbers_TopLeft = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_TopLeft", Btn_AddPageNumbers_TopLeft_Click);
            Btn_AddPageNumbers_TopMiddle = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_TopMiddle", Btn_AddPageNumbers_TopMiddle_Click);
            Btn_AddPageNumbers_TopRight = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_TopRight", Btn_AddPageNumbers_TopRight_Click);
            Btn_AddPageNumbers_BottomLeft = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_BottomLeft", Btn_AddPageNumbers_BottomLeft_Click);
            Btn_AddPageNumbers_BottomMiddle = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_BottomMiddle", Btn_AddPageNumbers_BottomMiddle_Click);
            Btn_AddPageNumbers_BottomRight = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_BottomRight", Btn_AddPageNumbers_BottomRight_Click);

            Grid_InsertSymbols = NewGrid(root, "Grid_InsertSymbols", Visibility.Collapsed);
            Btn_InsrtSymbols_01 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_01", Btn_InsrtSymbols_01_Click);
            Btn_InsrtSymbols_02 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_02", Btn_InsrtSymbols_02_Click);
            Btn_InsrtSymbols_03 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_03", Btn_InsrtSymbols_03_Click);
            Btn_InsrtSymbols_04 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_04", Btn_InsrtSymbols_04_Click);
            Btn_InsrtSymbols_05 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_05", Btn_InsrtSymbols_05_Click);
            Btn_InsrtSymbols_06 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_06", Btn_InsrtSymbols_06_Click);
            Btn_InsrtSymbols_07 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_07", Btn_InsrtSymbols_07_Click);
            Btn_InsrtSymbols_08 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_08", Btn_InsrtSymbols_08_Click);
            Btn_InsrtSymbols_11 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_11", Btn_InsrtSymbols_11_Click);
            Btn_InsrtSymbols_12 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_12", Btn_InsrtSymbols_12_Click);
            Btn_InsrtSymbols_13 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_13", Btn_InsrtSymbols_13_Click);
            Btn_InsrtSymbols_14 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_14", Btn_InsrtSymbols_14_Click);
            Btn_InsrtSymbols_15 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_15", Btn_InsrtSymbols_15_Click);
            Btn_InsrtSymbols_16 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_16", Btn_InsrtSymbols_16_Click);
            Btn_InsrtSymbols_17 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_17", Btn_InsrtSymbols_17_Click);
            Btn_InsrtSymbols_18 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_18", Btn_InsrtSymbols_18_Click);
            Btn_InsrtSymbols_21 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_21", Btn_InsrtSymbols_21_Click);
            Btn_InsrtSymbols_22 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_22", Btn_InsrtSymbols_22_Click);
            Btn_InsrtSymbols_23 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_23", Btn_InsrtSymbols_23_Click);
            Btn_InsrtSymbols_24 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_24", Btn_InsrtSymbols_24_Click);
            Btn_InsrtSymbols_25 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_25", Btn_InsrtSymbols_25_Click);
            Btn_InsrtSymbols_26 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_26", Btn_InsrtSymbols_26_Click);
            Btn_InsrtSymbols_27 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_27", Btn_InsrtSymbols_27_Click);
            Btn_InsrtSymbols_28 = NewButton(Grid_InsertSymbols, "Btn_InsrtSymbols_28", Btn_InsrtSymbols_28_Click);

            Grid_ViewView = NewGrid(root, "Grid_ViewView", Visibility.Collapsed);
            Btn_View_PrintLayout = NewButton(Grid_ViewView, "Btn_View_PrintLayout", Btn_View_PrintLayout_Click);
            Btn_View_ReadMode = NewButton(Grid_ViewView, "Btn_View_ReadMode", Btn_View_ReadMode_Click);

            Word_LinkBG = NewGrid(root, "Word_LinkBG", Visibility.Collapsed);
            Word_LinkKey = NewGrid(root, "Word_LinkKey", Visibility.Collapsed);
            NewButton(Word_LinkKey, null, Word_Button_Link_Cancel);
            NewButton(Word_LinkKey, null, Word_Button_Link_Confirm);

            NumKey = NewGrid(root, "NumKey", Visibility.Hidden);
            NewButton(NumKey, null, Btn_NumKeyBack_Click);
            Btn_Numkey_7 = NewRepeatButton(NumKey, "Btn_Numkey_7", Btn_Numkey_7_Click);
            Btn_Numkey_8 = NewRepeatButton(NumKey, "Btn_Numkey_8", Btn_Numkey_8_Click);
            Btn_Numkey_9 = NewRepeatButton(NumKey, "Btn_Numkey_9", Btn_Numkey_9_Click);
            Btn_Numkey_except = NewRepeatButton(NumKey, "Btn_Numkey_except", Btn_Numkey_Slash_Click);
            Btn_Numkey_delete = NewRepeatButton(NumKey, "Btn_Numkey_delete", Btn_Numkey_Delete_Click);
            Btn_Numkey_4 = NewRepeatButton(NumKey, "Btn_Numkey_4", Btn_Numkey_4_Click);
            Btn_Numkey_5 = NewRepeatButton(NumKey, "Btn_Numkey_5", Btn_Numkey_5_Click);
            Btn_Numkey_6 = NewRepeatButton(NumKey, "Btn_Numkey_6", Btn_Numkey_6_Click);
            Btn_Numkey_mutiple = NewRepeatButton(NumKey, "Btn_Numkey_mutiple", Btn_Numkey_Multiply_Click);
            Btn_Numkey_1 = NewRepeatButton(NumKey, "Btn_Numkey_1", Btn_Numkey_1_Click);
            Btn_Numkey_2 = NewRepeatButton(NumKey, "Btn_Numkey_2", Btn_Numkey_2_Click);
            Btn_Numkey_3 = NewRepeatButton(NumKey, "Btn_Numkey_3", Btn_Numkey_3_Click);
            Btn_Numkey_minus = NewRepeatButton(NumKey, "Btn_Numkey_minus", Btn_Numkey_Substract_Click);
            Btn_Numkey_percent = NewRepeatButton(NumKey, "Btn_Numkey_percent", Btn_Numkey_Percent_Click);
            Btn_Numkey_0 = NewRepeatButton(NumKey, "Btn_Numkey_0", Btn_Numkey_0_Click);
            Btn_Numkey_Dot = NewRepeatButton(NumKey, "Btn_Numkey_Dot", Btn_Numkey_Dot_Click);
            Btn_Numkey_Comma = NewRepeatButton(NumKey, "Btn_Numkey_Comma", Btn_Numkey_Comma_Click);
            Btn_Numkey_Enter = NewRepeatButton(NumKey, "Btn_Numkey_Enter", Btn_Numkey_Enter_Click);
            Btn_Numkey_Add = NewRepeatButton(NumKey, "Btn_Numkey_Add", Btn_Numkey_Plus_Click);
            Btn_Numkey_Equal = NewRepeatButton(NumKey, "Btn_Numkey_Equal", Btn_Numkey_Equal_Click);

            ForgroundNotTargetMask = NewGrid(root, "ForgroundNotTargetMask", Visibility.Collapsed);

            Mask_Word = NewGrid(root, "Mask_Word", Visibility.Collapsed);
            Mask_Btn_Close = NewButton(Mask_Word, "Mask_Btn_Close", Btn_Close_Click);
            TextBlock launchText = new TextBlock();
            launchText.MouseDown += Word_Button_Launch;
            Mask_Word.Children.Add(launchText);

            Word_NotFound_BG = NewGrid(root, "Word_NotFound_BG", Visibility.Hidden);
            APP_Key = NewGrid(Word_NotFound_BG, "APP_Key", Visibility.Visible);
            NewButton(APP_Key, null, Word_Button_OK);
        }

        private static Button NewButton(Panel parent, string name, RoutedEventHandler click)
        {
            Button button = new Button();
            // A null or empty name leaves the button unnamed, so name-based checks such as
            // Btn_FontSize_Value_Click never match it.
            if (!string.IsNullOrEmpty(name)) button.Name = name;
            button.Click += click;
            parent.Children.Add(button);
            return button;
        }

        private static RepeatButton NewRepeatButton(Panel parent, string name, RoutedEventHandler click)
        {
            RepeatButton button = new RepeatButton();
            // Unlike NewButton, this always assigns the name.
            button.Name = name;
            button.Click += click;
            parent.Children.Add(button);
            return button;
        }

        private static Grid NewGrid(Panel parent, string name, Visibility visibility)
        {
            Grid grid = new Grid();
            grid.Name = name;
            // The caller sets the starting state. Most grids start Collapsed; NumKey and
            // Word_NotFound_BG start Hidden, and their toggles test for Hidden.
            grid.Visibility = visibility;
            parent.Children.Add(grid);
            return grid;
        }

        #endregion

    }
}
