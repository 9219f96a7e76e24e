/*
 * Delivers a string to another process's window as WM_COPYDATA: find the window, copy the string
 * into unmanaged UTF-16 memory, send with a one-second timeout, free the memory, and log any Win32
 * error through ETWLog. The function id travels in wParam and the optional id in dwData, so one
 * message type carries many kinds of request. SendMessageTimeoutEx does this on a thread-pool task
 * and returns nothing, while SendMessageTimeoutWithResult blocks the caller and hands back the
 * receiver's reply. The two look the window up differently: the first by title, the second by
 * class name.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Runtime.InteropServices;

namespace ScreenPad_Office
{
    /// <summary>
    /// The notices the panels send to the helper service, and the message it sends back.
    /// </summary>
    enum MsgCenter
    {
        /// <summary>
        /// OFFICE_CONTROL shares WM_COPYDATA's value, 0x4A (74).
        /// </summary>
        OFFICE_CONTROL = SendMessageManager.WM_COPYDATA,
        WM_OFFICE_OPEN = 102,
        WM_OFFICE_CLOSE = 107,
        UPDATE_OFFICE_SELDELORSETTING = 108
    }

    class SendMessageManager
    {
        /// <summary>
        /// Sequential layout keeps the fields in the native order: pointer-sized dwData, 32-bit
        /// cbData, then the pointer to the bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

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

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern IntPtr SendMessageTimeout(IntPtr hWnd, int Msg, int wParam, ref COPYDATASTRUCT lParam, UInt32 fuFlags, UInt32 uTimeout, out IntPtr lpdwResult);

        [DllImport("Kernel32.dll", SetLastError = true)]
        private static extern void SetLastError(uint dwErrorCode);

        public const Int32 WM_COPYDATA = 0x004A;
        public const Int32 BriveriaQuickKeysMessageNum = 0x0065;
        public const Int32 BriveriaFeatureServiceMessageNum = 0x0067;

        const int MAX_PATH = 260;

        const int SMTO_ABORTIFHUNG = 0x0002;
        const int SMTO_BLOCK = 0x0001;
        const int SMTO_NORMAL = 0x0000;
        const int SMTO_NOTIMEOUTIFNOTHUNG = 0x0008;
        const int SMTO_ERRORONEXIT = 0x0020;

        public const string featureServiceWindowName = "BriveriaFeatureService";
        public const string briveriaQuickKeysWindowName = "BRIVERIA Quick Key";
        public const string ScreenPadWindowName = "ScreenPad";
        public const string ScreenPad = "ScreenPad";

        public const string GetAdaptiveSetting_CMD = "GetAdaptiveSetting";
        public const string SetWordFlag_CMD = "SetWordFlag";
        public const string SetExcelFlag_CMD = "SetExcelFlag";
        public const string SetPowerpointFlag_CMD = "SetPowerpointFlag";

        /// <summary>
        /// Sent as wParam of WM_COPYDATA, so the receiver tells requests apart by these numbers
        /// rather than by the string.
        /// </summary>
        public enum FeatureServiceFunctionId
        {
            FunctionIdSendString = 100,
            FunctionIdDumpProcess = 101,
            FunctionIdMouseHook = 102,
            FunctionIdSendInput = 103,
            FunctionIdGetCurrentForegroundApp = 104,
            FunctionIdSetWindowToCPanel = 105,
            FunctionIdIsAdaptiveEnable = 106,
            FunctionIdForegroundChangeHook = 107,
            FunctionIdAdaptive = 108
        }

        public enum ControlCenterFunctionId
        {
            FunctionIdTheme = 300
        }

        /// <summary>
        /// The id sent with WM_OFFICE_OPEN and WM_OFFICE_CLOSE: whether the panel was started to
        /// control the Office program.
        /// </summary>
        public enum MsgMode
        {
            NoControlBySeldeLor = 0,
            ControlBySeldeLor = 1
        }

        private static IntPtr GetWindow(string className, string windowName)
        {
            return FindWindow(className, windowName);
        }

        /// <summary>
        /// Async void: the caller gets control back at the await and cannot wait for the send or
        /// observe its outcome.
        /// </summary>
        public static async void SendMessageTimeoutEx(string windowName, uint functionId, String data, int id = 0)
        {
            await Task.Run(() =>
            {
                ETWLog.Log.Message("SendMessageTimeoutEx thread in " + System.Threading.Thread.CurrentThread.ManagedThreadId);
                ETWLog.Log.Message("SendMessageTimeoutEx : windowName = " + windowName + ", functionId = " + functionId + ", data = " + data + ", id = " + id);

                // Matches by window title only; with no such window nothing is sent and only the
                // two thread log lines appear. A null data throws at data.Length inside the task,
                // and only when the window exists.
                IntPtr lTargetHWnd = FindWindow(null, windowName);
                IntPtr result = IntPtr.Zero;

                if (lTargetHWnd != IntPtr.Zero)
                {
                    // The buffer holds UTF-16, so cbData counts two bytes a character and two for
                    // the terminator: for "5" that is 4.
                    int _len = data.Length;
                    COPYDATASTRUCT cds;
                    // dwData carries the caller's id, 0 by default, while functionId goes as
                    // wParam in the call below.
                    cds.dwData = (IntPtr)id;
                    cds.lpData = Marshal.StringToCoTaskMemUni(data);
                    cds.cbData = 2 * (_len + 1);
                    // Cleared first so that a nonzero code read after the send comes from the send
                    // and not from earlier work on this thread.
                    SetLastError(0);
                    // With SMTO_NORMAL and a 1000 ms timeout, a hung receiver blocks this worker
                    // thread for at most one second.
                    SendMessageTimeout(lTargetHWnd, WM_COPYDATA, (int)functionId, ref cds, SMTO_NORMAL, 1000, out result);
                    int error = Marshal.GetLastWin32Error();
                    // Freed only after SendMessageTimeout returns, which happens once the receiver
                    // has handled the message or the timeout has ended the wait.
                    Marshal.FreeCoTaskMem(cds.lpData);
                    if (error != 0)
                    {
                        ETWLog.Log.Message("SendMessageTimeout Error : " + error);
                    }
                }
                ETWLog.Log.Message("SendMessageTimeoutEx thread out " + System.Threading.Thread.CurrentThread.ManagedThreadId);
            });

        }

        /// <summary>
        /// Blocks the calling thread for up to one second. result is the receiver's reply,
        /// IntPtr.Zero when no window matches, and -1 when the send recorded an error; a timeout
        /// records ERROR_TIMEOUT, so it also gives -1.
        /// </summary>
        public static void SendMessageTimeoutWithResult(string windowName, int functionId, String data, out IntPtr result, int id = 0)
        {
            // Logs under the SendMessageTimeoutEx name, so both methods' lines read alike in the
            // trace.
            ETWLog.Log.Message("SendMessageTimeoutEx thread in " + System.Threading.Thread.CurrentThread.ManagedThreadId);
            ETWLog.Log.Message("SendMessageTimeoutEx : windowName = " + windowName + ", functionId = " + functionId + ", data = " + data + ", id = " + id);

            // The name is passed as the class name here, unlike the title lookup in
            // SendMessageTimeoutEx.
            IntPtr lTargetHWnd = FindWindow(windowName, null);
            result = IntPtr.Zero;

            if (lTargetHWnd != IntPtr.Zero)
            {
                int _len = data.Length;
                COPYDATASTRUCT cds;
                cds.dwData = (IntPtr)id;
                cds.lpData = Marshal.StringToCoTaskMemUni(data);
                cds.cbData = 2 * (_len + 1);
                SetLastError(0);
                // Same packing as SendMessageTimeoutEx: cbData is 2 × (length + 1), so "theme"
                // gives 12 bytes.
                SendMessageTimeout(lTargetHWnd, WM_COPYDATA, functionId, ref cds, SMTO_NORMAL, 1000, out result);
                int error = Marshal.GetLastWin32Error();
                Marshal.FreeCoTaskMem(cds.lpData);
                if (error != 0)
                {
                    ETWLog.Log.Message("SendMessageTimeout Error : " + error);
                    result = new IntPtr(-1);
                }
            }
            ETWLog.Log.Message("SendMessageTimeoutEx thread out " + System.Threading.Thread.CurrentThread.ManagedThreadId);
        }
    }
}
