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

            Assert.False(wordPlugins.InitialWordComObject(5));
            Assert.False(wordPlugins.isConnect);
        }

        [Fact]
        public void InitialExcelComObject_WithoutExcel_ReportsNotConnected()
        {
            ExcelPlugins excelPlugins = new ExcelPlugins();

            Assert.False(excelPlugins.InitialExcelComObject());
            Assert.False(excelPlugins.isConnect);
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
