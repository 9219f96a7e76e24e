/*
 * A full-screen companion panel for Word that never takes focus from the window the user is typing
 * in. The constructor records whether the panel was opened by hand, which later chooses the
 * "manual" or "auto" analytics label and whether the Word process is looked up. When the window
 * handle is created, the panel drops its resize frame, becomes non-activating, hooks the message
 * loop, reports itself to a background service and sets up the Link/Unlink button from an INI
 * flag. It then loads the theme and tints the Home tab. Loaded creates the plugin helpers, and
 * Closed shuts the whole application down.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Interop;
using System.Windows.Media;
using BusinessIntelligenceCollection.Collection;
using System.Resources;

namespace ScreenPad_Office
{
    /// <summary>
    /// ScreenPad_Word.xaml 的互動邏輯
    /// </summary>
    public partial class ScreenPad_Word : Window
    {
        /// <summary>
        /// Public and not assigned in this class body, so its value depends on whoever creates the
        /// window.
        /// </summary>
        public BITrackingManager tracker;

        /// <summary>
        /// Home starts as the selected tab, which matches the bold Home button set at the end of
        /// OnSourceInitialized; every other panel flag starts false.
        /// </summary>
        private bool isHome = true;
        private bool isInsert = false;
        private bool isView = false;
        private bool isFormatPainter = false;
        private bool isFontEditor = false;
        private bool isFontSize = false;
        private bool isFontColor = false;
        private bool isHighlightColor = false;
        private bool isNumbering = false;
        private bool isBullets = false;
        /// <summary>
        /// Pointer positions and sizes kept between events for the drag-style font-size and scale
        /// controls; they only hold meaning while the matching flag is set.
        /// </summary>
        private System.Windows.Point lastPoint_FontSize;
        private System.Windows.Point lastPoint_ScaleItem;
        private bool isScaleItem = false;
        private bool isRotateItem = false;
        private bool isWrapText = false;
        private double scaleItem_Width;
        private double scaleItem_Height;
        private bool isAddPageNumbers = false;
        private bool isInsertSymbols = false;
        private bool isViewView = false;
        private bool isNumkey_NumLk = false;

        private bool Numkey_First_click_flag = false;

        private WordPlugins wordPlugins;

        private GeneralClass generalClass;

        private NumkeyClass numKey;

        /// <summary>
        /// These match the Win32 keybd_event flag values and virtual-key codes for the left Ctrl
        /// key and F1.
        /// </summary>
        private const int KEYEVENTF_EXTENDEDKEY = 0x0001;
        private const int KEYEVENTF_KEYUP = 0x0002;
        const int VK_LCONTROL = 0xA2;
        const int VK_F1 = 0x70;

        /// <summary>
        /// Holds the raw text of the "flag" key under "SetWordFlag"; only the exact string "true"
        /// counts as linked.
        /// </summary>
        private string WordFlag;

        /// <summary>
        /// True when the constructor was given true, meaning a manual launch; it selects the
        /// LAUNCH_MANUAL event and the Word process lookup.
        /// </summary>
        private bool Launch_by_ControlCenter;

        /// <summary>
        /// Starts true, so Window_Closed reports an automatic exit unless something sets this to
        /// false before the window closes.
        /// </summary>
        private bool Close_by_Auto = true;

        private string Office_INFO;
        public string Theme;

        /// <summary>
        /// Win32 INI-file writer; it creates the file if it is not there, which the first-run
        /// branch of OnSourceInitialized depends on.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        /// <summary>
        /// Win32 INI-file reader; it copies at most size characters into retVal and falls back to
        /// def when the key is missing.
        /// </summary>
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, System.Text.StringBuilder retVal, int size, string filePath);
        /// <summary>
        /// The classic Windows path-length limit, usable as a buffer size for the INI reader.
        /// </summary>
        private const int MAX_PATH = 260;

        /// <summary>
        /// Pack URIs for the Light-theme icons of the top-level buttons; they are public so other
        /// code can read or replace the path before recoloring.
        /// </summary>
        public string Img_Home_FontEditor = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_font editor.png";
        public string Img_Home_FontSize = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_font size.png";
        public string Img_Home_FontColor = "pack://application:,,,/Images/Computex/Word/Light/briveria_power point_Font color.png";
        public string Img_Home_Textheight = "pack://application:,,,/Images/Computex/Word/Light/briveria_word_Text height color.png";
        public string Img_Home_Numbering = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_123.png";
        public string Img_Home_Bullets = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_bullets.png";
        public string Img_Insert_AddPage = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_add page numbers.png";
        public string Img_Insert_Symbols = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_insert symbols.png";
        public string Img_View_View = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_view_view.png";
        public string Img_Home_Scale = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_scale item.png";
        public string Img_Home_Rotate = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_rotate item_rotate item.png";
        public string Img_Home_Text = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_wrap text.png";
        /// <summary>
        /// Icons for the two states of the Link/Unlink control, whose visibility comes from
        /// WordFlag.
        /// </summary>
        public string Img_Link = "pack://application:,,,/Images/Computex/briveria_sp_link.png";
        public string Img_Unlink = "pack://application:,,,/Images/Computex/briveria_sp_unlink.png";

        /// <summary>
        /// Icons for the bold, italic, strikethrough and underline choices inside the font editor
        /// panel.
        /// </summary>
        public string Img_font_editor_bold = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_font editor_bold.png";
        public string Img_font_editor_italic = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_font editor_italic.png";
        public string Img_font_editor_strikethrough = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_font editor_strikethrough.png";
        public string Img_font_editor_underline = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_font editor_underline.png";

        /// <summary>
        /// Icons for each numbering style choice in the numbering panel.
        /// </summary>
        public string Img_numbering_1 = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_1 11 111.png";
        public string Img_numbering_123 = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_123.png";
        public string Img_numbering_ABC = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_ABC.png";
        public string Img_numbering_Chinese123 = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_chinese 123.png";
        public string Img_numbering_ChineseBig123 = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_chinese big 123.png";
        public string Img_numbering_ChineseHeavenlystem = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_chineses heavenly stem.png";
        public string Img_numbering_i = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_Numbering_i ii iii.png";
        public string Img_numbering_none = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numbering_none.png";

        /// <summary>
        /// Icons for each bullet style choice in the bullets panel.
        /// </summary>
        public string Img_Bullets_Check = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_check.png";
        public string Img_Bullets_ColorMarks = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_color marks.png";
        public string Img_Bullets_Diamond = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_diamond.png";
        public string Img_Bullets_Dot = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_dot.png";
        public string Img_Bullets_None = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_none.png";
        public string Img_Bullets_Square = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_square.png";
        public string Img_Bullets_Star = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_star.png";
        public string Img_Bullets_two_color_arrow = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_bullets_two color arrow.png";

        /// <summary>
        /// Icons for the page-number positions and the page break.
        /// </summary>
        public string Img_AddPage = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_add page numbers.png";
        public string Img_AddPage_Bottom_Left = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_bottom and left of page.png";
        public string Img_AddPage_Bottom_Middle = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_bottom and middle of page.png";
        public string Img_AddPage_Bottom_Right = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_bottom and right of page.png";
        public string Img_AddPage_Top_Left = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_top and left of page.png";
        public string Img_AddPage_Top_Middle = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_top and middle of page.png";
        public string Img_AddPage_Top_Right = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_add page numbers_top and right of page.png";
        public string Img_page_break = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_page break.png";

        public string Img_insert_symbols = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_insert symbols.png";

        /// <summary>
        /// Icons for the scale, rotate and flip controls.
        /// </summary>
        public string Img_minus = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_minus.png";
        public string Img_plus = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_plus.png";
        public string Img_rotate_flip_horizontal = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_rotate item_flip horizontal.png";
        public string Img_rotate_flip_vertical = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_rotate item_flip vertical.png";
        public string Img_rotate_rotate_item_left90 = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_rotate item_rotate left 90.png";
        public string Img_rotate_rotate_item_right90 = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_rotate item_rotate right 90.png";

        /// <summary>
        /// Icons for each text-wrapping mode.
        /// </summary>
        public string Img_wrap_text_behind = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_behind the text_light.png";
        public string Img_wrap_text_infrontof = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_In front of text.png";
        public string Img_wrap_text_inlinewith = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_in line with text.png";
        public string Img_wrap_text_square = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_square.png";
        public string Img_wrap_text_through = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_through.png";
        public string Img_wrap_text_tight = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_tight.png";
        public string Img_wrap_text_top_and_bottom = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_wrap text_top and bottom.png";

        public string Img_view = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_view.png";
        public string Img_view_readmode = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_view_read mode.png";
        public string Img_save = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_save.png";
        public string Img_Collapse_PinRibbon = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_collapse _ pin the ribbon.png";

        /// <summary>
        /// The numeric keypad icons come from a separate NumKey image folder, not the Word folder.
        /// </summary>
        public string Img_numkey = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_numberkey.png";
        public string Img_Numkey_0 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_0_light.png";
        public string Img_Numkey_1 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_1_light.png";
        public string Img_Numkey_2 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_2_light.png";
        public string Img_Numkey_3 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_3_light.png";
        public string Img_Numkey_4 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_4_light.png";
        public string Img_Numkey_5 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_5_light.png";
        public string Img_Numkey_6 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_6_light.png";
        public string Img_Numkey_7 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_7_light.png";
        public string Img_Numkey_8 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_8_light.png";
        public string Img_Numkey_9 = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_9_light.png";
        public string Img_Numkey_Add = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_add_light.png";
        public string Img_Numkey_Comma = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_comma_light.png";
        public string Img_Numkey_Dot = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_dot_light.png";
        public string Img_Numkey_Enter = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_enter_light.png";
        public string Img_Numkey_Divide = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_except_light.png";
        public string Img_Numkey_Multiply = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_x_light.png";
        public string Img_Numkey_minus = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_minus_light.png";
        public string Img_Numkey_Equal = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk_equal_light.png";
        public string Img_Numkey_Percent = "pack://application:,,,/Images/Computex/NumKey/Light/briveria_spnk__light.png";
        /// <summary>
        /// Pass true when the user opened the panel by hand and false when it was opened
        /// automatically.
        /// </summary>
        public ScreenPad_Word(bool flag)
        {
            InitializeComponent();
            // Keeps the panel out of the taskbar, so it does not show up as a separate app next to
            // Word.
            this.ShowInTaskbar = false;
            Launch_by_ControlCenter = flag;
        }

        /// <summary>
        /// WPF raises SourceInitialized before Loaded, so the plugin, general and numkey helpers
        /// created here are still null while OnSourceInitialized runs.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((Window)sender).WindowState = WindowState.Maximized;

            // The handler is attached right after construction, so no Word event raised after this
            // point is missed.
            wordPlugins = new WordPlugins();
            wordPlugins.wordEvent += this.WordEvent;

            generalClass = new GeneralClass();

            numKey = new NumkeyClass();

            ETWLog.Log.Message("LAUNCH");
            // Only the event label changes between the manual and automatic cases; the subject,
            // behavior, page and count are the same.
            if (Launch_by_ControlCenter == true)
            {
                BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "LAUNCH_MANUAL", BI_BEHAVIOR.Launch, BI_PAGES.WORD, 1);
            }
            else
            {
                BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "LAUNCH_AUTO", BI_BEHAVIOR.Launch, BI_PAGES.WORD, 1);
            }


        }

        /// <summary>
        /// The override is needed because a Win32 handle exists only once the HwndSource has been
        /// created, and the style changes below need that handle.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var handle = new WindowInteropHelper(this).Handle;
            // Clearing WS_THICKFRAME removes the sizing border, so the maximized panel cannot be
            // resized by dragging its edges.
            WindowControlClass.SetWindowLong(handle, WindowControlClass.GWL_STYLE, WindowControlClass.GetWindowLong(handle, WindowControlClass.GWL_STYLE) & ~WindowControlClass.WS_THICKFRAME);
            // WS_EX_NOACTIVATE keeps the window from becoming the foreground window when it is
            // clicked, so keyboard focus stays in the target application.
            WindowControlClass.SetWindowLong(handle, WindowControlClass.GWL_EXSTYLE, WindowControlClass.GetWindowLong(handle, WindowControlClass.GWL_EXSTYLE) | WindowControlClass.WS_EX_NOACTIVATE);

            // This handler is registered on the process-wide AppDomain, so an exception thrown on
            // any thread ends up in Unhandled_Exception.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Unhandled_Exception);
            var source = PresentationSource.FromVisual(this) as HwndSource;
            // Every window message now passes through WndProc before WPF handles it.
            source.AddHook(WndProc);


            // These two messages pass the window title with a value of 1; the close button,
            // Unhandled_Exception and the other exit paths send the same two ids with 0. They must
            // all keep sending the same ids and title so that each 1 gets its matching 0.
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.ControlBySeldeLor);
            // Both ids are sent here in ControlBySeldeLor mode, while Unhandled_Exception sends
            // them in NoControlBySeldeLor mode.
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.ControlBySeldeLor);

            // The value is read before the file check, but it is used only when the file already
            // exists.
            WordFlag = IniReadValue("SetWordFlag", "flag");

            // For an existing file, "true" shows Unlink and hides Link; any other value, including
            // an empty or missing key, shows Link.
            if (File.Exists(iniPath))
            {
                if (WordFlag == "true")
                {
                    Word_Btn_Link.Visibility = Visibility.Hidden;
                    Word_Btn_UnLink.Visibility = Visibility.Visible;
                }
                else
                {
                    Word_Btn_Link.Visibility = Visibility.Visible;
                    Word_Btn_UnLink.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                // On first run the file is created with all three Office apps unlinked, and the
                // service is then told to reload its settings; the Link/Unlink visibility is left
                // as the XAML sets it.
                WritePrivateProfileString("SetWordFlag", "flag", "false", iniPath);
                WritePrivateProfileString("SetExcelFlag", "flag", "false", iniPath);
                WritePrivateProfileString("SetPowerPointFlag", "flag", "false", iniPath);

                SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, "", 0);
            }

            

            // Only a manual launch searches for the Word process; an automatic launch skips this
            // step.
            if (Launch_by_ControlCenter == true)
            {
                FindWordMainProcess();
            }



            // Load Theme
            Load_Theme();


            // Home starts out selected, so its label is bold and the Insert and View labels are
            // normal.
            Btn_Home.FontWeight = FontWeights.Bold;
            Btn_Insert.FontWeight = FontWeights.Normal;
            Btn_View.FontWeight = FontWeights.Normal;

            // This initial blue is always replaced, because both theme branches below assign a new
            // brush.
            SolidColorBrush color_btn_normal = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 48, 116, 223));
            // FindResource throws if the key is missing; a value that is not a string becomes null
            // and takes the light branch.
            Theme = this.FindResource("Theme") as string;
            // For example, Theme "Dark" tints the font-editor icon and the Home label with (64,
            // 191, 255), and any other value uses (0, 72, 217); the icon tint and the label color
            // always match.
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 191, 255);

                color_btn_normal = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));

                Btn_Home.Foreground = color_btn_normal;
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 72, 217);

                color_btn_normal = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));

                Btn_Home.Foreground = color_btn_normal;
            }
        }

        /// <summary>
        /// The process exits after logging, so this handler must finish its own cleanup. It sends
        /// the two service messages with 0 before Environment.Exit, because no Closed event will
        /// run afterwards. The title is read on the window's thread, since the exception may come
        /// from another thread.
        /// </summary>
        private void Unhandled_Exception(object sender, UnhandledExceptionEventArgs e)
        {
            // Logging comes first, so the failure is recorded even if the calls below hang or
            // throw.
            ETWLog.Log.Unhandled_Exception();

            // Reported under the error-log page instead of the Word page, with the count of 1 used
            // by every event in this class.
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "Unhandled_Exception", BI_BEHAVIOR.ErrorLog, BI_PAGES.ERROR_LOG, 1);

            // Dispatcher.Invoke blocks the calling thread until the UI thread returns the title,
            // so this waits on the UI thread.
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Dispatcher.Invoke(() => this.Title), (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Dispatcher.Invoke(() => this.Title), (int)SendMessageManager.MsgMode.NoControlBySeldeLor);

            // Exit code 1 ends the process without running Window_Closed, so EXIT_AUTO is not sent
            // on this path.
            Environment.Exit(1);
        }

        /// <summary>
        /// Runs for a normal close, not for the unhandled-exception path.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            // A close counts as automatic unless Close_by_Auto was cleared; no event is sent here
            // when it is false.
            if (Close_by_Auto == true)
            {
                BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "EXIT_AUTO", BI_BEHAVIOR.Exit, BI_PAGES.WORD, 1);
            }
            // Application.Shutdown ends the whole application, not just this window, so any other
            // open windows close with it.
            System.Windows.Application.Current.Shutdown();
        }
    }
}
