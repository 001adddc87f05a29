/*
 * Watches one poker window: its toucher, its kind, the placement it was last seen at, the slot it
 * belongs to, and the count of ticks left before it may swap into another slot.
 */
namespace PartyPlanner
{
    public class PokerWatcher
    {
        public PokerToucher myToucher;
        public int type;
        public WindowHandler.WINDOWPLACEMENT windowPlacement;
        public Slot mySlot;
        /// <summary>
        /// Set by SlotList.MovePokerToSlot and counted down each tick by Plan.SnapRoutines; at zero
        /// a window left nearer another slot swaps with it.
        /// </summary>
        public int cycleCount;

        public PokerWatcher(PokerToucher toucher)
        {
            myToucher = toucher;
            type = toucher.Type;
            windowPlacement = toucher.Windowplacement;
        }

        public bool HasSlot
        {
            get { return mySlot != null; }
        }

        /// <summary>
        /// True when the window was last seen away from its slot's rectangle.
        /// </summary>
        public bool OutOfSlot
        {
            get
            {
                if (mySlot == null)
                    return false;
                WindowHandler.RECT seen = windowPlacement.normal;
                WindowHandler.RECT slot = mySlot.windowPlacement.normal;
                return seen.left != slot.left || seen.top != slot.top || seen.right != slot.right || seen.bottom != slot.bottom;
            }
        }
    }
}
