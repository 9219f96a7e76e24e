/*
 * Recolours the window's navigation controls so that the control for whichever panel grid is
 * currently visible stands out in an accent colour for the current theme, while the others get the
 * theme's ordinary colour. Switch_Theme reads the "Theme" string resource, stores it in the shared
 * Theme field, and branches on whether it equals "Dark". The top-level tab buttons are restyled by
 * assigning Foreground brushes. The twelve sub-panel icon buttons are restyled through
 * ThemeManager calls, each taking a button, an image control and an RGB triple. Every check is a
 * separate if, run top to bottom, so when several grids are visible the last matching block in
 * code order sets the final colours.
 */
using Microsoft.Win32;
using System.Diagnostics.Eventing.Reader;
using System.IO.Packaging;
using System.Management;
using System.Media;
using System.Security.Policy;
using System.ServiceProcess;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;
using Word = Microsoft.Office.Interop.Word;
using System.IO.Ports;

namespace ScreenPad_Office
{
    public partial class ScreenPad_Word : Window
    {
        /// <summary>
        /// Works only from the grids' Visibility values and the window's resources, read at the
        /// moment of the call, so it has to be run again after the theme resource changes or
        /// another panel is shown. Only Visibility.Visible counts: Hidden and Collapsed grids are
        /// treated the same. If none of the listed grids is Visible, nothing is recoloured and the
        /// Theme field keeps whatever value it held before. The accents are fixed per theme: (64,
        /// 191, 255) on dark and (0, 72, 217) on light. Other buttons get white or black, or the
        /// ForegroundColorBrush resource for the tab buttons.
        /// </summary>
        private void Switch_Theme()
        {
            // This block and the next three touch only the tab buttons Btn_Home, Btn_Insert and
            // Btn_View. They leave the twelve icon buttons as they were, so showing a tab grid on
            // its own keeps any icon highlight set by an earlier call.
            if (Grid_Home_Text.Visibility == Visibility.Visible)
            {
                // FindResource searches this window, its logical ancestors and the application
                // resources, and throws if no "Theme" key exists anywhere. The as-cast gives null
                // instead of throwing when the resource is not a string. The result goes into the
                // shared Theme field, which every later matching block overwrites with the same
                // lookup.
                Theme = this.FindResource("Theme") as string;
                // The string == operator is an exact, case-sensitive comparison. Only "Dark" picks
                // the dark accent; "dark", null or any other value falls into the else branch and
                // gets the light accent.
                if (Theme == "Dark")
                {
                    // Alpha 255 makes the brush fully opaque. A new local brush is built on every
                    // call instead of referring to a resource, so this highlight does not follow
                    // later resource changes by itself; rerunning the method is what refreshes it.
                    SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 64, 191, 255));
                    Btn_Home.Foreground = FGColor;
                }
                else { SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 0, 72, 217)); Btn_Home.Foreground = FGColor; }
                // The two tab buttons that are not selected go back to the ForegroundColorBrush
                // resource. If that resource is not a Brush, the cast yields null and null is what
                // gets assigned. Example: with Grid_Home_Text visible on the dark theme, Btn_Home
                // ends at (64, 191, 255) and Btn_Insert and Btn_View take ForegroundColorBrush.
                Btn_Insert.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
                Btn_View.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }
            // Both the text grid and the shape grid highlight Btn_Home, so this block gives the
            // same result as the one above. If both grids are visible, the second block repeats
            // the same assignments with no visible change.
            if (Grid_Home_Shape.Visibility == Visibility.Visible)
            {
                // The resource is read again instead of reusing the value just stored, so each
                // block stands alone and does not depend on an earlier block having run.
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 64, 191, 255));
                    Btn_Home.Foreground = FGColor;
                }
                else { SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 0, 72, 217)); Btn_Home.Foreground = FGColor; }
                // Resets the other two tabs, exactly as in the text-grid block, so Btn_Home stays
                // the only accented tab.
                Btn_Insert.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
                Btn_View.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }
            // Moves the accent to Btn_Insert. Because these checks are not chained with else, a
            // visible Home grid followed by a visible Insert grid leaves Btn_Insert highlighted
            // and Btn_Home reset to ForegroundColorBrush.
            if (Grid_Insert.Visibility == Visibility.Visible)
            {
                // Same lookup as above; an unmatched or non-string resource still means the light
                // accent.
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 64, 191, 255));
                    Btn_Insert.Foreground = FGColor;
                }
                else { SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 0, 72, 217)); Btn_Insert.Foreground = FGColor; }
                // Home and View are reset here so that only one tab button carries the accent
                // after this block runs.
                Btn_Home.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
                Btn_View.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }
            // This is the last tab-level block. Because it runs after the others, a visible
            // Grid_View overrides any tab highlight chosen above it.
            if (Grid_View.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 64, 191, 255));
                    // Btn_View takes the dark accent.
                    Btn_View.Foreground = FGColor;
                }
                else { SolidColorBrush FGColor = new SolidColorBrush(Color.FromArgb(255, 0, 72, 217)); Btn_View.Foreground = FGColor; }
                // Resets Home and Insert to ForegroundColorBrush, so the three tab blocks always
                // leave exactly one tab accented when they run.
                Btn_Home.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
                Btn_Insert.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }
            // From here on, each block matches one sub-panel grid. Every block recolours the same
            // twelve icon buttons, every one of them on every run. The button paired with the
            // visible grid gets the accent and the other eleven get the plain colour, which is
            // what clears a highlight left over from a panel shown earlier.
            if (Grid_FontEditor.Visibility == Visibility.Visible)
            {
                // Refreshes the Theme field for this block; the value is the same as any earlier
                // block read during this call unless the resources changed in between.
                Theme = this.FindResource("Theme") as string;
                // In the dark branch the accent is (64, 191, 255) and plain icons are white (255,
                // 255, 255). The else branch uses the same structure with (0, 72, 217) and black
                // (0, 0, 0).
                if (Theme == "Dark")
                {
                    // Each call passes a button, the image control paired with it, and red, green
                    // and blue values from 0 to 255. Btn_Home_FontEditor is the button paired with
                    // Grid_FontEditor, so it takes the accent here.
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    // The font colour button and the text highlight button go through
                    // ChangePixelDoubleColor instead of ChangePixelColor, in every block and under
                    // both themes, with the same three colour arguments as the other calls.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    // Img_Home_Textheight is the image passed with the text highlight button, and
                    // this same pairing is used in every block.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    // From here the remaining Home icons take plain white, as they do in every
                    // dark branch where they are not the selected one.
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    // Btn_Home_WrapText is paired with Img_Home_Text, and that pairing is the same
                    // in every block.
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    // The Insert and View icon buttons are recoloured too. Showing a Home
                    // sub-panel therefore also clears any accent left on
                    // Btn_Insert_AddPageNumbers, Btn_Insert_InsertSymbols or Btn_View_View.
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    // Light counterpart: the same twelve buttons and image controls in the same
                    // order, with (0, 72, 217) on the font-editor button and black on the rest.
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    // The double variant is used again for the font colour button, here with
                    // black.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Same pattern, with the accent moved to Btn_Home_FontSize. Example: with
            // Grid_FontSize visible and Theme set to "Light", Btn_Home_FontSize gets (0, 72, 217)
            // and the other eleven get (0, 0, 0).
            if (Grid_FontSize.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    // The font-editor button, accented in the block above, is white here. If both
                    // grids were visible, this later block is the one whose colours remain.
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    // The accent for the font size panel on the dark theme.
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 64, 191, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    // The light accent for the font size panel; every other light-theme icon in
                    // this block is black.
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 72, 217);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Font colour panel. Its paired button always goes through ChangePixelDoubleColor, so
            // the accent is applied through that variant in both branches.
            if (Grid_FontColor.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    // The dark accent passed to the double variant. The three colour values are
                    // given in the same way as for ChangePixelColor.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 64, 191, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    // The light accent for the font colour button, again through
                    // ChangePixelDoubleColor.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 72, 217);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Text highlight panel. Like the font colour panel, its accented button is recoloured
            // through the double variant.
            if (Grid_TextHighlightColor.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    // The dark accent goes to the text highlight button with Img_Home_Textheight;
                    // the font colour button beside it goes back to white.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    // The light accent for the text highlight button; the font colour button above
                    // it is black in this branch.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // When grids overlap, for example when Grid_FontSize and Grid_Numbering are both
            // Visible, the FontSize block runs first and accents the size button. This block then
            // recolours all twelve again, leaving only Btn_Home_Numbering accented.
            if (Grid_Numbering.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    // The dark accent for the numbering icon.
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    // The light accent for the numbering icon; the other eleven are black.
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Bullets panel. It follows the same rule as the numbering panel: one accent and
            // eleven plain icons.
            if (Grid_Bullets.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    // The dark accent for the bullets icon; the numbering icon just above goes
                    // back to white.
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    // The light accent for the bullets icon.
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Scale panel. Its button and image are Btn_Home_ScaleItem and Img_Home_Scale.
            if (Grid_ScaleItem.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    // The dark accent for the scale icon.
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    // The light accent for the scale icon.
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Rotate panel. Its button and image are Btn_Home_RotateItem and Img_Home_Rotate.
            if (Grid_RotateItem.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    // The dark accent for the rotate icon.
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    // The light accent for the rotate icon; all other icons in this branch are
                    // black.
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Wrap-text panel. Its accent goes to Btn_Home_WrapText, whose image control is
            // Img_Home_Text.
            if (Grid_WrapText.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    // The dark accent for the wrap-text icon.
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    // The light accent for the wrap-text icon.
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Page-number panel. This is the first sub-panel whose accented button is one of the
            // Insert icons, but it still resets all nine Home icons as well.
            if (Grid_AddPageNumbers.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    // The dark accent for the page-number icon; the symbols icon next to it stays
                    // white.
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    // The light accent for the page-number icon.
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // Symbols panel. It pairs with Btn_Insert_InsertSymbols and Img_Insert_Symbols.
            if (Grid_InsertSymbols.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    // The dark accent for the symbols icon.
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 64, 191, 255);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    // The light accent for the symbols icon.
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 72, 217);
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
                }
            }
            // This is the last block in the method, so a visible Grid_ViewView overrides any
            // sub-panel highlight chosen by the blocks above it.
            if (Grid_ViewView.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
                    // The dark accent for the View icon; the eleven icons before it are white.
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 64, 191, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
                    // The light accent for the View icon. This is the final assignment the method
                    // can make, so it stands whenever this grid is visible.
                    ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 72, 217);
                }
            }
        }
    }
}
