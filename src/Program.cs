using System;
using System.Windows.Forms;

namespace PartyPlanner
{
    static class Program
    {
        /// <summary>
        /// Shows the splash, which fades itself out and closes, and runs the toolbar.
        /// </summary>
        [STAThread]
        static void Main()
        {
            new Splash().Show();
            Application.Run(new PartyPlanner());
        }
    }
}
