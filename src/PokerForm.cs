/*
 * Places a single planned window slot on screen as its own form and keeps it in step with its
 * Slot. The constructor reads the slot's saved placement, aspect ratio and frame sizes and shows
 * the form either full-sized or as a small button, depending on the plan's config mode. WndProc
 * fixes the height to the aspect ratio while the user resizes. Move, resize, key and delete events
 * write back to the Slot and the Plan. The pokerFormNotChanging flag is cleared around every
 * programmatic resize or move, so only changes made by the user are recorded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace PartyPlanner
{
    public partial class PokerForm : Form
    {
        /// <summary>
        /// The slot this form edits; Delete sets it to null after removing the slot from the plan.
        /// </summary>
        public Slot mySlot;
        public Plan myPlan;
        private int nonClientHeight;
        private int nonClientWidth;
        /// <summary>
        /// Height-to-width ratio of the client area, copied from the slot; 0 turns off the resize
        /// constraint in WndProc.
        /// </summary>
        private double aspectRatio;
        private DragExtenderProvider.DragExtender dragExtender;

        public int buttonHeight = 25;
        public int buttonWidth = 25;
        /// <summary>
        /// Cleared while the code itself resizes or moves the form, so the SizeChanged and
        /// LocationChanged handlers skip writing to the slot.
        /// </summary>
        bool pokerFormNotChanging = true;
        public PokerForm(Plan plan, Slot slot)
        {
            InitializeComponent();
            // Stays false until the end of the constructor, so the moves and resizes caused by
            // placing and showing the form are not written back to the slot.
            pokerFormNotChanging = false;
            myPlan = plan;
            mySlot = slot;

            aspectRatio = mySlot.aspectRatio;
            nonClientHeight = mySlot.nonClientHeight;
            nonClientWidth = mySlot.nonClientWidth;

            dragExtender = new DragExtenderProvider.DragExtender();
            dragExtender.Form = this;
            dragExtender.SetDraggable(this, true);

            type.Text = Slot.TypeList[mySlot.type];

            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            
            // Reading Handle makes sure the window exists, so the saved placement can be applied
            // before the form is first shown.
            WindowHandler.MoveWindow(this.Handle, mySlot.windowPlacement);
            
            this.Show();
            
            // Config mode shows the slot at its real window size for editing; otherwise it shows
            // as a 25 by 25 button.
            if (myPlan.configMode)
            {
                SetToWindowSize();
            }
            else
            {
                SetToButtonSize();
            }
            pokerFormNotChanging = true;
        }
        public void SetToButtonSize()
        {
            pokerFormNotChanging = false;
            // The form is hidden while its border, colours and size change and shown again
            // afterwards; the flag keeps the resulting events from reaching the slot.
            this.Hide();
            this.Opacity = 1.0;
            this.BackgroundImage = global::PartyPlanner.Properties.Resources.ppTitle25;
            // Yellow matches the form's TransparencyKey, so the background is see-through and only
            // the 25 by 25 image remains visible.
            this.BackColor = Color.Yellow;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Size = new System.Drawing.Size(buttonWidth, buttonHeight);
            this.Show();
            pokerFormNotChanging = true;
        }
        public void SetToWindowSize()
        {
            pokerFormNotChanging = false;
            this.Hide();
            this.BackColor = Color.Brown;
            this.BackgroundImage = global::PartyPlanner.Properties.Resources.overlay;
            sortSelector.Text = mySlot.sortvalue.ToString();
            this.FormBorderStyle = FormBorderStyle.Sizable;
            // The size is the width and height of the slot's stored normal rectangle, e.g. left
            // 100, right 600, top 50, bottom 425 gives 500 by 375.
            this.Size = new System.Drawing.Size(mySlot.windowPlacement.normal.right - mySlot.windowPlacement.normal.left, mySlot.windowPlacement.normal.bottom - mySlot.windowPlacement.normal.top);
            this.Opacity = (double)global::PartyPlanner.Properties.Settings.Default.opacityValue;
            this.Show();
            pokerFormNotChanging = true;
        }

        /// <summary>
        /// Handles the sizing message - forces our window to have the prescribed aspect ratio
        /// </summary>
        /// <param name="m"></param>
        protected override unsafe void WndProc(ref System.Windows.Forms.Message m)
        {
            const int WM_SIZING = 532;
            const int MinWidth = 492; // which means that Height = 367 - the docked height 

            switch (m.Msg)
            {
                case WM_SIZING:
                    if (aspectRatio != 0)
                    {
                        // The RECT is rewritten in place before the base WndProc runs, so Windows
                        // uses the clamped size.
                        int* rect = (int*)m.LParam.ToPointer();  // 0 = left, 4 = top, 8 = right, 12 = bottom
                        int newWidth = *(rect + 2) - *(rect + 0); 
                        // Widths below MinWidth snap to 486 by 367, widths above 796 snap to 796
                        // by 579, and anything between gets a height from the ratio: with ratio
                        // 0.75, frame width 16 and frame height 39, a width of 600 gives 0.75 ×
                        // 584 + 39 = 477.
                        if (newWidth < MinWidth)
                        {
                            *(rect + 2) = *(rect + 0) + MinWidth - 6; 
                            *(rect + 3) = *(rect + 1) + 367; 
                        }
                        else if (newWidth > 796)
                        {
                            *(rect + 2) = *(rect + 0) + 796; 
                            *(rect + 3) = *(rect + 1) + 579; 
                        }
                        else
                        {
                            *(rect + 3) = (int)(aspectRatio * (newWidth - nonClientWidth)) + *(rect + 1) + nonClientHeight;
                        }
                    }
                    break;
            }
            base.WndProc(ref m);

        } // WndProc

        #region event handlers

        private void PokerForm_SizeChanged(object sender, EventArgs e)
        {
            // Size changes are stored only in config mode and only when the user made them.
            if (pokerFormNotChanging && myPlan.configMode)
            {
                mySlot.SetToMe(this.Handle);
            }
            
        }

        private void PokerForm_LocationChanged(object sender, EventArgs e)
        {
           if (pokerFormNotChanging)
           {
               // Every user move is recorded, including the arrow-key moves from
               // PokerForm_KeyDown.
               mySlot.Move(this.Handle);
           }
        }

        private void sortSelector_ValueChanged(object sender, EventArgs e)
        {
            // The NumericUpDown value is a decimal; it is cast to long for the slot's sort value.
            mySlot.sortvalue = (long)sortSelector.Value;
        }
        #endregion

        private void deleteButton_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// Clears the links from the slot and its watcher back to this form before the slot leaves
        /// the plan, then closes the form.
        /// </summary>
        private void Delete()
        {
            mySlot.myPokerForm = null;
            if (mySlot.myPokerWatcher != null)
            {
                mySlot.myPokerWatcher.mySlot = null;
            }
            myPlan.slotPlan.Remove(mySlot);
            mySlot = null;
            Close();
        }

        private void PokerForm_Load(object sender, EventArgs e)
        {
            KeyPreview = true;

        }

        private void label1_Click(object sender, EventArgs e)
        {
            label1.Select();
        }

        private void PokerForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Both the D key and the Delete key remove the slot.
            if (e.KeyCode == Keys.D || e.KeyCode == Keys.Delete)
            {
                Delete();
            }
            // Shift+arrow moves by 10 pixels, a plain arrow by 1.
            if ((e.KeyCode == Keys.Left && e.Shift) || (e.KeyCode == Keys.Right && e.Shift) || (e.KeyCode == Keys.Up && e.Shift) || (e.KeyCode == Keys.Down && e.Shift))
            {
                if (e.KeyCode == Keys.Left)
                {
                    this.Location = new Point(this.Location.X - 10, this.Location.Y);
                }
                if (e.KeyCode == Keys.Right)
                {
                    this.Location = new Point(this.Location.X + 10, this.Location.Y);
                }
                if (e.KeyCode == Keys.Up)
                {
                    this.Location = new Point(this.Location.X, this.Location.Y - 10);
                }
                if (e.KeyCode == Keys.Down)
                {
                    this.Location = new Point(this.Location.X, this.Location.Y + 10);
                }
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (e.KeyCode == Keys.Left)
                {
                    this.Location = new Point(this.Location.X - 1, this.Location.Y);
                }
                if (e.KeyCode == Keys.Right)
                {
                    this.Location = new Point(this.Location.X + 1, this.Location.Y);
                }
                if (e.KeyCode == Keys.Up)
                {
                    this.Location = new Point(this.Location.X, this.Location.Y - 1);
                }
                if (e.KeyCode == Keys.Down)
                {
                    this.Location = new Point(this.Location.X, this.Location.Y + 1);
                }
                e.Handled = true;
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape leaves config mode by way of the config toolbar.
                myPlan.partyPlannerConfig.SwitchToolbars();
            }
        }

        private void PokerForm_Click(object sender, EventArgs e)
        {
            label1.Select();
        }
    }
}
