using System;
using System.Runtime.InteropServices;

namespace ScreenPad_Office
{
    /// <summary>
    /// Win32 window-style and placement helpers. The constants are meant to be combined and passed
    /// to SetWindowLong and SetWindowPos.
    /// </summary>
    public class WindowControlClass
    {
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int Y, int cx, int cy, int wFlags);
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        public const int SW_HIDE = 0;
        public const int SW_SHOW = 5;

        /// <summary>
        /// Negative indexes select the style and extended-style slots for GetWindowLong and
        /// SetWindowLong.
        /// </summary>
        public const int GWL_STYLE = -16; //  The style of a window
        public const int GWL_EXSTYLE = -20; //  The extended style of a window

        public const int WS_VISIBLE = 0x10000000;
        public const int WS_THICKFRAME = 0x00040000; //  The window has a sizing border
        public const int WS_EX_NOACTIVATE = 0x08000000;//;SW_NOACTIVATE不獲取焦點也不激活窗口 – When specifying WS_EX_NOACTIVATE, a child window does not take the focus when the user clicks the window.
        public const int WS_EX_TOOLWINDOW = 0x00000080;
        /// <summary>
        /// Special insert-after handles for SetWindowPos. They are passed as plain ints, not as
        /// window handles.
        /// </summary>
        public const int HWND_TOPMOST = -1;
        public const int HWND_NOTOPMOST = -2;
        public const int SWP_NOSIZE = 0x0001;
        public const int SWP_NOMOVE = 0x0002;
        public const int SWP_SHOWWINDOW = 0x0040;
    }
}
