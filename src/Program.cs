/*
 * Starts the app: visual styles are enabled before any control exists, then MainForm runs on the
 * STA thread that WinForms needs.
 */
using System;
using System.Windows.Forms;

namespace MuseumWinForms
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
