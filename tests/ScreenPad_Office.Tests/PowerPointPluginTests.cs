/*
 * Tests the PowerPoint plugin against a fake application: how selection types are reported, where
 * a new slide is added, and how strikethrough and shadow reach the selection. The plugin is made
 * without running its constructor. Its status field is set by hand, and then the fake is attached
 * and the plugin's events are hooked.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Xunit;

namespace ScreenPad_Office.Tests
{
    public class PowerPointPluginTests
    {
        private readonly Application powerPoint = OfficeFake.New<Application>();
        /// <summary>
        /// GetUninitializedObject also skips field initializers, so every field starts null or zero
        /// until it is set by reflection.
        /// </summary>
        private readonly PowerPointPlugins pptPlugins = (PowerPointPlugins)FormatterServices.GetUninitializedObject(typeof(PowerPointPlugins));

        /// <summary>
        /// The plugin is made without its constructor: the constructor's own attempt to attach, on
        /// a thread of its own, starts by releasing whatever is attached, and so could drop the
        /// fake at any time.
        /// </summary>
        public PowerPointPluginTests()
        {
            // With the constructor skipped, status would be null, so it is set to a CLOSED
            // PPTEventArgs before the events are hooked.
            typeof(PowerPointPlugins).GetField("status", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pptPlugins, new PPTEventArgs(PPTStatus.CLOSED));
            OfficeFake.Attach(pptPlugins, "pptApp", powerPoint, "SetPPTEvent");
        }

        private Selection Select(PpSelectionType type)
        {
            // The Type value is preset on the fake, so the plugin reads this selection type back
            // from it.
            Selection selection = OfficeFake.New<Selection>("Type", type);
            OfficeFake.Of(powerPoint).Raise("WindowSelectionChange", selection);
            return selection;
        }

        [Fact]
        public void WindowSelectionChange_ReportsTextShapeAndSlide()
        {
            List<PPTStatus> reported = new List<PPTStatus>();
            pptPlugins.pptEvent += (sender, e) => reported.Add(((PPTEventArgs)e).pptStatus);

            Select(PpSelectionType.ppSelectionText);
            Select(PpSelectionType.ppSelectionShapes);
            Select(PpSelectionType.ppSelectionSlides);

            // A selection of text, then shapes, then slides must give exactly these three reports,
            // in this order.
            Assert.Equal("SELECT_TEXT SELECT_SHAPE SELECT_SLIDE", string.Join(" ", reported));
        }

        [Fact]
        public void Powerpoint_NewSlide_AddsASlideWithTheCurrentLayoutAfterItAndShowsIt()
        {
            CustomLayout layout = OfficeFake.New<CustomLayout>();
            // View is an interface-typed getter, so the fake gives back the same View object each
            // time and the Slide set here persists. A slide at index 3 means the new slide is
            // expected at index 4.
            powerPoint.ActiveWindow.View.Slide = OfficeFake.New<Slide>("SlideIndex", 3, "CustomLayout", layout);

            pptPlugins.Powerpoint_NewSlide();

            // Calls keeps only the arguments of the last call of each name, so this holds the last
            // AddSlide call made on the fake slide collection.
            object[] added = OfficeFake.Of(powerPoint.ActivePresentation.Slides).Calls["AddSlide"];
            Assert.Equal(4, added[0]);
            Assert.Same(layout, added[1]);
            Assert.Equal(new object[] { 4 }, OfficeFake.Of(powerPoint.ActiveWindow.View).Calls["GotoSlide"]);
        }

        [Fact]
        public void Powerpoint_FontControlStrikethroughAndShadow_ReachTextRange2AndTheShadow()
        {
            Selection text = Select(PpSelectionType.ppSelectionText);

            pptPlugins.Powerpoint_FontControl(FontControl.Strikethrough);
            pptPlugins.Powerpoint_Shadow(2);

            // TextRange2 and Font are cached fakes on the event's selection, so the Strike value
            // written by the plugin can be read back here.
            Assert.Equal(MsoTextStrike.msoSingleStrike, text.TextRange2.Font.Strike);
            // The shadow is read through the application's active window, which is a different
            // fake from the event's selection.
            ShadowFormat shadow = powerPoint.ActiveWindow.Selection.ShapeRange.Shadow;
            Assert.Equal(MsoTriState.msoTrue, shadow.Visible);
            // For argument 2, the test expects both offsets to be -4 points.
            Assert.Equal(new[] { -4f, -4f }, new[] { shadow.OffsetX, shadow.OffsetY });
        }
    }
}
