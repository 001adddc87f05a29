/*
 * Holds one screen slot: a saved rectangle and a slot type, plus runtime links to the plan, to the
 * watcher of the window now in the slot, and to the slot's overlay form. A slot is built either
 * from a watcher's current window placement or from the defaults for its type. Move and SetToMe
 * update the rectangle from a window handle. When a watcher is linked, they push the new placement
 * onto its window through WindowHandler.ReslotWindow. Of the instance fields, only type,
 * windowPlacement, sortvalue and aspectRatio take part in runtime serialization.
 */
using System;
using System.Windows.Forms;



namespace PartyPlanner
{
    [Serializable]
    public class Slot
    {
        /// <summary>
        /// These static tables are indexed by the slot's type value, so that value must be 0, 1 or
        /// 2 for setDefaults to work.
        /// </summary>
        [NonSerialized]
        public static string[] TypeList = new string[] { "Party Poker/IGM Table",
                                                                    "Party Poker/IGM Lobby",
                                                                    "Invalid" };

        [NonSerialized]
        public static int[] DefNonClientWidth = new int[] {6, 6, 0};

        [NonSerialized]
        public static int[] DefNonClientHeight = new int[] { 29, 29, 0 };

        [NonSerialized]
        public static double[] DefAspectRatio = new double[] {0.697, 0.0, 0.0};

        public int type;

        public WindowHandler.WINDOWPLACEMENT windowPlacement;

        /// <summary>
        /// Ordering key for SlotList.NextOpenSlot: among the empty slots of a type, the one with
        /// the lowest value is filled first.
        /// </summary>
        public long sortvalue;

        public double aspectRatio;

        /// <summary>
        /// Runtime serialization skips the fields below, so a deserialized Slot has them at zero or
        /// null until code sets them again.
        /// </summary>
        [NonSerialized]
        public int nonClientWidth;
        [NonSerialized]
        public int nonClientHeight;

        [NonSerialized]
        public Plan myPlan;

        [NonSerialized]
        public PokerWatcher myPokerWatcher;

        [NonSerialized]
        public PokerForm myPokerForm;


        public Slot(Plan plan, PokerWatcher watcher)
        {
            myPlan = plan;

            type = watcher.type;

            // Runs before the placement is taken from the watcher. The default rectangle it writes
            // is therefore replaced, but the aspect ratio and non-client sizes it sets are kept.
            setDefaults();

            //get the inital placement of the poker based on what we encountered it at.
            windowPlacement = watcher.myToucher.Windowplacement;

            myPokerForm = new PokerForm(myPlan, this);
            myPokerWatcher = watcher;
            // Completes the two-way link; wipe and SlotList.Reset undo both sides.
            watcher.mySlot = this;
        }

        /// <summary>
        /// Builds an empty slot at the default rectangle for its type. No watcher is linked, so
        /// Move and SetToMe only update the slot itself.
        /// </summary>
        public Slot(Plan plan, int slotType)
        {
            myPlan = plan;

            type = slotType;

            setDefaults();

            myPokerForm = new PokerForm(myPlan, this);
        }


        public void setDefaults()
        {
            // Only the edges of the normal rectangle are written. Any type other than a table,
            // lobby included, gets the smaller rectangle below.
            if (type == PokerTables.PARTY_TABLE)
            {
                windowPlacement.normal.top = 0;
                windowPlacement.normal.bottom = 576;
                windowPlacement.normal.left = 0;
                windowPlacement.normal.right = 796;
            }

            else
            {
                windowPlacement.normal.top = 0;
                windowPlacement.normal.bottom = 565;
                windowPlacement.normal.left = 0;
                windowPlacement.normal.right = 785;
            }


            aspectRatio = DefAspectRatio[type];

            nonClientWidth = DefNonClientWidth[type];
            nonClientHeight = DefNonClientHeight[type];
        }


        public void wipe()
        {
            // Cuts the links in both directions. It dereferences both the form and the watcher, so
            // both must be present.
            myPlan = null;
            myPokerForm.mySlot = null;
            myPokerForm = null;

            myPokerWatcher.mySlot = null;
            myPokerWatcher = null;
        }

        /// <summary>
        /// Move a slot to relative to the passed in window handle
        /// </summary>
        /// <param name="handle">The window to move relative to</param>
        public void Move(IntPtr handle)
        {
            //do it to ourselves
            WindowHandler.WINDOWPLACEMENT x = new WindowHandler.WINDOWPLACEMENT();
            WindowHandler.GetWindowPlacement(handle, ref x);

            // Offset of the given window's top-left corner from the slot's. For a slot at left
            // 100, top 50 and a window at 130, 40, this gives dx 30 and dy -10.
            int dx = x.normal.left - this.windowPlacement.normal.left;
            int dy = x.normal.top - this.windowPlacement.normal.top;

            // If the window has not moved, nothing is written and the watched window is not
            // reslotted.
            if (dx != 0 || dy != 0)
            {
                // All four edges shift by the same offset, so the slot moves without resizing: the
                // example becomes left 130, top 40, with width and height unchanged.
                this.windowPlacement.normal.left = this.windowPlacement.normal.left + dx;
                this.windowPlacement.normal.right = this.windowPlacement.normal.right + dx;
                this.windowPlacement.normal.top = this.windowPlacement.normal.top + dy;
                this.windowPlacement.normal.bottom = this.windowPlacement.normal.bottom + dy;

                //do it to the watcher
                //we need to do it so that the call to reslotwindow is not always the lobby.
                if (this.myPokerWatcher != null)
                    WindowHandler.ReslotWindow(this.myPokerWatcher.myToucher.m_hWnd, this.windowPlacement);
            }
        }

        /// <summary>
        /// Move the slot to the position/size of the specified window handle
        /// </summary>
        /// <param name="handle"></param>
        public void SetToMe(IntPtr handle)
        {
                    //do it to ourselves
            WindowHandler.WINDOWPLACEMENT x = new WindowHandler.WINDOWPLACEMENT();
            WindowHandler.GetWindowPlacement(handle, ref x);

            // Unlike Move, this copies all four edges, so the slot takes the window's size as well
            // as its position, and the watched window is reslotted every time.
            this.windowPlacement.normal.left = x.normal.left;
            this.windowPlacement.normal.right = x.normal.right;
            this.windowPlacement.normal.top = x.normal.top;
            this.windowPlacement.normal.bottom = x.normal.bottom;

            //do it to the watcher
            //we need to do it so that the call to reslotwindow is not always the lobby.
            if (this.myPokerWatcher != null)
                WindowHandler.ReslotWindow(this.myPokerWatcher.myToucher.m_hWnd, this.windowPlacement);
        }


        public void BringToTop()
        {
            // Needs a linked watcher; call this only when HasWatcher is true.
            WindowHandler.BringWindowToTop(myPokerWatcher.myToucher.m_hWnd); 
        }



        public bool HasWatcher
        {
            get
            {
                if (myPokerWatcher != null)
                    return true;
                else
                    return false;
            }
        }

        public bool HasNoWatcher
        {
            get
            {
                if (myPokerWatcher == null)
                    return true;
                else
                    return false;
            }
        }
    }
}
