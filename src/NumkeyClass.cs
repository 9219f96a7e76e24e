/*
 * Turns keypad button presses into messages for a separate window, found by the title in
 * featureServiceWindowName, rather than synthesizing keys locally. Each method makes one call to
 * SendMessageManager.SendMessageTimeoutEx with a fixed string: printable keys send their character
 * under FunctionIdSendString, while Backspace, Enter and NumLock send their virtual-key code as
 * decimal text under FunctionIdSendInput. The call returns before the message goes out, since the
 * send runs on a worker task, and nothing tells the caller whether the window was found.
 */
using System.Runtime.InteropServices;

namespace ScreenPad_Office
{
    public class NumkeyClass
    {
        [DllImport("user32")]
        public static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        const int KEYEVENTF_EXTENDEDKEY = 1;
        const int KEYEVENTF_KEYUP = 2;

        /// <summary>
        /// Standard numpad virtual-key codes: digits 0 to 9 run from 0x60 to 0x69, so VK_NUMPAD7 is
        /// 0x60 + 7.
        /// </summary>
        const int VK_NUMPAD0 = 0x60;
        const int VK_NUMPAD1 = 0x61;
        const int VK_NUMPAD2 = 0x62;
        const int VK_NUMPAD3 = 0x63;
        const int VK_NUMPAD4 = 0x64;
        const int VK_NUMPAD5 = 0x65;
        const int VK_NUMPAD6 = 0x66;
        const int VK_NUMPAD7 = 0x67;
        const int VK_NUMPAD8 = 0x68;
        const int VK_NUMPAD9 = 0x69;
        const int VK_MULTIPLY = 0x6A;
        const int VK_ADD = 0x6B;
        const int VK_SUBTRACT = 0x6D;
        const int VK_DECIMAL = 0x6E;
        const int VK_DIVIDE = 0x6F;
        /// <summary>
        /// The key codes that are sent go as decimal text through int.ToString: 0x0D becomes "13"
        /// and 0x90 becomes "144".
        /// </summary>
        const int VK_BACK = 0x08;
        const int VK_NUMLOCK = 0x90;
        const int VK_RETURN = 0x0D;

        /// <summary>
        /// Each text is a single character, so every send built from these constants has the same
        /// 4-byte cbData.
        /// </summary>
        const string NUMPAD_0 = "0";
        const string NUMPAD_1 = "1";
        const string NUMPAD_2 = "2";
        const string NUMPAD_3 = "3";
        const string NUMPAD_4 = "4";
        const string NUMPAD_5 = "5";
        const string NUMPAD_6 = "6";
        const string NUMPAD_7 = "7";
        const string NUMPAD_8 = "8";
        const string NUMPAD_9 = "9";
        const string NUMPAD_MULTIPLY = "*";
        const string NUMPAD_ADD = "+";
        const string NUMPAD_SUBTRACT = "-";
        const string NUMPAD_PERCENT = "%";
        const string NUMPAD_DIVIDE = "/";
        const string NUMPAD_POINT = ".";
        const string NUMPAD_COMMA = ",";
        const string NUMPAD_EQUAL = "=";

        /// <summary>
        /// The second argument is the function id in the WM_COPYDATA wParam. Characters go through
        /// FunctionIdSendString.
        /// </summary>
        public void Send_Numkey_0()
        {
            // SendMessageTimeoutEx is async void, so this line cannot await it or catch an
            // exception it raises, and the message may arrive after this method returns.
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_0);
        }

        public void Send_Numkey_1()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_1);
        }

        public void Send_Numkey_2()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_2);
        }

        public void Send_Numkey_3()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_3);
        }

        public void Send_Numkey_4()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_4);
        }

        public void Send_Numkey_5()
        {      
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_5);
        }

        public void Send_Numkey_6()
        {      
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_6);
        }

        public void Send_Numkey_7()
        {      
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_7);
        }

        public void Send_Numkey_8()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_8);
        }

        public void Send_Numkey_9()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_9);
        }

        /// <summary>
        /// Sent as the literal "." text under FunctionIdSendString, not as the VK_DECIMAL key code.
        /// </summary>
        public void Send_Numkey_Point()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_POINT);
        }

        /// <summary>
        /// The comma goes the same way as the point, so both separators reach the receiver as plain
        /// characters.
        /// </summary>
        public void Send_Numkey_Comma()
        {     
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_COMMA);
        }

        public void Send_Numkey_Divide()
        {     
            // Divide and multiply send "/" and "*" as text, the same path the digits take.
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_DIVIDE);
        }

        public void Send_Numkey_Multiply()
        {      
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_MULTIPLY);
        }

        public void Send_Numkey_Subtract()
        {            
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_SUBTRACT);
        }

        public void Send_Numkey_Add()
        {           
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_ADD);
        }

        /// <summary>
        /// "=" and "%" have no virtual-key constant here; they exist only as text, like every other
        /// character key.
        /// </summary>
        public void Send_Numkey_Equal()
        {          
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_EQUAL);
        }

        public void Send_Numkey_Percent()
        {          
            // Percent follows the digits' path: one "%" character under function id 100.
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendString, NUMPAD_PERCENT);
        }

        /// <summary>
        /// Control keys use FunctionIdSendInput, and the key code travels as decimal
        /// text: VK_BACK becomes "8".
        /// </summary>
        public void Send_Numkey_Back()
        {          
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendInput, VK_BACK.ToString());
        }

        

        /// <summary>
        /// Enter goes through FunctionIdSendInput as "13", the decimal form of VK_RETURN (0x0D), so
        /// the receiver reads a key code, not text.
        /// </summary>
        public void Send_Numkey_Enter()
        {          
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendInput, VK_RETURN.ToString());
        }

        /// <summary>
        /// NumLock sends "144" (VK_NUMLOCK, 0x90) the same way, and this class keeps no record of
        /// whether NumLock is on.
        /// </summary>
        public void Send_Numkey_Numlk()
        {          
            SendMessageManager.SendMessageTimeoutEx(SendMessageManager.featureServiceWindowName, (uint)SendMessageManager.FeatureServiceFunctionId.FunctionIdSendInput, VK_NUMLOCK.ToString());
        }

       
        
    }


}
