/*
 * Creates the Main window, calls its Init(false) before any message loop starts, then runs the
 * loop with Main as the main form.
 */
using System;
using System.Windows.Forms;

namespace FreeVideoToApp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Main main = new Main();
            main.Init(false);
            Application.Run(main);
        }
    }
}
