/*
 * Entry point that starts Launcher on the single-threaded apartment thread Windows Forms needs.
 */
using System;

namespace Launch
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Launcher.RunApplication();
        }
    }
}
