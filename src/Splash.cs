/*
 * Shows the banner form and fades it in and then out, 768 ms each way, on a thread at the lowest
 * priority, then closes it.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PartyPlanner
{
    public partial class Splash : Form
    {
        [DllImport("User32.dll")]
        protected static extern Boolean AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);

        const int AW_BLEND = 0x00080000;
        const int AW_HIDE = 0x00010000;

        private IntPtr fadeHandle;

        public Splash()
        {
            InitializeComponent();
            // The window is made on this thread, which owns it, and its handle is read here for
            // the fade thread.
            fadeHandle = Handle;
            // The fade runs off the constructor's thread, so the caller does not wait while it
            // plays.
            Thread aThread = new Thread(new ThreadStart(this.Fade));
            aThread.Priority = ThreadPriority.Lowest;
            aThread.Start();
        }
        private void Splash_Load(object sender, EventArgs e)
        {
        }
        public void Fade()
        {
            AnimateWindow(fadeHandle, 768, AW_BLEND);
            AnimateWindow(fadeHandle, 768, AW_BLEND | AW_HIDE);
            // The form is closed on the thread that owns it.
            BeginInvoke(new MethodInvoker(Close));
        }

    }
}
