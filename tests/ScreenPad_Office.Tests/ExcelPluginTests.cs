/*
 * Tests that the Excel plugin formats the range handed over by the selection-change event, and
 * that it freezes the window below row one. The application fake is attached in the constructor,
 * so each test starts with the plugin's events hooked on a fresh fake.
 */
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace ScreenPad_Office.Tests
{
    public class ExcelPluginTests
    {
        private readonly Application excel = OfficeFake.New<Application>();
        private readonly ExcelPlugins excelPlugins = new ExcelPlugins();

        public ExcelPluginTests()
        {
            OfficeFake.Attach(excelPlugins, "excelApp", excel, "SetExcelEvent");
        }

        [Fact]
        public void Excel_FontColorAndBorders_ActOnTheSelectedRange()
        {
            Range selected = OfficeFake.New<Range>();
            // The handler gets a null sheet and the fake range, so the plugin must take its target
            // from the range argument.
            OfficeFake.Of(excel).Raise("SheetSelectionChange", null, selected);

            excelPlugins.Excel_FontColor(0x00C0FF);
            excelPlugins.Excel_Borders_Bottom();

            Assert.Equal(0x00C0FF, (object)selected.Font.Color);
            Assert.Equal(XlLineStyle.xlContinuous, (object)selected.Borders[XlBordersIndex.xlEdgeBottom].LineStyle);
            // The fake reads null from any unset object property, so null here means the plugin
            // wrote nothing to the active cell.
            Assert.Null((object)excel.ActiveCell.Font.Color);
        }

        [Fact]
        public void Excel_FreezeRows_FreezesTheWindowAtRowOne()
        {
            excelPlugins.Excel_FreezeRows();

            Assert.Equal(1, excel.ActiveWindow.SplitRow);
            Assert.True(excel.ActiveWindow.FreezePanes);
            Assert.False(excel.ActiveWindow.Split);
        }
    }
}
