/*
 * Tests that the language setting follows the current culture's decimal separator, and that the BI
 * manager's static setup sets its init flag.
 */
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using ScreenPad_Office;
using Xunit;

namespace ScreenPad_Office.Tests
{
    public class StartTests
    {
        [Fact]
        public void SetLanguageRegion_TakesTheSeparatorFromTheCurrentCulture()
        {
            // CurrentCulture belongs to the thread, so it is restored in finally and other tests
            // that run on this thread keep their culture.
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                LanguageManager.SetLanguageRegion();
                // en-US uses "." as its decimal separator and de-DE uses ",", so the flag is
                // expected to be true for the first and false for the second.
                Assert.True(LanguageManager.IsDotRegion);

                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                LanguageManager.SetLanguageRegion();
                Assert.False(LanguageManager.IsDotRegion);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = before;
            }
        }

        [Fact]
        public void BIManager_OnAMachineWithoutTheRetailDemoService_InitialisesTheTracker()
        {
            // This runs the static constructor if it has not run yet in this app domain; otherwise
            // it does nothing.
            RuntimeHelpers.RunClassConstructor(typeof(BIManager).TypeHandle);

            Assert.True((bool)typeof(BIManager).GetField("_initFlag", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        }
    }
}
