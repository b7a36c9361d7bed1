/*
 * Runs Main_Form as the application's main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace Cong_GDBHYT
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Main_Form());
        }
    }
}
