/*
 * Tests the Word plugin against a fake application. The fake's WindowSelectionChange event hands
 * over a selection with a preset Type, and the test checks what the plugin reports and what it
 * writes through that selection. The shape and footer tests read values through the application's
 * own ActiveWindow and Selection. Those are separate cached fakes from the selection raised in the
 * event.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Word;
using Xunit;

namespace ScreenPad_Office.Tests
{
    public class WordPluginTests
    {
        private readonly Application word = OfficeFake.New<Application>();
        private readonly WordPlugins wordPlugins = new WordPlugins();

        public WordPluginTests()
        {
            OfficeFake.Attach(wordPlugins, "wordApp", word, "SetWordEvent");
        }

        private Selection Select(WdSelectionType type)
        {
            Selection selection = OfficeFake.New<Selection>("Type", type);
            // The handler gets the selection as its only argument, so the plugin's later calls
            // work on this fake.
            OfficeFake.Of(word).Raise("WindowSelectionChange", selection);
            return selection;
        }

        [Fact]
        public void WindowSelectionChange_ReportsShapeThenText()
        {
            List<WordStatus> reported = new List<WordStatus>();
            wordPlugins.wordEvent += (sender, e) => reported.Add(((WordEventArgs)e).wordStatus);

            Select(WdSelectionType.wdSelectionShape);
            // After a shape selection Word_Status is false, and after normal text it is true.
            Assert.False(wordPlugins.Word_Status());
            Select(WdSelectionType.wdSelectionNormal);
            Assert.True(wordPlugins.Word_Status());

            Assert.Equal("SELECT_SHAPE SELECT_TEXT", string.Join(" ", reported));
        }

        [Fact]
        public void Word_FontControlAndFontColor_FormatTheSelectedText()
        {
            // The fake gives back the same Range and Font on every read, so this Font sees the
            // plugin's later writes.
            Font font = Select(WdSelectionType.wdSelectionNormal).Range.Font;

            wordPlugins.Word_FontControl(FontControl.Bold);
            // The first toggle sets Bold to -1, Word's true value, and the second sets it back to
            // 0.
            Assert.Equal(-1, font.Bold);
            wordPlugins.Word_FontControl(FontControl.Bold);
            Assert.Equal(0, font.Bold);

            wordPlugins.Word_FontColor(0x00C0FF);
            Assert.Equal((WdColor)0x00C0FF, font.Color);
        }

        [Fact]
        public void Word_ShapeSize_ReadsAndScalesTheLiveSelection_AndRotateFlips()
        {
            // The size is set on the shape range read through the application's active window, so
            // the plugin has to read from there to get 40 and 60.
            ShapeRange shape = word.ActiveWindow.Selection.ShapeRange;
            shape.Height = 40;
            shape.Width = 60;

            double height, width;
            wordPlugins.Word_ShapeGetHeightAndWidth(out height, out width);
            wordPlugins.Word_ZoomShape(height * 2, width * 2);
            // For arguments 1 and 0, the test expects one Flip call with msoFlipVertical.
            wordPlugins.Word_RotateShape(1, 0);

            Assert.Equal(new[] { 40.0, 60.0 }, new[] { height, width });
            Assert.Equal(new[] { 80f, 120f }, new[] { shape.Height, shape.Width });
            Assert.Equal(new object[] { Microsoft.Office.Core.MsoFlipCmd.msoFlipVertical }, OfficeFake.Of(shape).Calls["Flip"]);
        }

        [Fact]
        public void Word_PageAndShowPageNumber_InsertAPageBreakAndRightAlignedFooterNumbers()
        {
            Range range = Select(WdSelectionType.wdSelectionIP).Range;

            wordPlugins.Word_Page();
            wordPlugins.Word_ShowPageNumber("Right", false);

            // The page break is expected on the Range of the selection raised in the event.
            Assert.Equal(new object[] { WdBreakType.wdPageBreak }, OfficeFake.Of(range).Calls["InsertBreak"]);
            // Sections[1] and Footers[primary] are keyed by their index, so this is the same
            // PageNumbers fake the plugin reached through word.Selection.
            PageNumbers footer = word.Selection.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers;
            Assert.Equal(new object[] { WdPageNumberAlignment.wdAlignPageNumberRight, true }, OfficeFake.Of(footer).Calls["Add"]);
        }
    }
}
