/*
 * Runs a maximized WPF control panel that sends formatting, formula, freeze-pane, save and keypad
 * commands to a running Excel window through three helper objects, and logs and reports each
 * action. Start-up runs in a fixed order: the constructor, then OnSourceInitialized (window
 * styles, crash hook, message hook, service notices, the link flag from an INI file, the first
 * theme paint), then Window_Loaded, which creates the helpers and either checks for Excel at once
 * or queues the COM connection in Window_GotFocus. WndProc reacts to foreground, kill and theme
 * notices sent to the window. Tab and tool clicks first hide the others, and Load_Theme and
 * Switch_Theme repaint icons for the current theme.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using BusinessIntelligenceCollection.Collection;
using System.ServiceProcess;

namespace ScreenPad_Office
{
    /// <summary>
    /// ScreenPad_Excel.xaml 的互動邏輯
    /// </summary>
    public partial class ScreenPad_Excel : Window
    {

        /// <summary>
        /// Starts true, and only Btn_Close_Click clears it. Application.Shutdown closes this
        /// window, which raises Window_Closed. So every close that did not start at the close
        /// button is reported there as an automatic exit, and a close through the button is
        /// reported once, as manual, by Btn_Close_Click.
        /// </summary>
        private bool Close_by_Auto = true;
        /// <summary>
        /// Pack URIs of the tool-row and action icons. Handlers pass a button and one of these
        /// strings to ThemeManager together with an RGB triple, and the icon is repainted in that
        /// color. These are public, non-readonly fields, so if one is reassigned, every later
        /// repaint of that button loads the new image.
        /// </summary>
        public string Img_Home_FontEditor = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_font editor.png";
        public string Img_Home_FontSize = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_font size.png";
        public string Img_Home_FontColor = "pack://application:,,,/Images/Computex/Excel/Light/briveria_excel_Font color.png";
        public string Img_Home_FillColor = "pack://application:,,,/Images/Computex/Excel/Light/briveria_excel_Fill color.png";
        public string Img_Home_Borders = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_borders.png";
        public string Img_Home_Align = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_align_align.png";
        public string Img_Home_Insert = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_insert rows _ columns_Insert rows _ columns.png";
        public string Img_Formula = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_formula_formula.png";
        public string Img_Freeze_panel = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_freeze panes.png";
        public string Img_Link = "pack://application:,,,/Images/Computex/briveria_sp_link.png";
        public string Img_Unlink = "pack://application:,,,/Images/Computex/briveria_sp_unlink.png";

        /// <summary>
        /// Icons inside the font-editor, borders, align, insert, formula and freeze panels. Only
        /// Load_Theme repaints these, always in the plain theme color, because none of them is ever
        /// highlighted.
        /// </summary>
        public string Img_font_editor_bold = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_font editor_bold.png";
        public string Img_font_editor_italic = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_font editor_italic.png";
        public string Img_font_editor_strikethrough = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_font editor_strikethrough.png";
        public string Img_font_editor_underline = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_font editor_underline.png";

        public string Img_borders_borders = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_all borders.png";
        public string Img_borders_bottom = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_bottom.png";
        public string Img_borders_left = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_left.png";
        public string Img_borders_noborder = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_no border.png";
        public string Img_borders_outside = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_outside.png";
        public string Img_borders_right = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_right.png";
        public string Img_borders_thickoutside = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_thick outside.png";
        public string Img_borders_top = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_borders_top.png";

        public string Img_align_bottom = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_align_bottom.png";
        public string Img_align_center = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_align_center.png";
        public string Img_align_left = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_align_left.png";
        public string Img_align_right = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_align_right.png";
        public string Img_align_middle = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_align_middle.png";
        public string Img_align_top = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_align_top.png";

        public string Img_cell_col = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_cell_insert columns.png";
        public string Img_cell_row = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_cell_insert rows.png";
        public string Img_cell_merge = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_cell_merge cells.png";

        public string Img_formula_sum = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_formula_SUM.png";
        public string Img_formula_average = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_formula_average.png";
        public string Img_formula_count = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_formula_count.png";
        public string Img_formula_and = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_formula_eq.(_).png";

        public string Img_freeze_panes = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_freeze panes_freeze panes.png";
        public string Img_freeze_row = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_freeze panes_freeze the first row.png";
        public string Img_freeze_col = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_freeze panes_freeze the first column.png";

        public string Img_save = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_save.png";
        public string Img_Collapse_PinRibbon = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_collapse _ pin the ribbon.png";

        public string Img_numkey = "pack://application:,,,/Images/Computex/Excel/Light/briveria_sp_excel_numberkey.png";

        /// <summary>
        /// Pack URIs for the number-pad key icons, kept under the NumKey light folder and not under
        /// the Excel folder.
        /// </summary>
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

        public BITrackingManager tracker;

        /// <summary>
        /// Tab flags. Each tab's click handler acts only while its own flag is false, and
        /// CloseRow1AllWindow clears the flag of every tab grid it hides. isHome starts true, which
        /// matches the bold, tinted Home tab set up in OnSourceInitialized, so a first tap on Home
        /// does nothing.
        /// </summary>
        private bool isHome = true;
        private bool isFormulas = false;
        private bool isView = false;
        /// <summary>
        /// Tool-panel flags. CloseRow2AllWindow clears each one when it hides the matching panel.
        /// The freeze panel has no flag of its own.
        /// </summary>
        private bool isFontEditor = false;
        private bool isFontSize = false;
        private bool isFontColor = false;
        private bool isFillColor = false;
        private bool isBorders = false;
        private bool isAlign = false;
        private bool isInsert = false;
        private bool isFormula = false;
        /// <summary>
        /// Unused.
        /// </summary>
        private Point lastPoint_FontSize;
        private bool isNumkey_NumLk = false;
        /// <summary>
        /// Btn_Numkey_Click sets this flag each time the pad opens. BI_Numkey_First_Click clears it
        /// on the first key press, so the first-click event goes out once per visit to the pad.
        /// </summary>
        private bool Numkey_First_click_flag = false;
        /// <summary>
        /// Created in Window_Loaded and not in the constructor. OnSourceInitialized runs before
        /// Loaded and must not touch them. The Kill branch and FindExcelWindow use ?. on
        /// excelPlugins, and FindExcelMainProcess checks it for null.
        /// </summary>
        ExcelPlugins excelPlugins;
        GeneralClass generalClass;
        NumkeyClass numKey;
        /// <summary>
        /// Raw text of the flag key in the SetExcelFlag section. Only the exact string "true"
        /// counts as linked. A missing key reads as an empty string, which counts as unlinked.
        /// </summary>
        String ExcelFlag;
        /// <summary>
        /// Set by the first "SELDELOR" foreground notice after an automatic launch, so that first
        /// notice is skipped and later ones check for a live Excel window.
        /// </summary>
        bool adaptive_first_flag = false;
        /// <summary>
        /// True when the control center started the panel; Window_Loaded and the "SELDELOR" branch
        /// of WndProc choose their path by it.
        /// </summary>
        private bool Launch_by_ControlCenter = false;

        /// <summary>
        /// Set only by Excel_Button_Launch to one of three fixed tags, one for each launch outcome,
        /// and appended to the analytics event name sent there.
        /// </summary>
        string Office_INFO;

        /// <summary>
        /// Cached copy of the "Theme" resource. Every reader fetches it again with FindResource
        /// just before it branches, so an old value here never drives a decision. Only "Dark"
        /// selects dark colors. Anything else, including null when the resource is not a string,
        /// takes the light path.
        /// </summary>
        public string Theme;

        /// <summary>
        /// flag is true when the control center starts the panel and false for an automatic launch.
        /// Window_Loaded and WndProc later branch on the stored value. With ShowInTaskbar off, the
        /// panel gets no taskbar button.
        /// </summary>
        public ScreenPad_Excel(bool flag)
        {
            InitializeComponent();
            ShowInTaskbar = false;
            Launch_by_ControlCenter = flag;
        }

        #region WindowFormat

        //Remove the sizing border of the window
        protected override void OnSourceInitialized(EventArgs e)
        {
            // WPF calls this once the native handle exists and before Loaded. It is the first
            // point where the window's style bits can be edited and a message hook added.
            base.OnSourceInitialized(e);
            WindowInteropHelper helper = new WindowInteropHelper(this);
            // Reads the current style and clears only the WS_THICKFRAME bit, keeping every other
            // bit, so the window has no sizing border that can be dragged.
            WindowControlClass.SetWindowLong(helper.Handle, WindowControlClass.GWL_STYLE, WindowControlClass.GetWindowLong(helper.Handle, WindowControlClass.GWL_STYLE) & ~WindowControlClass.WS_THICKFRAME);

            // The handler is hooked before any notice is sent, so an unhandled exception from here
            // on still sends the release pair through Unhandled_Exception.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Unhandled_Exception);

            // From here on, WndProc sees every message delivered to this window's handle, ahead of
            // WPF's own handling.
            HwndSource source = PresentationSource.FromVisual(this) as HwndSource;
            source.AddHook(WndProc);

            // An open notice followed by a close notice, both in ControlBySeldeLor mode. Every
            // exit path sends the same pair in NoControlBySeldeLor mode, so keep the order and the
            // mode matched.
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Title, (int)SendMessageManager.MsgMode.ControlBySeldeLor);
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Title, (int)SendMessageManager.MsgMode.ControlBySeldeLor);

            // The flag is read before the file is checked. If the file is missing, the read
            // returns the empty default, and the else branch below then writes fresh values.
            ExcelFlag = IniReadValue("SetExcelFlag", "flag");

            if (System.IO.File.Exists(iniPath))
            {
                // Example: flag=true under SetExcelFlag shows only the unlink button. flag=false,
                // a missing key, or "TRUE" (the comparison is case-sensitive) shows only the link
                // button. The two buttons are always set as opposites here.
                if (ExcelFlag == "true")
                {
                    Excel_Btn_Link.Visibility = Visibility.Hidden;
                    Excel_Btn_UnLink.Visibility = Visibility.Visible;
                }
                else
                {
                    Excel_Btn_Link.Visibility = Visibility.Visible;
                    Excel_Btn_UnLink.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                // With no settings file, "false" is written for all three flag sections and the
                // service is told the setting changed. ExcelFlag keeps the empty value read above,
                // and both link buttons keep whatever visibility the XAML gave them.
                IniWriteValue("SetWordFlag", "flag", "false");
                IniWriteValue("SetExcelFlag", "flag", "false");
                IniWriteValue("SetPowerPointFlag", "flag", "false");
                SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, "SetPowerpointFlag", 0);
            }

            {
                // Load_Theme first paints every icon in the plain theme color. The steps below
                // then bold the Home tab, tint its text and tint the font-editor icon, because
                // Load_Theme has just painted that icon plain.
                Load_Theme();
                SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                Btn_Home.FontWeight = FontWeights.Bold;
                // Dark uses the 64,255,96 tint and light uses 0,115,57. The same pair marks
                // highlighted items and the link buttons throughout this class, and 255,255,255 or
                // 0,0,0 is the plain color.
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 255, 96);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 64, 255, 96));
                    Btn_Home.Foreground = foreground;
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 115, 57);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                    Btn_Home.Foreground = foreground;
                }
            }

        }

        private void Window_GotFocus(object sender, RoutedEventArgs e)
        {

            // Acts only while the not-found mask is hidden and isConnect is false; while isConnect
            // stays true, calls do nothing. Window_Loaded queues this call for an automatic
            // launch. It relies on excelPlugins having been created there, because it reads
            // isConnect without a null check.
            if (Mask_Excel.Visibility != Visibility.Visible && excelPlugins.isConnect == false)
            {
                // If InitialExcelComObject returns false, the else branch below sends the release
                // pair and shuts the panel down.
                if (excelPlugins.InitialExcelComObject())
                {
                    IntPtr excel = IntPtr.Zero;
                    // FindWindowEx walks top-level windows of class XLMAIN, and each call starts
                    // after the handle it returned last. The loop stops at the first window whose
                    // style has WS_VISIBLE, or when the walk returns zero. So excel is zero
                    // exactly when no visible window of that class exists.
                    while ((excel = WindowControlClass.FindWindowEx(IntPtr.Zero, excel, "XLMAIN", null)) != IntPtr.Zero)
                    {
                        if ((WindowControlClass.GetWindowLong(excel, WindowControlClass.GWL_STYLE) & WindowControlClass.WS_VISIBLE) != 0)
                        {
                            break;
                        }
                    }
                    // The COM connection succeeded but no visible spreadsheet window was found.
                    // The release pair goes out in NoControlBySeldeLor mode and the application is
                    // asked to shut down.
                    if (excel == IntPtr.Zero)
                    {
                        SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
                        SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
                        System.Windows.Application.Current.Shutdown();
                    }
                    // Gives the spreadsheet window the foreground, then adds WS_EX_NOACTIVATE to
                    // the panel's extended style, so later taps on the panel's buttons do not take
                    // activation from the spreadsheet. FindExcelMainProcess clears this bit again
                    // when Excel disappears.
                    WindowControlClass.SetForegroundWindow(excel);
                    WindowInteropHelper helper = new WindowInteropHelper(this);
                    WindowControlClass.SetWindowLong(helper.Handle, WindowControlClass.GWL_EXSTYLE, WindowControlClass.GetWindowLong(helper.Handle, WindowControlClass.GWL_EXSTYLE) | WindowControlClass.WS_EX_NOACTIVATE);
                }
                else
                {
                    // The COM connection failed. The same release pair goes out, open notice
                    // before close notice, and then the shutdown.
                    SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
                    SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
                    System.Windows.Application.Current.Shutdown();
                }


            }
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            (sender as Window).WindowState = WindowState.Maximized;
            // The window is maximized just before this line. This is the only place the three
            // helpers are created, so handlers that use them depend on Loaded having run.
            excelPlugins = new ExcelPlugins();
            generalClass = new GeneralClass();
            numKey = new NumkeyClass();
            ETWLog.Log.Message("LAUNCH");
            // The analytics launch event tells the two start modes apart: LAUNCH_MANUAL for a
            // control-center start and LAUNCH_AUTO otherwise.
            if (Launch_by_ControlCenter)
            {
          
                BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "LAUNCH_MANUAL", BI_BEHAVIOR.Launch, BI_PAGES.SELDELOR_EXCEL_CONTROLLER_PAGE, 1);

                // A manual launch only looks for a visible Excel window here. If none is found,
                // the mask becomes visible, and Window_GotFocus then skips the COM connection
                // until the mask is hidden again.
                FindExcelMainProcess();
            }
            else
            {

                BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "LAUNCH_AUTO", BI_BEHAVIOR.Launch, BI_PAGES.SELDELOR_EXCEL_CONTROLLER_PAGE, 1);
                // Both actions are queued at ContextIdle, which ranks below render priority, so
                // they run after layout and the first render. Items posted at the same priority
                // run in posting order, so the trace line comes first and the connection attempt
                // second.
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    System.Diagnostics.Trace.WriteLine("DONE!", "Rendering");
                }), System.Windows.Threading.DispatcherPriority.ContextIdle, null);
                Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Called with a null sender and null arguments. Window_GotFocus reads neither
                    // of them.
                    Window_GotFocus(null, null);
                }), System.Windows.Threading.DispatcherPriority.ContextIdle, null);
            }
        }

        /// <summary>
        /// Last-resort handler: logs, reports, releases the service's control of the panel, then
        /// ends the process at once with exit code 1. The title is read on the window's thread,
        /// since the exception may come from another thread.
        /// </summary>
        private void Unhandled_Exception(object sender, UnhandledExceptionEventArgs e)
        {
            ETWLog.Log.Unhandled_Exception();
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "Unhandled_Exception", BI_BEHAVIOR.ErrorLog, BI_PAGES.UNHANDLED_PAGE, 1);
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Dispatcher.Invoke(() => Title), (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Dispatcher.Invoke(() => Title), (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
            Environment.Exit(1);
        }


        private void Window_Closed(object sender, EventArgs e)
        {
            // Close_by_Auto is still true unless Btn_Close_Click ran, and that handler has already
            // sent its own EXIT_MANUAL event.
            if (Close_by_Auto)
            {
                BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "EXIT_AUTO", BI_BEHAVIOR.Exit, BI_PAGES.SELDELOR_EXCEL_CONTROLLER_PAGE, 1);
            }
            
            // Ends the application when this window closes, whichever way the close started. This
            // path sends no release pair of its own.
            Application.Current.Shutdown();
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Runs for every message this window receives, before any filtering, so each message
            // costs one read of the settings file.
            ExcelFlag = IniReadValue("SetExcelFlag", "flag");
            // Only OFFICE_CONTROL is handled. Every other message falls through to the zero return
            // with handled left false, so WPF still processes it.
            if (msg == (int)MsgCenter.OFFICE_CONTROL)
            {
                // lParam points to a COPYDATASTRUCT, and its lpData points to a StackRecord. Both
                // are copied into managed values here, so the sender's memory layout must match
                // the two structs below field for field.
                COPYDATASTRUCT copyData = (COPYDATASTRUCT)(Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT)));
                StackRecord st = (StackRecord)(Marshal.PtrToStructure(copyData.lpData, typeof(StackRecord)));
                // Two commands are recognized, ForegroundChange and ThemeChanged. Any other
                // command string, and any data value not named in a branch, is ignored.
                if (st.command == "ForegroundChange")
                {
                    Console.WriteLine("ForegroundChange -> " + st.data);
                    // The spreadsheet is in front, so both the not-found mask and the mask for a
                    // different foreground window are hidden.
                    if (st.data == "EXCEL")
                    {
                        Mask_Excel.Visibility = Visibility.Hidden;
                        ForegroundNotTargetMask.Visibility = Visibility.Hidden;
                    }
                    else if (st.data == "OTHER")
                    {
                        // Another window came to the front. The panel is covered with the mask,
                        // except while the link dialog or the number pad is open, so those stay
                        // usable.
                        if ((Excel_LinkBG.Visibility != Visibility.Visible) && (NumKey.Visibility != Visibility.Visible))
                        {
                            ForegroundNotTargetMask.Visibility = Visibility.Visible;
                        }
                        // FindExcelWindow shuts the panel down when no visible spreadsheet window
                        // is left. Closing the last spreadsheet window therefore ends the panel on
                        // the next OTHER notice.
                        FindExcelWindow();
                    }
                    else if (st.data == "SELDELOR")
                    {
                        // A control-center launch ignores this notice. After an automatic launch,
                        // the first notice only sets adaptive_first_flag, and each later one runs
                        // the window check.
                        if (!Launch_by_ControlCenter)
                        {
                            // The first "SELDELOR" notice after an automatic launch is swallowed;
                            // every later one runs the Excel check.
                            if (!adaptive_first_flag)
                            {
                                adaptive_first_flag = true;
                                return new IntPtr(0);
                            }
                            FindExcelWindow();
                        }

                    }
                    else if (st.data == "Kill")
                    {
                        // Kill sends the release pair first, then asks excelPlugins to end the
                        // spreadsheet process, then shuts down. ?. skips the kill if the helpers
                        // were never created.
                        SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
                        SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
                        excelPlugins?.KillExcelProcess();
                        System.Windows.Application.Current.Shutdown();
                    }
                }
                else if (st.command == "ThemeChanged")
                {

                    // LIGHT or DARK swaps the application's theme dictionary. Any other data
                    // leaves the dictionary as it is, but the repaint below still runs.
                    if (st.data == "LIGHT")
                    {
                        ThemeManager.SetThemeDictionary(Application.Current, ThemeManager.Theme.Light);
                    }
                    else if (st.data == "DARK")
                    {
                        ThemeManager.SetThemeDictionary(Application.Current, ThemeManager.Theme.Dark);
                    }
                    // The order matters. Load_Theme paints every icon plain from the new "Theme"
                    // resource, and Switch_Theme then highlights the open tab and tool panel
                    // again. In the reverse order, Load_Theme would paint over that highlight.
                    Load_Theme();
                    Switch_Theme();

                }
            }

            return IntPtr.Zero;
        }


        #endregion

        #region Window_Init_Button
        //Collapse first general class
        private void CloseRow1AllWindow()
        {
            // Tool panels are closed before the tabs, so hiding a tab never leaves one of its
            // panels visible or tinted.
            CloseRow2AllWindow();

            // Each tab is handled only while its grid is visible. Its flag is cleared so its click
            // handler will act again, its style goes back to the plain text-button resource, and
            // its text goes back to ForegroundColorBrush.
            if (Grid_Home.Visibility == Visibility.Visible)
            {
                isHome = false;
                Btn_Home.Style = Application.Current.Resources["Style_Button_TextButtonRectangleEllipse"] as Style;
                Grid_Home.Visibility = Visibility.Hidden;
                Btn_Home.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }
            if (Grid_Formulas.Visibility == Visibility.Visible)
            {
                isFormulas = false;
                Btn_Formulas.Style = Application.Current.Resources["Style_Button_TextButtonRectangleEllipse"] as Style;
                Grid_Formulas.Visibility = Visibility.Hidden;
                Btn_Formulas.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }
            if (Grid_View.Visibility == Visibility.Visible)
            {
                isView = false;
                Btn_View.Style = Application.Current.Resources["Style_Button_TextButtonRectangleEllipse"] as Style;
                Grid_View.Visibility = Visibility.Hidden;
                Btn_View.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }
        }

        //Collapse second general class
        private void CloseRow2AllWindow()
        {
            // Each visible tool panel is hidden, its flag cleared, its button style reset, and its
            // icon repainted in the plain color (white on dark, black on light). Panels that are
            // already hidden are left as they are, icons included.
            if (Grid_FontEditor.Visibility == Visibility.Visible)
            {
                isFontEditor = false;
                Btn_Home_FontEditor.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                // Every branch fetches the theme again, so the repaint always uses the theme in
                // effect at the time of the call.
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                }
                Grid_FontEditor.Visibility = Visibility.Hidden;
            }
            if (Grid_FontSize.Visibility == Visibility.Visible)
            {
                isFontSize = false;
                Btn_Home_FontSize.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                }
                Grid_FontSize.Visibility = Visibility.Hidden;
            }
            if (Grid_FontColor.Visibility == Visibility.Visible)
            {
                isFontColor = false;
                Btn_Home_FontColor.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    // The font-color and fill-color icons are always repainted with
                    // ChangePixelDoubleColor, here and in every other method. All other icons use
                    // ChangePixelColor.
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                }
                Grid_FontColor.Visibility = Visibility.Hidden;
            }
            if (Grid_FillColor.Visibility == Visibility.Visible)
            {
                isFillColor = false;
                Btn_Home_FillColor.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                }
                Grid_FillColor.Visibility = Visibility.Hidden;
            }
            if (Grid_Borders.Visibility == Visibility.Visible)
            {
                isBorders = false;
                Btn_Home_Borders.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                }
                Grid_Borders.Visibility = Visibility.Hidden;
            }
            if (Grid_Align.Visibility == Visibility.Visible)
            {
                isAlign = false;
                Btn_Home_Align.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                }
                Grid_Align.Visibility = Visibility.Hidden;
            }
            if (Grid_Insert.Visibility == Visibility.Visible)
            {
                isInsert = false;
                Btn_Home_Insert.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                }
                Grid_Insert.Visibility = Visibility.Hidden;
            }
            if (Grid_Formula.Visibility == Visibility.Visible)
            {
                isFormula = false;
                Btn_Formula.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                }
                Grid_Formula.Visibility = Visibility.Hidden;
            }
            // With no flag for the freeze panel, this branch only resets the style, the icon and
            // the visibility.
            if (Grid_Freeze_panel.Visibility == Visibility.Visible)
            {
                Btn_Freeze_panel.Style = Application.Current.Resources["Style_Button_ImageButtonPressedWithGreenRectangle"] as Style;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }
                Grid_Freeze_panel.Visibility = Visibility.Hidden;
            }
        }

        //Function Handle
        private void Btn_Save_Click(object sender, RoutedEventArgs e)
        {
            // Save and collapse go through generalClass rather than excelPlugins. The log line and
            // analytics event come only after the send call returns.
            generalClass.Send_Save();
            ETWLog.Log.Message("SAVE");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "SAVE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FUNCTION_PAGE, 1);

        }

        private void Btn_Ribbon_Click(object sender, RoutedEventArgs e)
        {
            generalClass.Send_Ribbon();
            ETWLog.Log.Message("COLLAPSE");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "COLLAPSE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FUNCTION_PAGE, 1);
        }

        private void Btn_Numkey_Click(object sender, RoutedEventArgs e)
        {
            // Reports the entry into the pad every time the pad opens. This is separate from the
            // first-key event that BI_Numkey_First_Click sends later.
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "NUMBER_KEY_ENTER_PAGE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FUNCTION_PAGE, 1);
            Numkey_First_click_flag = true; //because can leave NUMKEY PAGE then come,so flag must be true

            // Shows exactly one decimal-separator key: the dot key where LanguageManager reports a
            // dot region, otherwise the comma key.
            if (LanguageManager.IsDotRegion)
            {
                Btn_Numkey_Dot.Visibility = Visibility.Visible;
                Btn_Numkey_Comma.Visibility = Visibility.Hidden;
            }
            else
            {
                Btn_Numkey_Dot.Visibility = Visibility.Hidden;
                Btn_Numkey_Comma.Visibility = Visibility.Visible;
            }

            // While the pad is visible, an OTHER foreground notice leaves ForegroundNotTargetMask
            // hidden.
            NumKey.Visibility = Visibility.Visible;



        }

        #endregion

        #region Window_Event

        private void Btn_Home_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing while Home is already the open tab, so repeated taps do not reset its
            // tool panel.
            if (!isHome)
            {
                // Closing everything first clears all tab flags and hides every panel, so the
                // steps below start from an empty row.
                CloseRow1AllWindow();

                isHome = true;
                Grid_Home.Visibility = Visibility.Visible;
                // The brush made here is replaced in both branches. The Home text and the
                // font-editor icon get the same tint, matching the start-up state set in
                // OnSourceInitialized.
                SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                Btn_Home.FontWeight = FontWeights.Bold;
                Btn_Formulas.FontWeight = FontWeights.Normal;
                Btn_View.FontWeight = FontWeights.Normal;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 255, 96);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 64, 255, 96));
                    Btn_Home.Foreground = foreground;
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 115, 57);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                    Btn_Home.Foreground = foreground;
                }
                // Home opens with the font-editor panel shown. Formulas opens the formula panel
                // and View opens the freeze panel in the same way.
                Grid_FontEditor.Visibility = Visibility.Visible;
            }
        }



        private void Btn_Formulas_Click(object sender, RoutedEventArgs e)
        {
            // Same steps as Btn_Home_Click, for the Formulas tab and the formula icon and panel.
            if (!isFormulas)
            {
                CloseRow1AllWindow();

                isFormulas = true;
                Grid_Formulas.Visibility = Visibility.Visible;
                SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                Btn_Home.FontWeight = FontWeights.Normal;
                Btn_Formulas.FontWeight = FontWeights.Bold;
                Btn_View.FontWeight = FontWeights.Normal;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 64, 255, 96);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 64, 255, 96));
                    Btn_Formulas.Foreground = foreground;
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 115, 57);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                    Btn_Formulas.Foreground = foreground;
                }
                Grid_Formula.Visibility = Visibility.Visible;
            }
        }

        private void Btn_View_Click(object sender, RoutedEventArgs e)
        {
            // Same steps as Btn_Home_Click, for the View tab and the freeze icon and panel.
            if (!isView)
            {
                CloseRow1AllWindow();

                isView = true;
                Grid_View.Visibility = Visibility.Visible;
                SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                Btn_Home.FontWeight = FontWeights.Normal;
                Btn_Formulas.FontWeight = FontWeights.Normal;
                Btn_View.FontWeight = FontWeights.Bold;
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 64, 255, 96);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 64, 255, 96));
                    Btn_View.Foreground = foreground;
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 115, 57);
                    foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                    Btn_View.Foreground = foreground;
                }
                Grid_Freeze_panel.Visibility = Visibility.Visible;
            }
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            // The flag is cleared before Shutdown, so Window_Closed, which runs when Shutdown
            // closes this window, does not also report an automatic exit.
            Close_by_Auto = false;
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "EXIT_MANUAL", BI_BEHAVIOR.Exit, BI_PAGES.SELDELOR_EXCEL_CONTROLLER_PAGE, 1);
            // The same release pair as the other exit paths: the open notice, then the close
            // notice, both in NoControlBySeldeLor mode.
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
            System.Windows.Application.Current.Shutdown();

        }

        //Transfer ImageButton_background
        private void Btn_Row2BG_Click(object sender, RoutedEventArgs e)
        {
            // Tapping the background of the tool row closes whichever tool panel is open and
            // repaints its icon plain.
            CloseRow2AllWindow();
        }

        private void Btn_Home_FontEditor_Click(object sender, RoutedEventArgs e)
        {
            // Each tool button closes all panels, tints its own icon and shows its panel. Tapping
            // the button of the open panel closes it and opens it again, so it stays open and
            // tinted.
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 115, 57);
            }

            Grid_FontEditor.Visibility = Visibility.Visible;
        }

        private void Btn_Home_FontSize_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 115, 57);
            }
            Grid_FontSize.Visibility = Visibility.Visible;
        }

        private void Btn_Home_FontColor_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                // Uses the double-color repaint, like every other call for this icon and for the
                // fill-color icon.
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 115, 57);
            }
            Grid_FontColor.Visibility = Visibility.Visible;
        }

        private void Btn_Home_FillColor_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 115, 57);
            }
            Grid_FillColor.Visibility = Visibility.Visible;
        }

        private void Btn_Home_Borders_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 115, 57);
            }
            Grid_Borders.Visibility = Visibility.Visible;
        }

        private void Btn_Home_Align_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 115, 57);
            }
            Grid_Align.Visibility = Visibility.Visible;
        }

        private void Btn_Home_Insert_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 115, 57);
            }
            Grid_Insert.Visibility = Visibility.Visible;

        }

        private void Btn_Home_MergeCells_Click(object sender, RoutedEventArgs e)
        {
            // Merges through the same helper call as Btn_Insert_MergeCell_Click, but without the
            // log line and MERGE event that handler adds.
            excelPlugins.Excel_MergeCell();
        }

        private void Btn_Formula_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 115, 57);
            }
            Grid_Formula.Visibility = Visibility.Visible;
        }

        private void Btn_Formulas_AutoSum_Click(object sender, RoutedEventArgs e)
        {
            // Each formula button passes one ExcelFormulas value to the same helper method and
            // reports under its own event name on the formula page.
            excelPlugins.Excel_Formulas(ExcelFormulas.AutoSum);
            ETWLog.Log.Message("SUM");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "SUM", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FORMULA_PAGE, 1);
        }

        private void Btn_Formulas_AutoAverage_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Formulas(ExcelFormulas.AutoAverage);
            ETWLog.Log.Message("AVERAGE");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "AVERAGE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FORMULA_PAGE, 1);
        }

        private void Btn_Formulas_AutoCount_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Formulas(ExcelFormulas.AutoCount);
            ETWLog.Log.Message("COUNT");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "COUNT", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FORMULA_PAGE, 1);
        }

        private void Btn_Formulas_AutoAnd_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Formulas(ExcelFormulas.AutoAnd);
            ETWLog.Log.Message("AND");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "AND", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FORMULA_PAGE, 1);
        }

        private void Btn_Freeze_panel_Click(object sender, RoutedEventArgs e)
        {
            CloseRow2AllWindow();
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 64, 255, 96);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 115, 57);
            }
            Grid_Freeze_panel.Visibility = Visibility.Visible;
        }

        private void Btn_View_FreezePanes_Panes_Click(object sender, RoutedEventArgs e)
        {
            // Each freeze action goes to its own excelPlugins method and is reported on the view
            // page.
            excelPlugins.Excel_FreezePanes();
            ETWLog.Log.Message("FREEZE_PANES");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FREEZE_PANES", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_VIEW_PAGE, 1);
        }

        private void Btn_View_Freeze_First_Row_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FreezeRows();
            ETWLog.Log.Message("FREEZE_FIRST_ROW");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FREEZE_FIRST_ROW", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_VIEW_PAGE, 1);
        }

        private void Btn_View_Freeze_First_Column_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FreezeColumns();
            ETWLog.Log.Message("FREEZE_FIRST_COLUMN");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FREEZE_FIRST_COLUMN", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_VIEW_PAGE, 1);
        }

        private void Btn_View_Freeze_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Sends no log line or analytics event, unlike the other freeze buttons.
            excelPlugins.Excel_FreezeCancel();
        }

        #region FontEditor

        //Bold
        private void Btn_FontEditor_Bold_Click(object sender, RoutedEventArgs e)
        {
            // All four style buttons report the same FONT_EDITOR event with the same page and
            // count, so analytics cannot tell them apart.
            excelPlugins.Excel_FontEditor(FontControl.Bold);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Italic
        private void Btn_FontEditor_Italic_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontEditor(FontControl.Italic);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Underline
        private void Btn_FontEditor_Underline_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontEditor(FontControl.Underline);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Strikethrough
        private void Btn_FontEditor_Strikethrough_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontEditor(FontControl.Strikethrough);
            ETWLog.Log.Message("FONT_EDITOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }


        #endregion

        #region FontColor
        //Font Color :Black
        private void Btn_FontColor_Black_Click(object sender, RoutedEventArgs e)
        {
            // ToOle turns an RGB color into the integer red + green*256 + blue*65536, and the
            // alpha is not included. For black this gives 0.
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 0, 0)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //White
        private void Btn_FontColor_White_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 255)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Darkred
        private void Btn_FontColor_DarkRed_Click(object sender, RoutedEventArgs e)
        {
            // Worked value: 192,0,0 gives 192 + 0*256 + 0*65536 = 192.
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 0, 0)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //red
        private void Btn_FontColor_Red_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 0, 0)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Orange
        private void Btn_FontColor_Orange_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Yellow
        private void Btn_FontColor_Yellow_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 0)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //LightGreen
        private void Btn_FontColor_LightGreen_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(146, 208, 80)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Green
        private void Btn_FontColor_Green_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 80)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //LightBlue
        private void Btn_FontColor_LightBlue_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 240)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Blue
        private void Btn_FontColor_Blue_Click(object sender, RoutedEventArgs e)
        {
            // Worked value: 0,112,192 gives 0 + 112*256 + 192*65536 = 28672 + 12582912 = 12611584.
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 112, 192)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Darkblue
        private void Btn_FontColor_DarkBlue_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 32, 96)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Purple
        private void Btn_FontColor_Purple_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FontColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(112, 48, 160)));
            ETWLog.Log.Message("FONT_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        #endregion

        #region FillColor
        //None
        private void Btn_FillColor_None_Click(object sender, RoutedEventArgs e)
        {
            // ToOle of any RGB color lies between 0 and 16777215, so -1 can never equal one of the
            // color values the other buttons pass.
            excelPlugins.Excel_FillColor(-1);
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Black
        private void Btn_FillColor_Black_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 0, 0)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //White
        private void Btn_FillColor_White_Click(object sender, RoutedEventArgs e)
        {
            // Worked value: 255,255,255 gives 255 + 65280 + 16711680 = 16777215, the largest value
            // ToOle can return for an RGB color.
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 255)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //DarkRed
        private void Btn_FillColor_DarkRed_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 0, 0)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Red
        private void Btn_FillColor_Red_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 0, 0)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Orange
        private void Btn_FillColor_Orange_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Yellow
        private void Btn_FillColor_Yellow_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 0)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //LightGreen
        private void Btn_FillColor_LightGreen_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(146, 208, 80)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Green
        private void Btn_FillColor_Green_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 80)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //LightBlue
        private void Btn_FillColor_LightBlue_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 240)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Blue  
        private void Btn_FillColor_Blue_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 112, 192)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //DarkBlue
        private void Btn_FillColor_DarkBlue_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 32, 96)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        //Purple
        private void Btn_FillColor_Purple_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_FillColor(System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(112, 48, 160)));
            ETWLog.Log.Message("FILL_COLOR");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FILL_COLOR", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        #endregion

        #region Borders
        private void Btn_Borders_Top_Click(object sender, RoutedEventArgs e)
        {
            // Each border button calls its own excelPlugins method, and all of them report the
            // same BORDERS event.
            excelPlugins.Excel_Borders_Top();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Borders_Bottom_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Borders_Bottom();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Borders_Left_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Borders_Left();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);

        }

        private void Btn_Borders_Right_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Borders_Right();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Borders_Outside_Click(object sender, RoutedEventArgs e)
        {
            // The outside button maps to Excel_Borders_Around, and the thick-outside button below
            // maps to Excel_Borders_BigAround.
            excelPlugins.Excel_Borders_Around();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Borders_ThickOutside_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Borders_BigAround();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Borders_AllBorders_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Borders_All();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Borders_NoBorders_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Borders_None();
            ETWLog.Log.Message("BORDERS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "BORDERS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }
        #endregion

        #region Align

        private void Btn_Align_Top_Click(object sender, RoutedEventArgs e)
        {
            // Top, middle and bottom pass vertical alignment values, and left, center and right
            // below pass horizontal ones, all through Excel_Alignment and the same ALIGN event.
            excelPlugins.Excel_Alignment(ExcelAligment.VAlignTop);
            ETWLog.Log.Message("ALIGN");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "ALIGN", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Align_Middle_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Alignment(ExcelAligment.VAlignCenter);
            ETWLog.Log.Message("ALIGN");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "ALIGN", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Align_Bottom_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Alignment(ExcelAligment.VAlignBottom);
            ETWLog.Log.Message("ALIGN");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "ALIGN", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }


        private void Btn_Align_Left_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Alignment(ExcelAligment.HAlignLeft);
            ETWLog.Log.Message("ALIGN");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "ALIGN", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Align_Center_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Alignment(ExcelAligment.HAlignCenter);
            ETWLog.Log.Message("ALIGN");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "ALIGN", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Align_Right_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_Alignment(ExcelAligment.HAlignRight);
            ETWLog.Log.Message("ALIGN");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "ALIGN", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);

        }
        #endregion

        #region Insert
        private void Btn_Insert_InsertRow_Click(object sender, RoutedEventArgs e)
        {
            // Row and column inserts share the INSERT_ROW_COLUMNS event. Merge below reports its
            // own MERGE event.
            excelPlugins.Excel_InsertRow();
            ETWLog.Log.Message("INSERT_ROW_COLUMNS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "INSERT_ROW_COLUMNS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Insert_InsertColumn_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_InsertColumn();
            ETWLog.Log.Message("INSERT_ROW_COLUMNS");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "INSERT_ROW_COLUMNS", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        private void Btn_Insert_MergeCell_Click(object sender, RoutedEventArgs e)
        {
            excelPlugins.Excel_MergeCell();
            ETWLog.Log.Message("MERGE");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "MERGE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }


        #endregion

        #region Number Key

        private void Btn_NumKeyBack_Click(object sender, RoutedEventArgs e)
        {
            // Hides the pad but leaves Numkey_First_click_flag as it is. The next entry sets the
            // flag to true again.
            NumKey.Visibility = Visibility.Hidden;
            
        }



        private void Btn_Numkey_0_Click(object sender, RoutedEventArgs e)
        {
            // Each key sends its keystroke through numKey, logs NUMBER_KEY, and then sends the
            // first-click event if this is the first key since the pad opened.
            numKey.Send_Numkey_0();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_1_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_1();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_2_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_2();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_3_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_3();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_4_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_4();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_5_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_5();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_6_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_6();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_7_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_7();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_8_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_8();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_9_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_9();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        /// <summary>
        /// The dot and comma keys call different numKey methods. Only one of them is visible,
        /// chosen each time the pad opens.
        /// </summary>
        private void Btn_Numkey_Dot_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Point();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_Comma_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Comma();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();

        }

        private void Btn_Numkey_Slash_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Divide();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }


        private void Btn_Numkey_Multiply_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Multiply();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_Subtract_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Subtract();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_Plus_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Add();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_Equal_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Equal();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_Percent_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Percent();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_Delete_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Back();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        private void Btn_Numkey_Enter_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Enter();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        /// <summary>
        /// Sends NumLock through the helper service, then logs and reports the first click.
        /// </summary>
        private void Btn_Numkey_NumLK_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Numlk();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }

        /// <summary>
        /// Example: open the pad (flag true), then press 5 and 7. The press of 5 sends
        /// NUMBER_KEY_FIRST_CLICK and clears the flag, so the press of 7 only logs. Go back and
        /// reopen the pad, and the next key sends the event again.
        /// </summary>
        private void BI_Numkey_First_Click()
        {
            if (Numkey_First_click_flag)
            {
                BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "NUMBER_KEY_FIRST_CLICK", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_FUNCTION_PAGE, 1);
                Numkey_First_click_flag = false;
            }
        }

        #endregion

        #region FontSize
        private void Btn_FontSize_Value_Click(object sender, RoutedEventArgs e)
        {
            // The size comes from the button's label, so a button whose content is "14" sets size
            // 14. The handler must be attached to a Button whose content is a plain integer, or
            // the cast or Parse fails before anything is sent.
            int size = Int32.Parse((sender as Button).Content.ToString());
            excelPlugins.Excel_FontSize(size);
            ETWLog.Log.Message("FONT_SIZE");
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "FONT_SIZE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_HOREM_PAGE, 1);
        }

        #endregion
        #endregion

        #region Error_&_Link_Handle

        private void Excel_Btn_Link_Click(object sender, RoutedEventArgs e)
        {
            // Opens the link confirmation dialog and lifts the foreground mask so the dialog can
            // be used. Nothing is written until the confirm handler runs.
            Excel_LinkBG.Visibility = Visibility.Visible;
            Excel_LinkKey.Visibility = Visibility.Visible;
            ForegroundNotTargetMask.Visibility = Visibility.Hidden;
        }

        private void Excel_Btn_Unlink_Click(object sender, RoutedEventArgs e)
        {
            // Unlinking writes "false" and tells the service to reload the setting, with an empty
            // string as the payload. The next start reads this value to choose which link button
            // to show.
            IniWriteValue("SetExcelFlag", "flag", "false");
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, String.Empty, 0);
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "LINK_DISABLE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_CONTROLLER_PAGE, 1);
            Excel_Btn_UnLink.Visibility = Visibility.Hidden;
            Excel_Btn_Link.Visibility = Visibility.Visible;
            ForegroundNotTargetMask.Visibility = Visibility.Hidden;
        }

        private void Excel_Button_Link_Confirm(object sender, RoutedEventArgs e)
        {
            // Confirming writes "true", notifies the service in the same way as unlinking, closes
            // the dialog and swaps the link buttons.
            IniWriteValue("SetExcelFlag", "flag", "true");
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, String.Empty, 0);
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "LINK_ENABLE", BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_CONTROLLER_PAGE, 1);
            Excel_LinkBG.Visibility = Visibility.Hidden;
            Excel_LinkKey.Visibility = Visibility.Hidden;
            Excel_Btn_UnLink.Visibility = Visibility.Visible;
            Excel_Btn_Link.Visibility = Visibility.Hidden;
            ForegroundNotTargetMask.Visibility = Visibility.Hidden;

        }

        private void Excel_Button_Link_Cancel(object sender, RoutedEventArgs e)
        {
            // Cancel closes the dialog and writes nothing, so the link state stays as it was.
            Excel_LinkBG.Visibility = Visibility.Hidden;
            Excel_LinkKey.Visibility = Visibility.Hidden;
            ForegroundNotTargetMask.Visibility = Visibility.Hidden;
        }
        #endregion

        #region Ini_File_Handle

        /// <summary>
        /// The path is static, so IniFile changes it for every instance and for both IniReadValue
        /// and IniWriteValue.
        /// </summary>
        private static string iniPath = "C:\\ProgramData\\BRIVERIA\\ScreenXpert\\SeldeLorSetting.ini";

        // 每次从ini中读取多少字节
        private const int MAX_PATH = 260;

        #region 取出 setting 的路徑
        public void IniFile(string INIPath)
        {
            // Replaces the shared path from then on. OnSourceInitialized has already read and
            // possibly written the flags at the old path.
            iniPath = INIPath;
        }
        #endregion

        #region 寫 setting 的檔案
        // 定義 API 函數
        [DllImport("kernel32", CharSet = CharSet.Unicode)]//返回0表示失敗，非0為成功
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        // 把INI文件讀入緩存
        [DllImport("kernel32", CharSet = CharSet.Unicode)]
        private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
        // 寫入INI文件
        /// <summary>
        /// 寫INI文件
        /// </summary>
        /// <param name="Section">段落</param>
        /// <param name="Key">鍵</param>
        /// <param name="Value">值</param>

        public void IniWriteValue(string Section, string Key, string Value)
        {
            // Writes Key=Value under Section in the file at iniPath through the Win32 profile API.
            // Callers in this class pass "true" or "false".
            WritePrivateProfileString(Section, Key, Value, iniPath);
        }
        #endregion

        #region 讀 setting 的檔案
        /// <summary>
        /// 讀出INI文件
        /// </summary>
        /// <param name="Section">段落</param>
        /// <param name="Key">鍵</param>
        public string IniReadValue(string Section, string Key)
        {
            // The buffer and the size argument count characters, which are UTF-16 units under
            // CharSet.Unicode. A value longer than 259 characters comes back cut to 259.
            StringBuilder temp = new StringBuilder(MAX_PATH);
            // A missing file, section or key gives the empty default, so the result is never null.
            GetPrivateProfileString(Section, Key, "", temp, MAX_PATH, iniPath);
            return temp.ToString();
        }
        #endregion
        #endregion

        #region Control_CenterBySeldeLor

        /// <summary>
        /// Matches the Win32 COPYDATASTRUCT layout: a tag, a byte count and a pointer to the
        /// payload. WndProc reads only lpData.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// Payload layout: two inline strings of fixed size, 128 and 260 characters, then two ints
        /// and a handle. With CharSet.Auto the strings are UTF-16 on Windows, so the sender must
        /// use the same sizes and encoding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct StackRecord
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string command;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string data;
            /// <summary>
            /// WndProc reads only command and data. The cursor fields and the handle are carried in
            /// the record but not read in this class.
            /// </summary>
            public int cursorX;
            public int cursorY;
            public IntPtr hwnd;
        }

        #endregion

        #region General_Function

        #region Find_Excel_Main
        private void FindExcelMainProcess()
        {
            // The same search for a visible XLMAIN window as in Window_GotFocus. If a visible
            // window is found, nothing changes.
            IntPtr excel = IntPtr.Zero;
            while ((excel = WindowControlClass.FindWindowEx(IntPtr.Zero, excel, "XLMAIN", null)) != IntPtr.Zero)
            {
                if ((WindowControlClass.GetWindowLong(excel, WindowControlClass.GWL_STYLE) & WindowControlClass.WS_VISIBLE) != 0)
                {
                    break;
                }
            }
            // Excel is not found.
            if (excel == IntPtr.Zero)
            {
                // No visible spreadsheet window exists. The not-found mask is shown, the helper is
                // marked disconnected, and WS_EX_NOACTIVATE is cleared so the panel can take focus
                // for its own controls. While the mask is visible, Window_GotFocus does not try to
                // connect.
                this.Mask_Excel.Visibility = Visibility.Visible;
                if (excelPlugins != null)
                {
                    excelPlugins.isConnect = false;
                }

                WindowInteropHelper helper = new WindowInteropHelper(this);
                WindowControlClass.SetWindowLong(helper.Handle, WindowControlClass.GWL_EXSTYLE, WindowControlClass.GetWindowLong(helper.Handle, WindowControlClass.GWL_EXSTYLE) & (~WindowControlClass.WS_EX_NOACTIVATE));

                return;
            }
        }

        private void FindExcelWindow()
        {
            // Returns as soon as a visible spreadsheet window is found. Reaching the end of the
            // loop means none is left, and the panel releases itself and shuts down.
            IntPtr excel = IntPtr.Zero;
            while ((excel = WindowControlClass.FindWindowEx(IntPtr.Zero, excel, "XLMAIN", null)) != IntPtr.Zero)
            {
                if ((WindowControlClass.GetWindowLong(excel, WindowControlClass.GWL_STYLE) & WindowControlClass.WS_VISIBLE) != 0)
                {
                    return;
                }
            }
            //After close Excel....

            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
            // After the release pair, the spreadsheet process is ended through the helper, then
            // the application shuts down. ?. skips the kill when the helpers were never created.
            excelPlugins?.KillExcelProcess();
            System.Windows.Application.Current.Shutdown();
        }

        private void Excel_Button_OK(object sender, RoutedEventArgs e)
        {
            // Dismisses the not-found panel that a failed launch attempt shows.
            this.Excel_NotFound_BG.Visibility = Visibility.Hidden;
        }

        private void Excel_Button_Launch(object sender, MouseButtonEventArgs e)
        {
            // Tries two shell paths in turn. Process.Start throws when the shell cannot resolve a
            // path, so control moves to the next attempt, and if both fail the not-found panel is
            // shown.
            try
            {
                System.Diagnostics.Process Launch = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo StartInfo = new System.Diagnostics.ProcessStartInfo();
                StartInfo.UseShellExecute = true;
                StartInfo.FileName = @"shell:appsFolder\Microsoft.Office.Desktop_8wekyb3d8bbwe!Excel";
                Launch.StartInfo = StartInfo;
                Launch.Start();
                // Dispose frees only this Process object. The started program keeps running.
                Launch.Dispose();
                Office_INFO = "EXCEL_365_version";
            }
            catch (Exception)
            {
                try
                {
                    System.Diagnostics.Process Launch = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo StartInfo = new System.Diagnostics.ProcessStartInfo();
                    StartInfo.UseShellExecute = true;
                    StartInfo.FileName = @"shell:appsFolder\Microsoft.Office.EXCEL.EXE.15";
                    Launch.StartInfo = StartInfo;
                    Launch.Start();
                    Launch.Dispose();
                    Office_INFO = "EXCEL_2016_version";
                }
                catch (Exception)
                {
                    this.Excel_NotFound_BG.Visibility = Visibility.Visible;
                    Office_INFO = "Fail_NotFoundEXCEL";
                }

            }
            // Sent on every outcome, with the tag of the path that succeeded or the failure tag.
            BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_EXCEL, "LAUNCH_OFFICE_" + Office_INFO, BI_BEHAVIOR.Click, BI_PAGES.SELDELOR_EXCEL_CONTROLLER_PAGE, 1);
        }


        private void Switch_Theme()
        {

            // Repaints the tab text. The visible tab gets the tint and the other two go back to
            // ForegroundColorBrush. If no tab grid is visible, the tab text is left unchanged.
            if (this.Grid_Home.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 64, 255, 96));
                    Btn_Home.Foreground = foreground;
                }
                else
                {
                    SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                    Btn_Home.Foreground = foreground;
                }
                Btn_Formulas.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
                Btn_View.Foreground = this.FindResource("ForegroundColorBrush") as Brush;


            }

            if (this.Grid_Formulas.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 64, 255, 96));
                    Btn_Formulas.Foreground = foreground;
                }
                else
                {
                    SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                    Btn_Formulas.Foreground = foreground;
                }
                Btn_Home.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
                Btn_View.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
            }

            if (this.Grid_View.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 64, 255, 96));
                    Btn_View.Foreground = foreground;
                }
                else
                {
                    SolidColorBrush foreground = new SolidColorBrush(Color.FromArgb(255, 0, 115, 57));
                    Btn_View.Foreground = foreground;
                }
                Btn_Home.Foreground = this.FindResource("ForegroundColorBrush") as Brush;
                Btn_Formulas.Foreground = this.FindResource("ForegroundColorBrush") as Brush;

            }

            // For the visible tool panel, all nine row icons are repainted: its own in the tint
            // and the other eight plain. This restores the highlight that Load_Theme cleared just
            // before.
            if (this.Grid_FontEditor.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    // Example: with the font-editor panel open under Dark, the font-editor icon
                    // becomes 64,255,96 and the other eight become 255,255,255.
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 255, 96);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 115, 57);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }

            }

            if (this.Grid_FontSize.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 64, 255, 96);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 115, 57);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }

            }

            if (this.Grid_FontColor.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 64, 255, 96);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 115, 57);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }

            }

            if (this.Grid_FillColor.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 64, 255, 96);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 115, 57);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }

            }

            if (this.Grid_Borders.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 64, 255, 96);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 115, 57);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }

            }

            if (this.Grid_Align.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 64, 255, 96);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 115, 57);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }

            }

            if (this.Grid_Insert.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 64, 255, 96);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 115, 57);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }

            }

            if (this.Grid_Formula.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 64, 255, 96);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 115, 57);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                }
            }

            if (this.Grid_Freeze_panel.Visibility == Visibility.Visible)
            {
                Theme = this.FindResource("Theme") as string;
                if (Theme == "Dark")
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 64, 255, 96);
                }
                else
                {
                    ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                    ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                    ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 115, 57);
                }
            }
        }

        private void Load_Theme()
        {
            // Paints every icon once for the current theme. The two link buttons get the tint and
            // all other icons are plain. WndProc follows this with Switch_Theme, and
            // OnSourceInitialized tints the Home items by hand, because this method leaves nothing
            // highlighted.
            Theme = this.FindResource("Theme") as string;
            if (Theme == "Dark")
            {
                ThemeManager.ChangePixelColor(Excel_Btn_Link, Img_Unlink, 64, 255, 96);
                ThemeManager.ChangePixelColor(Excel_Btn_UnLink, Img_Link, 64, 255, 96);
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Bold, Img_font_editor_bold, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Italic, Img_font_editor_italic, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Underline, Img_font_editor_underline, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Strikethrough, Img_font_editor_strikethrough, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_Top, Img_borders_top, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_Bottom, Img_borders_bottom, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_Left, Img_borders_left, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_Right, Img_borders_right, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_Outside, Img_borders_outside, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_ThickOutside, Img_borders_thickoutside, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_AllBorders, Img_borders_borders, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Borders_NoBorders, Img_borders_noborder, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Align_Top, Img_align_top, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Align_Middle, Img_align_middle, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Align_Bottom, Img_align_bottom, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Align_Left, Img_align_left, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Align_Center, Img_align_center, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Align_Right, Img_align_right, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Insert_MergeCell, Img_cell_merge, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Insert_InsertRow, Img_cell_row, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Insert_InsertColumn, Img_cell_col, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoSum, Img_formula_sum, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoAverage, Img_formula_average, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoCount, Img_formula_count, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoAnd, Img_formula_and, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FreezePanes_Panes, Img_freeze_panes, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FreezePanes_FirstRow, Img_freeze_row, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_FreezePanes_FirstColumn, Img_freeze_col, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Save, Img_save, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Ribbon, Img_Collapse_PinRibbon, 255, 255, 255);
                ThemeManager.ChangePixelColor(Btn_Numkey, Img_numkey, 255, 255, 255);
            }
            else
            {
                // Light branch: the same buttons and images as the dark branch, with 0,115,57 for
                // the link buttons and black for everything else.
                ThemeManager.ChangePixelColor(Excel_Btn_Link, Img_Unlink, 0, 115, 57);
                ThemeManager.ChangePixelColor(Excel_Btn_UnLink, Img_Link, 0, 115, 57);
                ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Bold, Img_font_editor_bold, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Italic, Img_font_editor_italic, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Underline, Img_font_editor_underline, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FontEditor_Strikethrough, Img_font_editor_strikethrough, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
                ThemeManager.ChangePixelDoubleColor(Btn_Home_FillColor, Img_Home_FillColor, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Home_Borders, Img_Home_Borders, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_Top, Img_borders_top, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_Bottom, Img_borders_bottom, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_Left, Img_borders_left, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_Right, Img_borders_right, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_Outside, Img_borders_outside, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_ThickOutside, Img_borders_thickoutside, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_AllBorders, Img_borders_borders, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Borders_NoBorders, Img_borders_noborder, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Home_Align, Img_Home_Align, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Align_Top, Img_align_top, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Align_Middle, Img_align_middle, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Align_Bottom, Img_align_bottom, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Align_Left, Img_align_left, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Align_Center, Img_align_center, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Align_Right, Img_align_right, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Home_Insert, Img_Home_Insert, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Insert_MergeCell, Img_cell_merge, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Insert_InsertRow, Img_cell_row, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Insert_InsertColumn, Img_cell_col, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Formula, Img_Formula, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoSum, Img_formula_sum, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoAverage, Img_formula_average, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoCount, Img_formula_count, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Formulas_AutoAnd, Img_formula_and, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Freeze_panel, Img_Freeze_panel, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FreezePanes_Panes, Img_freeze_panes, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FreezePanes_FirstRow, Img_freeze_row, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_FreezePanes_FirstColumn, Img_freeze_col, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Save, Img_save, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Ribbon, Img_Collapse_PinRibbon, 0, 0, 0);
                ThemeManager.ChangePixelColor(Btn_Numkey, Img_numkey, 0, 0, 0);
            }
        }

        #endregion



      
        #endregion
    }
}
