/*
 * Click handlers for a WPF window that act on a Word document through the shared wordPlugins
 * object, each passing fixed arguments that pick a numbering style, bullet style, page-number
 * position, symbol or view layout. Apart from the view-panel handler, each one calls wordPlugins,
 * writes an ETWLog message, and then sends a BIManager event with a subject, an event name, the
 * Click behavior, a page value and a final argument of 1. The symbol handlers also send a
 * synthesized right-arrow keystroke between the insertion and the logging. The view-panel handler
 * never touches the document; it closes the other row-two windows, recolors its button image for
 * the current theme and shows the view grid. All steps run in sequence on the thread that raised
 * the click, so an exception in an earlier step skips every later one.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Automation.Provider;
using System.Windows.Interop;
using System.Management;

using System.Windows.Automation;
using System.Windows.Threading;
using System.IO.Pipes;

using Microsoft.Win32;

namespace ScreenPad_Office
{
    public partial class ScreenPad_Word : Window
    {
        #region [ Numbering ]
        /// <summary>
        /// Five numbering handlers follow, each passing "Numbering" and one integer: 3 here, then
        /// 4, 5, 6 and 7 in file order. The integer alone selects the format, and its meaning lives
        /// inside Word_BulletAndNumberList, so a button's effect changes only when its number
        /// changes. Two handlers given the same number would apply the same format.
        /// </summary>
        private void Btn_Numbering_111_Click(object sender, RoutedEventArgs e)
        {
            // Only this console line names the specific button; the ETWLog message and the
            // BIManager event below carry just the shared category "NUMBERING".
            Console.WriteLine("Btn_Numbering_111_Click");
            // Logging happens only after this call returns. Because the steps run in sequence, an
            // exception thrown here skips both the ETWLog message and the BIManager event, so only
            // clicks whose call completed are recorded.
            wordPlugins.Word_BulletAndNumberList("Numbering", 3);

            ETWLog.Log.Message("NUMBERING");
                        // The event carries the subject, the name "NUMBERING", the Click behavior,
                        // the page ONE_WORD_NUMBERING and 1. All five numbering handlers send
                        // these identical values, so their clicks cannot be told apart from the
                        // event alone.
                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Numbering_Chinese123_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Numbering_Chinese123_Click");
            // Passes 4, one above the previous handler; apart from this number and the console
            // text, the handler matches its neighbours line for line.
            wordPlugins.Word_BulletAndNumberList("Numbering", 4);

            ETWLog.Log.Message("NUMBERING");
            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Numbering_ChineseBig123_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Numbering_ChineseBig123_Click");
            // Passes 5. The integers in this group run consecutively from 3 to 7 in file order,
            // which makes it easy to check each button against its index when one is added or
            // moved.
            wordPlugins.Word_BulletAndNumberList("Numbering", 5);

            ETWLog.Log.Message("NUMBERING");
            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Numbering_ChineseHeavenlyStem_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Numbering_ChineseHeavenlyStem_Click");
            // Passes 6; the shared "NUMBERING" log message and event are unchanged.
            wordPlugins.Word_BulletAndNumberList("Numbering", 6);

            ETWLog.Log.Message("NUMBERING");
            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Numbering_iii_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Numbering_iii_Click");
            // Passes 7, the highest index in this group. The bullet handlers below call the same
            // method with integers from 0 to 7 but under the "Bullets" mode string, so an integer
            // only has meaning together with that first argument.
            wordPlugins.Word_BulletAndNumberList("Numbering", 7);

            ETWLog.Log.Message("NUMBERING");
            BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "NUMBERING", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }
        #endregion

        #region [ Bullets ]

        /// <summary>
        /// Eight bullet handlers pass "Bullets" with 0 through 7 in file order: None 0, Dot 1,
        /// Square 2, Diamond 3, ColorMarks 4, Check 5, TwoColorArrow 6, Star 7. The None handler
        /// takes the same path as the rest, so any special handling of 0 has to come from
        /// Word_BulletAndNumberList itself.
        /// </summary>
        private void Btn_Bullets_None_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_None_Click");
            // As in the numbering group, an exception from this call prevents the log message and
            // the event that follow.
            wordPlugins.Word_BulletAndNumberList("Bullets", 0);
            ETWLog.Log.Message("BULLETS");

                        // Bullet clicks are reported under the same page value,
                        // ONE_WORD_NUMBERING, as the numbering clicks. Only the event name
                        // "BULLETS" separates the two groups, and all eight bullet styles share
                        // that one name.
                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Bullets_Dot_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_Dot_Click");
            // Passes 1. Together with the None handler's 0, this shows that bullet indexes start
            // at zero while the numbering group starts at 3.
            wordPlugins.Word_BulletAndNumberList("Bullets", 1);
            ETWLog.Log.Message("BULLETS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Bullets_Square_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_Square_Click");
            wordPlugins.Word_BulletAndNumberList("Bullets", 2);
            ETWLog.Log.Message("BULLETS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Bullets_Diamond_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_Diamond_Click");
            // Passes 3, the same integer the first numbering handler sends; only the "Bullets"
            // versus "Numbering" string differs between those two calls.
            wordPlugins.Word_BulletAndNumberList("Bullets", 3);
            ETWLog.Log.Message("BULLETS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Bullets_ColorMarks_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_ColorMarks_Click");
            // Passes 4; in the bullet group each handler's integer is one more than the previous
            // handler's, from 0 for None up to 7 for Star.
            wordPlugins.Word_BulletAndNumberList("Bullets", 4);
            ETWLog.Log.Message("BULLETS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Bullets_Check_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_Check_Click");
            wordPlugins.Word_BulletAndNumberList("Bullets", 5);
            ETWLog.Log.Message("BULLETS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Bullets_TwoColorArrow_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_TwoColorArrow_Click");
            wordPlugins.Word_BulletAndNumberList("Bullets", 6);
            ETWLog.Log.Message("BULLETS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }

        private void Btn_Bullets_Star_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_Bullets_Star_Click");
            // Passes 7, the last bullet index. None of these handlers reads sender to work out an
            // index, so a new bullet button needs its own handler with its own literal.
            wordPlugins.Word_BulletAndNumberList("Bullets", 7);
            ETWLog.Log.Message("BULLETS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "BULLETS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_NUMBERING, 1);
        }
        #endregion

        #region [ Add Page Numbers ]

        /// <summary>
        /// Six page-number handlers pass an alignment string and a flag. The three Top handlers
        /// pass true, the three Bottom handlers pass false, and "Left", "Center" or "Right" matches
        /// Left, Middle or Right in the handler name. Worked case: BottomMiddle sends ("Center",
        /// false). The strings are passed through without any check here.
        /// </summary>
        private void Btn_AddPageNumbers_TopLeft_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_AddPageNumbers_TopLeft_Click");
            // Top-left is ("Left", true). Flipping only the boolean gives the BottomLeft handler's
            // ("Left", false).
            wordPlugins.Word_ShowPageNumber("Left", true);
            ETWLog.Log.Message("ADD_PAGE_NUMBERS");

                        // All six handlers report "ADD_PAGE_NUMBERS" under
                        // ONE_WORD_ADD_PAGE_NUMBERS, so the chosen position is not part of the
                        // event.
                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "ADD_PAGE_NUMBERS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_AddPageNumbers_TopMiddle_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_AddPageNumbers_TopMiddle_Click");
            // The middle buttons send "Center", not "Middle", so the word in the handler name
            // differs from the string Word_ShowPageNumber receives.
            wordPlugins.Word_ShowPageNumber("Center", true);
            ETWLog.Log.Message("ADD_PAGE_NUMBERS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "ADD_PAGE_NUMBERS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_AddPageNumbers_TopRight_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_AddPageNumbers_TopRight_Click");
            // ("Right", true) completes the three alignments for the true flag, together with
            // TopLeft and TopMiddle.
            wordPlugins.Word_ShowPageNumber("Right", true);
            ETWLog.Log.Message("ADD_PAGE_NUMBERS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "ADD_PAGE_NUMBERS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_AddPageNumbers_BottomLeft_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_AddPageNumbers_BottomLeft_Click");
            // Same alignment as TopLeft, with false instead of true.
            wordPlugins.Word_ShowPageNumber("Left", false);
            ETWLog.Log.Message("ADD_PAGE_NUMBERS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "ADD_PAGE_NUMBERS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_AddPageNumbers_BottomMiddle_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_AddPageNumbers_BottomMiddle_Click");
            // ("Center", false); again "Center" rather than the "Middle" in the name.
            wordPlugins.Word_ShowPageNumber("Center", false);
            ETWLog.Log.Message("ADD_PAGE_NUMBERS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "ADD_PAGE_NUMBERS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_AddPageNumbers_BottomRight_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_AddPageNumbers_BottomRight_Click");
            // ("Right", false) completes the set: each of the six string-and-flag pairs appears
            // exactly once across these handlers.
            wordPlugins.Word_ShowPageNumber("Right", false);
            ETWLog.Log.Message("ADD_PAGE_NUMBERS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "ADD_PAGE_NUMBERS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        #endregion

        #region [ Insert Symbols ]

        /// <summary>
        /// Twenty-four symbol handlers follow in three runs of eight, suffixed 01 to 08, 11 to 18
        /// and 21 to 28. Each inserts one symbol with Word_Symbol, sends a right-arrow keystroke,
        /// writes the ETWLog message and reports the click. None writes a console line, so
        /// "INSERT_SYMBOLS" is their only local trace, and it is the same for all twenty-four.
        /// </summary>
        private void Btn_InsrtSymbols_01_Click(object sender, RoutedEventArgs e)
        {
            // Word_Symbol gets an integer code and a font name. Twenty-two handlers pass "(normal
            // text)" as the font; only handlers 27 and 28 pass "Wingdings". Each code is a
            // literal, so every button's symbol is fixed at compile time.
            wordPlugins.Word_Symbol(163, "(normal text)");
            // The right arrow key is pressed and then released. In the Win32 keybd_event convention,
            // flag 0 is key-down and KEYEVENTF_KEYUP is key-up, so the pair makes one keystroke.
            // The order matters. If the release is dropped, the key stays logically held down in
            // the system. If the two calls are swapped, the release comes before any press.
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            // keybd_event puts both key events into the system input stream, so they reach
            // whichever window holds keyboard focus when they are processed, not a chosen
            // document. They are sent only after Word_Symbol returns, and an exception from it
            // skips them along with the log message and event.
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        // The event name "INSERT_SYMBOLS" is shared by all twenty-four handlers,
                        // and the inserted code is not included. A count of these events therefore
                        // gives total insertions, not which symbol was inserted.
                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_02_Click(object sender, RoutedEventArgs e)
        {
            // Each later symbol handler repeats the same four steps; only the Word_Symbol
            // arguments differ, so changing a symbol means editing that one call and nothing else.
            wordPlugins.Word_Symbol(165, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_03_Click(object sender, RoutedEventArgs e)
        {
            // Codes in this group range from two to four digits, for example 163 in handler 01 and
            // 8353 here. All are int literals, and nothing in the handler checks or converts them
            // before the call.
            wordPlugins.Word_Symbol(8353, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_04_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(8364, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_05_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(164, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_06_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(3647, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_07_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(167, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_08_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(8251, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_11_Click(object sender, RoutedEventArgs e)
        {
            // The second run of eight starts here at suffix 11. The jump from 08 to 11 exists only
            // in the names, since no code reads these suffixes.
            wordPlugins.Word_Symbol(8592, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_12_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(8593, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_13_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(8594, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_14_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(8595, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_15_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(169, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_16_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(174, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_17_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(8482, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_18_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(177, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_21_Click(object sender, RoutedEventArgs e)
        {
            // The third run starts at suffix 21 and keeps "(normal text)" for its first six
            // handlers, 21 to 26.
            wordPlugins.Word_Symbol(8451, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_22_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(8457, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_23_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(956, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_24_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(9675, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_25_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(9678, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_26_Click(object sender, RoutedEventArgs e)
        {
            wordPlugins.Word_Symbol(9734, "(normal text)");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_27_Click(object sender, RoutedEventArgs e)
        {
            // Here the font argument changes to "Wingdings", so the glyph that 74 produces depends
            // on that font rather than on the one the "(normal text)" handlers use. 74 and 76 are
            // the two smallest codes in the group.
            wordPlugins.Word_Symbol(74, "Wingdings");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        private void Btn_InsrtSymbols_28_Click(object sender, RoutedEventArgs e)
        {
            // Pairs 76 with "Wingdings". The font string must be spelled the same as in the
            // neighbouring handler, or the code is sent under a different font name.
            wordPlugins.Word_Symbol(76, "Wingdings");
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, 0, 0);
            GeneralClass.keybd_event(GeneralClass.VK_RIGHT, 0, GeneralClass.KEYEVENTF_KEYUP, 0);
            ETWLog.Log.Message("INSERT_SYMBOLS");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "INSERT_SYMBOLS", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_ADD_PAGE_NUMBERS, 1);
        }

        #endregion

        #region [ View ]

        /// <summary>
        /// Opens the view panel instead of acting on the document: it makes no wordPlugins call,
        /// writes no ETWLog message and sends no BIManager event, so opening the panel leaves no
        /// record in either.
        /// </summary>
        private void Btn_View_Mode_Click(object sender, RoutedEventArgs e)
        {
            // The close call runs first, so whatever it hides, the view grid shown at the end of
            // this handler stays visible.
            CloseRow2AllWindow();

            // FindResource throws when the "Theme" key cannot be found, and the as cast turns a
            // non-string resource into null. The result goes into the Theme field rather than a
            // local, so other code that reads Theme sees the value fetched here.
            Theme = this.FindResource("Theme") as string;
            // The == comparison is exact and case-sensitive: only "Dark" takes the first branch,
            // while null, "dark" or any other value takes the second.
            if (Theme == "Dark")
            {
                // The dark theme recolors the button image with 64, 191, 255 and every other theme
                // with 0, 72, 217. Both calls target the same button and image, so only the three
                // values differ.
                ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 64, 191, 255);
            }
            else
            {
                ThemeManager.ChangePixelColor(Btn_View_View, Img_View_View, 0, 72, 217);
            }

            // The grid is made visible whichever theme branch ran.
            Grid_ViewView.Visibility = Visibility.Visible;

        }

        /// <summary>
        /// The two layout handlers pass 0 and 1 to Word_ViewLayout. Unlike the numbering, bullet
        /// and symbol groups, each has its own event name, "PRINT_LAYOUT" or "READ_MODE", under the
        /// shared page ONE_WORD_VIEW, so the chosen layout can be read from the event.
        /// </summary>
        private void Btn_View_PrintLayout_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_View_PrintLayout_Click");
            // 0 is sent here and 1 by the read-mode handler below. The integer is the only
            // argument, so which layout each button selects depends on how Word_ViewLayout reads
            // it.
            wordPlugins.Word_ViewLayout(0);
            ETWLog.Log.Message("PRINT_LAYOUT");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "PRINT_LAYOUT", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_VIEW, 1);
        }

        private void Btn_View_ReadMode_Click(object sender, RoutedEventArgs e)
        {
            Console.WriteLine("Btn_View_ReadMode_Click");
            // As in every handler here that calls wordPlugins, the log message and event follow
            // only if this call returns normally.
            wordPlugins.Word_ViewLayout(1);
            ETWLog.Log.Message("READ_MODE");

                        BIManager.BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS.SCREENXPERT_OFFICE_WORD, "READ_MODE", BusinessIntelligenceCollection.Collection.BI_BEHAVIOR.Click, BusinessIntelligenceCollection.Collection.BI_PAGES.ONE_WORD_VIEW, 1);
        }
        #endregion

    }
}
