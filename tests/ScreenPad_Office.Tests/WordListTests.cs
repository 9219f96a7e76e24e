/*
 * Tests that the Word list command removes numbering for index 0, and otherwise applies a template
 * from the gallery matching the button. One hand-written object stands in for Word's application,
 * the selected range and the list objects. Each list getter returns the same object, and it
 * records the gallery, the removal and the list level values the plugin writes.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Office.Interop.Word;
using Xunit;

namespace ScreenPad_Office.Tests
{
    public class WordListTests
    {
        [Theory]
        [InlineData("Numbering", 0, null, 0, null, null)]
        [InlineData("Numbering", 3, WdListGalleryType.wdOutlineNumberGallery, 2, "%1.%2.", null)]
        [InlineData("Bullets", 5, WdListGalleryType.wdBulletGallery, 1, "\uF0FC", "Wingdings")]
        public void Word_BulletAndNumberList_RemovesOrAppliesTheStyleOfTheButton(string kind, int index, WdListGalleryType? gallery, int level, string numberFormat, string fontName)
        {
            WordDocument word = new WordDocument();
            WordPlugins wordPlugins = new WordPlugins();
            // The same object is put in both the application field and the selected-text field, so
            // calls through either one are recorded together.
            typeof(WordPlugins).GetField("wordApp", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wordPlugins, word);
            typeof(WordPlugins).GetField("selectText", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wordPlugins, word);

            wordPlugins.Word_BulletAndNumberList(kind, index);

            // Removed is only set by RemoveNumbers, so it is expected for index 0 alone.
            Assert.Equal(index == 0, word.Removed);
            // Applied stays null unless ApplyListTemplate ran. When it did run, it holds the
            // gallery type last used with the indexer.
            Assert.Equal(gallery, word.Applied);
            if (gallery != null)
            {
                // Levels is filled only when the plugin reads that level through the indexer, so
                // an untouched level makes this lookup throw and fails the test.
                Assert.Equal(numberFormat, word.Levels[level].NumberFormat);
                Assert.Equal(fontName, word.Levels[level].Font.Name);
            }
        }

        /// <summary>
        /// The selected text and Word's list galleries; it records what the list calls do.
        /// </summary>
        private class WordDocument : Microsoft.Office.Interop.Word.Application, Range, ListFormat, ListGalleries, ListGallery, ListTemplates, ListTemplate, ListLevels
        {
            public bool Removed;
            public WdListGalleryType? Applied;
            /// <summary>
            /// The gallery indexer stores this, so ApplyListTemplate can report which gallery the
            /// template came from.
            /// </summary>
            private WdListGalleryType gallery;
            public Dictionary<int, Level> Levels = new Dictionary<int, Level>();

            public ListGalleries ListGalleries { get { return this; } }
            public ListFormat ListFormat { get { return this; } }
            public ListGallery this[WdListGalleryType Index] { get { gallery = Index; return this; } }
            public ListTemplates ListTemplates { get { return this; } }
            /// <summary>
            /// Any template index returns this same object, so the test doesn't check which
            /// template in the gallery was chosen.
            /// </summary>
            public ListTemplate this[object Index] { get { return this; } }
            public ListLevels ListLevels { get { return this; } }
            /// <summary>
            /// Each level is made the first time it is read, and later reads return that same
            /// instance, so values written to it can be checked afterwards.
            /// </summary>
            public ListLevel this[int Index] { get { if (!Levels.ContainsKey(Index)) Levels[Index] = new Level(); return Levels[Index]; } }
            public void RemoveNumbers(ref object NumberType) { Removed = true; }
            public void ApplyListTemplate(ListTemplate ListTemplate, ref object ContinuePreviousList, ref object ApplyTo, ref object DefaultListBehavior)
            {
                // A wrong ApplyTo throws here, inside the plugin's call, and fails the test.
                Assert.Equal(WdListApplyTo.wdListApplyToSelection, ApplyTo);
                Applied = gallery;
            }

            /// <summary>
            /// Each of these throws, so the test fails if the list command uses the window or the
            /// selection.
            /// </summary>
            public Window ActiveWindow { get { throw new NotSupportedException(); } }
            public Selection Selection { get { throw new NotSupportedException(); } }
            public event ApplicationEvents4_WindowActivateEventHandler WindowActivate { add { } remove { } }
            public event ApplicationEvents4_WindowDeactivateEventHandler WindowDeactivate { add { } remove { } }
            public event ApplicationEvents4_WindowSelectionChangeEventHandler WindowSelectionChange { add { } remove { } }
            public Font Font { get; set; }
            public WdColorIndex HighlightColorIndex { get; set; }
            public void InsertSymbol(int CharacterNumber, ref object Font, ref object Unicode, ref object Bias) { throw new NotSupportedException(); }
            public void InsertBreak(ref object Type) { throw new NotSupportedException(); }
        }

        private class Level : ListLevel
        {
            public string NumberFormat { get; set; }
            public WdListNumberStyle NumberStyle { get; set; }
            /// <summary>
            /// The font is made here so that the plugin's writes to Font.Name have an object to
            /// land on.
            /// </summary>
            public Font Font { get; set; } = new LevelFont();
        }

        private class LevelFont : Font
        {
            public int Bold { get; set; }
            public int Italic { get; set; }
            public int StrikeThrough { get; set; }
            public WdUnderline Underline { get; set; }
            public float Size { get; set; }
            public WdColor Color { get; set; }
            public string Name { get; set; }
        }
    }
}
