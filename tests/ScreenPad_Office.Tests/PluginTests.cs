/*
 * Tests that each plugin's connect method returns false and leaves isConnect false when the Office
 * application can't be reached. The Word and Excel tests also set isConnect to true before a
 * second call, and expect that call to return false.
 */
using ScreenPad_Office;
using Xunit;

namespace ScreenPad_Office.Tests
{
    public class PluginTests
    {
        [Fact]
        public void InitialWordComObject_WithoutWord_ReportsNotConnected()
        {
            WordPlugins wordPlugins = new WordPlugins();

            // The argument 5 is passed as it stands; only the false result and the flag are
            // checked.
            Assert.False(wordPlugins.InitialWordComObject(5));
            Assert.False(wordPlugins.isConnect);

            // Word closed after an earlier connection.
            wordPlugins.isConnect = true;
            // Only the return value is checked here; isConnect after this call is not asserted.
            Assert.False(wordPlugins.InitialWordComObject(5));
        }

        [Fact]
        public void InitialExcelComObject_WithoutExcel_ReportsNotConnected()
        {
            ExcelPlugins excelPlugins = new ExcelPlugins();

            Assert.False(excelPlugins.InitialExcelComObject());
            Assert.False(excelPlugins.isConnect);

            // Excel closed after an earlier connection.
            excelPlugins.isConnect = true;
            Assert.False(excelPlugins.InitialExcelComObject());
        }

        [Fact]
        public void InitialPPTComObject_WithoutPowerPoint_ReportsNotConnected()
        {
            PowerPointPlugins pptPlugins = new PowerPointPlugins();

            Assert.False(pptPlugins.InitialPPTComObject(5));
            Assert.False(pptPlugins.isConnect);
        }
    }
}
