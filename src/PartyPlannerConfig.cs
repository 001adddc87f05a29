/*
 * Runs the configuration toolbar. It adds table and lobby slots, saves and loads layouts, resets
 * slot positions and switches back to the main PartyPlanner toolbar. The constructor registers the
 * form with the Plan and creates its window off-screen and hidden; FadeIn and FadeOut show it
 * later. Pivoting flips the form between wide and tall by transposing its size and the positions
 * of its controls. The main toolbar is pivoted along with it, so both toolbars keep the same
 * orientation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PartyPlanner
{
    public partial class PartyPlannerConfig : Form
    {
        [DllImport("User32.dll")]
        protected static extern Boolean
            AnimateWindow(IntPtr hWnd, int dwTime, int dwFlags);

        const int AW_BLEND = 0x00080000;
        //  Uses a fade effect. This flag can be used only if hwnd is a top-level window.
        const int AW_HOR_NEGATIVE = 0x00000002;
        // Animates the window from east to west. This flag can be used with roll or slide animation.The 
        //  animation begins at the east side of the rectangle and ends at the west side of the rectangle. 
        //  This flag is ignored when used with the AW_CENTER flag. 
        const int AW_HOR_POSITIVE = 0x00000001;
        // Animates the window from west to east. This flag can be used with roll or slide animation. The
        //  animation begins at the west side of the rectangle and ends at the east side of the rectangle. 
        //  This flag is ignored when used with the AW_CENTER flag.
        const int AW_SLIDE = 0x00040000;
        // Uses slide animation. By default, roll animation is used. This flag is ignored when used 
        //  with the AW_CENTER flag.
        const int AW_HIDE = 0x00010000;
        // Hides the window. By default, the window is shown.
        const int AW_VER_POSITIVE = 0x00000004;
        // Animates the window from top to bottom.
        const int AW_VER_NEGATIVE = 0x00000008;
        // Animates the window from bottom to top.
        public PartyPlannerConfig(Plan thePlan)
        {
            InitializeComponent();
            dragExtender = new DragExtenderProvider.DragExtender();
            dragExtender.Form = this;
            dragExtender.SetDraggable(this, true);

            plan = thePlan;
            // The plan keeps this back-reference; PokerForm uses it to call SwitchToolbars when
            // Escape is pressed.
            plan.partyPlannerConfig = this;

            // get our prefered mode -  always open this window in this mode
            vertimode = global::PartyPlanner.Properties.Settings.Default.vertimode;

            // The form is placed off-screen at its own negative size and shown, then hidden, so
            // its window exists before the first FadeIn without a visible flash.
            this.Location = new Point(-Size.Width, -Size.Height);
            this.WindowState = FormWindowState.Normal;
            Show();
            this.Hide();

        }
        private void PlannerConfig_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
        }


        public void FadeIn()
        {
            BringToFront();
            // The form fades in over 192 ms; FadeOut uses the same time.
            AnimateWindow(this.Handle, 192, AW_BLEND);
            Show();
        }
        public void FadeOut()
        {
            AnimateWindow(this.Handle, 192, AW_BLEND | AW_HIDE);
            this.Hide();
        }

        private void loadButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            // The last used file becomes the default name in both the open and the save dialogs.
            openFileDialog1.FileName = global::PartyPlanner.Properties.Settings.Default.lastFile;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                plan.Load(openFileDialog1.FileName);
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            // The toolbar position and both lobby modes are copied into slotPlan before the dialog
            // opens, so the slot plan carries them when Save is called.
            plan.slotPlan.toolLocation = Location;
            plan.slotPlan.lobbyUpMode = plan.lobbyUpMode;
            plan.slotPlan.lobbyDownMode = plan.lobbyDownMode;
            saveFileDialog1.FileName = global::PartyPlanner.Properties.Settings.Default.lastFile;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                plan.Save(saveFileDialog1.FileName);
            }
        }
        private void slotResetButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            plan.ResetAllPositions();
        }

        private void exitButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            SwitchToolbars();
        }
        
        public void SwitchToolbars()
        {
            // The main toolbar is moved to this toolbar's position before it fades in, so the
            // switch happens in place.
            plan.LeaveConfig();
            this.TopMost = false;  // lower us so that the party planner is in front now.
            plan.partyPlanner.Location = this.Location;
            plan.partyPlanner.FadeIn();
            this.Hide();

        }
        private void addTableButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            Slot slot = new Slot(plan, PokerTables.PARTY_TABLE);
            plan.slotPlan.Add(slot);
        }

        private void addLobbyButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            Slot slot = new Slot(plan, PokerTables.PARTY_LOBBY);
            plan.slotPlan.Add(slot);
        }


        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            
            
        }

        private void pivotButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            // Only this form is animated; the main toolbar is pivoted without animation, so both
            // end up in the same orientation.
            PivotForm(true);
            plan.partyPlanner.PivotForm(false);
        }
        public void PivotForm(bool animateNow)
        {
            // A tall toolbar becomes wide: it rolls out from bottom to top and slides in from left
            // to right. A wide toolbar becomes tall: it rolls out from right to left and slides in
            // from top to bottom. Each step takes 80 ms, and without animation only the layout and
            // background change.
            if (vertimode)
            {
                vertimode = false;

                if (animateNow)
                {
                    AnimateWindow(this.Handle, 80, AW_HIDE | AW_VER_NEGATIVE);
                }

                PivotComponents();
                this.BackgroundImage = global::PartyPlanner.Properties.Resources.wide1;

                if (animateNow)
                {
                    AnimateWindow(this.Handle, 80, AW_SLIDE | AW_HOR_POSITIVE);
                    this.Show();
                }
            }

            else
            {
                vertimode = true;

                if (animateNow)
                {
                    AnimateWindow(this.Handle, 80, AW_HIDE | AW_HOR_NEGATIVE);
                }

                PivotComponents();
                this.BackgroundImage = global::PartyPlanner.Properties.Resources.tall1;

                if (animateNow)
                {
                    AnimateWindow(this.Handle, 80, AW_SLIDE | AW_VER_POSITIVE);
                    this.Show();
                }
            }
        }

        /// <summary>
        /// Transposes the layout across its diagonal: the form's width and height are swapped, and
        /// each control's X and Y are swapped. For example, 365 by 60 becomes 60 by 365, and
        /// addTableButton moves from (78, 4) to (4, 78). Control sizes stay the same, so the square
        /// buttons fit either way. Running it twice restores the original layout.
        /// </summary>
        private void PivotComponents()
        {
            int swap = this.Width;
            int swap2 = this.Height;
            this.Width = swap2;
            this.Height = swap;
            foreach (Control myControl in this.Controls)
            {
                swap = myControl.Location.X;
                swap2 = myControl.Location.Y;
                myControl.Location = new Point(swap2, swap);

            }
        }
    }
}
