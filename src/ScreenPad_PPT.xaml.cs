/*
 * Runs a maximized, borderless WPF panel that does not take activation and drives the PowerPoint
 * window behind it. Its buttons call PowerPointPlugins, GeneralClass and NumkeyClass to format
 * text and shapes, save, insert slides, start a slide show or send keypad keys, and command clicks
 * are reported through ETWLog and BIManager. Selection changes arrive through pptEvent and switch
 * the panel between its text and shape tab sets. A window-message hook receives copy-data records
 * that report foreground changes, theme changes or a kill request. The link flag lives in a shared
 * INI file; the feature service window is told to reload it and receives open and close messages
 * when the panel starts and when it exits. OnSourceInitialized installs the hook before
 * Window_Loaded creates the helper objects, so code reached from messages checks pptPlugins for
 * null.
 */
using BusinessIntelligenceCollection;
using BusinessIntelligenceCollection.Collection;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using System.Windows.Media;

namespace ScreenPad_Office
{
	/// <summary>
	///  ScreenPad_PPT.xaml 的互動邏輯
	/// </summary>
	public partial class ScreenPad_PPT : System.Windows.Window
	{
		//BI
		public BITrackingManager tracker;

		//CommandBar
		internal struct COPYDATASTRUCT
		{
			/// <summary>
			/// Laid out like the Win32 COPYDATASTRUCT that arrives in lParam; WndProc reads only
			/// lpData and treats the block it points to as a StackRecord.
			/// </summary>
			public IntPtr dwData;
			/// <summary>
			/// Byte count of the block at lpData, as filled in by the sender.
			/// </summary>
			public int cbData;
			public IntPtr lpData;
		}

		/// <summary>
		/// Sequential layout with fixed inline strings lets Marshal.PtrToStructure read the record
		/// directly from the sender's buffer, so the sender must use the same field order and
		/// character width: 128 characters for command, 260 for data, with CharSet.Auto resolving
		/// to Unicode on current Windows.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
		public struct StackRecord
		{
			/// <summary>
			/// ByValTStr stops at the first null inside the fixed 128 slots, so a command such as
			/// "ForegroundChange" arrives as an ordinary string that can be compared with ==.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
			public string command;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
			public string data;
			/// <summary>
			/// The cursor position and window handle travel with the record, but this file reads
			/// only command and data.
			/// </summary>
			public int cursorX;
			public int cursorY;
			public IntPtr hwnd;
		}

		// save the state our program.
		static string iniPath = "C:\\ProgramData\\BRIVERIA\\ScreenXpert\\SeldeLorSetting.ini";

		//Btn Image Light
		public string Img_Text_FontEditor = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_font editor.png";
		/// <summary>
		/// Pack URIs for the tab icons; each is handed to ThemeManager together with its button and
		/// an RGB triple whenever the theme or the active tab changes.
		/// </summary>
		public string Img_Text_FontSize = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_font size.png";
		public string Img_Text_FontColor = "pack://application:,,,/Images/Computex/PPT/Light/briveria_power point_Font color.png";

		public string Img_Shape_ScaleItem = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_scale item.png";
		public string Img_Shape_RotateItem = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_rotate item_rotate item.png";
		public string Img_Shape_Shadow = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_shadow.png";
		public string Img_Shape_Transparent = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_transparency.png";
		/// <summary>
		/// These two images sit outside the PPT folder; Load_Theme draws PPT_Btn_Link with
		/// Img_Unlink and PPT_Btn_UnLink with Img_Link.
		/// </summary>
		public string Img_Link = "pack://application:,,,/Images/Computex/briveria_sp_link.png";
		public string Img_Unlink = "pack://application:,,,/Images/Computex/briveria_sp_unlink.png";

		//Text -> FontEditor
		public string Img_font_editor_bold = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_font editor_bold.png";
		public string Img_font_editor_italic = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_font editor_italic.png";
		public string Img_font_editor_strikethrough = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_font editor_strikethrough.png";
		public string Img_font_editor_underline = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_font editor_underline.png";

		//Shape -> Scale
		public string Img_minus = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_minus.png";
		/// <summary>
		/// Icons of the scale sub-panel's buttons, whose handlers Minus_Click and Plus_Click shrink
		/// or grow the selected shape by ten percent per click.
		/// </summary>
		public string Img_plus = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_plus.png";

		//Shape -> RotateItem
		public string Img_RotateItem_RotateRight90 = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_rotate item_rotate right 90.png";
		/// <summary>
		/// Icons of the rotate sub-panel, recolored only by Load_Theme, never given the accent.
		/// </summary>
		public string Img_RotateItem_RotateLeft90 = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_rotate item_rotate left 90.png";
		public string Img_RotateItem_FlipVertical = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_rotate item_flip vertical.png";
		public string Img_RotateItem_FlipHorizontal = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_rotate item_flip horizontal.png";

		//Shape -> Shadow
		public string Img_Shadow_UpperRight = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_upper right shadow.png";
		public string Img_Shadow_LowerRight = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_lower right shadow.png";
		public string Img_Shadow_UpperLeft = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_upper left shadow.png";
		public string Img_Shadow_LowerLeft = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_lower left shadow.png";

		//Others
		public string Img_save = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_save.png";
		/// <summary>
		/// This path points into the Word image folder rather than the PPT one.
		/// </summary>
		public string Img_Collapse_PinRibbon = "pack://application:,,,/Images/Computex/Word/Light/briveria_sp_word_collapse _ pin the ribbon.png";
		public string Img_InsertSlide = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_insert a slide.png";
		public string Img_SlideShow = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_power point_slide show.png";
		public string Img_numkey = "pack://application:,,,/Images/Computex/PPT/Light/briveria_sp_ppt_numberkey.png";

		//NumKey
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

		//PPT
		private const int MAX_PATH = 260;
		/// <summary>
		/// Defaults to true, so any close that no handler has already reported counts as automatic
		/// in Window_Closed.
		/// </summary>
		private bool Close_by_Auto = true;

		/// <summary>
		/// CloseRow2AllWindow sets isFontEditor through isRotateItem back to false when it hides
		/// the matching sub-panel.
		/// </summary>
		private bool isFontEditor = false;
		private bool isFontSize = false;
		private bool isFontColor = false;
		private bool isScaleItem = false;
		private bool isRotateItem = false;
		private bool isShadow = false;
		private bool isTransparent = false;

		/// <summary>
		/// Last size read from the selected shape; Minus_Click and Plus_Click refresh it before
		/// each step, so successive clicks compound: 100 becomes 90, then 81.
		/// </summary>
		private double scaleItem_Width = 0;
		private double scaleItem_Height = 0;

		private bool isNumkey_NumLk = false;
		/// <summary>
		/// Armed by Btn_Numkey_Click and cleared by the first key press, so NUMBER_KEY_FIRST_CLICK
		/// goes out once per keypad opening.
		/// </summary>
		private bool Numkey_First_click_flag = false;

		/// <summary>
		/// Created in Window_Loaded, which runs after OnSourceInitialized has already hooked
		/// WndProc, so code reachable from window messages has to allow null.
		/// </summary>
		private PowerPointPlugins pptPlugins = null;
		private GeneralClass generalClass = null;
		private NumkeyClass numKey = null;

		/// <summary>
		/// Copy of the INI link flag; only the exact text "true" means linked, and an absent key
		/// reads back as an empty string.
		/// </summary>
		private string PowerPointFlag = "";
		/// <summary>
		/// Set from the constructor argument; chooses LAUNCH_MANUAL over LAUNCH_AUTO and makes
		/// OnSourceInitialized check for a visible PowerPoint frame at startup.
		/// </summary>
		private bool Launch_by_ControlCenter = false;

		/// <summary>
		/// Suffix for the LAUNCH_OFFICE_ event, set by whichever launch attempt succeeds, or to the
		/// not-found value when both fail.
		/// </summary>
		private string Office_INFO = "";

		/// <summary>
		/// Cached value of the "Theme" resource. Methods reread it before each use because a
		/// ThemeChanged message can swap the dictionary at any time; only "Dark" selects the dark
		/// colors, and any other value falls through to the light ones.
		/// </summary>
		public string Theme;

		/// <summary>
		/// Keeps the panel out of the taskbar and only stores the flag, which OnSourceInitialized
		/// and Window_Loaded read later.
		/// </summary>
		public ScreenPad_PPT(bool flag)
		{
			InitializeComponent();
			ShowInTaskbar = false;
			Launch_by_ControlCenter = flag;
		}

		/// <summary>
		/// Reconnects whenever the panel gains focus while disconnected. If InitialPPTComObject(5)
		/// succeeds, the loop visits each top-level window of class PPTFrameClass and returns as
		/// soon as one has WS_VISIBLE; a failed connect leaves the panel open untouched. pptPlugins
		/// is assigned in Window_Loaded and used here without a null check.
		/// </summary>
		private void Window_GotFocus(object sender, RoutedEventArgs e)
		{
			if (pptPlugins.isConnect == false)
			{
				if (pptPlugins.InitialPPTComObject(5))
				{
					IntPtr foregroundHwnd = IntPtr.Zero;
					while (true)
					{
						// Passing the previous handle as the child-after argument resumes the
						// search after it, so each frame is visited once and IntPtr.Zero ends the
						// walk.
						foregroundHwnd = WindowControlClass.FindWindowEx(IntPtr.Zero, foregroundHwnd, "PPTFrameClass", null);
						if (foregroundHwnd != IntPtr.Zero)
						{
							//找到PowerPoint，並且為前端應用程式
							if ((WindowControlClass.GetWindowLong(foregroundHwnd, WindowControlClass.GWL_STYLE) & WindowControlClass.WS_VISIBLE) != 0)
							{
								return;
							}
							// A hidden frame does not count; the search moves past it to the next
							// one.
							continue;
						}
						break;
					}
					// Reached only when the connection succeeded but no presentation window is
					// visible. The panel then reports an automatic exit, once, and closes.
					BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "EXIT_AUTO", BI_BEHAVIOR.Exit, BI_PAGES.PPT_INTRO, 1);
					Close_by_Auto = false;

					// The window title and the no-control mode go with both messages; the exit
					// paths in Window_GotFocus, WndProc, Btn_Close_Click and Unhandled_Exception
					// all send this same pair before shutting down.
					SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
					SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);

					Application.Current.Shutdown();
				}
			}
		}

		/// <summary>
		/// Maximizes the panel, creates the three helper objects, subscribes PPTEvent to PowerPoint
		/// notifications and then reports the launch kind. Because it runs after
		/// OnSourceInitialized, anything done there that needs pptPlugins still sees null.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			(sender as Window).WindowState = WindowState.Maximized;
			// Handlers other than WndProc and FindPPTMainProcess call pptPlugins without a null
			// check, so they rely on this assignment having run.
			pptPlugins = new PowerPointPlugins();

			//註冊PowerPoint事件
			pptPlugins.pptEvent += new EventHandler(PPTEvent);

			generalClass = new GeneralClass();

			numKey = new NumkeyClass();

			ETWLog.Log.Message("LAUNCH");

			// The launch kind changes only the reported event name here; the startup PowerPoint
			// check happens in OnSourceInitialized.
			if (Launch_by_ControlCenter == true)
			{
				BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "LAUNCH_MANUAL", BI_BEHAVIOR.Launch, BI_PAGES.PPT_INTRO, 1);
			}
			else
			{
				BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "LAUNCH_AUTO", BI_BEHAVIOR.Launch, BI_PAGES.PPT_INTRO, 1);
			}
		}

		/// <summary>
		/// Runs once the Win32 handle exists, which is why the style bits and the message hook are
		/// set here rather than in the constructor. It then announces the panel to the feature
		/// service, loads or creates the link setting, checks for PowerPoint when launched with the
		/// flag, and paints the initial theme.
		/// </summary>
		protected override void OnSourceInitialized(EventArgs e)
		{
			base.OnSourceInitialized(e);

			//Remove the sizing border
			WindowInteropHelper wndHelper = new WindowInteropHelper(this);
			// The read-modify-write through GetWindowLong and SetWindowLong keeps all other style
			// bits; only WS_THICKFRAME is masked off.
			WindowControlClass.SetWindowLong(wndHelper.Handle, WindowControlClass.GWL_STYLE,
				WindowControlClass.GetWindowLong(wndHelper.Handle, WindowControlClass.GWL_STYLE) &
				~WindowControlClass.WS_THICKFRAME);

			//Do not activate the window when it is clicked
			WindowControlClass.SetWindowLong(wndHelper.Handle, WindowControlClass.GWL_EXSTYLE,
				WindowControlClass.GetWindowLong(wndHelper.Handle, WindowControlClass.GWL_EXSTYLE) |
				WindowControlClass.WS_EX_NOACTIVATE);

			//Debug 當軟體非正常關閉，進入下方的 function
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Unhandled_Exception);

			//Set hook for receiving message from system
			HwndSource source = PresentationSource.FromVisual(this) as System.Windows.Interop.HwndSource;
			// From here on WndProc sees every message sent to this window, even before
			// Window_Loaded has created pptPlugins.
			source.AddHook(WndProc);

			// At startup the pair goes with the control mode, the counterpart of the no-control
			// pair that the exit paths send.
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.ControlBySeldeLor);
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.ControlBySeldeLor);

			//讀取PPT Link 狀態
			PowerPointFlag = IniReadValue("SetPowerPointFlag", "flag");

			// If the file is missing, the read above has already returned an empty string; the
			// else branch then creates the file with all three flags set to "false".
			if (System.IO.File.Exists(iniPath))
			{
				// Any value other than exactly "true", including "True" or an empty string, shows
				// the Link button.
				if (PowerPointFlag == "true")
				{
					PPT_Btn_Link.Visibility = Visibility.Collapsed;
					PPT_Btn_UnLink.Visibility = Visibility.Visible;
				}
				else
				{
					PPT_Btn_Link.Visibility = Visibility.Visible;
					PPT_Btn_UnLink.Visibility = Visibility.Collapsed;
				}
			}
			else
			{
				// Writes the Word and Excel sections as well, so the shared file starts with all
				// three flags; WritePrivateProfileString creates the file when its folder exists.
				// The feature service is then told to reload the settings.
				IniWriteValue("SetWordFlag", "flag", "false");
				IniWriteValue("SetExcelFlag", "flag", "false");
				IniWriteValue("SetPowerPointFlag", "flag", "false");

				SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, "", 0);
			}

			//由 Control Center 啟動，檢查 PowerPoint 是否已經啟動
			if (Launch_by_ControlCenter == true)
			{
				// pptPlugins is still null at this point, so FindPPTMainProcess can only show the
				// mask and skips resetting the connection flag.
				FindPPTMainProcess();
			}

			// Load_Theme paints every icon in its neutral color, so the Font Editor accent has to
			// be applied after it or it would be overwritten.
			Load_Theme();
			Theme = FindResource("Theme") as string;

			// 255,175,64 is the accent for the dark theme and 217,54,0 for the light one; neutral
			// icons are white in dark and black in light, and these triples recur throughout the
			// file.
			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 217, 54, 0);
			}
		}

		/// <summary>
		/// Reports the crash, tells the service the panel is gone with the 0 pair, then exits with
		/// code 1. Environment.Exit is used so no further handlers run on the failing state. The
		/// title is read on the window's thread, since the exception may come from another thread.
		/// </summary>
		void Unhandled_Exception(object sender, UnhandledExceptionEventArgs e)
		{
			ETWLog.Log.Unhandled_Exception();

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "Unhandled_Exception", BI_BEHAVIOR.ErrorLog, BI_PAGES.ERROR);

			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, Dispatcher.Invoke(() => this.Title), (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, Dispatcher.Invoke(() => this.Title), (int)SendMessageManager.MsgMode.NoControlBySeldeLor);

			Environment.Exit(1);
		}

		private void Window_Closed(object sender, EventArgs e)
		{
			// Btn_Close_Click and Window_GotFocus clear this flag once they have reported the exit,
			// so it is not logged again here as EXIT_AUTO.
			if (Close_by_Auto == true)
			{
				BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "EXIT_AUTO", BI_BEHAVIOR.Exit, BI_PAGES.PPT_INTRO, 1);
			}

			// Application.Shutdown ends the whole process, not just this window.
			Application.Current.Shutdown();
		}

		/// <summary>
		/// Maps PowerPoint selection states to the visible tab set: text, slide and any unlisted
		/// status show the text tabs with Font Editor open, a shape shows the shape tabs with Scale
		/// open, and OPENED and CLOSED change nothing. A tab set that is already visible is left
		/// alone, so repeated selections keep whichever sub-panel the user opened.
		/// </summary>
		private void PPTEvent(object sender, EventArgs e)
		{
			// The event can be raised off the UI thread, and the visibility checks read the panel,
			// which only its own thread may do, so the handler first moves to the panel's thread.
			// Every branch that changes the UI then posts the change at Send priority, ahead of
			// other queued work. The switch itself can safely run twice.
			if (!Dispatcher.CheckAccess())
			{
				Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new System.Action(() => PPTEvent(sender, e)));
				return;
			}
			// The arguments must be PPTEventArgs; any other type leaves status null and the switch
			// throws.
			PPTEventArgs status = e as PPTEventArgs;
			switch (status.pptStatus)
			{
				case PPTStatus.SELECT_TEXT:
					if (Grid_Text.Visibility != Visibility.Visible)
					{
						Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new System.Action(() =>
						{
							// Closing the open sub-panel first resets its tab icon to neutral, so
							// the accent set below is the only one left.
							CloseRow2AllWindow();
							Grid_Text.Visibility = Visibility.Visible;
							Grid_Shape.Visibility = Visibility.Collapsed;

							Grid_FontEditor.Visibility = Visibility.Visible;
							Grid_ScaleItem.Visibility = Visibility.Collapsed;

							Theme = FindResource("Theme") as string;

							if (Theme == "Dark")
							{
								ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 175, 64);
							}
							else
							{
								ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 217, 54, 0);
							}
						}));
					}
					break;
				case PPTStatus.SELECT_SHAPE:
					if (Grid_Shape.Visibility != Visibility.Visible)
					{
						Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new System.Action(() =>
						{
							CloseRow2AllWindow();
							Grid_Text.Visibility = Visibility.Collapsed;
							Grid_Shape.Visibility = Visibility.Visible;

							Grid_FontEditor.Visibility = Visibility.Collapsed;
							Grid_ScaleItem.Visibility = Visibility.Visible;

							Theme = FindResource("Theme") as string;

							if (Theme == "Dark")
							{
								ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 175, 64);
							}
							else
							{
								ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 217, 54, 0);
							}

							// Reads the new shape's size as soon as the shape tabs appear, so the
							// scale fields describe the current selection; the scale buttons
							// reread it before acting anyway.
							pptPlugins.Powerpoint_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);
							System.Diagnostics.Trace.WriteLine(scaleItem_Height + " " + scaleItem_Width);
						}));
					}
					break;
				case PPTStatus.SELECT_SLIDE:
					// A slide selection is treated like text; the guard checks Grid_Text, so
					// moving from a shape to a slide brings the text tabs back.
					if (Grid_Text.Visibility != Visibility.Visible)
					{
						Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new System.Action(() =>
						{
							CloseRow2AllWindow();
							Grid_Text.Visibility = Visibility.Visible;
							Grid_Shape.Visibility = Visibility.Collapsed;

							Grid_FontEditor.Visibility = Visibility.Visible;
							Grid_ScaleItem.Visibility = Visibility.Collapsed;

							Theme = FindResource("Theme") as string;

							if (Theme == "Dark")
							{
								ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 175, 64);
							}
							else
							{
								ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 217, 54, 0);
							}
						}));
					}
					break;
				// Opening or closing a presentation does not change the tabs; exiting is handled
				// by WndProc and Window_GotFocus.
				case PPTStatus.CLOSED:
					break;
				case PPTStatus.OPENED:
					break;
				default:
					// Any status not listed above falls back to the text tab set.
					if (Grid_Text.Visibility != Visibility.Visible)
					{
						Application.Current.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Send, new System.Action(() =>
						{
							CloseRow2AllWindow();
							Grid_Text.Visibility = Visibility.Visible;
							Grid_Shape.Visibility = Visibility.Collapsed;

							Grid_FontEditor.Visibility = Visibility.Visible;
							Grid_ScaleItem.Visibility = Visibility.Collapsed;

							Theme = FindResource("Theme") as string;

							if (Theme == "Dark")
							{
								ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 175, 64);
							}
							else
							{
								ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 217, 54, 0);
							}
						}));
					}
					break;
			}
		}

		/// <summary>
		/// Only MsgCenter.OFFICE_CONTROL is acted on; its lParam points to a COPYDATASTRUCT whose
		/// lpData holds a StackRecord. handled is never set and the return value is zero on every
		/// path, so each message still reaches WPF's own processing.
		/// </summary>
		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			// The INI flag is reread on every message the window receives, so PowerPointFlag
			// reflects changes written by other processes.
			PowerPointFlag = IniReadValue("SetPowerPointFlag", "flag");

			switch (msg)
			{
				case (int)MsgCenter.OFFICE_CONTROL: /* WM_COPYDATA for special events */
					{
						StackRecord Command;
						// PtrToStructure copies the fields out of the sender's memory, which stays
						// valid only while the message is being handled, so both reads happen
						// inside this call.
						COPYDATASTRUCT CDS = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));

						Command = (StackRecord)Marshal.PtrToStructure(CDS.lpData, typeof(StackRecord));

						// Commands and data are matched by exact, case-sensitive string; unknown
						// values fall through and are ignored.
						if (Command.command == "ForegroundChange")
						{
							System.Console.WriteLine("ForegroundChange -> " + Command.data);
							// PowerPoint came to the front: connect if needed, passing 20 where
							// Window_GotFocus passes 5, and lift both masks.
							if (Command.data == "PPT")
							{
								if (pptPlugins != null)
								{
									if (pptPlugins.isConnect == false)
									{
										pptPlugins.InitialPPTComObject(20);
									}
								}

								Mask_PowerPoint.Visibility = Visibility.Collapsed;
								ForegroundNotTargetMask.Visibility = Visibility.Collapsed;

							}
							else if (Command.data == "OTHER")
							{
								// The dimming mask is shown only when neither the link
								// confirmation overlay nor the keypad is open.
								if ((PPT_LinkBG.Visibility == Visibility.Collapsed) && (NumKey.Visibility == Visibility.Collapsed))
								{
									ForegroundNotTargetMask.Visibility = Visibility.Visible;
								}

								// 偵測 PowerPoint 是否已經全部關閉
								IntPtr foregroundHwnd = IntPtr.Zero;
								// Same frame walk as Window_GotFocus: any visible PowerPoint frame
								// keeps the panel alive and leaves the hook at once.
								while (true)
								{
									foregroundHwnd = WindowControlClass.FindWindowEx(IntPtr.Zero, foregroundHwnd, "PPTFrameClass", null);
									if (foregroundHwnd != IntPtr.Zero)
									{
										//找到PowerPoint，並且為前端應用程式
										if ((WindowControlClass.GetWindowLong(foregroundHwnd, WindowControlClass.GWL_STYLE) & WindowControlClass.WS_VISIBLE) != 0)
										{
											return IntPtr.Zero;
										}
										continue;
									}
									break;
								}

								SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
								SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
								// Reached only when no visible frame exists; the null-conditional
								// call covers a message arriving before Window_Loaded.
								pptPlugins?.KillPowerPointProcess();

								Application.Current.Shutdown();
							}
							else if (Command.data == "Kill")
							{
								// Kill skips the visibility check and always sends the exit pair,
								// calls KillPowerPointProcess and shuts down.
								SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
								SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
								pptPlugins?.KillPowerPointProcess();

								Application.Current.Shutdown();
							}
						}
						else if (Command.command == "ThemeChanged")
						{
							// Only "LIGHT" and "DARK" swap the dictionary; any other data still
							// reapplies the current theme below.
							if (Command.data == "LIGHT")
							{
								ThemeManager.SetThemeDictionary(Application.Current, ThemeManager.Theme.Light);
							}
							else if (Command.data == "DARK")
							{
								ThemeManager.SetThemeDictionary(Application.Current, ThemeManager.Theme.Dark);
							}

							// Load_Theme repaints every icon neutral, then Switch_Theme restores
							// the accent on the tab whose sub-panel is open; the reverse order
							// would leave that tab neutral.
							Load_Theme();
							Switch_Theme();
						}
					}
					break;
			}
			return IntPtr.Zero;
		}
		/// <summary>
		/// Hides whichever second-row sub-panels are visible and returns their tab buttons to the
		/// neutral style and color; hidden panels are not touched. Every tab handler and PPTEvent
		/// branch calls it before showing a panel, so afterwards only the chosen sub-panel remains.
		/// </summary>
		private void CloseRow2AllWindow()
		{
			if (Grid_FontEditor.Visibility == Visibility.Visible)
			{
				isFontEditor = false;
				// Every tab gets the same style resource back on close; only the icon color
				// depends on the theme.
				Btn_FontEditor.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
				}

				Grid_FontEditor.Visibility = Visibility.Collapsed;
			}

			if (Grid_FontSize.Visibility == Visibility.Visible)
			{
				isFontSize = false;
				Btn_FontSize.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];

				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
				}

				Grid_FontSize.Visibility = Visibility.Collapsed;
			}

			if (Grid_FontColor.Visibility == Visibility.Visible)
			{
				isFontColor = false;
				Btn_FontColor.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					// The font color icon goes through ChangePixelDoubleColor instead of
					// ChangePixelColor, here and wherever else it is recolored.
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);
				}

				Grid_FontColor.Visibility = Visibility.Collapsed;
			}

			if (Grid_ScaleItem.Visibility == Visibility.Visible)
			{
				isScaleItem = false;
				Btn_Shape_ScaleItem.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];

				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
				}

				Grid_ScaleItem.Visibility = Visibility.Collapsed;
			}

			if (Grid_RotateItem.Visibility == Visibility.Visible)
			{
				isRotateItem = false;
				Btn_Shape_Rotate.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];

				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
				}

				Grid_RotateItem.Visibility = Visibility.Collapsed;
			}

			if (Grid_Shadow.Visibility == Visibility.Visible)
			{
				Btn_Shape_Shadow.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];

				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
				}

				Grid_Shadow.Visibility = Visibility.Collapsed;
			}

			if (Grid_Transparent.Visibility == Visibility.Visible)
			{
				Btn_Shape_Transparent.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];

				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);
				}

				Grid_Transparent.Visibility = Visibility.Collapsed;
			}
		}

		//General
		private void Btn_Save_Click(object sender, RoutedEventArgs e)
		{
			// Command buttons follow one pattern: perform the action, write the ETW message, then
			// send the BI click event with the page it belongs to.
			generalClass.Send_Save();

			ETWLog.Log.Message("SAVE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SAVE", BI_BEHAVIOR.Click, BI_PAGES.PPT_MENU);
		}

		private void Btn_Ribbon_Click(object sender, RoutedEventArgs e)
		{
			generalClass.Send_Ribbon();

			ETWLog.Log.Message("COLLAPSE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "COLLAPSE", BI_BEHAVIOR.Click, BI_PAGES.PPT_MENU);
		}

		/// <summary>
		/// Opens the keypad overlay and arms the first-click flag. The decimal key follows the
		/// region setting: IsDotRegion shows the dot key, otherwise the comma key, and only one of
		/// the two is ever visible.
		/// </summary>
		private void Btn_Numkey_Click(object sender, RoutedEventArgs e)
		{
			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "NUMBER_KEY_ENTER_PAGE", BI_BEHAVIOR.Click, BI_PAGES.PPT_MENU);

			Numkey_First_click_flag = true;

			if (LanguageManager.IsDotRegion)
			{
				Btn_Numkey_Dot.Visibility = Visibility.Visible;
				Btn_Numkey_Comma.Visibility = Visibility.Collapsed;
			}
			else
			{
				Btn_Numkey_Dot.Visibility = Visibility.Collapsed;
				Btn_Numkey_Comma.Visibility = Visibility.Visible;
			}

			NumKey.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// Reports EXIT_MANUAL and the exit message pair before shutdown; unlike the OTHER and Kill
		/// paths in WndProc it does not call KillPowerPointProcess.
		/// </summary>
		private void Btn_Close_Click(object sender, RoutedEventArgs e)
		{
			Close_by_Auto = false;

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "EXIT_MANUAL", BI_BEHAVIOR.Exit, BI_PAGES.PPT_INTRO, 1);

			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);

			Application.Current.Shutdown();
		}

		/// <summary>
		/// Inserting a slide goes through the COM plugin, whereas save, ribbon and slide show go
		/// through GeneralClass.
		/// </summary>
		private void Btn_InsertSlide_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_NewSlide();

			ETWLog.Log.Message("INSERT_A_SLIDE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "INSERT_A_SLIDE", BI_BEHAVIOR.Click, BI_PAGES.PPT_MENU);
		}

		private void Btn_SlideShow_Click(object sender, RoutedEventArgs e)
		{
			generalClass.Send_SlideShow();

			ETWLog.Log.Message("SLIDE_SHOW");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SLIDE_SHOW", BI_BEHAVIOR.Click, BI_PAGES.PPT_MENU);
		}

		/// <summary>
		/// Clicking the second-row background dismisses any open sub-panel without opening another.
		/// </summary>
		private void Btn_Row2BG_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();
		}

		//Text
		private void Btn_Text_FontEditor_Click(object sender, RoutedEventArgs e)
		{
			// Tab handlers all close the open sub-panel first, paint their own icon with the theme
			// accent, and only then show their panel.
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 217, 54, 0);
			}

			Grid_FontEditor.Visibility = Visibility.Visible;
		}

		private void Btn_Text_FontSize_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 217, 54, 0);
			}

			Grid_FontSize.Visibility = Visibility.Visible;
		}

		private void Btn_Text_FontColor_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 217, 54, 0);
			}

			Grid_FontColor.Visibility = Visibility.Visible;
		}

		//Shape
		private void Btn_Shape_ScaleItem_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 217, 54, 0);
			}
			// The scale sub-panel does not reread the shape size here; Minus_Click and Plus_Click
			// do that on each click.
			Grid_ScaleItem.Visibility = Visibility.Visible;
		}

		private void Btn_Shape_RotateItem_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 217, 54, 0);
			}

			Grid_RotateItem.Visibility = Visibility.Visible;
		}

		private void Btn_Shape_Shadow_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 217, 54, 0);
			}

			Grid_Shadow.Visibility = Visibility.Visible;
		}

		private void Btn_Shape_Transparent_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			// The current transparency arrives as a fraction and is shown as a percentage: 0.5
			// becomes slider value 50 and text "50%". Assigning Value raises
			// Slider_Transparent_ValueChanged when the value changes, which writes the same
			// fraction back and logs TRANSPARENCY.
			float current_Transparent = pptPlugins.Powerpoint_GetTransparent();

			Slider_Transparent.Value = current_Transparent * 100f;
			Slider_Transparent_Text.Text = (int)Slider_Transparent.Value + "%";

			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 175, 64);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 217, 54, 0);
			}

			Grid_Transparent.Visibility = Visibility.Visible;
		}

		//Text
		//FontEditor
		private void Btn_FontEditor_Bold_Click(object sender, RoutedEventArgs e)
		{
			// Each font-editor button passes one FontControl value; all four share the FONT_EDITOR
			// event name, so the BI log does not tell them apart.
			pptPlugins.Powerpoint_FontControl(FontControl.Bold);

			ETWLog.Log.Message("FONT_EDITOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontEditor_Italic_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontControl(FontControl.Italic);

			ETWLog.Log.Message("FONT_EDITOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontEditor_Underline_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontControl(FontControl.Underline);

			ETWLog.Log.Message("FONT_EDITOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontEditor_Strikethrough_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontControl(FontControl.Strikethrough);

			ETWLog.Log.Message("FONT_EDITOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_EDITOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		//FontColor
		private void Btn_FontColor_Black_Click(object sender, RoutedEventArgs e)
		{
			// ColorTranslator.ToOle packs the color as red + green×256 + blue×65536; black gives
			// 0.
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 0, 0)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_White_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 255)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_DarkRed_Click(object sender, RoutedEventArgs e)
		{
			// Dark red (192,0,0) packs to 192.
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(192, 0, 0)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_Red_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 0, 0)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_Orange_Click(object sender, RoutedEventArgs e)
		{
			// Orange (255,192,0) packs to 255 + 192×256 = 49407.
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 192, 0)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_Yellow_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(255, 255, 0)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_LightGreen_Click(object sender, RoutedEventArgs e)
		{
			// Light green (146,208,80) packs to 146 + 53248 + 5242880 = 5296274.
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(146, 208, 80)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_Green_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 80)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_LightBlue_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 176, 240)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_Blue_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 112, 192)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_DarkBlue_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(0, 32, 96)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		private void Btn_FontColor_Purple_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_FontColor(ColorTranslator.ToOle(System.Drawing.Color.FromArgb(112, 48, 160)));

			ETWLog.Log.Message("FONT_COLOR");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_COLOR", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		//RotateItem
		private void Btn_RotateItem_RotateRight90_Click(object sender, RoutedEventArgs e)
		{
			// The first argument selects the operation and the second the angle: the rotate
			// buttons pass 0 with +90 or -90, the flip buttons pass 1 or 2 with angle 0.
			pptPlugins.Powerpoint_RotateShape(0, 90);

			ETWLog.Log.Message("ROTATE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "ROTATE", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		private void Btn_RotateItem_RotateLeft90_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_RotateShape(0, -90);

			ETWLog.Log.Message("ROTATE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "ROTATE", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		private void Btn_RotateItem_FlipVertical_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_RotateShape(1, 0);

			ETWLog.Log.Message("ROTATE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "ROTATE", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		private void Btn_RotateItem_FlipHorizontal_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_RotateShape(2, 0);

			ETWLog.Log.Message("ROTATE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "ROTATE", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		//Shadow
		private void Btn_Shadow_UpperRight_Click(object sender, RoutedEventArgs e)
		{
			// The four shadow buttons pass indices 0 to 3 and share the SHADOW event name.
			pptPlugins.Powerpoint_Shadow(0);

			ETWLog.Log.Message("SHADOW");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SHADOW", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		private void Btn_Shadow_LowerRight_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_Shadow(1);

			ETWLog.Log.Message("SHADOW");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SHADOW", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		private void Btn_Shadow_UpperLeft_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_Shadow(2);

			ETWLog.Log.Message("SHADOW");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SHADOW", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		private void Btn_Shadow_LowerLeft_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_Shadow(3);

			ETWLog.Log.Message("SHADOW");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SHADOW", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		//Numkey
		private void Btn_NumKeyBack_Click(object sender, RoutedEventArgs e)
		{
			// Hiding the keypad leaves Numkey_First_click_flag as it is; Btn_Numkey_Click re-arms
			// it on the next opening anyway.
			NumKey.Visibility = Visibility.Collapsed;
		}

		private void Btn_Numkey_0_Click(object sender, RoutedEventArgs e)
		{
			// Each key button sends one key through NumkeyClass, logs NUMBER_KEY to ETW and, only
			// for the first press since the keypad opened, a BI event.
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

		private void Btn_Numkey_Dot_Click(object sender, RoutedEventArgs e)
		{
			// This key is reachable only in dot regions, where Btn_Numkey_Click shows the dot
			// button.
			numKey.Send_Numkey_Point();

			ETWLog.Log.Message("NUMBER_KEY");

			BI_Numkey_First_Click();
		}

		private void Btn_Numkey_Comma_Click(object sender, RoutedEventArgs e)
		{
			// This key is reachable only where the region is not a dot region, since the comma
			// button is otherwise collapsed.
			numKey.Send_Numkey_Comma();

			ETWLog.Log.Message("NUMBER_KEY");

			BI_Numkey_First_Click();
		}

		/// <summary>
		/// The slash button sends the divide key.
		/// </summary>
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

		private void Btn_Numkey_NumLK_Click(object sender, RoutedEventArgs e)
		{
			// NumLock goes through the same first-click reporting as the other keys.
			numKey.Send_Numkey_Numlk();

			ETWLog.Log.Message("NUMBER_KEY");

			BI_Numkey_First_Click();
		}

		/// <summary>
		/// Sends NUMBER_KEY_FIRST_CLICK once per keypad opening: open, press 5, press 6 gives one
		/// event; close, reopen and press 7 gives a second.
		/// </summary>
		private void BI_Numkey_First_Click()
		{
			if (Numkey_First_click_flag)
			{
				BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "NUMBER_KEY_FIRST_CLICK", BI_BEHAVIOR.Click, BI_PAGES.PPT_MENU);
				Numkey_First_click_flag = false;
			}
		}

		private void Slider_ScaleItem_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
		}

		/// <summary>
		/// Reads the selected shape's size fresh, then asks for ninety percent of both sides:
		/// height 100 and width 200 become 90 and 180, and a second click gives 81 and 162.
		/// </summary>
		private void Minus_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);
			pptPlugins.Powerpoint_ZoomShape(scaleItem_Height * 0.9, scaleItem_Width * 0.9);
			Trace.WriteLine(scaleItem_Height);

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SCALE", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		/// <summary>
		/// Ten percent larger per click, from a fresh size read: 100 becomes 110, and a following
		/// Minus gives 99 rather than 100, because each step scales the current size.
		/// </summary>
		private void Plus_Click(object sender, RoutedEventArgs e)
		{
			pptPlugins.Powerpoint_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);
			pptPlugins.Powerpoint_ZoomShape(scaleItem_Height * 1.1, scaleItem_Width * 1.1);
			Trace.WriteLine(scaleItem_Height);

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "SCALE", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		/// <summary>
		/// The slider holds a percentage while the plugin takes a fraction, so 42 becomes 0.42. The
		/// text shows the raw double, so a fractional position such as 42.5 prints as "42.5%".
		/// Every change, including each step of a drag and the assignment in
		/// Btn_Shape_Transparent_Click, sends a TRANSPARENCY event.
		/// </summary>
		private void Slider_Transparent_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
		{
			Slider_Transparent_Text.Text = Slider_Transparent.Value + "%";
			pptPlugins.Powerpoint_SetTransparent((float)Slider_Transparent.Value / 100);

			ETWLog.Log.Message("TRANSPARENCY");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "TRANSPARENCY", BI_BEHAVIOR.Click, BI_PAGES.PPT_SHAPE_MENU);
		}

		/// <summary>
		/// The size comes from the clicked button's own Content, so each size button only needs
		/// numeric text: "24" sets 24, and non-numeric content makes int.Parse throw
		/// FormatException.
		/// </summary>
		private void Btn_FontSize_Value_Click(object sender, RoutedEventArgs e)
		{
			int Font_size = int.Parse((sender as System.Windows.Controls.Button).Content.ToString());

			pptPlugins.Powerpoint_FontSize(Font_size);

			ETWLog.Log.Message("FONT_SIZE");

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "FONT_SIZE", BI_BEHAVIOR.Click, BI_PAGES.PPT_TEXT_MENU);
		}

		//PPT Link
		private void PPT_Btn_Link_Click(object sender, RoutedEventArgs e)
		{
			// Shows the confirmation overlay; nothing is written until PPT_Button_Link_Confirm
			// runs.
			PPT_LinkBG.Visibility = Visibility.Visible;
			PPT_LinkKey.Visibility = Visibility.Visible;
			ForegroundNotTargetMask.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Writes "false" to the shared INI, asks the feature service to reload it, and swaps back
		/// to the Link button.
		/// </summary>
		private void PPT_Btn_Unlink_Click(object sender, RoutedEventArgs e)
		{
			IniWriteValue("SetPowerPointFlag", "flag", "false");
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, "", 0);

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "LINK_DISABLE", BI_BEHAVIOR.Click, BI_PAGES.PPT_INTRO);

			PPT_Btn_UnLink.Visibility = Visibility.Collapsed;
			PPT_Btn_Link.Visibility = Visibility.Visible;
			ForegroundNotTargetMask.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Writes "true" and notifies the feature service, then hides the overlay and shows the
		/// Unlink button, the same state that OnSourceInitialized restores from a "true" flag on
		/// the next start.
		/// </summary>
		private void PPT_Button_Link_Confirm(object sender, RoutedEventArgs e)
		{
			IniWriteValue("SetPowerPointFlag", "flag", "true");
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, "", 0);

			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "LINK_ENABLE", BI_BEHAVIOR.Click, BI_PAGES.PPT_INTRO);

			PPT_LinkBG.Visibility = Visibility.Collapsed;
			PPT_LinkKey.Visibility = Visibility.Collapsed;

			PPT_Btn_UnLink.Visibility = Visibility.Visible;
			PPT_Btn_Link.Visibility = Visibility.Collapsed;

			ForegroundNotTargetMask.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Cancel only hides the overlay; the stored flag and the visible link button stay as they
		/// were.
		/// </summary>
		private void PPT_Button_Link_Cancel(object sender, RoutedEventArgs e)
		{
			PPT_LinkBG.Visibility = Visibility.Collapsed;
			PPT_LinkKey.Visibility = Visibility.Collapsed;

			ForegroundNotTargetMask.Visibility = Visibility.Collapsed;
		}

		//settings File
		public void IniFile(string INIPath)
		{
			// Replaces the static path used by every read and write, for all instances of the
			// panel.
			iniPath = INIPath;
		}

		/// <summary>
		/// Writes one key under a section; WritePrivateProfileString adds the section and key when
		/// they are missing.
		/// </summary>
		public void IniWriteValue(string Section, string Key, string Value)
		{
			WritePrivateProfileString(Section, Key, Value, iniPath);
		}

		/// <summary>
		/// Reads into a 260-character buffer with an empty default, so a missing file, section or
		/// key all return "", and a longer value is cut to 259 characters.
		/// </summary>
		public string IniReadValue(string Section, string Key)
		{
			StringBuilder temp = new StringBuilder(MAX_PATH);
			GetPrivateProfileString(Section, Key, "", temp, MAX_PATH, iniPath);
			return temp.ToString();
		}

		/// <summary>
		/// The Unicode entry points match CharSet.Unicode, so INI text goes through the
		/// wide-character API.
		/// </summary>
		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

		[DllImport("kernel32", CharSet = CharSet.Unicode)]
		private static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

		//PPT
		private void FindPPTMainProcess()
		{
			// Shows Mask_PowerPoint when no visible PowerPoint frame exists, so the panel starts
			// covered until PowerPoint comes to the front. The connection flag is reset only when
			// pptPlugins already exists.
			IntPtr foregroundHwnd = IntPtr.Zero;
			while (true)
			{
				foregroundHwnd = WindowControlClass.FindWindowEx(IntPtr.Zero, foregroundHwnd, "PPTFrameClass", null);
				if (foregroundHwnd != IntPtr.Zero)
				{
					//找到PowerPoint，並且為前端應用程式
					if ((WindowControlClass.GetWindowLong(foregroundHwnd, WindowControlClass.GWL_STYLE) & WindowControlClass.WS_VISIBLE) != 0)
					{
						return;
					}
					continue;
				}
				break;
			}

			// The ForegroundChange "PPT" message in WndProc lifts this mask again.
			Mask_PowerPoint.Visibility = Visibility.Visible;

			if (pptPlugins != null)
			{
				pptPlugins.isConnect = false;
			}
		}

		/// <summary>
		/// Dismisses the not-found overlay that Ppt_Button_Launch shows when both launch attempts
		/// fail.
		/// </summary>
		private void Ppt_Button_OK(object sender, RoutedEventArgs e)
		{
			this.PowerPoint_NotFound_BG.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Launches PowerPoint through the shell apps folder, trying one app identifier first and,
		/// if Process.Start throws, a second one. If both throw, the not-found overlay appears.
		/// Office_INFO records which attempt worked and is appended to the event name, for example
		/// LAUNCH_OFFICE_PPT_2016_version after the fallback.
		/// </summary>
		private void Ppt_Button_Launch(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			//https://stackoverflow.com/questions/52004929/how-to-check-if-microsoft-office-package-is-installed-on-ms-store
			try
			{
				System.Diagnostics.Process p = new System.Diagnostics.Process();
				System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
				// A shell: path can be opened only through the shell, so UseShellExecute must be
				// true; disposing the Process object afterwards does not stop the launched
				// application.
				info.UseShellExecute = true;
				info.FileName = "shell:appsFolder\\Microsoft.Office.Desktop_8wekyb3d8bbwe!PowerPoint";
				p.StartInfo = info;
				p.Start();
				p.Dispose();

				//PPT_365_version
				//PPT_2016_version
				Office_INFO = "PPT_365_version";
			}
			catch (Exception)
			{
				try
				{
					System.Diagnostics.Process p = new System.Diagnostics.Process();
					System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo();
					info.UseShellExecute = true;
					info.FileName = "shell:appsFolder\\Microsoft.Office.POWERPNT.EXE.15";
					p.StartInfo = info;
					p.Start();
					p.Dispose();

					//PPT_365_version
					//PPT_2016_version
					Office_INFO = "PPT_2016_version";
				}
				catch (Exception)
				{
					// Reached only when both Start calls have thrown.
					this.PowerPoint_NotFound_BG.Visibility = Visibility.Visible;

					//NotFound_PPT
					Office_INFO = "Fail_NotFoundPPT";
				}
			}

			// Sent once per click, whether a launch succeeded or not.
			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_PPT, "LAUNCH_OFFICE_" + Office_INFO, BI_BEHAVIOR.Click, BI_PAGES.PPT_INTRO);
		}

		/// <summary>
		/// Recolors all seven tab icons after a theme change so that the tab whose sub-panel is
		/// visible gets the accent and the others the neutral color. The checks run in order and
		/// each one repaints all seven, so if several sub-panels were visible the last match would
		/// win; when none is visible, the neutral colors from Load_Theme remain.
		/// </summary>
		private void Switch_Theme()
		{
			if (Grid_FontEditor.Visibility == Visibility.Visible)
			{
				// Only this branch also resets the button style.
				Btn_FontEditor.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithOrangeRectangle"];

				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 175, 64);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 217, 54, 0);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);
				}
			}
			if (Grid_FontSize.Visibility == Visibility.Visible)
			{
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 175, 64);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 217, 54, 0);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);
				}
			}
			if (Grid_FontColor.Visibility == Visibility.Visible)
			{
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 175, 64);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 217, 54, 0);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);
				}
			}
			if (Grid_ScaleItem.Visibility == Visibility.Visible)
			{
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 175, 64);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 217, 54, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);
				}
			}
			if (Grid_RotateItem.Visibility == Visibility.Visible)
			{
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 175, 64);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 217, 54, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);
				}
			}
			if (Grid_Shadow.Visibility == Visibility.Visible)
			{
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 175, 64);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 217, 54, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);
				}
			}
			if (Grid_Transparent.Visibility == Visibility.Visible)
			{
				Theme = FindResource("Theme") as string;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 175, 64);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
					ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);

					ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
					ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 217, 54, 0);
				}
			}
		}

		/// <summary>
		/// Paints every panel icon in the current theme's neutral color, white for dark and black
		/// for light, except the two link buttons, which take the accent in both themes. It sets no
		/// tab accent, so callers follow it with Switch_Theme or an explicit accent call.
		/// </summary>
		private void Load_Theme()
		{
			Theme = FindResource("Theme") as string;

			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(PPT_Btn_Link, Img_Unlink, 255, 175, 64);
				ThemeManager.ChangePixelColor(PPT_Btn_UnLink, Img_Link, 255, 175, 64);
				ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Bold, Img_font_editor_bold, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Italic, Img_font_editor_italic, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Underline, Img_font_editor_underline, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Strikethrough, Img_font_editor_strikethrough, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 255, 255, 255);
				ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 255, 255, 255);

				ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Minus, Img_minus, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Plus, Img_plus, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_RotateItem_RotateRight90, Img_RotateItem_RotateRight90, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_RotateItem_RotateLeft90, Img_RotateItem_RotateLeft90, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_RotateItem_FlipVertical, Img_RotateItem_FlipVertical, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_RotateItem_FlipHorizontal, Img_RotateItem_FlipHorizontal, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Shadow_UpperRight, Img_Shadow_UpperRight, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Shadow_LowerRight, Img_Shadow_LowerRight, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Shadow_UpperLeft, Img_Shadow_UpperLeft, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Shadow_LowerLeft, Img_Shadow_LowerLeft, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 255, 255, 255);

				// The general command icons for save, ribbon, insert slide, slide show and keypad
				// get the same neutral color as the tabs.
				ThemeManager.ChangePixelColor(Btn_Save, Img_save, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Ribbon, Img_Collapse_PinRibbon, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_InsertSlide, Img_InsertSlide, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_SlideShow, Img_SlideShow, 255, 255, 255);
				ThemeManager.ChangePixelColor(Btn_Numkey, Img_numkey, 255, 255, 255);
			}
			else
			{
				// In the light theme the link buttons take 217,54,0 and everything else black,
				// mirroring the dark branch.
				ThemeManager.ChangePixelColor(PPT_Btn_Link, Img_Unlink, 217, 54, 0);
				ThemeManager.ChangePixelColor(PPT_Btn_UnLink, Img_Link, 217, 54, 0);
				ThemeManager.ChangePixelColor(Btn_FontEditor, Img_Text_FontEditor, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Bold, Img_font_editor_bold, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Italic, Img_font_editor_italic, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Underline, Img_font_editor_underline, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_FontEditor_Strikethrough, Img_font_editor_strikethrough, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_FontSize, Img_Text_FontSize, 0, 0, 0);
				ThemeManager.ChangePixelDoubleColor(Btn_FontColor, Img_Text_FontColor, 0, 0, 0);

				ThemeManager.ChangePixelColor(Btn_Shape_ScaleItem, Img_Shape_ScaleItem, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Minus, Img_minus, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Plus, Img_plus, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Shape_Rotate, Img_Shape_RotateItem, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_RotateItem_RotateRight90, Img_RotateItem_RotateRight90, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_RotateItem_RotateLeft90, Img_RotateItem_RotateLeft90, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_RotateItem_FlipVertical, Img_RotateItem_FlipVertical, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_RotateItem_FlipHorizontal, Img_RotateItem_FlipHorizontal, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Shape_Shadow, Img_Shape_Shadow, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Shadow_UpperRight, Img_Shadow_UpperRight, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Shadow_LowerRight, Img_Shadow_LowerRight, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Shadow_UpperLeft, Img_Shadow_UpperLeft, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Shadow_LowerLeft, Img_Shadow_LowerLeft, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Shape_Transparent, Img_Shape_Transparent, 0, 0, 0);

				ThemeManager.ChangePixelColor(Btn_Save, Img_save, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Ribbon, Img_Collapse_PinRibbon, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_InsertSlide, Img_InsertSlide, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_SlideShow, Img_SlideShow, 0, 0, 0);
				ThemeManager.ChangePixelColor(Btn_Numkey, Img_numkey, 0, 0, 0);
			}
		}
	}
}
