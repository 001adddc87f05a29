/*
 * The state that the toolbar, the config bar, the slot overlays and the tuning form share: the
 * slot list, the watched poker windows, config mode and the lobby flags. SnapRoutines is the snap
 * timer's work. Save and Load write and read a layout file (.ppc), the runtime serialization of
 * the slot list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace PartyPlanner
{
    public class Plan
    {
        public bool configMode;
        public PartyPlanner partyPlanner;
        public PartyPlannerConfig partyPlannerConfig;
        public SlotList slotPlan;
        public Dictionary<IntPtr, PokerWatcher> pokerWatcherList = new Dictionary<IntPtr, PokerWatcher>();
        public bool lobbyUpMode;
        public bool lobbyDownMode;
        public int swapCycleInterval = (int) Properties.Settings.Default.swapCycles;

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("User32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        public Plan()
        {
            slotPlan = new SlotList(this);
            lobbyUpMode = slotPlan.lobbyUpMode;
            lobbyDownMode = slotPlan.lobbyDownMode;
        }

        /// <summary>
        /// Adds a watcher for each new top-level poker window and drops the watchers whose window
        /// is gone, freeing their slots.
        /// </summary>
        public void RefreshPokerWatcherList()
        {
            var found = new List<IntPtr>();
            EnumWindows(delegate(IntPtr hWnd, IntPtr lParam)
            {
                var toucher = new PokerToucher(hWnd);
                if (toucher.IsWatchable)
                {
                    found.Add(hWnd);
                    if (!pokerWatcherList.ContainsKey(hWnd))
                        pokerWatcherList.Add(hWnd, new PokerWatcher(toucher));
                }
                return true;
            }, IntPtr.Zero);

            foreach (var hWnd in pokerWatcherList.Keys.Except(found).ToList())
            {
                var gone = pokerWatcherList[hWnd];
                if (gone.HasSlot)
                    gone.mySlot.myPokerWatcher = null;
                gone.mySlot = null;
                pokerWatcherList.Remove(hWnd);
            }
        }

        public void SnapRoutines()
        {
            RefreshPokerWatcherList();
            foreach (var watcher in pokerWatcherList.Values)
            {
                watcher.windowPlacement = watcher.myToucher.Windowplacement;
                if (watcher.cycleCount > 0)
                    watcher.cycleCount--;
            }

            // The lobby is raised above the tables while lobbyUpMode, the tables above the lobby
            // while lobbyDownMode; config mode leaves the order alone, so the overlays stay in reach.
            foreach (Slot slot in slotPlan)
            {
                if (!configMode && slot.HasWatcher &&
                    ((lobbyUpMode && slot.type == PokerTables.PARTY_LOBBY) ||
                     (lobbyDownMode && slot.type == PokerTables.PARTY_TABLE)))
                    slot.BringToTop();
            }

            slotPlan.SnapAllPokersToSlots(pokerWatcherList, configMode);
            slotPlan.SetPokerFormState();
        }

        public bool mouseButtonIsNotPressedSoNoWindowsAreBeingDragged()
        {
            return Control.MouseButtons == MouseButtons.None;
        }

        public void HidePokers()
        {
            foreach (var watcher in pokerWatcherList.Values)
                watcher.myToucher.Minimize();
        }

        public void ShowPokers()
        {
            foreach (var watcher in pokerWatcherList.Values)
                watcher.myToucher.Restore();
        }

        public void KillPokers()
        {
            foreach (var watcher in pokerWatcherList.Values)
                watcher.myToucher.Close();
        }

        /// <summary>
        /// Config mode shows every slot's overlay at its window's size, to be moved and resized.
        /// </summary>
        public void GoConfig()
        {
            configMode = true;
            foreach (Slot slot in slotPlan)
                slot.myPokerForm.SetToWindowSize();
        }

        public void LeaveConfig()
        {
            configMode = false;
            foreach (Slot slot in slotPlan)
                slot.myPokerForm.SetToButtonSize();
        }

        public void ResetAllPositions()
        {
            slotPlan.ResetAllPositions();
        }

        public void Save(string file)
        {
            using (var stream = File.Create(file))
                new BinaryFormatter().Serialize(stream, slotPlan);
            Properties.Settings.Default.lastFile = file;
        }

        /// <summary>
        /// Replaces the slots with those of the file, each with a new overlay, and restores the
        /// lobby modes and the place of the config bar that saved it, where the toolbar shows when
        /// config mode ends. No file name, or a missing file, keeps the plan.
        /// </summary>
        public void Load(string file)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return;
            SlotList loaded;
            using (var stream = File.OpenRead(file))
                loaded = (SlotList) new BinaryFormatter().Deserialize(stream);

            slotPlan.Reset();
            loaded.myPlan = this;
            slotPlan = loaded;
            foreach (Slot slot in loaded)
            {
                slot.myPlan = this;
                slot.nonClientWidth = Slot.DefNonClientWidth[slot.type];
                slot.nonClientHeight = Slot.DefNonClientHeight[slot.type];
                slot.myPokerForm = new PokerForm(this, slot);
            }
            lobbyUpMode = loaded.lobbyUpMode;
            lobbyDownMode = loaded.lobbyDownMode;
            partyPlannerConfig.Location = loaded.toolLocation;
            partyPlanner.SetLobbyImages();
            Properties.Settings.Default.lastFile = file;
        }
    }
}
