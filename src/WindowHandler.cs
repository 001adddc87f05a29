/*
 * Reads and sets the placement of a window through User32. A handle of one of the program's own
 * forms is placed and read through the form itself, so the form keeps its bounds in step with its
 * window; such a form is only moved, since it sets its own size (a slot overlay sizes itself to a
 * button or to its slot).
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PartyPlanner
{
    public class WindowHandler
    {
        public const int SW_SHOWNORMAL = 1;
        public const int SW_SHOWMINIMIZED = 2;

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Laid out as User32's WINDOWPLACEMENT; normal is the window's rectangle when it is shown
        /// normally, in screen coordinates.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int windowplacementStructureLength;
            public int flags;
            public int winShowCmd;
            public POINT minPosition;
            public POINT maxPosition;
            public RECT normal;
        }

        [DllImport("User32.dll", EntryPoint = "GetWindowPlacement")]
        private static extern int User32GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement);

        [DllImport("User32.dll", EntryPoint = "SetWindowPlacement")]
        private static extern int User32SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement);

        [DllImport("User32.dll", EntryPoint = "MoveWindow")]
        private static extern bool User32MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        [DllImport("User32.dll", EntryPoint = "BringWindowToTop")]
        private static extern bool User32BringWindowToTop(IntPtr hWnd);

        public static void GetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT placement)
        {
            placement.windowplacementStructureLength = Marshal.SizeOf(placement);
            var form = Control.FromHandle(hWnd) as Form;
            if (form == null)
            {
                User32GetWindowPlacement(hWnd, ref placement);
                return;
            }
            placement.winShowCmd = form.Visible ? SW_SHOWNORMAL : SW_SHOWMINIMIZED;
            placement.normal.left = form.Left;
            placement.normal.top = form.Top;
            placement.normal.right = form.Right;
            placement.normal.bottom = form.Bottom;
        }

        /// <summary>
        /// Puts the window at the placement's normal rectangle in the placement's show state.
        /// </summary>
        public static void MoveWindow(IntPtr hWnd, WINDOWPLACEMENT placement)
        {
            var form = Control.FromHandle(hWnd) as Form;
            if (form != null)
            {
                form.Location = new Point(placement.normal.left, placement.normal.top);
                return;
            }
            placement.windowplacementStructureLength = Marshal.SizeOf(placement);
            User32SetWindowPlacement(hWnd, ref placement);
        }

        /// <summary>
        /// Puts a watched window back at its slot's rectangle and leaves its show state alone.
        /// </summary>
        public static void ReslotWindow(IntPtr hWnd, WINDOWPLACEMENT placement)
        {
            User32MoveWindow(hWnd, placement.normal.left, placement.normal.top,
                             placement.normal.right - placement.normal.left,
                             placement.normal.bottom - placement.normal.top, true);
        }

        public static void BringWindowToTop(IntPtr hWnd)
        {
            User32BringWindowToTop(hWnd);
        }
    }
}
