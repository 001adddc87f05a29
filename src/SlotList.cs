/*
 * Keeps the collection of slots for a plan and decides which watched poker window sits in which
 * slot. SnapAllPokersToSlots is the main pass. It gives each unslotted window the free slot of its
 * type with the lowest sort value. A window that has left its slot is either snapped back or, when
 * its cycle count is zero and another slot of its type is closest, swapped into that slot. Every
 * placement goes through MovePokerToSlot, which moves the window, resets its cycle count and
 * realigns the slot to its overlay form. Slot and watcher reference each other, so each assignment
 * sets both sides.
 */
using System;
using System.Drawing; 
using System.Collections.Generic;
using System.Collections.ObjectModel; 

namespace PartyPlanner
{
    [Serializable]
    public class SlotList : Collection<Slot>
    {
        /// <summary>
        /// Runtime serialization saves this location and the two lobby flags with the slots; myPlan
        /// is skipped and must be set again after loading.
        /// </summary>
        public Point toolLocation;

        //for proc 1 checks
        public bool lobbyUpMode;
        public bool lobbyDownMode; 

        [NonSerialized]
        public Plan myPlan;

        //the constructor
        public SlotList(Plan plan)
        {
            // Starting values for a new list; deserialization restores the saved values instead of
            // running this constructor.
            myPlan = plan;
            lobbyUpMode = true;
            lobbyDownMode = false; 
            toolLocation = new Point(200, 200);
        }

        /// <summary>
        /// Reset all slots back to the untarnished default position
        /// </summary>
        public void ResetAllPositions()
        {
            //wipe out all the current slots
            Reset();

            //add the new ones
            foreach (PokerWatcher p in myPlan.pokerWatcherList.Values)
                this.Add(new Slot(myPlan, p));
        }


        /// <summary>
        /// Wipe out all the slots
        /// </summary>
        public void Reset()
        {
            //wipe out all the current slots
            foreach (Slot s in this)
            {
                // The links are cut before Close, so the closing form no longer refers to this
                // slot or plan.
                s.myPlan = null;
                s.myPokerForm.mySlot = null;
                s.myPokerForm.myPlan = null;

                s.myPokerForm.Close();
                s.myPokerForm = null;

                // Empty slots have no watcher to unlink.
                if (s.myPokerWatcher != null)
                    s.myPokerWatcher.mySlot = null;
            }
            // Clear runs only after the loop, because removing items while iterating the
            // collection would throw.
            this.Clear();
        }


        /// <summary>
        /// Counts the slots that have no watcher.
        /// </summary>
        public int Unused()
        {
            int unused = 0;
            foreach (Slot s in this)
            {
                if (s.myPokerWatcher == null)
                    unused++;
            }
            return unused;
        }


        //find the slot cloest to x y 
        public Slot FindClosest(int x, int y, int slotType)
        {
            // Slots whose top-left corner lies 99999 pixels or more away are never chosen, and
            // null is returned when no slot of the type is within that range.
            double min = 99999;
            Slot minSlot = null;
            int dx;
            int dy;
            double dist = 0;

            foreach (Slot ss in this)
            {
                if (ss.type == slotType)
                {
                    dx = ss.windowPlacement.normal.left - x;
                    dy = ss.windowPlacement.normal.top - y;
                    // Straight-line distance between top-left corners. With slots at 0,0 and 800,0
                    // and a window at 500,10, the distances are about 500.1 and 300.2, so the
                    // second slot wins.
                    dist = Math.Sqrt(dx * dx + dy * dy);
                    // The strict comparison keeps the earlier slot on a tie.
                    if (dist < min)
                    {
                        min = dist;
                        minSlot = ss;
                    }
                }
            }
            return minSlot;
        }




        public void SwapWindows(Slot firstSlot, Slot secondSlot)
        {
            // Either slot may be empty; moving a window onto an empty slot leaves its old slot
            // with no watcher.
            PokerWatcher temp = firstSlot.myPokerWatcher;
            firstSlot.myPokerWatcher = secondSlot.myPokerWatcher;
            secondSlot.myPokerWatcher = temp;

            // Each back-reference is set before MovePokerToSlot, which reads mySlot to find the
            // destination.
            if (firstSlot.myPokerWatcher != null)
            {
                firstSlot.myPokerWatcher.mySlot = firstSlot;
                //activate a move
                SlotList.MovePokerToSlot(firstSlot.myPokerWatcher,myPlan.swapCycleInterval);
            }

            if (secondSlot.myPokerWatcher != null)
            {
                secondSlot.myPokerWatcher.mySlot = secondSlot;
                //activate a move
                SlotList.MovePokerToSlot(secondSlot.myPokerWatcher,myPlan.swapCycleInterval);
            }

        }



        /// <summary>
        /// Force all pokers to their slots
        /// </summary>
        /// <param name="pokerWatcherList">the list of pokers to act on</param>
        /// <param name="configMode">are we in config mode?   If we are then force them back regardless, otherwise, focus on "wandering slots"</param>
        public void SnapAllPokersToSlots(Dictionary<IntPtr, PokerWatcher> pokerWatcherList, bool configMode)
        {
            Slot fs;
            fs = null;

            foreach (PokerWatcher p in pokerWatcherList.Values)
            {
                if (p.HasSlot == true)
                {
                    // Only windows reported out of their slot are touched; windows already in
                    // place are left alone.
                    if (p.OutOfSlot == true)
                    {
                        // In config mode a stray window always goes back, with no swapping.
                        if (configMode == true)
                            MovePokerToSlot(p, myPlan.swapCycleInterval);
                        else
                        {
                            // The closest slot is judged by the window's top-left corner, against
                            // slots of the same type only.
                            Slot s = FindClosest(p.windowPlacement.normal.left, p.windowPlacement.normal.top, p.type);
                            //Poker is not trying to move, but is on top of itself, so reset its position.
                            if (p.mySlot == s)
                            {
                                MovePokerToSlot(p, myPlan.swapCycleInterval);
                            }

                            else
                            {
                                //it is fourtunate to be out of position, yet not trying to move, could really be user
                                //positioning 

                                //wait a litle bit more.
                                if (p.cycleCount == 0)
                                {   //ok, it is now time, swap slots, and move into action
                                    // A swap happens only when the cycle count is zero. Each
                                    // snap-back below sets it to swapCycleInterval again through
                                    // MovePokerToSlot.
                                    SwapWindows(p.mySlot, s);
                                }
                                else
                                {
                                    //not time yet.
                                    MovePokerToSlot(p, myPlan.swapCycleInterval);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // A window with no slot takes the free slot of its type with the lowest sort
                    // value. If none is free, it stays unslotted and is tried again on the next
                    // call.
                    fs = NextOpenSlot(p.type);

                    if (fs != null)
                    {
                        p.mySlot = fs;
                        p.mySlot.myPokerWatcher = p;
                        fs.windowPlacement.winShowCmd = p.myToucher.Windowplacement.winShowCmd;
                        MovePokerToSlot(p, myPlan.swapCycleInterval);
                    }
                }
            }
        }


        public Slot NextOpenSlot(int slotType)
        {
            Slot fs = null;

            // Slots with a sort value of 20000000 or more are never picked, and ties keep the
            // first slot found.
            long sv = 20000000;
            //find the open slot of this type with the lowest sort value
            foreach (Slot s in this)
            {
                if ((s.HasNoWatcher) && (s.type == slotType))
                {
                    if (sv > s.sortvalue)
                    {
                        fs = s;
                        sv = fs.sortvalue;
                    }
                }
            }

            return fs;
        }





        /// <summary>
        /// Requires watcher.mySlot and that slot's overlay form to be set.
        /// </summary>
        public static void MovePokerToSlot(PokerWatcher watcher, int swapCycleInterval)
        {
            //PP don't really have a show cmd
            watcher.mySlot.windowPlacement.winShowCmd = watcher.windowPlacement.winShowCmd;

            // The slot placement now carries the watcher's own show command, so the move applies
            // the slot's rectangle without changing that state.
            WindowHandler.MoveWindow(watcher.myToucher.m_hWnd, watcher.mySlot.windowPlacement);
            // The watcher's record now matches the slot, so the next pass sees the window as in
            // place.
            watcher.windowPlacement = watcher.mySlot.windowPlacement;
            // Resetting the count delays any swap for this window; see SnapAllPokersToSlots.
            watcher.cycleCount = swapCycleInterval;

            //move the slot to the new position
            watcher.mySlot.Move(watcher.mySlot.myPokerForm.Handle);
        }




        /// <summary>
        /// force the poker forms to show or hide based on the "watcher" is missing thing.
        /// </summary>
        public void SetPokerFormState()
        {
            foreach (Slot s in this)
            {
                // In config mode every overlay is shown, empty slots included.
                if (myPlan.configMode == true)
                    s.myPokerForm.Show();
                else if (s.HasWatcher == true)
                {
                    // Outside config mode, an overlay shows only when its slot holds a window in
                    // the normal show state. Empty slots and windows in any other state hide it.
                    if (s.myPokerWatcher.windowPlacement.winShowCmd == WindowHandler.SW_SHOWNORMAL)
                    {
                        s.myPokerForm.Show();
                    }
                    else
                        s.myPokerForm.Hide();
                }
                else
                    s.myPokerForm.Hide();
            }
        }
    }
}
