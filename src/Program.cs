/*
 * Starts the program and holds its process-wide state: the cache and local site folders, the file
 * names inside the cache, the caller-ID IP list, and one Process and one LocalServer. Main creates
 * the LocalServer once, may start the static file server once, and then runs a new Form1 again and
 * again until isClose is true. The caller-ID device library is reached through the static extern
 * methods at the end.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using printer_rest.utility;

namespace printer_rest
{
    static class Program
    {
        public static string cachePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Rnad\Zoodpaz\cache\";
        public static string jsonSaveOrder = "save_order.json";
        public static string jsonOfflineOrderRegistered = "offline_order_registered.json";
        public static string jsonUserInfo = "user_info.json";
        public static string jsonBranchInfo = "branch_info.json";
        public static string jsonAllConstant = "all_constant.json";
        public static string jsonAllBranchs = "all_branchs.json";
        public static string jsonAllPrinterSetting = "all_printer_setting.json";
        public static string jsonCallerIdIpPath = "caller_id_ip.json";
        // Also a started process's working folder, which takes only the system's own separators.
        public static string localNuxtServer = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Rnad", "Zoodpaz", "dist") + Path.DirectorySeparatorChar;

        public static List<string> listCallerIdIP = new List<string>();
        public static Process processStartNuxt = new Process();
        /// <summary>
        /// Main's loop condition. Set it to true before the form closes for the process to end
        /// rather than open a new form.
        /// </summary>
        public static bool isClose = false;
        public static LocalServer localServer;

        /// <summary>
        /// The form is opened again after every close that does not set isClose: logout, deleting
        /// the printer info and the internet switch.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Created before the loop, so it outlives each Form1 that is opened and closed.
            localServer = new LocalServer();
            if (Properties.Settings.Default.isRunOWINServerAtStart)
            {
                // Started once, before the loop, so reopening the form does not start it again.
                new ServeStaticFile().Start();
            }
            while (!isClose)
            {
                // Application.Run blocks until this form closes, and each pass makes a fresh Form1
                // whose fields start over.
                Application.Run(new Form1());
            }
        }

        // The caller-ID device library.
        [DllImport("callerid")] public static extern Int16 GetNewAnswer(byte[] buffer);
        /// <summary>
        /// The library is loaded at the first call, not at startup, so a missing library shows as
        /// DllNotFoundException only then. Each out IntPtr receives a pointer-sized value.
        /// </summary>
        [DllImport("callerid")] public static extern void GetAnswer(out IntPtr device, out IntPtr line);
        /// <summary>
        /// A byte[] is passed as a pointer to its pinned contents, so whatever the library writes
        /// lands in the caller's array. Its length is not passed.
        /// </summary>
        [DllImport("callerid")] public static extern void GetCallerID(out IntPtr device, out IntPtr line, byte[] phoneNumber);
        [DllImport("callerid")] public static extern void GetHockOn(out IntPtr device, out IntPtr line, out int seconds);
        [DllImport("callerid")] public static extern void GetHockOff(out IntPtr device, out IntPtr line);
        [DllImport("callerid")] public static extern void GetDialNumber2(out IntPtr device, out IntPtr line, byte[] dialNumber);
        [DllImport("callerid")] public static extern void GetRing(out IntPtr device, out IntPtr line, out IntPtr count);
        [DllImport("callerid")] public static extern void GetLineDisconnect(out IntPtr device, out IntPtr line);
        [DllImport("callerid")] public static extern void GetMissedCall(out IntPtr device, out IntPtr line, out IntPtr count);
        [DllImport("callerid")] public static extern void GetDeviceConnect(out IntPtr device, out IntPtr baud, out IntPtr parityType);
        [DllImport("callerid")] public static extern void GetDeviceDisConnect(out IntPtr device);
        [DllImport("callerid")] public static extern void GetTransactionPOS(out IntPtr type, out IntPtr amount, out IntPtr status, out IntPtr error, out IntPtr date, out IntPtr time, out IntPtr reference, out IntPtr stan);
        /// <summary>
        /// With no CharSet given, the string is marshalled as an ANSI char pointer.
        /// </summary>
        [DllImport("callerid")] public static extern void SendLastCommandToNetwork(string ip);
    }
}
