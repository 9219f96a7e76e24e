/*
 * Builds this window's whole control tree in code. The constructor runs InitializeComponent, which
 * lays a four-row root grid and fills it through the small helpers below. NewRow places a panel in
 * one root row. NewButton and NewRepeatButton size a control, wire its Click handler and add it.
 * NewGrid makes a grid whose items panel is stored in its Tag, and Host reads that Tag so later
 * children land inside the panel. A grid must be made by NewGrid before anything is added to it.
 * Grids placed on the root span every row as shaded overlays.
 */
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
using System.Windows.Media;
using Clipboard = System.Windows.Clipboard;
using MessageBox = System.Windows.MessageBox;
using Point = System.Windows.Point;
using SendKeys = System.Windows.Forms.SendKeys;

namespace ScreenPad_Office
{
    public partial class ScreenPad_Word : Window
    {
        /// <summary>
        /// Loaded and Closed are hooked while the tree is built, so they fire only after this
        /// constructor has returned.
        /// </summary>
        public ScreenPad_Word() => InitializeComponent();

        #region Layout

        /// <summary>
        /// Each field is null until InitializeComponent assigns it. Buttons built with a null name,
        /// such as the font sizes and the link confirm and cancel keys, get no field and are
        /// reached only through their handlers.
        /// </summary>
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
        internal Button Btn_Row2BG, Btn_Numkey_NumLK;

        /// <summary>
        /// RepeatButton keeps raising Click while it is held, so these keys repeat under a long
        /// press.
        /// </summary>
        internal RepeatButton Btn_Minus, Btn_Plus;
        internal RepeatButton Btn_Numkey_7, Btn_Numkey_8, Btn_Numkey_9, Btn_Numkey_Divide, Btn_Numkey_delete;
        internal RepeatButton Btn_Numkey_4, Btn_Numkey_5, Btn_Numkey_6, Btn_Numkey_Multiply;
        internal RepeatButton Btn_Numkey_1, Btn_Numkey_2, Btn_Numkey_3, Btn_Numkey_minus, Btn_Numkey_percent;
        internal RepeatButton Btn_Numkey_0, Btn_Numkey_Dot, Btn_Numkey_Comma, Btn_Numkey_Enter, Btn_Numkey_Add, Btn_Numkey_Equal;

        /// <summary>
        /// Every grid here comes from NewGrid, so its first child is the items panel held in Tag.
        /// Add controls through Host or the New helpers: a control added straight to Children would
        /// sit over that panel instead of inside it.
        /// </summary>
        internal Grid Grid_Home_Text, Grid_Home_Shape, Grid_Insert, Grid_View;
        internal Grid Grid_FontEditor, Grid_FontSize, Grid_FontColor, Grid_TextHighlightColor, Grid_Numbering, Grid_Bullets;
        internal Grid Grid_ScaleItem, Grid_RotateItem, Grid_WrapText, Grid_AddPageNumbers, Grid_InsertSymbols, Grid_ViewView;
        /// <summary>
        /// All but APP_Key sit on the root and cover the whole window. APP_Key is nested in
        /// Word_NotFound_BG, so it gets no shade or row span.
        /// </summary>
        internal Grid Word_LinkBG, Word_LinkKey, NumKey, ForegroundNotTargetMask, Mask_Word, Word_NotFound_BG, APP_Key;

        /// <summary>
        /// Builds the whole tree in code. Children added later sit above earlier ones in the same
        /// Grid, so the masks and the not-found panel, added last, cover the buttons.
        /// The root's rows hold the top bar, the tab row, the tab contents and the pop-out row.
        /// </summary>
        private void InitializeComponent()
        {
            Grid root = new Grid();
            Content = root;
            Title = "ScreenXpert - Word - Control Center";
            foreach (GridLength height in new[] { GridLength.Auto, GridLength.Auto, GridLength.Auto, new GridLength(1, GridUnitType.Star) })
            {
                root.RowDefinitions.Add(new RowDefinition { Height = height });
            }

            Loaded += Window_Loaded;
            Closed += Window_Closed;

            Panel topBar = NewRow(root, 0, new StackPanel { Orientation = Orientation.Horizontal });
            Word_Btn_Link = NewButton(topBar, "Word_Btn_Link", Word_Btn_Link_Click);
            Word_Btn_UnLink = NewButton(topBar, "Word_Btn_UnLink", Word_Btn_Unlink_Click);
            Word_Btn_UnLink.Visibility = Visibility.Hidden;
            Btn_Close = NewButton(topBar, "Btn_Close", Btn_Close_Click);
            Panel tabRow = NewRow(root, 1, new StackPanel { Orientation = Orientation.Horizontal });
            Btn_Save = NewButton(tabRow, "Btn_Save", Btn_Save_Click);
            Btn_Ribbon = NewButton(tabRow, "Btn_Ribbon", Btn_Ribbon_Click);
            Btn_Home = NewButton(tabRow, "Btn_Home", Btn_Home_Click, "Home");
            Btn_Insert = NewButton(tabRow, "Btn_Insert", Btn_Insert_Click, "Insert");
            Btn_View = NewButton(tabRow, "Btn_View", Btn_View_Click, "View");
            Btn_Numkey = NewButton(tabRow, "Btn_Numkey", Btn_Numkey_Click);

            Panel tabContents = NewRow(root, 2, new Grid());
            Grid_Home_Text = NewGrid(tabContents, "Grid_Home_Text", Visibility.Visible);
            Btn_Home_FontEditor = NewButton(Grid_Home_Text, "Btn_Home_FontEditor", Btn_Home_FontEditor_Click);
            Btn_Home_FontSize = NewButton(Grid_Home_Text, "Btn_Home_FontSize", Btn_Home_FontSize_Click);
            Btn_Home_FontColor = NewButton(Grid_Home_Text, "Btn_Home_FontColor", Btn_Home_FontColor_Click);
            Btn_Home_TextHighlightColor = NewButton(Grid_Home_Text, "Btn_Home_TextHighlightColor", Btn_Home_TextHighlightColor_Click);
            Btn_Home_Numbering = NewButton(Grid_Home_Text, "Btn_Home_Numbering", Btn_Home_Numbering_Click);
            Btn_Home_Bullets = NewButton(Grid_Home_Text, "Btn_Home_Bullets", Btn_Home_Bullets_Click);

            Grid_Home_Shape = NewGrid(tabContents, "Grid_Home_Shape", Visibility.Collapsed);
            Btn_Home_ScaleItem = NewButton(Grid_Home_Shape, "Btn_Home_ScaleItem", Btn_Home_ScaleItem_Click);
            Btn_Home_RotateItem = NewButton(Grid_Home_Shape, "Btn_Home_RotateItem", Btn_Home_RotateItem_Click);
            Btn_Home_WrapText = NewButton(Grid_Home_Shape, "Btn_Home_WrapText", Btn_Home_WrapText_Click);

            Grid_Insert = NewGrid(tabContents, "Grid_Insert", Visibility.Collapsed);
            Btn_Insert_AddPageNumbers = NewButton(Grid_Insert, "Btn_Insert_AddPageNumbers", Btn_Insert_AddPageNumbers_Click);
            Btn_Insert_InsertSymbols = NewButton(Grid_Insert, "Btn_Insert_InsertSymbols", Btn_Insert_InsertSymbols_Click);

            Grid_View = NewGrid(tabContents, "Grid_View", Visibility.Collapsed);
            Btn_View_View = NewButton(Grid_View, "Btn_View_View", Btn_View_View_Click);

            // Behind the pop-out grids: a touch on the row around them closes the open one. Opacity 0
            // hides the button but still lets it take the touch.
            Panel popOuts = NewRow(root, 3, new Grid());
            Btn_Row2BG = NewButton(popOuts, "Btn_Row2BG", Btn_Row2BG_Click);
            Btn_Row2BG.Opacity = 0;

            Grid_FontEditor = NewGrid(popOuts, "Grid_FontEditor", Visibility.Visible);
            Btn_FontEditor_Bold = NewButton(Grid_FontEditor, "Btn_FontEditor_Bold", Btn_FontEditor_Bold_Click);
            Btn_FontEditor_Italic = NewButton(Grid_FontEditor, "Btn_FontEditor_Italic", Btn_FontEditor_Italic_Click);
            Btn_FontEditor_Underline = NewButton(Grid_FontEditor, "Btn_FontEditor_Underline", Btn_FontEditor_Underline_Click);
            Btn_FontEditor_Strikethrough = NewButton(Grid_FontEditor, "Btn_FontEditor_Strikethrough", Btn_FontEditor_Strikethrough_Click);

            Grid_FontSize = NewGrid(popOuts, "Grid_FontSize", Visibility.Collapsed);
            foreach (int size in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36 }) NewButton(Grid_FontSize, null, Btn_FontSize_Value_Click, size.ToString());

            Grid_FontColor = NewGrid(popOuts, "Grid_FontColor", Visibility.Collapsed);
            Btn_FontEditor_Black = NewButton(Grid_FontColor, "Btn_FontEditor_Black", Btn_FontColor_Black_Click);
            Btn_FontEditor_White = NewButton(Grid_FontColor, "Btn_FontEditor_White", Btn_FontColor_White_Click);
            Btn_FontEditor_DarkRed = NewButton(Grid_FontColor, "Btn_FontEditor_DarkRed", Btn_FontColor_DarkRed_Click);
            Btn_FontEditor_Red = NewButton(Grid_FontColor, "Btn_FontEditor_Red", Btn_FontColor_Red_Click);
            Btn_FontEditor_Orange = NewButton(Grid_FontColor, "Btn_FontEditor_Orange", Btn_FontColor_Orange_Click);
            Btn_FontEditor_Yellow = NewButton(Grid_FontColor, "Btn_FontEditor_Yellow", Btn_FontColor_Yellow_Click);
            Btn_FontEditor_LightGreen = NewButton(Grid_FontColor, "Btn_FontEditor_LightGreen", Btn_FontColor_LightGreen_Click);
            Btn_FontEditor_Green = NewButton(Grid_FontColor, "Btn_FontEditor_Green", Btn_FontColor_Green_Click);
            Btn_FontEditor_LightBlue = NewButton(Grid_FontColor, "Btn_FontEditor_LightBlue", Btn_FontColor_LightBlue_Click);
            Btn_FontEditor_Blue = NewButton(Grid_FontColor, "Btn_FontEditor_Blue", Btn_FontColor_Blue_Click);
            Btn_FontEditor_DarkBlue = NewButton(Grid_FontColor, "Btn_FontEditor_DarkBlue", Btn_FontColor_DarkBlue_Click);
            Btn_FontEditor_Purple = NewButton(Grid_FontColor, "Btn_FontEditor_Purple", Btn_FontColor_Purple_Click);

            Grid_TextHighlightColor = NewGrid(popOuts, "Grid_TextHighlightColor", Visibility.Collapsed);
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

            Grid_Numbering = NewGrid(popOuts, "Grid_Numbering", Visibility.Collapsed);
            Btn_Numbering_None = NewButton(Grid_Numbering, "Btn_Numbering_None", Btn_Numbering_None_Click);
            Btn_Numbering_123 = NewButton(Grid_Numbering, "Btn_Numbering_123", Btn_Numbering_123_Click);
            Btn_Numbering_ABC = NewButton(Grid_Numbering, "Btn_Numbering_ABC", Btn_Numbering_ABC_Click);
            Btn_Numbering_111 = NewButton(Grid_Numbering, "Btn_Numbering_111", Btn_Numbering_111_Click);
            Btn_Numbering_Chinese123 = NewButton(Grid_Numbering, "Btn_Numbering_Chinese123", Btn_Numbering_Chinese123_Click);
            Btn_Numbering_ChineseBig123 = NewButton(Grid_Numbering, "Btn_Numbering_ChineseBig123", Btn_Numbering_ChineseBig123_Click);
            Btn_Numbering_ChineseHeavenlyStem = NewButton(Grid_Numbering, "Btn_Numbering_ChineseHeavenlyStem", Btn_Numbering_ChineseHeavenlyStem_Click);
            Btn_Numbering_iii = NewButton(Grid_Numbering, "Btn_Numbering_iii", Btn_Numbering_iii_Click);

            Grid_Bullets = NewGrid(popOuts, "Grid_Bullets", Visibility.Collapsed);
            Btn_Bullets_None = NewButton(Grid_Bullets, "Btn_Bullets_None", Btn_Bullets_None_Click);
            Btn_Bullets_Dot = NewButton(Grid_Bullets, "Btn_Bullets_Dot", Btn_Bullets_Dot_Click);
            Btn_Bullets_Square = NewButton(Grid_Bullets, "Btn_Bullets_Square", Btn_Bullets_Square_Click);
            Btn_Bullets_Diamond = NewButton(Grid_Bullets, "Btn_Bullets_Diamond", Btn_Bullets_Diamond_Click);
            Btn_Bullets_ColorMarks = NewButton(Grid_Bullets, "Btn_Bullets_ColorMarks", Btn_Bullets_ColorMarks_Click);
            Btn_Bullets_Check = NewButton(Grid_Bullets, "Btn_Bullets_Check", Btn_Bullets_Check_Click);
            Btn_Bullets_TwoColorArrow = NewButton(Grid_Bullets, "Btn_Bullets_TwoColorArrow", Btn_Bullets_TwoColorArrow_Click);
            Btn_Bullets_Star = NewButton(Grid_Bullets, "Btn_Bullets_Star", Btn_Bullets_Star_Click);

            Grid_ScaleItem = NewGrid(popOuts, "Grid_ScaleItem", Visibility.Collapsed);
            // The whole row is the drag, touch and wheel surface of the scale pop-out.
            Grid_ScaleItem.Background = Brushes.Transparent;
            Grid_ScaleItem.PreviewMouseLeftButtonDown += Grid_ScaleItem_PreviewMouseLeftButtonDown;
            Grid_ScaleItem.PreviewMouseMove += Grid_ScaleItem_PreviewMouseMove;
            Grid_ScaleItem.PreviewTouchDown += Grid_ScaleItem_PreviewTouchDown;
            Grid_ScaleItem.PreviewTouchMove += Grid_ScaleItem_PreviewTouchMove;
            Grid_ScaleItem.PreviewMouseWheel += Grid_ScaleItem_PreviewMouseWheel;
            Btn_Minus = NewRepeatButton(Grid_ScaleItem, "Btn_Minus", Minus_Click);
            Btn_Plus = NewRepeatButton(Grid_ScaleItem, "Btn_Plus", Plus_Click);

            Grid_RotateItem = NewGrid(popOuts, "Grid_RotateItem", Visibility.Collapsed);
            Btn_RotateItem_RotateRight90 = NewButton(Grid_RotateItem, "Btn_RotateItem_RotateRight90", Btn_RotateItem_RotateRight90_Click);
            Btn_RotateItem_RotateLeft90 = NewButton(Grid_RotateItem, "Btn_RotateItem_RotateLeft90", Btn_RotateItem_RotateLeft90_Click);
            Btn_RotateItem_FlipVertical = NewButton(Grid_RotateItem, "Btn_RotateItem_FlipVertical", Btn_RotateItem_FlipVertical_Click);
            Btn_RotateItem_FlipHorizontal = NewButton(Grid_RotateItem, "Btn_RotateItem_FlipHorizontal", Btn_RotateItem_FlipHorizontal_Click);

            Grid_WrapText = NewGrid(popOuts, "Grid_WrapText", Visibility.Collapsed);
            Btn_WrapText_InLineWithText = NewButton(Grid_WrapText, "Btn_WrapText_InLineWithText", Btn_WrapText_InLineWithText_Click);
            Btn_WrapText_Square = NewButton(Grid_WrapText, "Btn_WrapText_Square", Btn_WrapText_Square_Click);
            Btn_WrapText_Tight = NewButton(Grid_WrapText, "Btn_WrapText_Tight", Btn_WrapText_Tight_Click);
            Btn_WrapText_Through = NewButton(Grid_WrapText, "Btn_WrapText_Through", Btn_WrapText_Through_Click);
            Btn_WrapText_TopAndBottom = NewButton(Grid_WrapText, "Btn_WrapText_TopAndBottom", Btn_WrapText_TopAndBottom_Click);
            Btn_WrapText_InFrontOfText = NewButton(Grid_WrapText, "Btn_WrapText_InFrontOfText", Btn_WrapText_InFrontOfText_Click);
            Btn_WrapText_BehindText = NewButton(Grid_WrapText, "Btn_WrapText_BehindText", Btn_WrapText_BehindText_Click);

            Grid_AddPageNumbers = NewGrid(popOuts, "Grid_AddPageNumbers", Visibility.Collapsed);
            Btn_Insert_PageBreak = NewButton(Grid_AddPageNumbers, "Btn_Insert_PageBreak", Btn_Insert_PageBreak_Click);
            Btn_AddPageNumbers_TopLeft = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_TopLeft", Btn_AddPageNumbers_TopLeft_Click);
            Btn_AddPageNumbers_TopMiddle = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_TopMiddle", Btn_AddPageNumbers_TopMiddle_Click);
            Btn_AddPageNumbers_TopRight = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_TopRight", Btn_AddPageNumbers_TopRight_Click);
            Btn_AddPageNumbers_BottomLeft = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_BottomLeft", Btn_AddPageNumbers_BottomLeft_Click);
            Btn_AddPageNumbers_BottomMiddle = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_BottomMiddle", Btn_AddPageNumbers_BottomMiddle_Click);
            Btn_AddPageNumbers_BottomRight = NewButton(Grid_AddPageNumbers, "Btn_AddPageNumbers_BottomRight", Btn_AddPageNumbers_BottomRight_Click);

            Grid_InsertSymbols = NewGrid(popOuts, "Grid_InsertSymbols", Visibility.Collapsed);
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

            Grid_ViewView = NewGrid(popOuts, "Grid_ViewView", Visibility.Collapsed);
            Btn_View_PrintLayout = NewButton(Grid_ViewView, "Btn_View_PrintLayout", Btn_View_PrintLayout_Click);
            Btn_View_ReadMode = NewButton(Grid_ViewView, "Btn_View_ReadMode", Btn_View_ReadMode_Click);

            Word_LinkBG = NewGrid(root, "Word_LinkBG", Visibility.Collapsed);
            Word_LinkKey = NewGrid(root, "Word_LinkKey", Visibility.Collapsed);
            NewButton(Word_LinkKey, null, Word_Button_Link_Cancel);
            NewButton(Word_LinkKey, null, Word_Button_Link_Confirm);

            NumKey = NewGrid(root, "NumKey", Visibility.Collapsed, new UniformGrid { Columns = 5 });
            NewButton(NumKey, null, Btn_NumKeyBack_Click);
            Btn_Numkey_7 = NewRepeatButton(NumKey, "Btn_Numkey_7", Btn_Numkey_7_Click);
            Btn_Numkey_8 = NewRepeatButton(NumKey, "Btn_Numkey_8", Btn_Numkey_8_Click);
            Btn_Numkey_9 = NewRepeatButton(NumKey, "Btn_Numkey_9", Btn_Numkey_9_Click);
            Btn_Numkey_Divide = NewRepeatButton(NumKey, "Btn_Numkey_Divide", Btn_Numkey_Slash_Click);
            Btn_Numkey_delete = NewRepeatButton(NumKey, "Btn_Numkey_delete", Btn_Numkey_Delete_Click);
            Btn_Numkey_4 = NewRepeatButton(NumKey, "Btn_Numkey_4", Btn_Numkey_4_Click);
            Btn_Numkey_5 = NewRepeatButton(NumKey, "Btn_Numkey_5", Btn_Numkey_5_Click);
            Btn_Numkey_6 = NewRepeatButton(NumKey, "Btn_Numkey_6", Btn_Numkey_6_Click);
            Btn_Numkey_Multiply = NewRepeatButton(NumKey, "Btn_Numkey_Multiply", Btn_Numkey_Multiply_Click);
            Btn_Numkey_1 = NewRepeatButton(NumKey, "Btn_Numkey_1", Btn_Numkey_1_Click);
            Btn_Numkey_2 = NewRepeatButton(NumKey, "Btn_Numkey_2", Btn_Numkey_2_Click);
            Btn_Numkey_3 = NewRepeatButton(NumKey, "Btn_Numkey_3", Btn_Numkey_3_Click);
            Btn_Numkey_minus = NewRepeatButton(NumKey, "Btn_Numkey_minus", Btn_Numkey_Subtract_Click);
            Btn_Numkey_percent = NewRepeatButton(NumKey, "Btn_Numkey_percent", Btn_Numkey_Percent_Click);
            Btn_Numkey_0 = NewRepeatButton(NumKey, "Btn_Numkey_0", Btn_Numkey_0_Click);
            Btn_Numkey_Dot = NewRepeatButton(NumKey, "Btn_Numkey_Dot", Btn_Numkey_Dot_Click);
            Btn_Numkey_Comma = NewRepeatButton(NumKey, "Btn_Numkey_Comma", Btn_Numkey_Comma_Click);
            Btn_Numkey_Enter = NewRepeatButton(NumKey, "Btn_Numkey_Enter", Btn_Numkey_Enter_Click);
            Btn_Numkey_Add = NewRepeatButton(NumKey, "Btn_Numkey_Add", Btn_Numkey_Plus_Click);
            Btn_Numkey_Equal = NewRepeatButton(NumKey, "Btn_Numkey_Equal", Btn_Numkey_Equal_Click);
            Btn_Numkey_NumLK = NewButton(NumKey, "Btn_Numkey_NumLK", Btn_Numkey_NumLK_Click, "NumLK");

            ForegroundNotTargetMask = NewGrid(root, "ForegroundNotTargetMask", Visibility.Collapsed);

            Mask_Word = NewGrid(root, "Mask_Word", Visibility.Collapsed);
            Mask_Btn_Close = NewButton(Mask_Word, "Mask_Btn_Close", Btn_Close_Click);
            TextBlock launchText = new TextBlock { Text = "Launch Word" };
            launchText.MouseDown += Word_Button_Launch;
            Host(Mask_Word).Children.Add(launchText);

            Word_NotFound_BG = NewGrid(root, "Word_NotFound_BG", Visibility.Collapsed);
            APP_Key = NewGrid(Word_NotFound_BG, "APP_Key", Visibility.Visible);
            NewButton(APP_Key, null, Word_Button_OK);
        }

        /// <summary>
        /// A null or empty name leaves Name unset, and null content leaves the button blank. The 48
        /// minimum applies to both width and height.
        /// </summary>
        private static Button NewButton(Panel parent, string name, RoutedEventHandler click, object content = null)
        {
            Button button = new Button();
            if (!string.IsNullOrEmpty(name)) button.Name = name;
            button.Content = content;
            button.MinWidth = button.MinHeight = 48;
            button.Click += click;
            // Host puts the button into a NewGrid grid's items panel, or straight into a row's
            // StackPanel, whose Tag is null.
            Host(parent).Children.Add(button);
            return button;
        }

        /// <summary>
        /// Unlike NewButton, this sets Name unconditionally and takes no content. Every caller
        /// passes a name.
        /// </summary>
        private static RepeatButton NewRepeatButton(Panel parent, string name, RoutedEventHandler click)
        {
            RepeatButton button = new RepeatButton();
            button.Name = name;
            button.MinWidth = button.MinHeight = 48;
            button.Click += click;
            Host(parent).Children.Add(button);
            return button;
        }

        /// <summary>
        /// A grid on the root lies over all its rows, shaded so it covers the panel beneath, and
        /// centres its controls. Every grid made here holds its controls side by side in items (a
        /// WrapPanel unless given), kept in its Tag for Host.
        /// </summary>
        private static Grid NewGrid(Panel parent, string name, Visibility visibility, Panel items = null)
        {
            Grid grid = new Grid();
            grid.Name = name;
            // The caller sets the starting state. All but APP_Key and the open Home tab with its font
            // editor start Collapsed, as the Word pieces close them with Collapsed and test for it.
            grid.Visibility = visibility;
            // Only the root has RowDefinitions. tabContents and popOuts are Grids with none, so
            // Grid_Home_Text, for example, gets no shade and a plain WrapPanel.
            Grid root = parent as Grid;
            if (root != null && root.RowDefinitions.Count > 0)
            {
                // On the four-row root this gives a span of 4, so the overlay covers the top bar
                // down to the pop-out row.
                Grid.SetRowSpan(grid, root.RowDefinitions.Count);
                // An alpha of 0x99 is 153 of 255, about 60% opaque black.
                grid.Background = new SolidColorBrush(Color.FromArgb(0x99, 0, 0, 0));
                // A supplied panel is kept. NumKey passes a five-column UniformGrid, so its 22
                // keys form four full rows plus two.
                items = items ?? new WrapPanel { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            }
            // Outside the root, a missing items panel becomes an unaligned WrapPanel.
            grid.Tag = items ?? new WrapPanel();
            // The items panel is the grid's only child when it is made. Host relies on the Tag
            // being this same panel.
            grid.Children.Add((Panel)grid.Tag);
            // Host(parent) nests a grid inside another NewGrid grid's items panel, which is how
            // APP_Key lands in Word_NotFound_BG.
            Host(parent).Children.Add(grid);
            return grid;
        }

        /// <summary>
        /// The panel a control goes into: the items panel of a grid made by NewGrid, else the parent.
        /// </summary>
        private static Panel Host(Panel parent) => parent.Tag as Panel ?? parent;

        /// <summary>
        /// Puts panel into the given row of the root and returns it.
        /// </summary>
        private static Panel NewRow(Grid root, int row, Panel panel)
        {
            // Row is an attached property read by the root grid; the callers use rows 0 to 3.
            Grid.SetRow(panel, row);
            root.Children.Add(panel);
            return panel;
        }

        #endregion

    }
}
