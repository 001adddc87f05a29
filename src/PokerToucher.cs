/*
 * Wraps one native window handle, reads its title, class name and placement through User32 calls,
 * and can close, minimize or restore that window. The constructor reads the title once and caches
 * it in Text. Type and IsWatchable classify the window from that cached title, so a later title
 * change is not seen until a new instance is made. The placement and class-name members query the
 * window again on every read.
 */
using System;
using System.Text;
using System.Runtime.InteropServices; 
using System.Windows.Forms;

namespace PartyPlanner
{
    /// <summary>
    /// Quick little helper class for dealing with windows class handles.
    /// Inspired by the idea to use a class as a handle holder in some code I saw
    /// over in CodeProject.
    /// </summary>
    public class PokerToucher
    {

        //for Window messages
        public const int WM_CLOSE = 0x0010;

        //for ShowWindow messages 
        public const int SW_HIDE = 0;
        public const int SW_NORMAL = 1;
        public const int SW_SHOWMINIMIZED = 2;


        /// <summary>
        /// m_hWnd is set once by the constructor and passed to every native call below.
        /// </summary>
        public IntPtr m_hWnd, ZOrderPredecessor;
        /// <summary>
        /// The window title captured at construction; Type matches against this cached string.
        /// </summary>
        public string Text;
        //stuff for getting around the WindowHandler class
        [DllImport("User32.dll")]
        protected static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int cch);

        [DllImport("User32.dll")]
        protected static extern int SetWindowText(IntPtr hWnd, string lpString);

        [DllImport("User32.dll")]
        protected static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);

        /// <summary>
        /// Both placement calls need the struct's length field set to the struct's size before the
        /// call, as the getters below do.
        /// </summary>
        [DllImport("User32.dll")]
        protected static extern int GetWindowPlacement(IntPtr hWnd, ref WindowHandler.WINDOWPLACEMENT Placement);

        [DllImport("User32.dll")]
        protected static extern int SetWindowPlacement(IntPtr hWnd, ref WindowHandler.WINDOWPLACEMENT Placement);

        [DllImport("User32.dll")]
        protected static extern int ShowWindow(IntPtr hWnd, int newState);


        /// <summary>
        /// PostMessage queues the message and returns without waiting for the target window to
        /// handle it.
        /// </summary>
        [DllImport("User32.dll")]
        protected static extern Boolean PostMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        //end getaround section



        public PokerToucher(IntPtr handle)
        {
            // The handle must be stored before the title is read, because GetTextFromWindow uses
            // it.
            m_hWnd = handle;
            GetTextFromWindow();
        }

        /// <summary>
        /// Get the text
        /// </summary>
        private void GetTextFromWindow()
        {
            try
            {
                // The capacity passed as cch caps the copy, so a title of 1024 or more characters
                // comes back cut to 1023 characters.
                StringBuilder Buff = new StringBuilder(1024); // Declare a string buffer
                GetWindowText(m_hWnd, Buff, Buff.Capacity);      // Get the title into a string buffer
                Text = Buff.ToString();                          // Convert the buffer into a string
            }

            catch
            {
                new Form().ShowDialog();
            }
          
        }


        /// <summary>
        /// Closes the window down
        /// </summary>
        public void Close()
        {
            // WM_CLOSE asks the window to close itself, as its close button would, so the owning
            // program may still refuse or prompt.
            PostMessage(m_hWnd, WM_CLOSE, 0, 0);
        }

        /// <summary>
        /// Rolls the window up
        /// </summary>
        public void Minimize()
        {
            ShowWindow(m_hWnd, SW_SHOWMINIMIZED);
        }

        /// <summary>
        /// Unrolls the window down
        /// </summary>
        public void Restore()
        {
            ShowWindow(m_hWnd, SW_NORMAL);
        }

        /// <summary>
        /// Get the class name of the underlying window handle
        /// </summary>
        public string Classname
        {
        get
            {
                StringBuilder Buff = new StringBuilder(1024); // Declare a string buffer
                // The class name is read again on each access, with the same 1024-character buffer
                // limit.
                GetClassName(m_hWnd, Buff, Buff.Capacity);      // Get the class name into a string buffer
                return Buff.ToString();

            }
        }

        /// <summary>
        /// Get the show state of the window
        /// </summary>
        public int State
        {
        get
            {
                WindowHandler.WINDOWPLACEMENT x = new WindowHandler.WINDOWPLACEMENT();
                // GetWindowPlacement needs this length set first. Its return value is not checked,
                // so if the call fails the struct keeps its zeroed fields and State returns 0.
                x.windowplacementStructureLength = Marshal.SizeOf(x);

		        GetWindowPlacement(m_hWnd, ref x); // put layout into a structure for editing.

                return x.winShowCmd;
            }
        }

        /// <summary>
        /// Get the window placement strucutre for the window
        /// </summary>
        public WindowHandler.WINDOWPLACEMENT Windowplacement
        {
        get
            {
                WindowHandler.WINDOWPLACEMENT x = new WindowHandler.WINDOWPLACEMENT();
                // Same setup as State, but it returns the whole struct, including the
                // normal-position rectangle that Slot copies as its starting placement.
                x.windowplacementStructureLength = Marshal.SizeOf(x);

        		GetWindowPlacement(m_hWnd, ref x); // put layout into a structure for editing.

                return x;
            }
        }

        /// <summary>
        /// Returns true if this window is one that is watchable: a poker table or a poker lobby
        /// </summary>
        public bool IsWatchable
        {
            get
            {
                // A window is watchable when Type maps its title to anything other than INVALID.
                if (Type != PokerTables.INVALID)
                    return true;
                else
                    return false;
            }
        }

        public int Type
        {
        get
            {
                // Starts as INVALID, so a title that matches neither test below is rejected.
                int type = PokerTables.INVALID;

                    // The table test runs first, so a title with this marker counts as a table
                    // even if it also holds a lobby phrase. Matching is a case-sensitive substring
                    // test, and the two spaces must appear exactly.
                    if (Text.Contains(".  Good Luck") == true)
                   
                        type = PokerTables.PARTY_TABLE;

                    else
                        if ((Text.Contains("PartyPoker.com: Poker Lobby- Good Luck") == true) ||
                            (Text.Contains("PartyPoker.com: Lobby- Good Luck") == true) ||
                            (Text.Contains("PartyPoker.com: Lobby - Good Luck") == true) ||
                            (Text.Contains("PartyPoker.com: Poker Lobby") == true) ||
                            (Text.Contains("Welcome to the EmpirePoker Lobby!!") == true) ||
                            (Text.Contains("Welcome to the EmpirePoker Lobby !!") == true) ||
                            (Text.Contains("Welcome to the EmpirePoker Lobby Good Luck") == true) ||
                            (Text.Contains("Welcome to the EmpirePoker Lobby  Good Luck") == true))
                        {
                            // Any one of the listed lobby title variants, which differ only in
                            // spacing and wording, marks the window as a lobby.
                            type = PokerTables.PARTY_LOBBY;
                        }


                    return type;

            }
        }

    }
}
