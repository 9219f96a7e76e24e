/*
 * Drives the toolbar's tab and sub-panel layout and reacts to signals from outside the window.
 * Window messages reach WndProc as a command and data pair. They can hide or show masks, swap the
 * theme, or end the application after notifying a service window. Editor status events in
 * WordEvent switch the Home tab between its text and shape panels. Each row 1 tab (Home, Insert,
 * View) and each row 2 sub-panel has a flag, a button style and an icon color that must change
 * together. CloseRow1AllWindow and CloseRow2AllWindow reset them, and each tab or sub-panel
 * handler calls one of them before opening its own panel, so one panel per row stays open.
 */
using BusinessIntelligenceCollection;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Management;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Windows.Media;
using System.IO.IsolatedStorage;
using System.Windows.Threading;
using System.Windows.Controls.Primitives;
using System.Windows.Interop;
using Application = System.Windows.Application;
using ContextMenu = System.Windows.Controls.ContextMenu;
using BusinessIntelligenceCollection.Collection;


namespace ScreenPad_Office
{
	public partial class ScreenPad_Word : Window
	{
		/// <summary>
		/// Handles a status change reported by the editor plugin. SELECT_TEXT and SELECT_SHAPE
		/// bring up the Home tab with the matching panel. CLOSED and OPENED change nothing. Any
		/// other status falls back to the text layout. Because the cast uses "as", an argument that
		/// is not a WordEventArgs gives null, and reading wordStatus then throws.
		/// </summary>
		void WordEvent(object sender, EventArgs e)
		{
			// The visibility checks read the panel, which only its own thread may do.
			if (!Dispatcher.CheckAccess())
			{
				// Re-enters on the window's dispatcher at Send, the highest priority, with the
				// same sender and arguments. The rest of the method therefore always runs on the
				// UI thread.
				Dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)(() => WordEvent(sender, e)));
				return;
			}
			switch ((e as WordEventArgs).wordStatus)
			{
				case WordStatus.SELECT_TEXT:
					{
						// If the text panel is already showing, this break leaves the switch.
						// Repeated selection events therefore do not close and reopen the panels.
						if (Grid_Home_Text.Visibility == Visibility.Visible)
						{
							break;
						}
						// The method is already on the UI thread here, but the layout change is
						// still queued rather than run inline. It therefore takes effect only
						// after WordEvent has returned.
						System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)(() =>
						{
							// Closing everything first resets the tab and sub-panel flags and
							// icons, so exactly one row 1 panel is open after the switch, and
							// Home is then marked as the active tab.
							CloseRow1AllWindow();
							isHome = true;
							Btn_Home.FontWeight = FontWeights.Bold;
							Btn_Insert.FontWeight = FontWeights.Normal;
							Btn_View.FontWeight = FontWeights.Normal;
							// The starting brush is replaced below. In the dark theme the accent
							// is 64,191,255, and in the light theme it is 0,72,217. The same
							// accent goes to the font editor icon and to the Home caption.
							SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 48, 116, 223));
							Grid_Home_Shape.Visibility = Visibility.Collapsed;
							Grid_Home_Text.Visibility = Visibility.Visible;
							Grid_FontEditor.Visibility = Visibility.Visible;
							Grid_ScaleItem.Visibility = Visibility.Collapsed;
							// The theme is read again from the "Theme" resource each time, so a
							// theme change between events is picked up. Only the exact string
							// "Dark" selects the dark colors; any other value, including null,
							// takes the light branch.
							Theme = FindResource("Theme") as String;
							if (Theme == "Dark")
							{
								ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 191, 255);
								brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));
								Btn_Home.Foreground = brush;
							}
							else
							{
								ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 72, 217);
								brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));
								Btn_Home.Foreground = brush;
							}
						}));
					}
					break;
				// Mirrors the text case but shows the shape panel with its scale sub-panel, and
				// puts the accent on the scale icon instead of the font editor icon.
				case WordStatus.SELECT_SHAPE:
					{
						if (Grid_Home_Shape.Visibility == Visibility.Visible)
						{
							break;
						}
						System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)(() =>
						{
							CloseRow1AllWindow();
							isHome = true;
							Btn_Home.FontWeight = FontWeights.Bold;
							Btn_Insert.FontWeight = FontWeights.Normal;
							Btn_View.FontWeight = FontWeights.Normal;
							SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 48, 116, 223));
							Grid_Home_Text.Visibility = Visibility.Collapsed;
							Grid_Home_Shape.Visibility = Visibility.Visible;
							Grid_FontEditor.Visibility = Visibility.Collapsed;
							Grid_ScaleItem.Visibility = Visibility.Visible;
							Theme = FindResource("Theme") as String;
							if (Theme == "Dark")
							{
								ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 64, 191, 255);
								brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));
								Btn_Home.Foreground = brush;
							}
							else
							{
								ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 72, 217);
								brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));
								Btn_Home.Foreground = brush;
							}
							// After the panels are switched, the shape's height and width are read
							// through out parameters into scaleItem_Height and scaleItem_Width.
							// Only the height is written to the console.
							wordPlugins.Word_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);
							Console.WriteLine("Shape_Height:" + scaleItem_Height);
						}));
					}
					break;
				case WordStatus.CLOSED:
				case WordStatus.OPENED:
					break;
				// Builds the same layout as SELECT_TEXT but without the already-visible check, so
				// it always closes and reopens the text panel.
				default:
					System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, (Action)(() =>
					{
						CloseRow1AllWindow();
						isHome = true;
						Btn_Home.FontWeight = FontWeights.Bold;
						Btn_Insert.FontWeight = FontWeights.Normal;
						Btn_View.FontWeight = FontWeights.Normal;
						SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 48, 116, 223));
						Grid_Home_Shape.Visibility = Visibility.Collapsed;
						Grid_Home_Text.Visibility = Visibility.Visible;
						Grid_FontEditor.Visibility = Visibility.Visible;
						Grid_ScaleItem.Visibility = Visibility.Collapsed;
						Theme = FindResource("Theme") as String;
						if (Theme == "Dark")
						{
							ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 191, 255);
							brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));
							Btn_Home.Foreground = brush;

						}
						else
						{
							ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 72, 217);
							brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));
							Btn_Home.Foreground = brush;
						}
					}));
					break;
			}
		}

		/// <summary>
		/// Window message hook. On every message, before any filtering, it reads
		/// IniReadValue("SetWordFlag", "flag") into WordFlag. For OFFICE_CONTROL it acts on the
		/// commands "ForegroundChange" and "ThemeChanged" and ignores any other command.
		/// </summary>
		private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
		{
			WordFlag = IniReadValue("SetWordFlag", "flag");
			// OFFICE_CONTROL is WM_COPYDATA; every other message falls through and returns zero without
			// setting handled, so WPF still processes it.
			if (msg == (int)MsgCenter.OFFICE_CONTROL)
			{
				// lParam points to a COPYDATASTRUCT whose lpData holds the sender's StackRecord.
				// Each is unpacked into a managed structure by PtrToStructure.
				COPYDATASTRUCT mystr = (COPYDATASTRUCT)Marshal.PtrToStructure(lParam, typeof(COPYDATASTRUCT));

				StackRecord mytype = (StackRecord)Marshal.PtrToStructure(mystr.lpData, typeof(StackRecord));

				// Commands and data are matched as exact, case-sensitive strings. Data that
				// matches none of the branches does nothing.
				if (mytype.command == ("ForegroundChange"))
				{
					Console.WriteLine("ForegroundChange -> " + mytype.data);

					// For "WORD", ForegroundNotTargetMask is hidden in all cases. Mask_Word is
					// hidden only when the plugin is connected.
					if (mytype.data == "WORD")
					{
						// The COM connection is tried only when not yet connected, and the Word
						// mask is hidden once the plugin is connected, before or by
						// InitialWordComObject(20); on failure the mask stays up.
						if (wordPlugins != null && (wordPlugins.isConnect || wordPlugins.InitialWordComObject(20)))
						{
							Mask_Word.Visibility = Visibility.Collapsed;
						}
						ForegroundNotTargetMask.Visibility = Visibility.Collapsed;
					}
					// For "OTHER", the foreground mask is raised unless the link background or the
					// number keypad is showing. The loop then checks whether any top-level window
					// of class "OpusApp" is still visible.
					if (mytype.data == "OTHER")
					{
						if (Word_LinkBG.Visibility == System.Windows.Visibility.Collapsed && NumKey.Visibility == System.Windows.Visibility.Collapsed)
						{
							ForegroundNotTargetMask.Visibility = Visibility.Visible;
						}

						// hWnd starts at zero, so the first FindWindowEx call returns the first
						// match. Passing the last match back makes each call return the next one,
						// and zero ends the scan.
						IntPtr hWnd = IntPtr.Zero;

						while (true)
						{
							hWnd = WindowControlClass.FindWindowEx(IntPtr.Zero, hWnd, "OpusApp", null);//word的顶级窗口名为OpusApp

							if (hWnd != IntPtr.Zero)
							{
								// GetWindowLong(GWL_STYLE) reads the window style. Hidden
								// editor windows are skipped; a single visible
								// one returns early and keeps the toolbar running.
								if ((WindowControlClass.GetWindowLong(hWnd, WindowControlClass.GWL_STYLE) & WindowControlClass.WS_VISIBLE) == 0)
								{
									// Resumes the scan after this hidden window.
									continue;
								}
								else
								{
									return IntPtr.Zero;
								}
							}
							// Reached only after every matching window proved hidden, or when none
							// exist. The app then notifies the service window and shuts down.
							break;
						}

						// Same exit sequence as Btn_Close_Click. The OPEN message and then the
						// CLOSE message go to the service window named in the call, carrying this
						// window's title, and only then does the application shut down.
						SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
						SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
						Application.Current.Shutdown();
					}
					// "Kill" skips the window scan and always shuts down, with the same two
					// notifications.
					if (mytype.data == ("Kill"))
					{
						SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
						SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
						Application.Current.Shutdown();
					}
				}
				else if (mytype.command == "ThemeChanged")
				{


					// Data other than "LIGHT" or "DARK" leaves the theme dictionary unchanged, but
					// Load_Theme and Switch_Theme still run.
					if (mytype.data == "LIGHT")
					{
						ThemeManager.SetThemeDictionary(Application.Current, ThemeManager.Theme.Light);
					}
					else if (mytype.data == "DARK")
					{
						ThemeManager.SetThemeDictionary(Application.Current, ThemeManager.Theme.Dark);
					}
					// Runs after the dictionary swap, so both calls see the new resources.
					Load_Theme();
					Switch_Theme();
				}

			}
			// Every path returns zero and leaves handled false, including the commands acted on
			// above.
			return IntPtr.Zero;
		}
		/// <summary>
		/// Closes all row 2 sub-panels first, then each visible row 1 panel. For each one it clears
		/// the tab flag, restores the plain button style and resets the caption to the
		/// ForegroundColorBrush resource. The text and shape panels share isHome and Btn_Home. A
		/// flag is cleared only when its panel is visible, so a collapsed panel's flag keeps its
		/// value.
		/// </summary>
		void CloseRow1AllWindow()
		{
			CloseRow2AllWindow();
			if (Grid_Home_Text.Visibility == Visibility.Visible)
			{
				isHome = false;
				Btn_Home.Style = (Style)Application.Current.Resources["Style_Button_TextButtonRectangleEllipse"];
				Grid_Home_Text.Visibility = Visibility.Collapsed;
				Btn_Home.Foreground = FindResource("ForegroundColorBrush") as Brush;
			}
			if (Grid_Home_Shape.Visibility == Visibility.Visible)
			{
				isHome = false;
				Btn_Home.Style = (Style)Application.Current.Resources["Style_Button_TextButtonRectangleEllipse"];
				Grid_Home_Shape.Visibility = Visibility.Collapsed;
				Btn_Home.Foreground = FindResource("ForegroundColorBrush") as Brush;
			}
			if (Grid_Insert.Visibility == Visibility.Visible)
			{
				isInsert = false;
				Btn_Insert.Style = (Style)Application.Current.Resources["Style_Button_TextButtonRectangleEllipse"];
				Grid_Insert.Visibility = Visibility.Collapsed;
				Btn_Insert.Foreground = FindResource("ForegroundColorBrush") as Brush;
			}
			if (Grid_View.Visibility == Visibility.Visible)
			{
				isView = false;
				Btn_View.Style = (Style)Application.Current.Resources["Style_Button_TextButtonRectangleEllipse"];
				Grid_View.Visibility = Visibility.Collapsed;
				Btn_View.Foreground = FindResource("ForegroundColorBrush") as Brush;
			}
		}
		/// <summary>
		/// Applies the same reset to each visible sub-panel of Home, Insert and View. It clears the
		/// flag, reassigns the pressed style, recolors the icon to white (dark theme) or black
		/// (light theme) and collapses the panel. The font color and highlight icons go through
		/// ChangePixelDoubleColor; the others use ChangePixelColor.
		/// </summary>
		void CloseRow2AllWindow()
		{
			if (Grid_FontEditor.Visibility == Visibility.Visible)
			{
				isFontEditor = false;
				Btn_Home_FontEditor.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 0, 0);
				}
				Grid_FontEditor.Visibility = Visibility.Collapsed;
			}
			if (Grid_FontSize.Visibility == Visibility.Visible)
			{
				isFontSize = false;
				Btn_Home_FontSize.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 0, 0);
				}
				Grid_FontSize.Visibility = Visibility.Collapsed;
			}
			if (Grid_FontColor.Visibility == Visibility.Visible)
			{
				isFontColor = false;
				Btn_Home_FontColor.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 0, 0);
				}
				Grid_FontColor.Visibility = Visibility.Collapsed;
			}
			if (Grid_TextHighlightColor.Visibility == Visibility.Visible)
			{
				isHighlightColor = false;
				Btn_Home_TextHighlightColor.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 0, 0);
				}
				Grid_TextHighlightColor.Visibility = Visibility.Collapsed;
			}
			if (Grid_Numbering.Visibility == Visibility.Visible)
			{
				isNumbering = false;
				Btn_Home_Numbering.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 0, 0);
				}
				Grid_Numbering.Visibility = Visibility.Collapsed;
			}
			if (Grid_Bullets.Visibility == Visibility.Visible)
			{
				isBullets = false;
				Btn_Home_Bullets.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Home_Bullets, Img_Home_Bullets, 0, 0, 0);
				}
				Grid_Bullets.Visibility = Visibility.Collapsed;
			}
			if (Grid_ScaleItem.Visibility == Visibility.Visible)
			{
				isScaleItem = false;
				Btn_Home_ScaleItem.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 0, 0);
				}
				Grid_ScaleItem.Visibility = Visibility.Collapsed;
			}

			if (Grid_RotateItem.Visibility == Visibility.Visible)
			{
				isRotateItem = false;
				Btn_Home_RotateItem.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Home_RotateItem, Img_Home_Rotate, 0, 0, 0);
				}
				Grid_RotateItem.Visibility = Visibility.Collapsed;
			}
			if (Grid_WrapText.Visibility == Visibility.Visible)
			{
				isWrapText = false;
				Btn_Home_WrapText.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Home_WrapText, Img_Home_Text, 0, 0, 0);
				}
				Grid_WrapText.Visibility = Visibility.Collapsed;
			}
			if (Grid_AddPageNumbers.Visibility == Visibility.Visible)
			{
				isAddPageNumbers = false;
				Btn_Insert_AddPageNumbers.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 0, 0);
				}
				Grid_AddPageNumbers.Visibility = Visibility.Collapsed;
			}
			if (Grid_InsertSymbols.Visibility == Visibility.Visible)
			{
				isInsertSymbols = false;
				Btn_Insert_InsertSymbols.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Insert_InsertSymbols, Img_Insert_Symbols, 0, 0, 0);
				}
				Grid_InsertSymbols.Visibility = Visibility.Collapsed;
			}
			if (Grid_ViewView.Visibility == Visibility.Visible)
			{
				isViewView = false;
				Btn_View_View.Style = (Style)Application.Current.Resources["Style_Button_ImageButtonPressedWithBlueRectangle"];
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 255, 255, 255);
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 0, 0);
				}
				Grid_ViewView.Visibility = Visibility.Collapsed;
			}
		}
		/// <summary>
		/// Asks generalClass to send a save, writes "SAVE" to the ETW log, and sends a BI click
		/// event without waiting for it to complete.
		/// </summary>
		private void Btn_Save_Click(object sender, RoutedEventArgs e)
		{
			generalClass.Send_Save();
			ETWLog.Log.Message("SAVE");
			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "SAVE", BI_BEHAVIOR.Click, BI_PAGES._3040_2_11208_SCREENXPERT_OFFICE_WORD_MAIN_SCREEN, 1);
		}
		/// <summary>
		/// Same pattern as save: generalClass sends the ribbon command, and both the log entry and
		/// the BI event are named "COLLAPSE".
		/// </summary>
		private void Btn_Ribbon_Click(object sender, RoutedEventArgs e)
		{
			generalClass.Send_Ribbon();
			ETWLog.Log.Message("COLLAPSE");
			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "COLLAPSE", BI_BEHAVIOR.Click, BI_PAGES._3040_2_11208_SCREENXPERT_OFFICE_WORD_MAIN_SCREEN, 1);
		}
		/// <summary>
		/// Opens the number keypad and reports the click to BI first. Numkey_First_click_flag is
		/// set to true on every open, not only the first.
		/// </summary>
		private void Btn_Numkey_Click(object sender, RoutedEventArgs e)
		{
			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBER_KEY_ENTER_PAGE", BI_BEHAVIOR.Click, BI_PAGES._3040_2_11208_SCREENXPERT_OFFICE_WORD_MAIN_SCREEN, 1);

			Numkey_First_click_flag = true;		// Numkey 首次開啟

			// Only one separator key is shown, dot or comma, chosen by
			// LanguageManager.IsDotRegion.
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

			// While the keypad is visible, the "OTHER" foreground message does not raise
			// ForegroundNotTargetMask.
			NumKey.Visibility = Visibility.Visible;
		}
		/// <summary>
		/// Does nothing when isHome says Home is already active. Otherwise it resets row 1 and
		/// calls wordPlugins.Word_Status(). If it returns true, the text panel opens with the font
		/// editor sub-panel; if false, the shape panel opens with the scale sub-panel. Unlike the
		/// SELECT_SHAPE event, this path does not read the shape's size.
		/// </summary>
		private void Btn_Home_Click(object sender, RoutedEventArgs e)
		{
			if (isHome == false)
			{
				CloseRow1AllWindow();
				isHome = true;
				SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 48, 116, 223));
				Btn_Home.FontWeight = FontWeights.Bold;
				Btn_Insert.FontWeight = FontWeights.Normal;
				Btn_View.FontWeight = FontWeights.Normal;

				// Font weights are set before this branch. CloseRow1AllWindow does not touch
				// FontWeight, so the order against that call does not matter.
				if (wordPlugins.Word_Status())
				{
					Grid_Home_Text.Visibility = Visibility.Visible;
					Theme = FindResource("Theme") as String;
					if (Theme == "Dark")
					{
						ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 191, 255);
						brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));
						Btn_Home.Foreground = brush;
					}
					else
					{
						ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 72, 217);
						brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));
						Btn_Home.Foreground = brush;
					}
					Grid_FontEditor.Visibility = Visibility.Visible;

				}
				else
				{
					Grid_Home_Shape.Visibility = Visibility.Visible;
					Theme = FindResource("Theme") as String;
					if (Theme == "Dark")
					{
						ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 64, 191, 255);
						brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));
						Btn_Home.Foreground = brush;
					}
					else
					{
						ThemeManager.ChangePixelColor(Btn_Home_ScaleItem, Img_Home_Scale, 0, 72, 217);
						brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));
						Btn_Home.Foreground = brush;
					}
					Grid_ScaleItem.Visibility = Visibility.Visible;
				}
			}
		}
		/// <summary>
		/// Opens the Insert tab with the page-number sub-panel already selected and its icon in the
		/// accent color. The isInsert guard makes a second click a no-op until another tab clears
		/// the flag.
		/// </summary>
		private void Btn_Insert_Click(object sender, RoutedEventArgs e)
		{
			if (isInsert == false)
			{
				Btn_Home.FontWeight = FontWeights.Normal;
				Btn_Insert.FontWeight = FontWeights.Bold;
				Btn_View.FontWeight = FontWeights.Normal;
				CloseRow1AllWindow();
				isInsert = true;
				Grid_Insert.Visibility = Visibility.Visible;
				SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 48, 116, 223));
				Theme = FindResource("Theme") as String;
				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 64, 191, 255);
					brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));
					Btn_Insert.Foreground = brush;
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_Insert_AddPageNumbers, Img_Insert_AddPage, 0, 72, 217);
					brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));
					Btn_Insert.Foreground = brush;
				}
				Grid_AddPageNumbers.Visibility = Visibility.Visible;
			}
		}
		/// <summary>
		/// Opens the View tab on the same pattern, with Grid_ViewView as the selected sub-panel.
		/// The first caption brush is replaced by the themed accent a few lines later.
		/// </summary>
		private void Btn_View_Click(object sender, RoutedEventArgs e)
		{
			if (isView == false)
			{
				Btn_Home.FontWeight = FontWeights.Normal;
				Btn_Insert.FontWeight = FontWeights.Normal;
				Btn_View.FontWeight = FontWeights.Bold;
				CloseRow1AllWindow();
				isView = true;
				Grid_View.Visibility = Visibility.Visible;
				Theme = FindResource("Theme") as String;
				SolidColorBrush brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 48, 116, 223));
				Btn_View.Foreground = brush;

				if (Theme == "Dark")
				{
					ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 64, 191, 255);
					brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 191, 255));
					Btn_View.Foreground = brush;
				}
				else
				{
					ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 72, 217);
					brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 0, 72, 217));
					Btn_View.Foreground = brush;
				}

				Grid_ViewView.Visibility = Visibility.Visible;
			}
		}
		/// <summary>
		/// Manual exit. Close_by_Auto is set to false and a BI event with the Exit behavior is
		/// sent. The two service notifications follow, then Application.Current.Shutdown.
		/// </summary>
		private void Btn_Close_Click(object sender, RoutedEventArgs e)
		{
			Close_by_Auto = false;
			BIManager.BISendEventNoWait(BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "EXIT_MANUAL", BI_BEHAVIOR.Exit, BI_PAGES._3040_2_11207_SCREENXPERT_OFFICE_WORD_FIRST_SCREEN, 1);
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_OPEN, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
			SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.WM_OFFICE_CLOSE, this.Title, (int)SendMessageManager.MsgMode.NoControlBySeldeLor);
			Application.Current.Shutdown();
		}
		/// <summary>
		/// Clicking the row 2 background dismisses whichever sub-panel is open and leaves the row 1
		/// tab selected.
		/// </summary>
		private void Btn_Row2BG_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();
		}
		/// <summary>
		/// All row 2 handlers share this pattern. They close every sub-panel, including their own,
		/// then put the accent on their icon and show their panel. Clicking an open sub-panel's
		/// button therefore reopens it rather than toggling it off.
		/// </summary>
		private void Btn_Home_FontEditor_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();
			Theme = FindResource("Theme") as String;
			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 64, 191, 255);

			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_Home_FontEditor, Img_Home_FontEditor, 0, 72, 217);
			}
			Grid_FontEditor.Visibility = Visibility.Visible;
		}
		/// <summary>
		/// Same pattern for the font size sub-panel. The icon gets 64,191,255 in the dark theme and
		/// 0,72,217 otherwise.
		/// </summary>
		private void Btn_Home_FontSize_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as String;
			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 64, 191, 255);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_Home_FontSize, Img_Home_FontSize, 0, 72, 217);
			}
			Grid_FontSize.Visibility = Visibility.Visible;
		}
		/// <summary>
		/// Same pattern for font color. ChangePixelDoubleColor is used here, matching the call
		/// CloseRow2AllWindow uses to restore this icon.
		/// </summary>
		private void Btn_Home_FontColor_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as String;
			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 64, 191, 255);

			}
			else
			{
				ThemeManager.ChangePixelDoubleColor(Btn_Home_FontColor, Img_Home_FontColor, 0, 72, 217);
			}
			Grid_FontColor.Visibility = Visibility.Visible;
		}
		/// <summary>
		/// Same pattern for text highlight. It also uses ChangePixelDoubleColor, on
		/// Img_Home_Textheight, which is the image CloseRow2AllWindow resets for this button.
		/// </summary>
		private void Btn_Home_TextHighlightColor_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as String;
			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 64, 191, 255);
			}
			else
			{
				ThemeManager.ChangePixelDoubleColor(Btn_Home_TextHighlightColor, Img_Home_Textheight, 0, 72, 217);
			}
			Grid_TextHighlightColor.Visibility = Visibility.Visible;
		}
		/// <summary>
		/// Same pattern for numbering. Grid_Numbering becomes visible only after every other
		/// sub-panel has been collapsed.
		/// </summary>
		private void Btn_Home_Numbering_Click(object sender, RoutedEventArgs e)
		{
			CloseRow2AllWindow();

			Theme = FindResource("Theme") as String;
			if (Theme == "Dark")
			{
				ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 64, 191, 255);
			}
			else
			{
				ThemeManager.ChangePixelColor(Btn_Home_Numbering, Img_Home_Numbering, 0, 72, 217);
			}

			Grid_Numbering.Visibility = Visibility.Visible;
		}
	}
}
