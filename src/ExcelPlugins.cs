/*
 * Drives a running Excel instance over COM to format cells, insert rows and columns, freeze panes
 * and write AutoSum-style formulas. InitialExcelComObject attaches to the running Excel and
 * subscribes to its window and selection events, and those events keep LastRange pointing at the
 * current selection. Most formatting calls act on LastRange and do nothing while it is null. The
 * font, size, freeze and formula calls read excelApp's active cell, selection or window instead.
 * Every public operation swallows its exceptions, so a call that fails leaves Excel as it was and
 * reports nothing.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Linq;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Windows.Forms;

namespace ScreenPad_Office
{
    /// <summary>
    /// 提供各種Excel製作操作
    /// </summary>
    public partial class ExcelPlugins
    {
        // keybd_event 的 dwFlags 使用的結構
        private const int KEYEVENTF_EXTENDEDKEY = 0x0001;
        /// <summary>
        /// Flag for keybd_event's dwFlags that makes the call a key release instead of a press.
        /// </summary>
        private const int KEYEVENTF_KEYUP = 0x0002;

        /// <summary>
        /// P/Invoke to the Win32 keybd_event, which synthesizes one key press or, with
        /// KEYEVENTF_KEYUP in dwFlags, one key release.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern void keybd_event(
            byte bVk, //虛擬鍵值 
            byte bScan,// 一般為 0 
            uint dwFlags,    //這裡是整數類型 0 為按下，2為釋放 
            uint dwExtraInfo //這裡是整數類型 一般情況下設成為 0
        );

        //MSDN Virtual-Key Codes
        //https://msdn.microsoft.com/en-us/library/windows/desktop/dd375731(v=vs.85).aspx

        private const int VK_MENU = 0x12; // ALT 鍵 
        private const int VK_AKey = 0x41; // A鍵 
        private const int VK_CKey = 0x43; // C鍵 
        private const int VK_HKey = 0x48; // H鍵
        private const int VK_SKey = 0x53; // S鍵 
        private const int VK_UKey = 0x55; // U鍵 
        /// <summary>
        ///  Excel 的com物件
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application excelApp;

        /// <summary>
        ///  Excel 當前選取的 Range
        /// </summary>
        private Microsoft.Office.Interop.Excel.Range LastRange;

        /// <summary>
        ///  用來判定是否連結到正確的Excel Com物件，可依此判定目前Plugin運作狀態
        /// </summary>
        public bool isConnect = false;

        /// <summary>
        /// 初始化與當前正確的Excel Application 連接
        /// </summary>
        public bool InitialExcelComObject()
        {

            // The loop test is i++ < 20, so the body runs for i from 1 to 20, which is twenty
            // attempts at most.
            int i = 0;
            // An earlier connection counts for nothing until Excel answers again.
            isConnect = false;
            //嘗試20次
            while (i++ < 20)
            {
                // GetActiveObject throws while no Excel is registered as running. The catch below
                // sleeps 20 ms and retries, so a failing call sleeps about 400 ms in all before it
                // returns false.
                try
                {
                    //若尚未執行Excel
                    //會觸發Catch
                    excelApp = (Microsoft.Office.Interop.Excel.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Excel.Application");

                    //將Excel的一些事件
                    //導向到自定義方法
                    SetExcelEvent();


                    //是否連結到Excel的com物件
                    isConnect = true;
                }
                catch (Exception)
                {
                    Thread.Sleep(20);

                    continue;
                }

                // Leave the loop on the first success.
                break;
                
            }

            // isConnect is true only when both GetActiveObject and SetExcelEvent succeeded on some
            // attempt.
            if (isConnect)
            {
                try
                {
                    // Seeds LastRange so formatting works before the first selection event. Any
                    // error here is ignored and leaves LastRange as it was, while the method still
                    // returns true.
                    LastRange = excelApp.ActiveCell;

                }
                catch (Exception)
                {
                }
            }

            return isConnect;
        }

        /// <summary>
        /// The finalizer runs on the finalizer thread, and it releases the COM reference and event
        /// handlers there.
        /// </summary>
        ~ExcelPlugins()
        {
            ReleaseExcelComObject();
        }


        /// <summary>
        /// 將Excel的事件導向到自定義方法
        /// </summary>
        private void SetExcelEvent()
        {
            // Each successful connection adds these three handlers on excelApp again. From then on
            // WindowActivate and SelectionChange keep LastRange current.
            excelApp.WindowActivate += new AppEvents_WindowActivateEventHandler(WindowActivate);
            excelApp.WindowDeactivate += new AppEvents_WindowDeactivateEventHandler(WindowDeactivate);
            excelApp.SheetSelectionChange += new AppEvents_SheetSelectionChangeEventHandler(SelectionChange);
        }

        /// <summary>
        /// Runs in the finalizer too, so it never throws.
        /// </summary>
        public void ReleaseExcelComObject()
        {
            try
            {
                if (excelApp != null)
                {
                    // Handlers are removed with new delegates built from the same methods, before
                    // the COM reference itself is released.
                    excelApp.WindowActivate -= new AppEvents_WindowActivateEventHandler(WindowActivate);
                    excelApp.WindowDeactivate -= new AppEvents_WindowDeactivateEventHandler(WindowDeactivate);
                    excelApp.SheetSelectionChange -= new AppEvents_SheetSelectionChangeEventHandler(SelectionChange);
                    // Drops this runtime wrapper's reference to Excel. Excel itself keeps running.
                    Marshal.ReleaseComObject(excelApp);
                }
            }
            catch (Exception)
            {
            }
            // Reached even when unsubscribing or releasing threw, so afterwards the object always
            // reads as disconnected, with excelApp null.
            excelApp = null;
            isConnect = false;
        }

        public void KillExcelProcess()
        {
            // The name is lowercased and matched by substring, so any process whose name contains
            // "excel" anywhere is killed, not only Excel itself.
            Process[] processes = Process.GetProcesses();
            for (int i = 0; i < processes.Count(); i++)
            {

                if(processes[i].ProcessName.ToLower().Contains("excel")){

                    // Kill throws if the process has already exited or access is denied. That
                    // process is skipped and the rest are still killed.
                    try
                    {
                        processes[i].Kill();
                    }
                    catch (Exception)
                    {
                    }
                    
                }
    
            }


        }

        //事件接到後會執行以下
        private void WindowActivate(Workbook Wb, Window Wn)
        {
            // Re-reads the active cell whenever an Excel window gains focus, so LastRange follows
            // a switch to another workbook.
            System.Console.WriteLine("Excel_WindowActivate");

            try
            {
                LastRange = excelApp.ActiveCell;

            }
            catch(Exception)
            {

            }
        }

        private void WindowDeactivate(Workbook Wb, Window Wn)
        {
            System.Console.WriteLine("Excel_WindowDeactivate");
        }

        /// <summary>
        ///  此事件將抓取到當前excel所選擇的Range
        /// </summary>
        private void SelectionChange(object Sh, Microsoft.Office.Interop.Excel.Range Target)
        {
            try
            {
                // Target is the whole new selection, so a multi-cell selection makes every
                // LastRange-based operation below apply to all of its cells.
                LastRange = Target;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        ///  標題列靠左、、置中、、靠右
        /// </summary>
        ///
        public void Excel_Alignment(ExcelAligment alignMode)
        {
            try
            {
                if (LastRange != null)
                {
                    // Vertical cases change only VerticalAlignment and horizontal cases change
                    // only HorizontalAlignment, so the other axis is kept. A value with no
                    // matching case does nothing.
                    switch (alignMode)
                    {
                        case ExcelAligment.VAlignTop:
                            LastRange.VerticalAlignment = XlVAlign.xlVAlignTop;
                            break;

                        case ExcelAligment.VAlignCenter:
                            LastRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
                            break;

                        case ExcelAligment.VAlignBottom:
                            LastRange.VerticalAlignment = XlVAlign.xlVAlignBottom;
                            break;

                        case ExcelAligment.HAlignLeft:
                            LastRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
                            break;

                        case ExcelAligment.HAlignCenter:
                            LastRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            break;

                        case ExcelAligment.HAlignRight:
                            LastRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                            break;


                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        ///  設定字型顏色
        /// </summary>
        ///
        public void Excel_FontColor(int value)
        {
            try
            {
                if (LastRange != null)
                {
                    // The int goes straight to Excel's Color, which packs red + green*256 +
                    // blue*65536: 255 is pure red.
                    LastRange.Font.Color = value;
                }
            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        ///  標題底色
        /// </summary>
        public void Excel_FillColor(int value)
        {
            try
            {
                if (LastRange != null)
                {
                    // -1 is the one special value. Instead of a color, ColorIndex is set to 0 on
                    // the interior. Any other value is taken as a packed color, as in
                    // Excel_FontColor.
                    if (value == -1)
                    {
                        LastRange.Interior.ColorIndex = 0;

                    }
                    else
                    {

                        LastRange.Interior.Color = value;
                    }
                }

            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        ///  插入列
        /// </summary>
        public void Excel_InsertRow()
        {
            try
            {
                if (LastRange != null)
                {
                    // EntireRow covers every row the range touches, so a selection of three rows
                    // inserts three rows at that position.
                    LastRange.EntireRow.Insert(System.Type.Missing, System.Type.Missing);
                }
            }

            catch (Exception)
            {

            }
        }
        /// <summary>
        ///  插入欄
        /// </summary>
        public void Excel_InsertColumn()
        {
            try
            {
                if (LastRange != null)
                {
                    // Same as Excel_InsertRow, but across the full columns of LastRange.
                    LastRange.EntireColumn.Insert(System.Type.Missing, System.Type.Missing);
                }
            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        /// ///合併儲存格
        /// </summary>
        public void Excel_MergeCell()
        {
            try
            {
                if (LastRange != null)
                {
                    // Merges every cell of LastRange into one. A single-cell range has nothing to
                    // merge.
                    LastRange.MergeCells = true;
                }
            }

            catch (Exception)
            {

            }
        }

        // 字型  ##
        //粗體
        //斜體
        //底線
        //刪除線
        //調整字體大小--減，加

        /// <summary>
        /// 字型調整
        /// </summary>
        public void Excel_FontEditor(FontControl mode)
        {
            try
            {
                // LastRange only gates the call. The toggle reads the active cell's current state
                // and writes the result to the whole selection, so a mixed selection all takes the
                // opposite of the active cell.
                if (LastRange != null)
                {
                    var activeCell = excelApp.ActiveCell;
                    switch (mode)
                    {
                        case FontControl.Bold:
                            // Bold active cell: the selection becomes not bold. Otherwise it all
                            // becomes bold.
                            excelApp.Selection.Font.Bold = (activeCell.Font.Bold == true) ? Microsoft.Office.Core.MsoTriState.msoFalse : Microsoft.Office.Core.MsoTriState.msoTrue;
                            break;
                        case FontControl.Italic:
                            excelApp.Selection.Font.Italic = (activeCell.Font.Italic == true) ? Microsoft.Office.Core.MsoTriState.msoFalse : Microsoft.Office.Core.MsoTriState.msoTrue;
                            break;
                        case FontControl.Underline:
                            // Any underline style but none, double included, counts as underlined
                            // and is cleared. Otherwise a single underline is applied.
                            excelApp.Selection.Font.Underline = (activeCell.Font.Underline != (int)XlUnderlineStyle.xlUnderlineStyleNone) ? (int)XlUnderlineStyle.xlUnderlineStyleNone : (int)XlUnderlineStyle.xlUnderlineStyleSingle;
                            break;
                        case FontControl.Strikethrough:
                            excelApp.Selection.Font.Strikethrough = (activeCell.Font.Strikethrough == true) ? Microsoft.Office.Core.MsoTriState.msoFalse : Microsoft.Office.Core.MsoTriState.msoTrue;
                            break;
                        case FontControl.FontZoomIn:
                            // Grows by one point up to a cap of 96: 11 becomes 12, and 96 stays
                            // 96.
                            excelApp.Selection.Font.Size = (activeCell.Font.Size < 96) ? activeCell.Font.Size + 1 : activeCell.Font.Size;
                            break;
                        case FontControl.FontZoomOut:
                            // Shrinks by one point down to 1: 12 becomes 11, and 1 stays 1.
                            excelApp.Selection.Font.Size = (activeCell.Font.Size > 1) ? activeCell.Font.Size - 1 : activeCell.Font.Size;
                            break;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 調整大小
        /// </summary>
        public void Excel_FontSize(int fontSize)
        {
            try
            {
                if (LastRange != null)
                {
                    var activeCell = excelApp.ActiveCell;
                    // Sets the size of the whole selection, not just LastRange. A size Excel
                    // rejects throws and is ignored.
                    excelApp.Selection.Font.Size = fontSize;
                }
            }
            catch (Exception)
            {

            }
        }

        // 以下為凍結窗格

        public void Excel_FreezePanes()
        {
            try
            {
                if (LastRange != null)
                {
                    // Acts as a toggle. With panes frozen, the same call unfreezes them.
                    if (!excelApp.ActiveWindow.FreezePanes)
                    {
                        // Freezing splits above and left of the anchor cell, so the split counts
                        // are one less than its row and column: an anchor at C5 freezes 4 rows and
                        // 2 columns. An anchor at A1 gives 0 and 0, which freezes nothing.
                        // An earlier split is cleared first, so only the split position chosen
                        // below is left for the freeze to use.
                        excelApp.ActiveWindow.Split = false;
                        // Uses LastRange, the last selection, rather than ActiveCell. For a
                        // multi-cell selection Row and Column give its top-left cell.
                        excelApp.ActiveWindow.SplitRow = LastRange.Row - 1;    //ActiveCell.Row - 1
                        excelApp.ActiveWindow.SplitColumn = LastRange.Column - 1; //ActiveCell.Column - 1
                        excelApp.ActiveWindow.FreezePanes = true;

                    }
                    else
                    {
                        Excel_FreezeCancel();
                    }

                }

            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 凍結首列
        /// </summary>
        public void Excel_FreezeRows()
        {
            try
            {

                // Clears any earlier freeze or split, so only the top row ends up frozen. If
                // excelApp is null, the exception is swallowed.
                Excel_FreezeCancel();
                // One row above the split: only row 1 stays visible while scrolling.
                excelApp.ActiveWindow.SplitRow = 1;
                excelApp.ActiveWindow.FreezePanes = true;

            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 凍結首欄
        /// </summary>
        public void Excel_FreezeColumns()
        {
            try
            {

                // Clears any earlier freeze or split first, then freezes only column A.
                Excel_FreezeCancel();
                excelApp.ActiveWindow.SplitColumn = 1;
                excelApp.ActiveWindow.FreezePanes = true;
            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 取消凍結
        /// </summary>
        public void Excel_FreezeCancel()
        {
            try
            {
                // Unfreezes first, then removes the leftover split bars, so the window ends up
                // with neither.
                excelApp.ActiveWindow.FreezePanes = false;
                excelApp.ActiveWindow.Split = false;
            }

            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 自動加總、平均值、計數、AND
        /// </summary>
        public void Excel_Formulas(ExcelFormulas formula)
        {
            try
            {
                // Index order must match ExcelFormulas: values 0 to 3 pick SUM, AVERAGE, COUNT and
                // AND. Any other value throws on indexing and nothing is written.
                string[] functions = { "SUM", "AVERAGE", "COUNT", "AND" };
                Range activeCell = excelApp.ActiveCell;

                // As Excel's own AutoSum: the run of filled cells right above the active cell,
                // else the run right to its left. R1C1 references need no address of their own.
                int count = 0;
                // Stops at the first empty cell or at row 1. For example, an active cell at B6
                // with B3:B5 filled and B2 empty gives count 3, so area becomes R[-3]C:R[-1]C,
                // which is B3:B5.
                while (count < activeCell.Row - 1 && activeCell.get_Offset(-(count + 1), 0).Value2 != null)
                {
                    count++;
                }
                string area = "R[-" + count + "]C:R[-1]C";
                // Only when nothing is directly above. An active cell in row 1 always gets here,
                // since Row - 1 is 0.
                if (count == 0)
                {
                    while (count < activeCell.Column - 1 && activeCell.get_Offset(0, -(count + 1)).Value2 != null)
                    {
                        count++;
                    }
                    // For example, an active cell at D1 with A1:C1 filled gives count 3 and
                    // RC[-3]:RC[-1], which is A1:C1.
                    area = "RC[-" + count + "]:RC[-1]";
                }

                // With no filled neighbour above or to the left, the cell is left untouched.
                if (count > 0)
                {
                    // Replaces whatever the active cell held. A SUM over B3:B5 is written as
                    // =SUM(R[-3]C:R[-1]C).
                    activeCell.FormulaR1C1 = "=" + functions[(int)formula] + "(" + area + ")";
                }
            }

            catch (Exception)
            {

            }
        }

        #region 儲存格框線設定

        ///儲存格框線_下
        public void Excel_Borders_Bottom()
        {
            try
            {
                if (LastRange != null)
                {
                    // Only the outer bottom edge of the whole range. Edges between cells inside a
                    // multi-cell range are not touched.
                    LastRange.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = XlLineStyle.xlContinuous;
                }

            }

            catch (Exception)
            {

            }
        }

        //儲存格框線_上
        public void Excel_Borders_Top()
        {
            try
            {
                if (LastRange != null)
                {
                    LastRange.Borders[XlBordersIndex.xlEdgeTop].LineStyle = XlLineStyle.xlContinuous;
                }

            }

            catch (Exception)
            {

            }
        }

        //儲存格框線_左
        public void Excel_Borders_Left()
        {
            try
            {
                if (LastRange != null)
                {
                    LastRange.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = XlLineStyle.xlContinuous;
                }

            }

            catch (Exception)
            {

            }
        }

        //儲存格框線_右
        public void Excel_Borders_Right()
        {
            try
            {
                if (LastRange != null)
                {
                    LastRange.Borders[XlBordersIndex.xlEdgeRight].LineStyle = XlLineStyle.xlContinuous;
                }

            }

            catch (Exception)
            {

            }
        }

        //儲存格框線_無框
        public void Excel_Borders_None()
        {
            try
            {
                if (LastRange != null)
                {
                    // Clears each outer edge, then the collection as a whole, so borders set by
                    // both kinds of call are removed.
                    LastRange.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = null;
                    LastRange.Borders[XlBordersIndex.xlEdgeTop].LineStyle = null;
                    LastRange.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = null;
                    LastRange.Borders[XlBordersIndex.xlEdgeRight].LineStyle = null;
                    LastRange.Borders.LineStyle = null;
                }

            }

            catch (Exception)
            {

            }
        }

        //儲存格框線_全框
        public void Excel_Borders_All()
        {
            try
            {
                if (LastRange != null)
                {
                    // Setting LineStyle on the collection, not one edge, applies a continuous line
                    // to every border of the range.
                    LastRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                }

            }

            catch (Exception)
            {

            }
        }

        //儲存格框線_外框
        public void Excel_Borders_Around()
        {
            try
            {
                if (LastRange != null)
                {
                    // Thin continuous outline around the outside of the range only, in automatic
                    // colour.
                    LastRange.BorderAround2(XlLineStyle.xlContinuous, XlBorderWeight.xlThin, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                }

            }

            catch (Exception)
            {

            }
        }

        //儲存格框線_大外框
        public void Excel_Borders_BigAround()
        {
            try
            {
                if (LastRange != null)
                {
                    // Same outline as Excel_Borders_Around but with medium weight, which draws a
                    // thicker frame.
                    LastRange.BorderAround2(XlLineStyle.xlContinuous, XlBorderWeight.xlMedium, XlColorIndex.xlColorIndexAutomatic, XlColorIndex.xlColorIndexAutomatic);
                }

            }

            catch (Exception)
            {

            }
        }



        #endregion 儲存格框線設定
    }
}
