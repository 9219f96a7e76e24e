/*
 * Drives ExcelPlugins.Excel_Formulas against an in-memory sheet and checks the R1C1 formula it
 * writes. Sheet maps (row, column) to values, and Cell is a Range over one position that reads and
 * writes that map and reaches its neighbours through get_Offset. ExcelApplication returns that
 * Cell as both ActiveCell and Selection, and the test puts it into the plugin's private excelApp
 * field by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace ScreenPad_Office.Tests
{
    public class ExcelFormulasTests
    {
        /// <summary>
        /// Cells are given as space-separated row,column pairs. In case one, (3,2) and (4,2) sit
        /// above (5,2) and row 2 is empty, so the sum covers R[-2]C:R[-1]C without row 1. In case
        /// two, (2,3) is empty, so the run (3,1)-(3,2) on the left gives RC[-2]:RC[-1]. In case
        /// three, both neighbours of (2,2) are empty, so no formula is written.
        /// </summary>
        [Theory]
        [InlineData(ExcelFormulas.AutoSum, "1,2 3,2 4,2 4,1", 5, 2, "=SUM(R[-2]C:R[-1]C)")]
        [InlineData(ExcelFormulas.AutoAverage, "1,1 3,1 3,2", 3, 3, "=AVERAGE(RC[-2]:RC[-1])")]
        [InlineData(ExcelFormulas.AutoCount, "1,1 2,3", 2, 2, null)]
        public void Excel_Formulas_TakesTheRunAboveElseTheRunToTheLeft(ExcelFormulas formula, string filled, int row, int column, string expected)
        {
            Sheet sheet = new Sheet();
            foreach (string cell in filled.Split(' '))
            {
                string[] rowAndColumn = cell.Split(',');
                sheet.Values[Tuple.Create(int.Parse(rowAndColumn[0]), int.Parse(rowAndColumn[1]))] = 1.0;
            }
            ExcelPlugins excelPlugins = new ExcelPlugins();
            // If the field is renamed, GetField returns null and SetValue then throws
            // NullReferenceException.
            typeof(ExcelPlugins).GetField("excelApp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(excelPlugins, new ExcelApplication(new Cell(sheet, row, column)));

            excelPlugins.Excel_Formulas(formula);

            Assert.Equal(expected, sheet.Formula);
        }

        private class Sheet
        {
            /// <summary>
            /// A missing key is an empty cell, which Value2 reads as null; filled cells hold 1.0.
            /// </summary>
            public Dictionary<Tuple<int, int>, object> Values = new Dictionary<Tuple<int, int>, object>();
            /// <summary>
            /// There is one formula slot for the whole sheet, so the assertion sees whatever any
            /// Cell last wrote to FormulaR1C1, and null if nothing was written.
            /// </summary>
            public string Formula;
        }

        private class ExcelApplication : Microsoft.Office.Interop.Excel.Application
        {
            private readonly Range activeCell;
            public ExcelApplication(Range cell) { activeCell = cell; }
            public Range ActiveCell { get { return activeCell; } }
            public dynamic Selection { get { return activeCell; } }
            public Window ActiveWindow { get { throw new NotSupportedException(); } }
            public event AppEvents_WindowActivateEventHandler WindowActivate { add { } remove { } }
            public event AppEvents_WindowDeactivateEventHandler WindowDeactivate { add { } remove { } }
            public event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange { add { } remove { } }
        }

        private class Cell : Range
        {
            private readonly Sheet sheet;
            public Cell(Sheet sheet, int row, int column) { this.sheet = sheet; Row = row; Column = column; }
            public int Row { get; }
            public int Column { get; }
            public dynamic Value2
            {
                get { object value; return sheet.Values.TryGetValue(Tuple.Create(Row, Column), out value) ? value : null; }
                set { sheet.Values[Tuple.Create(Row, Column)] = value; }
            }
            public dynamic FormulaR1C1 { get { return sheet.Formula; } set { sheet.Formula = value; } }
            public Range get_Offset(object RowOffset, object ColumnOffset)
            {
                // Offsets must be boxed ints, and a step above row 1 or left of column 1 throws;
                // for example, (1,1) offset by (0,-1) throws.
                if (Row + (int)RowOffset < 1 || Column + (int)ColumnOffset < 1) throw new ArgumentException("off the sheet");
                return new Cell(sheet, Row + (int)RowOffset, Column + (int)ColumnOffset);
            }
            public dynamic VerticalAlignment { get; set; }
            public dynamic HorizontalAlignment { get; set; }
            public Font Font { get { throw new NotSupportedException(); } }
            public Interior Interior { get { throw new NotSupportedException(); } }
            public Range EntireRow { get { throw new NotSupportedException(); } }
            public Range EntireColumn { get { throw new NotSupportedException(); } }
            public dynamic MergeCells { get; set; }
            public Borders Borders { get { throw new NotSupportedException(); } }
            public dynamic Insert(object Shift, object CopyOrigin) { throw new NotSupportedException(); }
            public dynamic BorderAround2(object LineStyle, XlBorderWeight Weight, XlColorIndex ColorIndex, object Color, object ThemeColor) { throw new NotSupportedException(); }
        }
    }
}
