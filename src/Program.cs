/*
 * Starts the Windows Forms program: creates the shared reader controller, then the main window,
 * and runs the message loop until that window closes.
 */
using System;
using System.Windows.Forms;
using Selteno.Util;
using Selteno.View;

namespace Selteno
{
    public static class Program
    {
        /// <summary>
        /// Entity connection string of the working database, set by FormMain.ManageDbConnection.
        /// </summary>
        public static string SeltenoConnString { get; set; }
        public static FormMain MainForm { get; set; }
        public static ReaderController MainController { get; set; }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Created first; it starts no thread until Active is set, and its event loop reads
            // MainForm with null checks.
            MainController = new ReaderController();
            MainForm = new FormMain();
            Application.Run(MainForm);
        }
    }
}
