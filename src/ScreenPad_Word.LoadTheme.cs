/*
 * Recolours the Word window's button icons to match the active theme. Load_Theme reads the "Theme"
 * resource, stores it in the Theme member, and picks one of two colour sets. It then passes each
 * button and its image to ThemeManager's pixel-recolouring helpers. The dark and light branches
 * cover the same button and image pairs in the same order, differing only in the RGB values. Any
 * icon added to the window must be added to both branches, or it keeps its old colour after a
 * theme switch.
 */
using System.Windows;

namespace ScreenPad_Office
{
    /// <summary>
    /// ScreenPad_Word.xaml 的互動邏輯
    /// </summary>
    public partial class ScreenPad_Word : Window
    {
        #region Theme
        /// <summary>
        /// Resolves the current theme and repaints every listed icon in one pass, with no early
        /// exit. It is self-contained: each call depends only on the resource value and on the
        /// named controls already existing, so the window's elements must be loaded before this
        /// runs. Calling it again after the resource changes repaints the same set with the other
        /// colours.
        /// </summary>
        private void Load_Theme()
        {
            // FindResource searches this window, then its ancestors, then application resources,
            // and throws if no "Theme" key is found anywhere. The "as string" cast yields null
            // when the resource exists but holds a non-string value. The result is kept in Theme
            // so other code in the class can read the same choice without another lookup.
            Theme = this.FindResource("Theme") as string;
            // The comparison is exact and case-sensitive, so only "Dark" selects the dark set. Any
            // other text, such as "dark" or "Light", and a null from the cast all fall to the
            // light branch. That branch is therefore the default.
            if (Theme == "Dark")
            {
                // In the dark set the link and unlink icons get a light blue of R 64, G 191, B 255
                // rather than white, so they stay distinct from the plain white icons. The button
                // and image are passed as the pairs shown here, and the light branch keeps the
                // same pairing.
                ThemeManager.ChangePixelColor(Word_Btn_Link, Img_Unlink, 64, 191, 255);
                ThemeManager.ChangePixelColor(Word_Btn_UnLink, Img_Link, 64, 191, 255);
                // All other single-colour icons in the dark branch are painted pure white, R 255,
                // G 255, B 255, for contrast on a dark background. A new dark-theme icon normally
                // follows this value unless it needs an accent colour like the link pair.
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Bold, Img_font_editor_bold, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Italic, Img_font_editor_italic, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Underline, Img_font_editor_underline, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Strikethrough, Img_font_editor_strikethrough, 255, 255, 255);

                ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);

                // Font colour and text highlight use ChangePixelDoubleColor instead of
                // ChangePixelColor. The same four controls use this helper in both branches: these
                // two, the colour-marks bullet and the through wrap option. Moving an icon between
                // the two helpers means changing both branches.
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);

                ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                // These are the choices under the Numbering button, which is painted just above
                // with the same colour. Each option button is paired with its own image, and the
                // image names do not always match the button suffix, for example Btn_Numbering_111
                // with Img_numbering_1.
                ThemeManager.ChangePixelColor(Btn_Numbering_111, Img_numbering_1, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numbering_123, Img_numbering_123, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numbering_ABC, Img_numbering_ABC, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numbering_Chinese123, Img_numbering_Chinese123, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numbering_ChineseBig123, Img_numbering_ChineseBig123, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numbering_ChineseHeavenlyStem, Img_numbering_ChineseHeavenlystem, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numbering_iii, Img_numbering_i, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numbering_None, Img_numbering_none, 255, 255, 255);


                ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Bullets_None, Img_Bullets_None, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Bullets_Dot, Img_Bullets_Dot, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Bullets_Square, Img_Bullets_Square, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Bullets_Diamond, Img_Bullets_Diamond, 255, 255, 255);
                // The colour-marks bullet is the only entry in this bullet group recoloured with
                // the double-colour helper; its neighbours use the single-colour one.
                ThemeManager.ChangePixelDoubleColor(Btn_Bullets_ColorMarks, Img_Bullets_ColorMarks, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Bullets_Check, Img_Bullets_Check, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Bullets_TwoColorArrow, Img_Bullets_two_color_arrow, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Bullets_Star, Img_Bullets_Star, 255, 255, 255);

                ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Minus, Img_minus, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Plus, Img_plus, 255, 255, 255);

                ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_RotateItem_RotateRight90, Img_rotate_rotate_item_right90, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_RotateItem_RotateLeft90, Img_rotate_rotate_item_left90, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_RotateItem_FlipVertical, Img_rotate_flip_vertical, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_RotateItem_FlipHorizontal, Img_rotate_flip_horizontal, 255, 255, 255);

                ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_WrapText_InLineWithText, Img_wrap_text_inlinewith, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_WrapText_Square, Img_wrap_text_square, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_WrapText_Tight, Img_wrap_text_tight, 255, 255, 255);
                // Within the wrap-text group only the through option uses the double-colour
                // helper, in this branch and in the light one.
                ThemeManager.ChangePixelDoubleColor(Btn_WrapText_Through, Img_wrap_text_through, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_WrapText_TopAndBottom, Img_wrap_text_top_and_bottom, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_WrapText_InFrontOfText, Img_wrap_text_infrontof, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_WrapText_BehindText, Img_wrap_text_behind, 255, 255, 255);

                ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Insert_PageBreak, Img_page_break, 255, 255, 255);
                // The six page-number positions are grouped with the add-page-numbers and
                // page-break buttons and get the same colour as the rest of the dark set.
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_TopLeft, Img_AddPage_Top_Left, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_TopMiddle, Img_AddPage_Top_Middle, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_TopRight, Img_AddPage_Top_Right, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_BottomLeft, Img_AddPage_Bottom_Left, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_BottomMiddle, Img_AddPage_Bottom_Middle, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_BottomRight, Img_AddPage_Bottom_Right, 255, 255, 255);

                ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_View_PrintLayout, Img_view, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_View_ReadMode, Img_view_readmode, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Save, Img_save, 255, 255, 255);
                // The ribbon button's image is recoloured once per call. Nothing here tracks
                // whether the ribbon is collapsed or pinned.
                ThemeManager.ChangePixelColor(Btn_Ribbon, Img_Collapse_PinRibbon, 255, 255, 255);

                // The numeric keypad button is the last icon in the dark list; the light branch
                // ends with the same control.
                ThemeManager.ChangePixelColor(Btn_Numkey, Img_numkey, 255, 255, 255);

            }
            else
            {
                // In the light set the link and unlink icons use a darker blue of R 0, G 72, B
                // 217, the light-theme counterpart of the dark branch's light blue. This keeps
                // them readable on a pale background.
                ThemeManager.ChangePixelColor(Word_Btn_Link, Img_Unlink, 0, 72, 217);
                ThemeManager.ChangePixelColor(Word_Btn_UnLink, Img_Link, 0, 72, 217);
                // All other single-colour icons in the light branch are painted black, R 0, G 0, B
                // 0, mirroring the white used in the dark branch.
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Bold, Img_font_editor_bold, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Italic, Img_font_editor_italic, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Underline, Img_font_editor_underline, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Strikethrough, Img_font_editor_strikethrough, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);

                // Same four double-colour exceptions as in the dark branch, here given black as
                // the colour argument.
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_111, Img_numbering_1, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_123, Img_numbering_123, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_ABC, Img_numbering_ABC, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_Chinese123, Img_numbering_Chinese123, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_ChineseBig123, Img_numbering_ChineseBig123, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_ChineseHeavenlyStem, Img_numbering_ChineseHeavenlystem, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_iii, Img_numbering_i, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numbering_None, Img_numbering_none, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Bullets_None, Img_Bullets_None, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Bullets_Dot, Img_Bullets_Dot, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Bullets_Square, Img_Bullets_Square, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Bullets_Diamond, Img_Bullets_Diamond, 0, 0, 0);
                // Light-theme counterpart of the colour-marks bullet, again the only one in its
                // group handled by the double-colour helper.
                ThemeManager.ChangePixelDoubleColor(Btn_Bullets_ColorMarks, Img_Bullets_ColorMarks, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Bullets_Check, Img_Bullets_Check, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Bullets_TwoColorArrow, Img_Bullets_two_color_arrow, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Bullets_Star, Img_Bullets_Star, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Minus, Img_minus, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Plus, Img_plus, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_RotateItem_RotateRight90, Img_rotate_rotate_item_right90, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_RotateItem_RotateLeft90, Img_rotate_rotate_item_left90, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_RotateItem_FlipVertical, Img_rotate_flip_vertical, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_RotateItem_FlipHorizontal, Img_rotate_flip_horizontal, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_WrapText_InLineWithText, Img_wrap_text_inlinewith, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_WrapText_Square, Img_wrap_text_square, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_WrapText_Tight, Img_wrap_text_tight, 0, 0, 0);
                // Light-theme counterpart of the through wrap option, the only double-colour entry
                // among the wrap choices.
                ThemeManager.ChangePixelDoubleColor(Btn_WrapText_Through, Img_wrap_text_through, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_WrapText_TopAndBottom, Img_wrap_text_top_and_bottom, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_WrapText_InFrontOfText, Img_wrap_text_infrontof, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_WrapText_BehindText, Img_wrap_text_behind, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Insert_PageBreak, Img_page_break, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_TopLeft, Img_AddPage_Top_Left, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_TopMiddle, Img_AddPage_Top_Middle, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_TopRight, Img_AddPage_Top_Right, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_BottomLeft, Img_AddPage_Bottom_Left, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_BottomMiddle, Img_AddPage_Bottom_Middle, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_AddPageNumbers_BottomRight, Img_AddPage_Bottom_Right, 0, 0, 0);

                ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_View_PrintLayout, Img_view, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_View_ReadMode, Img_view_readmode, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Save, Img_save, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Ribbon, Img_Collapse_PinRibbon, 0, 0, 0);

                // Final entry of the light list; its position and pairing mirror the end of the
                // dark branch, so both lists stay the same length and order.
                ThemeManager.ChangePixelColor(Btn_Numkey, Img_numkey, 0, 0, 0);
            }
        }
        #endregion
    }
}
