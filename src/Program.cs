/*
 * Entry point: exactly one command-line argument turns logging on, then WinForms is initialised
 * and the main form runs until it closes.
 */
using System;
using System.Windows.Forms; // For UI components

namespace WF_TEST_DATAFORM1
{
    static class Program
    {
        [STAThread]
        static void Main(String[] args)
        {
            if (args.Length == 1) 
                Globals.LOGGING_ON = true;

            ApplicationConfiguration.Initialize();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormName_Dataview1());
        }
    }
}
