/*
 * One test for each job a user runs from the toolbar, the config bar, the overlays and the tray,
 * with the poker client stand-in where the job needs windows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NUnit.Framework;

namespace PartyPlanner.Tests
{
    [TestFixture]
    public class JobTests : Harness
    {
        [Test]
        public void StartShowsTheSavedToolbarAndLoadsTheLastLayout()
        {
            // Builds and saves a two-slot layout. Save records the file as lastFile, and the
            // restarted toolbar must load it.
            AddSlot(PokerTables.PARTY_TABLE, 100, 100);
            AddSlot(PokerTables.PARTY_LOBBY, 0, 600);
            plan.Save(layoutFile);
            Shutdown();
            // These settings change between the shutdown and the restart, so the new toolbar can
            // only show them if it reads them when it starts.
            Properties.Settings.Default.vertimode = true;
            Properties.Settings.Default.partyPlannerLocation = new Point(300, 220);
            // Cross-thread use of a form throws, as it does under a debugger.
            Control.CheckForIllegalCrossThreadCalls = true;
            // The splash is shown before the toolbar, in the same order as Main.
            var splash = new Splash();
            splash.Show();

            Start();
            var until = DateTime.Now.AddSeconds(5);
            // Pumps until the splash disposes itself or 5 seconds pass.
            while (!splash.IsDisposed && DateTime.Now < until)
                Pump();
            // The flag is static, so it is cleared again before it can affect other tests.
            Control.CheckForIllegalCrossThreadCalls = false;

            Assert.That(splash.IsDisposed, "splash fades and closes");

            // The slots come back in the order they were added.
            Assert.That(plan.slotPlan.Select(s => s.type), Is.EqualTo(new[] {PokerTables.PARTY_TABLE, PokerTables.PARTY_LOBBY}));
            // With vertimode on, the toolbar is expected to be taller than it is wide.
            Assert.That(planner.Visible && planner.Height > planner.Width, "shown upright");
            Assert.That(planner.Location, Is.EqualTo(new Point(300, 220)));
            Assert.That(Field<NotifyIcon>(planner, "trayIcon").Icon, Is.Not.Null);
            Assert.That(planner.checkBoxImageList.Images.Count, Is.EqualTo(4));
        }

        [Test]
        public void NewWindowsTakeTheFreeSlotOfTheirTypeWithTheLowestSortValue()
        {
            // The slot at 0,0 has sort 2 and the one at 900,0 has sort 1. With one table, only the
            // lower value is filled, so the window lands at 900,0 in the 796 by 576 table size.
            AddSlot(PokerTables.PARTY_TABLE, 0, 0, 2);
            var first = AddSlot(PokerTables.PARTY_TABLE, 900, 0, 1);
            var lobbySlot = AddSlot(PokerTables.PARTY_LOBBY, 0, 600);
            StartClient(1);

            // A single tick places both the table and the lobby.
            Tick();

            Assert.That(Where(Tables()[0]), Is.EqualTo(new Rectangle(900, 0, 796, 576)));
            Assert.That(first.myPokerWatcher, Is.SameAs(Tables()[0]));
            Assert.That(Where(Lobby()), Is.EqualTo(Where(lobbySlot)));
        }

        [Test]
        public void AWindowDraggedAwayIsPutBack()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 50, 50);
            StartClient(1);
            Tick();
            // The first tick put the window in its slot; this moves it away.
            Drag(Tables()[0], 600, 400);

            // There is only one slot, so there is nothing to swap with, and the tick puts the
            // window back.
            Tick();

            Assert.That(Where(Tables()[0]), Is.EqualTo(Where(slot)));
        }

        [Test]
        public void LobbyGoesAboveOrBelowTheTablesAndClickingAgainFreesIt()
        {
            AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            AddSlot(PokerTables.PARTY_TABLE, 900, 0);
            AddSlot(PokerTables.PARTY_LOBBY, 400, 300);
            StartClient(2);
            Tick();

            // Lobby-up mode is checked after the first tick; the second tick is the one whose
            // stacking the test reads.
            Assert.That(plan.lobbyUpMode, "a new plan keeps the lobby up");
            Tick();
            var stack = Stack();
            // Lobby up means every table's handle comes before the lobby's in Stack's list.
            Assert.That(Tables().All(t => stack.IndexOf(t.myToucher.m_hWnd) < stack.IndexOf(Lobby().myToucher.m_hWnd)), "lobby up");

            // The first click switches to lobby-down, the second clears both modes, and the up
            // handler then sets lobby-up alone.
            Click(planner, "lobbyDown_CheckedChanged");
            Tick();
            stack = Stack();
            Assert.That(Tables().All(t => stack.IndexOf(t.myToucher.m_hWnd) > stack.IndexOf(Lobby().myToucher.m_hWnd)), "lobby down");

            Click(planner, "lobbyDown_CheckedChanged");
            Assert.That(plan.lobbyUpMode || plan.lobbyDownMode, Is.False);
            Click(planner, "lobbyUp_CheckedChanged");
            Assert.That(plan.lobbyUpMode && !plan.lobbyDownMode);
        }

        [Test]
        public void ToolbarHidesAndShowsTheTablesAndTheTrayClosesThem()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            StartClient(2);
            Tick();

            // Shrinking minimizes the tables and hides the overlay, and the tick that follows must
            // not restore them.
            Click(planner, "shrinkButton_Click");
            Tick();
            Assert.That(Tables().Select(t => t.myToucher.Windowplacement.winShowCmd), Is.All.EqualTo(WindowHandler.SW_SHOWMINIMIZED));
            Assert.That(slot.myPokerForm.Visible, Is.False);

            Click(planner, "restoreButton_Click");
            Tick();
            Assert.That(Tables().Select(t => t.myToucher.Windowplacement.winShowCmd), Is.All.EqualTo(WindowHandler.SW_SHOWNORMAL));
            Assert.That(slot.myPokerForm.Visible, Is.True);

            // The tray item closes every client window, and the client process then ends. The next
            // tick drops the watchers and frees the slot.
            Click(planner, "closeTablesToolStripMenuItem_Click");
            Assert.That(ClientExits(), "every window closed");
            Tick();
            Assert.That(plan.pokerWatcherList, Is.Empty);
            Assert.That(slot.HasNoWatcher);
        }

        [Test]
        public void ConfigModeShowsOverlaysAtWindowSizeAndEscapeLeavesIt()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 100, 100);

            Click(planner, "configButton_Click");
            Assert.That(plan.configMode && plan.partyPlannerConfig.Visible && !planner.Visible);
            // In config mode the overlay takes its window's size, 796 by 576 for a table, at the
            // overlay's own place.
            Assert.That(slot.myPokerForm.Bounds, Is.EqualTo(new Rectangle(100, 100, 796, 576)));

            // The config bar is moved first, and on Escape the toolbar shows at that place.
            plan.partyPlannerConfig.Location = new Point(500, 40);
            Click(slot.myPokerForm, "PokerForm_KeyDown", new KeyEventArgs(Keys.Escape));
            Assert.That(plan.configMode || plan.partyPlannerConfig.Visible, Is.False);
            Assert.That(planner.Visible && planner.Location == new Point(500, 40));
            // Leaving config mode shrinks the overlay back to 25 by 25.
            Assert.That(slot.myPokerForm.Size, Is.EqualTo(new Size(25, 25)));
        }

        [Test]
        public void ConfigBarAddsATableSlotAndALobbySlot()
        {
            Click(plan.partyPlannerConfig, "addTableButton_Click");
            Click(plan.partyPlannerConfig, "addLobbyButton_Click");

            Assert.That(plan.slotPlan.Select(s => s.type), Is.EqualTo(new[] {PokerTables.PARTY_TABLE, PokerTables.PARTY_LOBBY}));
            // A new slot's overlay is visible at once.
            Assert.That(plan.slotPlan.Select(s => s.myPokerForm.Visible), Is.All.True);
        }

        [Test]
        public void DeleteOnAnOverlayRemovesItsSlotAndFreesItsWindow()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            StartClient(1);
            Tick();

            // Deleting the slot must also clear the window's link to it.
            Click(slot.myPokerForm, "deleteButton_Click");

            Assert.That(plan.slotPlan, Is.Empty);
            Assert.That(Tables()[0].HasSlot, Is.False);
        }

        [Test]
        public void DraggingAnOverlayInConfigModeMovesItsSlotAndWindow()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            StartClient(1);
            Tick();
            Click(planner, "configButton_Click");

            // In config mode, moving the overlay moves the slot and its window with no tick.
            slot.myPokerForm.Location = new Point(300, 200);

            Assert.That(Where(slot), Is.EqualTo(new Rectangle(300, 200, 796, 576)));
            Assert.That(Where(Tables()[0]), Is.EqualTo(Where(slot)));
        }

        [Test]
        public void ResetMakesOneSlotForEachWindowWhereItIs()
        {
            AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            StartClient(2);
            // The places are taken before the reset. The method group resolves to
            // Where(PokerWatcher).
            var places = plan.pokerWatcherList.Values.ToDictionary(w => w, Where);

            Click(plan.partyPlannerConfig, "slotResetButton_Click");

            // The slot count is 3 because the client shows two tables and a lobby; the earlier
            // table slot is not kept.
            Assert.That(plan.slotPlan.Count, Is.EqualTo(3));
            Assert.That(plan.slotPlan.All(s => Where(s) == places[s.myPokerWatcher] && s.myPokerWatcher.mySlot == s));
        }

        [Test]
        public void SavedLayoutLoadsBackWithItsSlotsLobbyModeAndBarPlace()
        {
            AddSlot(PokerTables.PARTY_TABLE, 100, 100, 3);
            AddSlot(PokerTables.PARTY_LOBBY, 0, 600);
            // The bar place and the lobby modes are set on the slot list, since that is what Save
            // serializes.
            plan.slotPlan.toolLocation = new Point(400, 300);
            plan.slotPlan.lobbyUpMode = false;
            plan.slotPlan.lobbyDownMode = true;
            plan.Save(layoutFile);
            // With no client running, the reset leaves no slots, so anything found afterwards must
            // come from Load.
            Click(plan.partyPlannerConfig, "slotResetButton_Click");
            Assert.That(plan.slotPlan, Is.Empty);

            plan.Load(layoutFile);

            // A lobby slot is 785 by 565 and a table slot 796 by 576; the sort value survives the
            // round trip.
            Assert.That(plan.slotPlan.Select(s => new {s.type, s.sortvalue, r = Where(s)}), Is.EqualTo(new[]
            {
                new {type = PokerTables.PARTY_TABLE, sortvalue = 3L, r = new Rectangle(100, 100, 796, 576)},
                new {type = PokerTables.PARTY_LOBBY, sortvalue = 0L, r = new Rectangle(0, 600, 785, 565)}
            }));
            // The overlays are rebuilt at their slots' places.
            Assert.That(plan.slotPlan.Select(s => s.myPokerForm.Location), Is.EqualTo(new[] {new Point(100, 100), new Point(0, 600)}));
            Assert.That(plan.lobbyDownMode && !plan.lobbyUpMode);
            Assert.That(plan.partyPlannerConfig.Location, Is.EqualTo(new Point(400, 300)));
            Assert.That(Properties.Settings.Default.lastFile, Is.EqualTo(layoutFile));
        }

        [Test]
        public void StopHaltsSnappingAndResumePutsTheWindowsBack()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            StartClient(1);
            Tick();

            // The first click stops the timer, hides the overlay and disables config. A drag made
            // while stopped is left alone until the second click resumes and puts the window back
            // without a tick.
            Click(planner, "stopButton_Click");
            Assert.That(planner.snapTimer.Enabled || slot.myPokerForm.Visible, Is.False);
            Assert.That(Field<Button>(planner, "configButton").Enabled, Is.False);
            Drag(Tables()[0], 600, 400);

            Click(planner, "stopButton_Click");
            Assert.That(planner.snapTimer.Enabled);
            Assert.That(Where(Tables()[0]), Is.EqualTo(Where(slot)));
        }

        [Test]
        public void ExitSavesTheSettings()
        {
            // Pivot turns the toolbar upright, the opposite of the default that the reset
            // restored.
            Click(planner, "pivotButton_Click");

            Click(planner, "ExitButton_Click");

            // Reload rereads the stored settings, so the check only passes if exit saved them.
            Properties.Settings.Default.Reload();
            Assert.That(Properties.Settings.Default.vertimode, Is.True);
        }

        [Test]
        public void DraggingTheToolbarMovesItAndKeepsThePlaceInTheSettings()
        {
            // Pumping lets the toolbar show and lay out before its bounds are read.
            Pump();
            var start = planner.Location;
            // The grip is the middle of the top edge, one pixel down. Assume skips the test if a
            // control covers it, since the drag must start on the form itself.
            var grip = planner.PointToScreen(new Point(planner.ClientSize.Width / 2, 1));
            Assume.That(planner.GetChildAtPoint(planner.PointToClient(grip)), Is.Null);

            // Real mouse input through xdotool presses, moves 40 right and 30 down, then releases.
            Xdotool("mousemove " + grip.X + " " + grip.Y + " mousedown 1");
            Xdotool("mousemove " + (grip.X + 40) + " " + (grip.Y + 30));
            Xdotool("mouseup 1");

            Assert.That(planner.Location, Is.EqualTo(new Point(start.X + 40, start.Y + 30)));
            Assert.That(Properties.Settings.Default.partyPlannerLocation, Is.EqualTo(planner.Location));
        }

        [Test]
        public void TuningReachesTheSettingsTheTimerThePlanAndTheOverlays()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            Click(planner, "performanceTuningToolStripMenuItem_Click");
            var tuning = Application.OpenForms.OfType<TuningForm>().Single();

            // Each Value change fires ValueChanged, which saves all three settings and applies
            // them.
            Field<NumericUpDown>(tuning, "timerIntervalSelector").Value = 250;
            Field<NumericUpDown>(tuning, "swapCyclesSelector").Value = 9;
            Field<NumericUpDown>(tuning, "opacitySelector").Value = 0.5m;
            tuning.Dispose();
            // Entering config mode sizes the overlay to its window, and that is when the new
            // opacity is applied.
            Click(planner, "configButton_Click");

            Properties.Settings.Default.Reload();
            Assert.That(Properties.Settings.Default.timerInterval, Is.EqualTo(250));
            Assert.That(Properties.Settings.Default.swapCycles, Is.EqualTo(9));
            // The timer interval and the plan's swap count change at once, without a restart.
            Assert.That(planner.snapTimer.Interval, Is.EqualTo(250));
            Assert.That(plan.swapCycleInterval, Is.EqualTo(9));
            Assert.That(slot.myPokerForm.Opacity, Is.EqualTo(0.5));
        }
    }
}
