/*
 * Starts the Windows Forms message loop with visual styles on, running LoginFormVælger as the main
 * form until it closes.
 */
using System;
using System.Windows.Forms;

namespace HovedOpgave
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LoginFormVælger());
        }
    }
}
