/*
 * Edits the three tuning settings: the snap timer's interval, the overlays' opacity in config mode
 * and the ticks before a stray window swaps slots. Each change is saved to the settings and applied
 * at once; the opacity takes effect the next time an overlay goes to window size. The form shows
 * itself, since its callers keep no reference to it.
 */
using System;
using System.Windows.Forms;

namespace PartyPlanner
{
    public partial class TuningForm : Form
    {
        private readonly Plan plan;

        public TuningForm(Plan plan)
        {
            InitializeComponent();
            this.plan = plan;
            timerIntervalSelector.Value = Properties.Settings.Default.timerInterval;
            opacitySelector.Value = Properties.Settings.Default.opacityValue;
            swapCyclesSelector.Value = Properties.Settings.Default.swapCycles;
            timerIntervalSelector.ValueChanged += new EventHandler(this.selector_ValueChanged);
            opacitySelector.ValueChanged += new EventHandler(this.selector_ValueChanged);
            swapCyclesSelector.ValueChanged += new EventHandler(this.selector_ValueChanged);
            Show();
        }

        private void selector_ValueChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.timerInterval = timerIntervalSelector.Value;
            Properties.Settings.Default.opacityValue = opacitySelector.Value;
            Properties.Settings.Default.swapCycles = swapCyclesSelector.Value;
            Properties.Settings.Default.Save();
            plan.partyPlanner.snapTimer.Interval = (int) timerIntervalSelector.Value;
            plan.swapCycleInterval = (int) swapCyclesSelector.Value;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
