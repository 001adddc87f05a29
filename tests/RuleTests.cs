/*
 * The rules that snapping rests on: which slot is closest, which free slot comes next, when a
 * stray window swaps, and how a layout file that is not there is treated.
 */
using System.Drawing;
using System.IO;
using NUnit.Framework;

namespace PartyPlanner.Tests
{
    /// <summary>
    /// Each test builds slots on the shared plan through AddSlot, optionally starts clients and
    /// calls Tick so the plan can place their windows, then checks the result either through
    /// slotPlan queries or by comparing window positions with Where. Drag moves a window by hand
    /// before the next Tick.
    /// </summary>
    [TestFixture]
    public class RuleTests : Harness
    {
        [Test]
        public void ClosestSlotIsTheNearestTopLeftCornerOfTheSameType()
        {
            var left = AddSlot(PokerTables.PARTY_TABLE, 0, 0);
            var right = AddSlot(PokerTables.PARTY_TABLE, 800, 0);
            var lobby = AddSlot(PokerTables.PARTY_LOBBY, 500, 10);

            // The point (500, 10) is 300 pixels from the right table and 500 from the left, and
            // the lobby slot sitting exactly there is passed over because its type differs.
            Assert.That(plan.slotPlan.FindClosest(500, 10, PokerTables.PARTY_TABLE), Is.SameAs(right));
            // Both table corners are 400 pixels away along x here.
            Assert.That(plan.slotPlan.FindClosest(400, 0, PokerTables.PARTY_TABLE), Is.SameAs(left), "a tie keeps the first");
            Assert.That(plan.slotPlan.FindClosest(0, 0, PokerTables.PARTY_LOBBY), Is.SameAs(lobby));
            // No slot has the INVALID type, so there is nothing to return.
            Assert.That(plan.slotPlan.FindClosest(0, 0, PokerTables.INVALID), Is.Null);
        }

        [Test]
        public void NextOpenSlotSkipsTakenSlotsAndOtherTypes()
        {
            var low = AddSlot(PokerTables.PARTY_TABLE, 0, 0, 1);
            var high = AddSlot(PokerTables.PARTY_TABLE, 900, 0, 7);
            AddSlot(PokerTables.PARTY_LOBBY, 0, 600, 0);
            StartClient(1);
            Tick();

            Assert.That(low.myPokerWatcher, Is.Not.Null);
            Assert.That(plan.slotPlan.NextOpenSlot(PokerTables.PARTY_TABLE), Is.SameAs(high));
            Assert.That(plan.slotPlan.NextOpenSlot(PokerTables.PARTY_LOBBY), Is.Null);
        }

        [Test]
        public void AWindowNearerAnotherSlotSwapsOnlyOnceItsCycleCountHasRunOut()
        {
            var left = AddSlot(PokerTables.PARTY_TABLE, 0, 0, 1);
            var right = AddSlot(PokerTables.PARTY_TABLE, 900, 0, 2);
            StartClient(2);
            // The interval is set after StartClient and before the first Tick.
            plan.swapCycleInterval = 2;
            Tick();
            var mover = left.myPokerWatcher;
            var other = right.myPokerWatcher;

            Drag(mover, 880, 20);
            Tick();
            Assert.That(Where(mover), Is.EqualTo(Where(left)), "too soon: put back");

            // These two idle ticks use up the interval of 2, so the next drag may swap instead of
            // being reverted.
            Tick();
            Tick();
            Drag(mover, 880, 20);
            Tick();
            Assert.That(Where(mover), Is.EqualTo(Where(right)));
            Assert.That(Where(other), Is.EqualTo(Where(left)));
            // The swap exchanges the watchers held by the slots, not just the window positions.
            Assert.That(right.myPokerWatcher == mover && left.myPokerWatcher == other);
        }

        [Test]
        public void LoadingNoFileOrAMissingFileKeepsThePlan()
        {
            var slot = AddSlot(PokerTables.PARTY_TABLE, 0, 0);

            // Neither an empty path nor a file that does not exist may clear the plan or be stored
            // as lastFile.
            plan.Load("");
            plan.Load(Path.Combine(Path.GetTempPath(), "no such layout.ppc"));

            Assert.That(plan.slotPlan, Is.EqualTo(new[] {slot}));
            Assert.That(Properties.Settings.Default.lastFile, Is.Empty);
        }
    }
}
