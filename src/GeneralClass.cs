/*
 * Types keyboard shortcuts into whichever window has input focus by synthesizing key events
 * through user32 keybd_event. Each method presses its modifiers, taps the main key, then releases
 * in reverse order, so no modifier stays held after the call. The shortcuts sent are Ctrl+S,
 * Ctrl+F1, F5, and Ctrl+Shift+C or Ctrl+Shift+V.
 */
using System.Runtime.InteropServices;

namespace ScreenPad_Office
{
    public class GeneralClass
    {
        [DllImport("user32")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        /// <summary>
        /// Values for dwFlags: 1 marks an extended key and 2 a release, while 0 is a plain press.
        /// </summary>
        public const int KEYEVENTF_EXTENDEDKEY = 1;
        public const int KEYEVENTF_KEYUP = 2;

        public const int VK_LSHIFT = 0xA0;      //SHIFT   
        public const int VK_LCONTROL = 0xA2;
        public const int VK_F1 = 0x70;
        public const int VK_F5 = 0x74;
        public const int VK_C = 0x43;
        public const int VK_S = 0x53;
        public const int VK_V = 0x56;
        public const int VK_RIGHT = 0x27;


        public void Send_Save()
        {
            keybd_event(VK_LCONTROL, 0, 0, 0);  //Ctrl键盘按下
            // The S press passes the extended-key flag instead of 0, and its release passes only
            // the key-up flag.
            keybd_event(VK_S, 0, KEYEVENTF_EXTENDEDKEY, 0);
            keybd_event(VK_S, 0, KEYEVENTF_KEYUP, 0);
            keybd_event(VK_LCONTROL, 0, KEYEVENTF_KEYUP, 0); //Ctrl键盘松开
        }

        public void Send_Ribbon()
        {
            keybd_event(VK_LCONTROL, 0, 0, 0);  //Ctrl键盘按下
            keybd_event(VK_F1, 0, 0, 0);
            keybd_event(VK_F1, 0, KEYEVENTF_KEYUP, 0);
            keybd_event(VK_LCONTROL, 0, KEYEVENTF_KEYUP, 0); //Ctrl键盘松开
        }

        public void Send_SlideShow()
        {
            keybd_event(VK_F5, 0, 0, 0);
            keybd_event(VK_F5, 0, KEYEVENTF_KEYUP, 0);
        }

        public void Send_FormatPainter(bool isCopy)
        {
            // True sends Ctrl+Shift+C and false sends Ctrl+Shift+V; both press Ctrl before Shift
            // and release Shift before Ctrl.
            if (isCopy)
            {
                keybd_event(VK_LCONTROL, 0, 0, 0);  //Ctrl键盘按下
                keybd_event(VK_LSHIFT, 0, 0, 0);
                keybd_event(VK_C, 0, KEYEVENTF_EXTENDEDKEY, 0);
                keybd_event(VK_C, 0, KEYEVENTF_KEYUP, 0);
                keybd_event(VK_LSHIFT, 0, KEYEVENTF_KEYUP, 0);
                keybd_event(VK_LCONTROL, 0, KEYEVENTF_KEYUP, 0); //Ctrl键盘松开
            }
            else
            {
                keybd_event(VK_LCONTROL, 0, 0, 0);  //Ctrl键盘按下
                keybd_event(VK_LSHIFT, 0, 0, 0);              
                keybd_event(VK_V, 0, KEYEVENTF_EXTENDEDKEY, 0);
                keybd_event(VK_V, 0, KEYEVENTF_KEYUP, 0);
                keybd_event(VK_LSHIFT, 0, KEYEVENTF_KEYUP, 0);
                keybd_event(VK_LCONTROL, 0, KEYEVENTF_KEYUP, 0); //Ctrl键盘松开
            }
        }
 }
}
