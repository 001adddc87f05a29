/*
 * Shared set-up for the tests: a fresh toolbar on reset settings for each test, the poker client
 * stand-in from stubs/ when a test needs windows, and reflection to press the forms' buttons the
 * way their click handlers are wired.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace PartyPlanner.Tests
{
    /// <summary>
    /// Gives every test a clean start: settings are reset, a fresh layout path is chosen and a new
    /// toolbar is built, and its plan is the one the tests drive. TearDown disposes the overlays,
    /// the config bar and the toolbar, stops the pokerclient process if it is still running, and
    /// deletes the layout file. Private handlers are invoked and private fields read by name
    /// through reflection. Tick runs the snap timer's handler once, so tests step the snapping
    /// themselves instead of waiting on the timer.
    /// </summary>
    public abstract class Harness
    {
        protected PartyPlanner planner;
        protected Plan plan;
        protected string layoutFile;
        private Process client;

        [SetUp]
        public void StartPlanner()
        {
            // Reset runs before Start so the new toolbar reads default settings and not the values
            // an earlier test saved.
            Properties.Settings.Default.Reset();
            // The GUID keeps each test's layout file apart; File.Delete in TearDown does nothing
            // if the test never saved.
            layoutFile = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid() + ".ppc");
            Start();
        }

        [TearDown]
        public void StopPlanner()
        {
            Shutdown();
            // The client may already have exited, as it does when a test closes every table, so
            // HasExited is checked before Kill.
            if (client != null && !client.HasExited)
            {
                client.Kill();
                client.WaitForExit();
            }
            // NUnit reuses one fixture instance for all its tests, so clearing the field keeps the
            // next teardown away from a finished process.
            client = null;
            File.Delete(layoutFile);
        }

        protected void Start()
        {
            planner = new PartyPlanner();
            plan = planner.plan;
        }

        protected void Shutdown()
        {
            // The loop walks a copy of the slot list, so it does not depend on the list staying
            // unchanged while overlays are disposed.
            if (plan.slotPlan != null)
                foreach (Slot slot in plan.slotPlan.ToList())
                    if (slot.myPokerForm != null)
                        slot.myPokerForm.Dispose();
            plan.partyPlannerConfig.Dispose();
            planner.Dispose();
        }

        /// <summary>Starts the poker client stand-in and waits until the plan watches its windows.</summary>
        protected void StartClient(int tables)
        {
            // The path is taken relative to the test output directory, and the argument is the
            // number of tables the client opens.
            var path = Path.Combine(TestContext.CurrentContext.TestDirectory, "../../../../stubs/pokerclient/pokerclient");
            client = Process.Start(path, tables.ToString());
            // Polls every 50 ms for up to 10 seconds. The client also opens a lobby, so 2 tables
            // means 3 watchers, and the assert fails on too few or too many.
            var until = DateTime.Now.AddSeconds(10);
            do
            {
                Thread.Sleep(50);
                plan.RefreshPokerWatcherList();
            } while (plan.pokerWatcherList.Count < tables + 1 && DateTime.Now < until);
            Assert.That(plan.pokerWatcherList.Count, Is.EqualTo(tables + 1), "client windows");
        }

        protected bool ClientExits()
        {
            return client.WaitForExit(5000);
        }

        protected static void Click(object form, string handler, EventArgs args = null)
        {
            // The handler may be public or private; it receives the form as sender and
            // EventArgs.Empty unless args are given. A misspelt name yields a null method and a
            // NullReferenceException.
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(form, new[] {form, args ?? EventArgs.Empty});
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .GetValue(owner);
        }

        protected void Tick()
        {
            Click(planner, "snapTimer_Tick");
        }

        /// <summary>Adds a slot with the config bar's button and drags its overlay to x, y.</summary>
        protected Slot AddSlot(int type, int x, int y, long sort = 0)
        {
            // Any type other than PARTY_TABLE adds a lobby slot.
            Click(plan.partyPlannerConfig, type == PokerTables.PARTY_TABLE ? "addTableButton_Click" : "addLobbyButton_Click");
            var slot = plan.slotPlan.Last();
            // Setting the overlay's location acts as a drag, and sort is written into the
            // overlay's own sortSelector.
            slot.myPokerForm.Location = new Point(x, y);
            Field<NumericUpDown>(slot.myPokerForm, "sortSelector").Value = sort;
            return slot;
        }

        protected List<PokerWatcher> Tables()
        {
            // Sorting by window text keeps index 0 on the same window from call to call.
            return plan.pokerWatcherList.Values.Where(w => w.type == PokerTables.PARTY_TABLE)
                .OrderBy(w => w.myToucher.Text).ToList();
        }

        protected PokerWatcher Lobby()
        {
            // Single throws unless exactly one lobby is watched.
            return plan.pokerWatcherList.Values.Single(w => w.type == PokerTables.PARTY_LOBBY);
        }

        /// <summary>Where the window is on the screen now.</summary>
        protected static Rectangle Where(PokerWatcher watcher)
        {
            // Reads the placement from the window now, whereas Where(Slot) returns the placement
            // stored in the slot.
            return Rect(watcher.myToucher.Windowplacement.normal);
        }

        protected static Rectangle Where(Slot slot)
        {
            return Rect(slot.windowPlacement.normal);
        }

        private static Rectangle Rect(WindowHandler.RECT r)
        {
            return Rectangle.FromLTRB(r.left, r.top, r.right, r.bottom);
        }

        /// <summary>Moves a window the way a user drags it.</summary>
        protected static void Drag(PokerWatcher watcher, int x, int y)
        {
            var placement = watcher.myToucher.Windowplacement;
            // Right and bottom move by the same amount as left and top, so the size is kept: a
            // window at 0,0,796,576 dragged to 600,400 ends at 600,400,1396,976.
            placement.normal.right += x - placement.normal.left;
            placement.normal.bottom += y - placement.normal.top;
            placement.normal.left = x;
            placement.normal.top = y;
            WindowHandler.MoveWindow(watcher.myToucher.m_hWnd, placement);
        }

        private delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("User32.dll")]
        private static extern bool EnumWindows(EnumWindowsProc callback, IntPtr lParam);

        /// <summary>The top-level windows from the bottom of the stack to its top.</summary>
        protected static List<IntPtr> Stack()
        {
            var stack = new List<IntPtr>();
            // The callback returns true so that the enumeration runs on through every top-level
            // window.
            EnumWindows((hWnd, lParam) => { stack.Add(hWnd); return true; }, IntPtr.Zero);
            return stack;
        }

        protected static void Pump()
        {
            // Twenty rounds of DoEvents with 10 ms sleeps, about 200 ms, let queued moves and
            // paints be handled.
            for (var i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static void Xdotool(string args)
        {
            // UseShellExecute is false so xdotool is run directly. The test waits for it and then
            // pumps, so the forms see the input.
            using (var p = Process.Start(new ProcessStartInfo("xdotool", args) {UseShellExecute = false}))
                p.WaitForExit();
            Pump();
        }
    }
}
