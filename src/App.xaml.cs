/*
 * Starts one of three office panel windows (Word, Excel or PowerPoint) from command-line
 * arguments, and loads dependent assemblies that are stored as byte arrays in the project
 * resources. The constructor hooks the assembly-resolve event first, so later loads of DLLs that
 * are not on disk go through the resource table. App_Startup reads the parent process id through
 * WMI, sets up theme, language strings and decimal-separator state, then takes a per-application
 * named mutex so that a second copy of the same panel exits at once. It then builds the window,
 * optionally positions it, and shows it; any unrecognized argument shuts the application down.
 */
using ScreenPad_Office;
using System;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using System.Diagnostics;

namespace ScreenPad_Office
{
    /// <summary>
    /// App.xaml 的互動邏輯
    /// </summary>
    public partial class App : Application
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName); 

        /// <summary>
        /// Kept in a static field so the acquired mutex stays referenced for the life of the
        /// process, which keeps the single-instance claim held while the panel is open.
        /// </summary>
        static Mutex mutex;
        public App()
        {
            // Registered in the constructor, before startup code touches types whose assemblies
            // may only exist as embedded resources.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }
        Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string resourceName = (args.Name.Contains(",") ? args.Name.Substring(0, args.Name.IndexOf(',')) : args.Name.Replace(".dll", ""));
            resourceName = resourceName.Replace(".", "_");

            // Satellite resource assemblies (names ending in ".resources") are reported as not
            // found straight away instead of being looked up in the resource table.
            if (resourceName.EndsWith("_resources")) return null;

            // The base name here resolves to "ScreenPad_Office.Properties.Resources", the
            // generated resource class of this assembly.
            ResourceManager rm = new ResourceManager(GetType().Namespace + ".Properties.Resources", Assembly.GetExecutingAssembly());

            // A name with no matching resource gives null, which reports the assembly as not found.
            byte[] assembly = (byte[])rm.GetObject(resourceName);
            return assembly == null ? null : Assembly.Load(assembly);
        }

        private void App_Startup(object sender, StartupEventArgs e)
        {
            int currentPID = Process.GetCurrentProcess().Id; //My process id
            // The parent process is looked up through WMI so the panel can tell whether it was
            // started by BriveriaScreenPad, which chooses the bool passed to each window.
            string queryString = string.Format("SELECT ParentProcessId FROM Win32_Process WHERE ProcessId = {0}", currentPID); //My parent's process id.
            int iParentPID;
            // The WHERE clause matches the process's own id, so the first row of the result is
            // read as the only one.
            using (ManagementObjectSearcher search = new ManagementObjectSearcher(@"root\CIMV2", queryString))
            using (ManagementObjectCollection results = search.Get())
            {
                var result = results.GetEnumerator();
                result.MoveNext();

                // WMI returns ParentProcessId as an unsigned 32-bit value, so it is converted to
                // int for GetProcessById.
                iParentPID = Convert.ToInt32(result.Current["ParentProcessId"]);
            }

            // A parent that has already exited is not the host panel.
            Process parentProcess = null;
            try
            {
                // On ArgumentException parentProcess stays null, and the null-conditional name
                // checks below then make each window receive false.
                parentProcess = Process.GetProcessById(iParentPID);
            }
            catch (ArgumentException)
            {
            }
            
            // The expected arguments are "0", an application name (WORD, EXCEL or PPT), and
            // optionally left, top, width and height. Exactly two or six arguments are valid, and
            // fewer than two shut the program down.
            if (e.Args.Length >= 2)
            {
                // Any first argument other than the literal "0" ends the program without showing a
                // window.
                if (e.Args[0] == "0")
                {
                    // Theme, string dictionary and decimal-separator state are set before any
                    // window is constructed, so the windows find their merged resources and
                    // IsDotRegion already in place.
                    ThemeManager.SetThemeState();
                    LanguageManager.SetLanguageDictionary(this);
                    LanguageManager.SetLanguageRegion();

                    if (e.Args[1] == "WORD")
                    {
                        // The mutex is created unowned and WaitOne(0) tries to take it without
                        // waiting; false means another process holds it, so this copy shuts down
                        // and returns before building a window. Each application has its own name,
                        // so a Word panel and an Excel panel can run side by side.
                        mutex = new Mutex(false, "Mutex_SeldeLor_Word");
                        if (!mutex.WaitOne(0, false))
                        {
                            Application.Current.Shutdown();
                            return;
                        }

                        ScreenPad_Word Word_window;

                        // ProcessName carries no ".exe" extension, and the comparison is exact and
                        // case-sensitive.
                        if (parentProcess?.ProcessName == "BriveriaScreenPad")
                            Word_window = new ScreenPad_Word(true);
                        else
                            Word_window = new ScreenPad_Word(false);

                        if (e.Args.Length == 6)
                        {
                            Word_window.Left = Convert.ToDouble(e.Args[2]);
                            Word_window.Top = Convert.ToDouble(e.Args[3]);
                            Word_window.Width = Convert.ToDouble(e.Args[4]);
                            Word_window.Height = Convert.ToDouble(e.Args[5]);
                        }

                        Word_window.Show();
                    }
                    else if (e.Args[1] == "EXCEL")
                    {
                        // Same sequence as the Word branch, with its own mutex name and window
                        // type.
                        mutex = new Mutex(false, "Mutex_SeldeLor_Excel");
                        if (!mutex.WaitOne(0, false))
                        {
                            Application.Current.Shutdown();
                            return;
                        }

                        ScreenPad_Excel Excel_window;

                        if (parentProcess?.ProcessName == "BriveriaScreenPad")
                            Excel_window = new ScreenPad_Excel(true);
                        else
                            Excel_window = new ScreenPad_Excel(false);

                        if (e.Args.Length == 6)
                        {
                            Excel_window.Left = Convert.ToDouble(e.Args[2]);
                            Excel_window.Top = Convert.ToDouble(e.Args[3]);
                            Excel_window.Width = Convert.ToDouble(e.Args[4]);
                            Excel_window.Height = Convert.ToDouble(e.Args[5]);
                        }

                        Excel_window.Show();
                    }
                    else if (e.Args[1] == "PPT")
                    {
                        // Same sequence as the Word branch, with its own mutex name and window
                        // type.
                        mutex = new Mutex(false, "Mutex_SeldeLor_PowerPoint");
                        if (!mutex.WaitOne(0, false))
                        {
                            Application.Current.Shutdown();
                            return;
                        }

                        ScreenPad_PPT PPT_window;

                        if (parentProcess?.ProcessName == "BriveriaScreenPad")
                            PPT_window = new ScreenPad_PPT(true);
                        else
                            PPT_window = new ScreenPad_PPT(false);

                        if (e.Args.Length == 6)
                        {
                            PPT_window.Left = Convert.ToDouble(e.Args[2]);
                            PPT_window.Top = Convert.ToDouble(e.Args[3]);
                            PPT_window.Width = Convert.ToDouble(e.Args[4]);
                            PPT_window.Height = Convert.ToDouble(e.Args[5]);
                        }

                        PPT_window.Show();
                    }
                    else
                        Application.Current.Shutdown();
                }
                else
                    Application.Current.Shutdown();
            }
            else
                Application.Current.Shutdown();
        }
    }
}
