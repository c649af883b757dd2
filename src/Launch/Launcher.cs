/*
 * Enables visual styles and default text rendering, then runs the message loop with a new Form2 as
 * the main window.
 */
using System.Windows.Forms;
using Cengine;

namespace Launch
{
    internal static class Launcher
    {
        internal static void RunApplication()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form2());
        }
    }
}
