/*
 * Sets up a usage-event tracker once per process and forwards events to it only when both its
 * setup and a device check passed. The static constructor gathers the BIOS serial, app version, OS
 * version and UI language, logs them, calls the tracker's Init, then runs BICheck. BICheck accepts
 * a device by its serial-number format or by a registry test value. The two static flags are the
 * shared gate: every send method is a no-op unless both are true, and an exception before the
 * check result is stored leaves sending disabled.
 */
using System;
using System.ServiceProcess;
using BusinessIntelligenceCollection;

namespace ScreenPad_Office
{
    class BIManager
    {
        /// <summary>
        /// Holds the boolean the tracker's Init returns and is half of the gate every send method
        /// checks.
        /// </summary>
        private static bool _initFlag = false;
        /// <summary>
        /// Stays false unless BICheck returns true, so a failure earlier in the constructor keeps
        /// every send disabled.
        /// </summary>
        private static bool _checkFlag = false;
        private static BusinessIntelligenceCollection.Collection.BITrackingManager _tracker;
        /// <summary>
        /// Runs once, before the first use of any static member; any exception is logged rather
        /// than rethrown, leaving the flags as far as they got.
        /// </summary>
        static BIManager()
        {
            try
            {
                _tracker = BusinessIntelligenceCollection.BusinessIntelligenceWin32Dispatcher.Context.GetInstance(BusinessIntelligenceCollection.Collection.TrackingManagerID.ScreepXpert);
                BusinessIntelligenceCollection.Collection.BIUtilityHelper helper = new BusinessIntelligenceCollection.Collection.BIUtilityHelper();

                System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
                string uiLangString = ci.TwoLetterISOLanguageName.ToString();

                // A two-letter code cannot tell Chinese variants apart, so "zh" is replaced by the
                // full culture name such as "zh-TW"; other languages keep the short code, e.g.
                // "en" from en-US.
                if (uiLangString == "zh")
                    uiLangString = ci.ToString();

                string appID = "YOUR_TRACKING_APP_ID";
                string devSN = helper.QueryBIOSSerialNumber();
                string appVer;
                if (GetServiceStatus() || isRetailDemoMode())
                {
                    appVer = "D_" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                else
                {
                    appVer = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                string serviceVer = "Unknown"; // ScreenPad-Office is an independent application, so set the fixed version as "Unknown".
                string osVer = helper.GetWinVersion();
                string uiLang = uiLangString;
                string appData3Path = @"C:\ProgramData\BRIVERIA\ScreenXpert\Abi";

                LogManager.Log("trackID: " + appID);
                LogManager.Log("devSN: " + devSN);
                LogManager.Log("callerAppVersion: " + appVer);
                LogManager.Log("callerServiceVersion: " + serviceVer);
                LogManager.Log("osVersion: " + osVer);
                LogManager.Log("currentUiLanguage: " + uiLang);
                LogManager.Log("appWin32DataFolder: " + appData3Path);

                // Init runs before BICheck, but sending needs both results regardless of order.
                _initFlag = _tracker.Init(appID, devSN, appVer, serviceVer, osVer, uiLang, appData3Path);
                LogManager.Log("Init BI result: " + _initFlag);

                _checkFlag = BICheck();
                LogManager.Log("Check BI result: " + _checkFlag);
            }
            catch (Exception e)
            {
                LogManager.Log(e.Message);
            }
        }

        /// <summary>
        /// Being async void, it returns to the caller at the await and logs the tracker's error
        /// code once the send completes; callers cannot await it.
        /// </summary>
        public static async void BISendEventAsync(BusinessIntelligenceCollection.Collection.BI_SUBJECTS subject, string category, BusinessIntelligenceCollection.Collection.BI_BEHAVIOR action, BusinessIntelligenceCollection.Collection.BI_PAGES page, uint count = 1)
        {
            if(_initFlag && _checkFlag == true)
            {
                LogManager.Log("category: " + category);
                LogManager.Log("action: " + action);
                LogManager.Log("page: " + page);
                LogManager.Log("count: " + count);
                BusinessIntelligenceCollection.Collection.BIErrorCode result = await _tracker.BISendEvent(subject, category, action, page, count);
                LogManager.Log("BIErrorCode: " + result);
            }
        }

        /// <summary>
        /// Same flow as BISendEventAsync but awaits the tracker's BISendEventNoWait task instead.
        /// </summary>
        public static async void BISendEventNoWaitAsync(BusinessIntelligenceCollection.Collection.BI_SUBJECTS subject, string category, BusinessIntelligenceCollection.Collection.BI_BEHAVIOR action, BusinessIntelligenceCollection.Collection.BI_PAGES page, uint count = 1)
        {
            if (_initFlag && _checkFlag == true)
            {
                LogManager.Log("category: " + category);
                LogManager.Log("action: " + action);
                LogManager.Log("page: " + page);
                LogManager.Log("count: " + count);
                BusinessIntelligenceCollection.Collection.BIErrorCode result = await _tracker.BISendEventNoWait(subject, category, action, page, count);
                LogManager.Log("BIErrorCode: " + result);
            }
        }

        /// <summary>
        /// Synchronous variant: .Result blocks the calling thread until the tracker's no-wait task
        /// produces its error code.
        /// </summary>
        public static void BISendEventNoWait(BusinessIntelligenceCollection.Collection.BI_SUBJECTS subject, string category, BusinessIntelligenceCollection.Collection.BI_BEHAVIOR action, BusinessIntelligenceCollection.Collection.BI_PAGES page, uint count = 1)
        {
            if (_initFlag && _checkFlag == true)
            {
                LogManager.Log("category: " + category);
                LogManager.Log("action: " + action);
                LogManager.Log("page: " + page);
                LogManager.Log("count: " + count);
                BusinessIntelligenceCollection.Collection.BIErrorCode result = _tracker.BISendEventNoWait(subject, category, action, page, count).Result;
                LogManager.Log("BIErrorCode: " + result);
            }
        }

        /// <summary>
        /// Two independent tests can each set the result to true and neither sets it back to false;
        /// any exception is logged and the value reached so far is returned.
        /// </summary>
        private static bool BICheck()
        {
            bool result = false;
            try
            {
                BusinessIntelligenceCollection.Collection.BIUtilityHelper helper = new BusinessIntelligenceCollection.Collection.BIUtilityHelper();
                string serialNumber = helper.QueryBIOSSerialNumber();

                // The serial test accepts only 15 characters whose zero-based characters 2 and 3
                // are not "NT", e.g. "ABNT" followed by 11 more characters is rejected and "ABCD"
                // followed by 11 more is accepted.
                int len = serialNumber.Length;
                LogManager.Log("length of serial number = " + len);

                // This is MP device
                if (len == 15 && serialNumber.Substring(2, 2) != "NT")
                {
                    LogManager.Log("[BICheck] It is a MP device.");
                    result = true;
                }

                // This is Pre-MP device
                using (Microsoft.Win32.RegistryKey subKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\BRIVERIA\BIConfig\ScreenXpert"))
                {
                    string name = "BITest";

                    // A missing key or missing BITest value leaves the result as the serial test
                    // set it.
                    if (null != subKey && null != subKey.GetValue(name))
                    {
                        string value = subKey.GetValue(name).ToString();
                        LogManager.Log("value = " + value);

                        // Matching is on the string form, so a string "1" or a numeric registry
                        // value 1 both enable sending.
                        if (value == "1")
                        {
                            LogManager.Log("[BICheck] BITest key is enable.");
                            result = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogManager.Log(e.Message);
            }

            return result;
        }

        /*******************************************************************************
        Function Name       : GetServiceStatus
        Description         : Try to judge RetailDemo Service is running or not
        *******************************************************************************/
        private static bool GetServiceStatus()
        {
            // A machine without the service is not in retail demo mode.
            try
            {
                using (ServiceController oSc = new ServiceController("RetailDemo"))
                {
                    // Any state other than Running, such as StartPending or Stopped, yields false.
                    if (oSc.Status == ServiceControllerStatus.Running)
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        private static bool isRetailDemoMode()
        {
            // GetValue returns null when the key is absent and the "" default when only the value
            // is absent, so ?? plus ToString reduces both cases to a non-match.
            if ((Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\BRIVERIA\FactoryConfig", "RetailDemo", "") ?? "").ToString() == "1")
            {
                return true;
            }
            return false;
        }
    }
}
