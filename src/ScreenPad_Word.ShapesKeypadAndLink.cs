/*
 * Handles the Word pad window's controls for the selected shape, the on-screen number keypad, font
 * size and the link to the Word application. Most handlers make one call into wordPlugins or
 * numKey, then write an ETW message and fire a business-intelligence event without waiting, in
 * that order. Scaling shares the fields scaleItem_Height and scaleItem_Width and the reference
 * point lastPoint_ScaleItem, which press handlers set and move handlers read and advance. The link
 * section stores a true/false flag in an INI file whose path IniFile puts in iniPath, notifies a
 * helper service by message, and swaps the visible link buttons. FindWordMainProcess masks the pad
 * when no visible Word main window is found.
 */
using System;
using System.Diagnostics;
using System.IO.Packaging;
using System.Management;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using BusinessIntelligenceCollection;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Microsoft.Win32;

namespace ScreenPad_Office
{
    /// <summary>
    /// ScreenPad_Word.xaml 的互動邏輯
    /// </summary>

    public partial class ScreenPad_Word : Window
    {
        #region ROTATE

        /// <summary>
        /// Passes (0, 90) to Word_RotateShape, and the left-rotate handler passes (0, -90), so only
        /// the sign of the second value differs. All four handlers in this region use the same tag
        /// ROTATE for ETW and BI, so the telemetry does not record which button was pressed.
        /// </summary>
        private void Btn_RotateItem_RotateRight90_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_RotateShape(0, 90);
            ETWLog.Log.Message("ROTATE");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
           "ROTATE",
           BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
           BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_RotateItem_RotateLeft90_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_RotateShape(0, -90);
            ETWLog.Log.Message("ROTATE");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "ROTATE",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        /// <summary>
        /// Uses 1 as the first argument with a second value of 0. The rotate handlers use 0 with an
        /// angle, and the horizontal-flip handler uses 2.
        /// </summary>
        private void Btn_RotateItem_FlipVertical_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_RotateShape(1, 0);
            ETWLog.Log.Message("ROTATE");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "ROTATE",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_RotateItem_FlipHorizontal_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_RotateShape(2, 0);
            ETWLog.Log.Message("ROTATE");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "ROTATE",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }
        #endregion

        #region Wrap text around pictures 環繞圖片文字
        /// <summary>
        /// Each wrap handler passes one WdWrapType member to Word_WrapTextAroundPicture and logs
        /// WRAP_TEXT. Only the member differs, so the BI event does not record which wrap style was
        /// chosen.
        /// </summary>
        private void Btn_WrapText_InLineWithText_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_WrapTextAroundPicture(Microsoft.Office.Interop.Word.WdWrapType.wdWrapInline);
            ETWLog.Log.Message("WRAP_TEXT");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "WRAP_TEXT",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_WrapText_Square_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_WrapTextAroundPicture(Microsoft.Office.Interop.Word.WdWrapType.wdWrapSquare);
            ETWLog.Log.Message("WRAP_TEXT");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "WRAP_TEXT",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_WrapText_Tight_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_WrapTextAroundPicture(Microsoft.Office.Interop.Word.WdWrapType.wdWrapTight);
            ETWLog.Log.Message("WRAP_TEXT");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "WRAP_TEXT",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_WrapText_Through_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_WrapTextAroundPicture(Microsoft.Office.Interop.Word.WdWrapType.wdWrapThrough);
            ETWLog.Log.Message("WRAP_TEXT");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "WRAP_TEXT",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_WrapText_TopAndBottom_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_WrapTextAroundPicture(Microsoft.Office.Interop.Word.WdWrapType.wdWrapTopBottom);
            ETWLog.Log.Message("WRAP_TEXT");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "WRAP_TEXT",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_WrapText_InFrontOfText_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_WrapTextAroundPicture(Microsoft.Office.Interop.Word.WdWrapType.wdWrapNone);
            ETWLog.Log.Message("WRAP_TEXT");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "WRAP_TEXT",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        private void Btn_WrapText_BehindText_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_WrapTextAroundPicture(Microsoft.Office.Interop.Word.WdWrapType.wdWrapBehind);
            ETWLog.Log.Message("WRAP_TEXT");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "WRAP_TEXT",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }
        #endregion

        #region Number Keyboard 數字鍵盤
        /// <summary>
        /// Only hides the keypad panel. It sends no key and writes no ETW or BI record.
        /// </summary>
        private void Btn_NumKeyBack_Click(object sender, RoutedEventArgs e)
        {
            NumKey.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Every key handler in this region takes the same three steps: send one key through
        /// numKey, log NUMBER_KEY, then call BI_Numkey_First_Click, which fires a BI event only
        /// while its flag is true.
        /// </summary>
        private void Btn_Numkey_0_Click(object sender, RoutedEventArgs e)
        {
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
        /// The dot button calls Send_Numkey_Point and the slash button calls Send_Numkey_Divide.
        /// Because the handler names and sender methods differ, match a new key by its sender
        /// method when wiring it.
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

        /// <summary>
        /// This handler calls Send_Numkey_Back.
        /// </summary>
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

        /// <summary>
        /// Sends NumLock through the helper service, like the other number keys.
        /// </summary>
        private void Btn_Numkey_NumLK_Click(object sender, RoutedEventArgs e)
        {
            numKey.Send_Numkey_Numlk();
            ETWLog.Log.Message("NUMBER_KEY");
            BI_Numkey_First_Click();
        }


        /// <summary>
        /// Sends NUMBER_KEY_FIRST_CLICK on the WORD_MAIN page, unlike the ROOT page used by the
        /// other events here. It then clears Numkey_First_click_flag, so later key presses send
        /// nothing until the flag is set back to true.
        /// </summary>
        private void BI_Numkey_First_Click()
        {
            if (Numkey_First_click_flag == true)
            {
                BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
                "NUMBER_KEY_FIRST_CLICK",
                BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
                BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_MAIN);

                // Clearing the flag here makes the event one-shot. While the flag is true the
                // first key sends the event, and the second key finds false and skips it.
                Numkey_First_click_flag = false;
            }
        }

        #endregion

        #region Font Size 字體大小
        /// <summary>
        /// Records where the press started, relative to this window. Because this is a Preview
        /// event, it runs before any child button handles the click.
        /// </summary>
        private void Grid_FontSize_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            lastPoint_FontSize = Mouse.GetPosition(this);
        }

        /// <summary>
        /// The size comes from the clicked button's Content text, so one handler serves every size
        /// button: Content "12" gives 12. If the Content is not a whole number, such as "10.5",
        /// Int32.Parse throws FormatException before Word_FontSize runs, and no ETW or BI record is
        /// written.
        /// </summary>
        private void Btn_FontSize_Value_Click(object sender, RoutedEventArgs e)
        {
            int i = Int32.Parse(((System.Windows.Controls.Button)sender).Content.ToString());
            wordPlugins.Word_FontSize(i);
            ETWLog.Log.Message("FONT_SIZE");

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "FONT_SIZE",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_FONT_SIZE);

        }
        #endregion

        #region Scale item 縮放物件
        private void Slider_ScaleItem_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
        }

        /// <summary>
        /// Reads the current size into the fields, then asks for 90% of it without storing the
        /// result back, so the traced height is the value before scaling. For example, 100 by 200
        /// becomes 90 by 180. Unlike the drag and wheel paths, these buttons also send a SCALES BI
        /// event.
        /// </summary>
        private void Minus_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);
            wordPlugins.Word_ZoomShape(scaleItem_Height * 0.9, scaleItem_Width * 0.9);
            System.Diagnostics.Trace.WriteLine(scaleItem_Height);


            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "SCALES",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }

        /// <summary>
        /// Works like Minus_Click but with factor 1.1. The two factors are not inverses: 100 shrunk
        /// to 90 and then grown gives 99, so alternating presses drift instead of returning to the
        /// starting size.
        /// </summary>
        private void Plus_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);
            wordPlugins.Word_ZoomShape(scaleItem_Height * 1.1, scaleItem_Width * 1.1);
            System.Diagnostics.Trace.WriteLine(scaleItem_Height);
           

            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "SCALES",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_ROOT);
        }




        /// <summary>
        /// Sets the reference point that the mouse-move handler compares against. Without it, the
        /// first move would compare against whatever point the previous gesture left behind.
        /// </summary>
        private void Grid_ScaleItem_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            lastPoint_ScaleItem = Mouse.GetPosition(this);
        }

        /// <summary>
        /// As on the touch path, the reference point is advanced after each move, so the
        /// direction follows the latest movement, not the total offset from the press point.
        /// </summary>
        private void Grid_ScaleItem_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // Moves made without the left button held are ignored, and in that case the reference
            // point is not advanced either.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                Point currentPoint = Mouse.GetPosition(this);

                // Each move event scales by one 10% step, whatever the distance, so a 1-pixel move
                // and a 50-pixel move both scale once. A move with no horizontal change scales
                // nothing but still updates the reference point.
                if (currentPoint.X - lastPoint_ScaleItem.X > 0)
                {
                    ScaleItem_Plus();
                }
                else if (currentPoint.X - lastPoint_ScaleItem.X < 0)
                {
                    ScaleItem_Minus();
                }

                lastPoint_ScaleItem = currentPoint;
            }
        }

        /// <summary>
        /// The touch press writes the same lastPoint_ScaleItem field as the mouse press, so mouse
        /// and touch share one reference point.
        /// </summary>
        private void Grid_ScaleItem_PreviewTouchDown(object sender, TouchEventArgs e)
        {
            lastPoint_ScaleItem = e.GetTouchPoint(this).Position;
        }

        /// <summary>
        /// As on the mouse path, the reference point is advanced after each move. Each touch move
        /// therefore compares against the previous move, so the direction follows the finger.
        /// </summary>
        private void Grid_ScaleItem_PreviewTouchMove(object sender, TouchEventArgs e)
        {
            Point currentPoint = e.GetTouchPoint(this).Position;

            // No button check is needed here, because touch-move events arrive only while a touch
            // is down. A rightward move grows the shape and a leftward move shrinks it, as on the
            // mouse path.
            if (currentPoint.X - lastPoint_ScaleItem.X > 0)
            {
                ScaleItem_Plus();
            }
            else if (currentPoint.X - lastPoint_ScaleItem.X < 0)
            {
                ScaleItem_Minus();
            }

            lastPoint_ScaleItem = currentPoint;
        }

        private void Grid_ScaleItem_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Any negative Delta shrinks the shape by one step, and zero or any positive value
            // grows it by one step. Each wheel event counts as a single step, however large Delta
            // is.
            if (e.Delta < 0)
            {
                ScaleItem_Minus();
            }
            else
            {
                ScaleItem_Plus();
                
            }


        }

        /// <summary>
        /// Unlike Minus_Click, this writes the scaled values back into the fields before calling
        /// Word_ZoomShape, so the trace shows the new height. The size is re-read from Word on each
        /// call, so a size changed in Word between steps is picked up. Neither this helper nor
        /// ScaleItem_Plus sends a BI event.
        /// </summary>
        private void ScaleItem_Minus()
        {
            wordPlugins.Word_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);

            scaleItem_Height = scaleItem_Height * 0.9;
            scaleItem_Width = scaleItem_Width * 0.9;

            wordPlugins.Word_ZoomShape(scaleItem_Height, scaleItem_Width);
            System.Diagnostics.Trace.WriteLine(scaleItem_Height);
        }

        private void ScaleItem_Plus()
        {
            wordPlugins.Word_ShapeGetHeightAndWidth(out scaleItem_Height, out scaleItem_Width);

            scaleItem_Height = scaleItem_Height * 1.1;
            scaleItem_Width = scaleItem_Width * 1.1;

            wordPlugins.Word_ZoomShape(scaleItem_Height, scaleItem_Width);
            System.Diagnostics.Trace.WriteLine(scaleItem_Height);
        }
        #endregion

        #region 顯示 連結/解除連結_按鈕

        /// <summary>
        /// Must run before IniWriteValue, IniReadValue or the link handlers, since all of them pass
        /// iniPath to the profile API.
        /// </summary>
        public void IniFile(string INIPath)  //iniPath == 檔案路徑
        {
            iniPath = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {                                        //'Section'         Key              'Value    filePath為 檔案路徑(INI存檔位置)
            // WritePrivateProfileString creates the section or key if it does not exist and
            // replaces an existing value.
            WritePrivateProfileString(Section, Key, Value, iniPath);
        }

        public string IniReadValue(string Section, string Key)
        {
            // The buffer holds MAX_PATH characters, so longer values come back truncated. A
            // missing section or key returns the default, which is the empty string.
            StringBuilder result = new StringBuilder(MAX_PATH);
            GetPrivateProfileString(Section, Key, "", result, MAX_PATH, iniPath);
            return result.ToString();
        }

        #endregion

        #region 偵測WORD主徑
        /// <summary>
        /// FindWindowEx with a zero parent walks the top-level windows of the given class, each
        /// call starting after the handle returned by the previous one. The method returns as soon
        /// as it finds one with WS_VISIBLE set. Only when the walk ends with a zero handle does it
        /// show Mask_Word and mark wordPlugins as disconnected.
        /// </summary>
        void FindWordMainProcess()
        {
            IntPtr hWnd = IntPtr.Zero;
            while ((hWnd = WindowControlClass.FindWindowEx(IntPtr.Zero, hWnd, "OpusApp", null)) != IntPtr.Zero)
            {
                int styles = WindowControlClass.GetWindowLong(hWnd, WindowControlClass.GWL_STYLE);

                // Hidden windows of the class are skipped, so if only hidden instances exist the
                // mask is still shown.
                if ((styles & WindowControlClass.WS_VISIBLE) == 0)
                    continue;
                else
                    return;
            }

            Mask_Word.Visibility = Visibility.Visible;
            // The null check lets this run before wordPlugins exists, and the mask is shown either
            // way.
            if (wordPlugins != null)
                wordPlugins.isConnect = false;

        }
        #endregion

        #region 未偵測到WORD主徑_按鈕
        /// <summary>
        /// Only opens the confirm dialog. Nothing is written until Word_Button_Link_Confirm runs,
        /// and Cancel closes the dialog with the stored flag unchanged.
        /// </summary>
        private void Word_Btn_Link_Click(object sender, RoutedEventArgs e)
        {
            Word_LinkBG.Visibility = Visibility.Visible;
            Word_LinkKey.Visibility = Visibility.Visible;
            ForegroundNotTargetMask.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The order is: persist "false" to the INI file, notify the service, send BI, then swap
        /// the buttons. The INI write uses the path held in iniPath, so IniFile must have set it
        /// before this runs.
        /// </summary>
        private void Word_Btn_Unlink_Click(object sender, RoutedEventArgs e)
        {
         
            //寫入狀態
            WritePrivateProfileString("SetWordFlag", "flag", "false", iniPath);   //變更狀態為False   //存到ini檔
            // The message carries an empty string and 0 rather than the new value, so the flag
            // itself is passed on only through the INI write above.
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, "", 0);

            //send BI 
            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "LINK_DISABLE",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_LINK);

            Word_Btn_UnLink.Visibility = Visibility.Collapsed;
            Word_Btn_Link.Visibility = Visibility.Visible;
            ForegroundNotTargetMask.Visibility = Visibility.Collapsed;

        }

        /// <summary>
        /// Mirrors Word_Btn_Unlink_Click: it writes "true", sends the same update message and logs
        /// LINK_ENABLE. It then closes the dialog and shows the unlink button in place of the link
        /// button.
        /// </summary>
        private void Word_Button_Link_Confirm(object sender, RoutedEventArgs e)
        {
            //寫入狀態
            WritePrivateProfileString("SetWordFlag", "flag", "true", iniPath);    //變更狀態為True   //存到ini檔
            SendMessageManager.SendMessageTimeoutEx("BriveriaFeatureService", (uint)MsgCenter.UPDATE_OFFICE_SELDELORSETTING, "", 0); 

            //send BI 
            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "LINK_ENABLE",
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_LINK);



            Word_LinkBG.Visibility = Visibility.Collapsed;
            Word_LinkKey.Visibility = Visibility.Collapsed;
            Word_Btn_UnLink.Visibility = Visibility.Visible;
            Word_Btn_Link.Visibility = Visibility.Collapsed;
            ForegroundNotTargetMask.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides the dialog and the mask but leaves the INI flag and the link buttons as they were.
        /// </summary>
        private void Word_Button_Link_Cancel(object sender, RoutedEventArgs e)
        {
            Word_LinkBG.Visibility = Visibility.Collapsed;
            Word_LinkKey.Visibility = Visibility.Collapsed;
            ForegroundNotTargetMask.Visibility = Visibility.Collapsed;

        }


        /// <summary>
        /// Closes the not-found notice that Word_Button_Launch shows when both launch attempts
        /// fail.
        /// </summary>
        private void Word_Button_OK(object sender, RoutedEventArgs e)
        {
            Word_NotFound_BG.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Tries one shell app ID, then a second one if the first throws, and shows
        /// Word_NotFound_BG if the second also throws. Office_INFO records which path ran, and the
        /// BI event after the try blocks is sent in every case with that label appended, e.g.
        /// LAUNCH_OFFICE_Fail_NotFoundWORD. Only an exception moves on to the next attempt, because
        /// the bool returned by Start is not checked.
        /// </summary>
        private void Word_Button_Launch(object sender, MouseButtonEventArgs e)
        {
            try
            {
                System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                System.Diagnostics.ProcessStartInfo myProcessStartInfo = new System.Diagnostics.ProcessStartInfo();
                // UseShellExecute must be true for a shell: path; otherwise Process.Start would
                // try to run the string as an executable file.
                myProcessStartInfo.UseShellExecute = true;
                myProcessStartInfo.FileName = @"shell:appsFolder\Microsoft.Office.Desktop_8wekyb3d8bbwe!Word";
                myProcess.StartInfo = myProcessStartInfo;
                myProcess.Start();
                // Disposing the Process object releases only this handle, and the launched
                // application keeps running.
                myProcess.Dispose();
                // This is set only after Start returns, so if Start throws, the label is left for
                // the fallback to overwrite.
                Office_INFO = "WORD_365_version";
            }
            catch (Exception)
            {
                try
                {
                    System.Diagnostics.Process myProcess = new System.Diagnostics.Process();
                    System.Diagnostics.ProcessStartInfo myProcessStartInfo = new System.Diagnostics.ProcessStartInfo();
                    myProcessStartInfo.UseShellExecute = true;
                    myProcessStartInfo.FileName = @"shell:appsFolder\Microsoft.Office.WINWORD.EXE.15";
                    myProcess.StartInfo = myProcessStartInfo;
                    myProcess.Start();
                    myProcess.Dispose();
                    Office_INFO = "WORD_2016_version";
                }
                catch (Exception)
                {
                    Word_NotFound_BG.Visibility = Visibility.Visible;
                    Office_INFO = "Fail_NotFoundWORD";
                }
            }
            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD,
            "LAUNCH_OFFICE_" + Office_INFO,
            BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Launch,
            BusinessIntelligenceCollection.Collection.BI_PAGES.SCREENXPERT_WORD_LINK);
        }

        #endregion





    }
}
