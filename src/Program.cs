/*
 * Starts the program on a single-threaded apartment UI thread with mainForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace CWContestRunner
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new mainForm());
        }
    }
}
