/*
 * Adds to the window class a fixed settings-file path and two interop layouts: a WM_COPYDATA
 * header, and a record of command text, data text, cursor position and window handle.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;

namespace ScreenPad_Office
{
    /// <summary>
    /// ScreenPad_Word.xaml 的互動邏輯
    /// </summary>
    public partial class ScreenPad_Word : Window
    {
        private static string iniPath = @"C:\ProgramData\BRIVERIA\ScreenXpert\SeldeLorSetting.ini";

        internal struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// ByValTStr stores command and data inline, at most 127 and 259 characters plus a
        /// terminator; longer strings are cut when marshaled.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct StackRecord
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string command;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string data;
            public Int32 cursorX;
            public Int32 cursorY;
            public IntPtr hwnd;
        }
    }
}
