/*
 * Keeps a saved table layout enforced on a timer: the constructor builds a shared Plan, loads the
 * last plan file and restores the saved orientation, and the Load handler refreshes the watcher
 * list, starts snapTimer and fades the bar in. Each timer tick runs plan.SnapRoutines unless a
 * mouse button is down while another application is active. Toolbar buttons, tray items and the
 * context menu call Plan methods or change the plan's lobby flags. Orientation is tracked in
 * vertimode here and in plan.partyPlannerConfig, and both forms are pivoted together so the two
 * flags agree. Exit tears down every slot before saving settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PartyPlanner
{
    public class PartyPlanner : Form
    {
        private System.ComponentModel.IContainer components;
        private Button quitButton;
        private Button hideButton;
        private Button showButton;
        private Button leaveButton;
        private Button configButton;
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenuStrip;
        private ToolStripMenuItem restorePartyPlannerToolStripMenuItem;
        private ToolStripMenuItem hideTablesToolStripMenuItem;
        private ToolStripMenuItem showTablesToolStripMenuItem;
        private ToolStripMenuItem closeTablesToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ContextMenuStrip plannerMenuStrip;
        private ToolStripMenuItem hidePlannerToolStripMenuItem;
        private ToolStripMenuItem pivotPlannerToolStripMenuItem;
        private Button pivotButton;
        public ImageList checkBoxImageList;
        private Panel lobbyPanel;
        private Button lobbyDownCheck;
        private Button lobbyUpCheck;
        private Button invisibleButton;
        private Button stopButton;
        private ToolStripMenuItem performanceTuningToolStripMenuItem;
        public Timer snapTimer;
        private ToolStripMenuItem performanceTuningToolStripMenuItem1;
        private ToolStripMenuItem lobbyControlToolStripMenuItem;
        private ToolStripMenuItem forceUpToolStripMenuItem;
        private ToolStripMenuItem freeToolStripMenuItem;
        private ToolStripMenuItem forceDownToolStripMenuItem;
        private Button shrinkyButton;

        /// <summary>
        /// Shared with the config and tuning forms, which receive it through their constructors; it
        /// holds the slot list, watcher list, lobby flags and the config form.
        /// </summary>
        public Plan plan;
        private readonly DragExtenderProvider.DragExtender dragExtender;
        /// <summary>
        /// True while the bar is in its tall layout; only PivotForm flips it, and ExitRoutine saves
        /// it to Settings.vertimode.
        /// </summary>
        private bool vertimode;
        /// <summary>
        /// Alternates on each tick that snaps, so the stop button blinks between two greens while
        /// snapping runs.
        /// </summary>
        private bool tock;

        public PartyPlanner()
        {
            SetStyle(ControlStyles.Selectable, false);
            InitializeComponent();

            // sets the DragExtender to drag the form anywhere on the screen 
            dragExtender = new DragExtenderProvider.DragExtender {Form = this};
            dragExtender.SetDraggable(this, true);
            // The lobby panel covers part of the bar, so it is made draggable too; otherwise a
            // press on it would not move the form.
            dragExtender.SetDraggable(lobbyPanel, true);
            plan = new Plan {configMode = false, partyPlanner = this};
            var config = new PartyPlannerConfig(plan);
            // Replaces the 300 ms set in InitializeComponent with the saved interval.
            snapTimer.Interval = (int) Properties.Settings.Default.timerInterval;
            plan.Load(Properties.Settings.Default.lastFile);
            WindowState = FormWindowState.Normal;
            vertimode = Properties.Settings.Default.vertimode;
            Activate();
            BringToFront();
            Show();
            // PivotForm toggles the flag it reads, so setting it false first makes it take the
            // wide-to-tall branch. Passing false skips the animation and the Show call. The config
            // form is pivoted the same way, and both flags are then set back to true.
            if (vertimode)
            {
                vertimode = false;      // pivot function won't work otherwise
                plan.partyPlannerConfig.vertimode = false;  // pivot function won't work otherwise
                PivotForm(false);
                plan.partyPlannerConfig.PivotForm(false);
                vertimode = true;
                plan.partyPlannerConfig.vertimode = true;
            }
            KeyPreview = true;
            // An assembly FullName reads "Name, Version=…, Culture=…, PublicKeyToken=…", so
            // element 1 is " Version=…" and the tooltip becomes "PartyPlanner Version=…".
            trayIcon.Text = "PartyPlanner" + (System.Reflection.Assembly.GetExecutingAssembly().FullName.Split(','))[1];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the wide bar, with a client area of 365x60. The 52x52 buttons sit
        /// along y=4, and the three 12x12 buttons are stacked at x=4 on the left. Red is the
        /// TransparencyKey, so red pixels are drawn see-through. Location is data-bound to
        /// Settings.partyPlannerLocation, so moving the bar updates that setting.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(PartyPlanner));
            this.snapTimer = new Timer(this.components);
            this.quitButton = new Button();
            this.hideButton = new Button();
            this.showButton = new Button();
            this.leaveButton = new Button();
            this.configButton = new Button();
            this.trayIcon = new NotifyIcon(this.components);
            this.trayMenuStrip = new ContextMenuStrip(this.components);
            this.restorePartyPlannerToolStripMenuItem = new ToolStripMenuItem();
            this.lobbyControlToolStripMenuItem = new ToolStripMenuItem();
            this.forceUpToolStripMenuItem = new ToolStripMenuItem();
            this.freeToolStripMenuItem = new ToolStripMenuItem();
            this.forceDownToolStripMenuItem = new ToolStripMenuItem();
            this.hideTablesToolStripMenuItem = new ToolStripMenuItem();
            this.showTablesToolStripMenuItem = new ToolStripMenuItem();
            this.closeTablesToolStripMenuItem = new ToolStripMenuItem();
            this.performanceTuningToolStripMenuItem = new ToolStripMenuItem();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.plannerMenuStrip = new ContextMenuStrip(this.components);
            this.hidePlannerToolStripMenuItem = new ToolStripMenuItem();
            this.pivotPlannerToolStripMenuItem = new ToolStripMenuItem();
            this.performanceTuningToolStripMenuItem1 = new ToolStripMenuItem();
            this.pivotButton = new Button();
            this.checkBoxImageList = new ImageList(this.components);
            this.lobbyPanel = new Panel();
            this.lobbyDownCheck = new Button();
            this.lobbyUpCheck = new Button();
            this.invisibleButton = new Button();
            this.stopButton = new Button();
            this.shrinkyButton = new Button();
            this.trayMenuStrip.SuspendLayout();
            this.plannerMenuStrip.SuspendLayout();
            this.lobbyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // snapTimer
            // 
            this.snapTimer.Interval = 300;
            this.snapTimer.Tick += new EventHandler(this.snapTimer_Tick);
            // 
            // quitButton
            // 
            this.quitButton.BackColor = Color.Transparent;
            this.quitButton.BackgroundImage = Properties.Resources.quit;
            this.quitButton.BackgroundImageLayout = ImageLayout.Center;
            this.quitButton.Cursor = Cursors.Arrow;
            this.quitButton.FlatAppearance.BorderColor = Color.FromArgb(164, 21, 39);
            this.quitButton.FlatAppearance.BorderSize = 0;
            this.quitButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.quitButton.FlatAppearance.MouseOverBackColor = Color.Black;
            this.quitButton.FlatStyle = FlatStyle.Flat;
            this.quitButton.Location = new Point(310, 4);
            this.quitButton.Name = "quitButton";
            this.quitButton.Size = new Size(52, 52);
            this.quitButton.TabIndex = 8;
            this.quitButton.TabStop = false;
            this.quitButton.UseVisualStyleBackColor = false;
            this.quitButton.Click += new EventHandler(this.ExitButton_Click);
            // 
            // hideButton
            // 
            this.hideButton.BackColor = Color.Transparent;
            this.hideButton.BackgroundImage = Properties.Resources.hide;
            this.hideButton.BackgroundImageLayout = ImageLayout.Center;
            this.hideButton.Cursor = Cursors.Arrow;
            this.hideButton.FlatAppearance.BorderColor = Color.FromArgb(164, 21, 39);
            this.hideButton.FlatAppearance.BorderSize = 0;
            this.hideButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.hideButton.FlatAppearance.MouseOverBackColor = Color.Black;
            this.hideButton.FlatStyle = FlatStyle.Flat;
            this.hideButton.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.hideButton.Location = new Point(136, 4);
            this.hideButton.Margin = new Padding(0);
            this.hideButton.Name = "hideButton";
            this.hideButton.Size = new Size(52, 52);
            this.hideButton.TabIndex = 12;
            this.hideButton.TabStop = false;
            this.hideButton.UseVisualStyleBackColor = false;
            this.hideButton.Click += new EventHandler(this.shrinkButton_Click);
            // 
            // showButton
            // 
            this.showButton.BackColor = Color.Transparent;
            this.showButton.BackgroundImage = Properties.Resources.show;
            this.showButton.BackgroundImageLayout = ImageLayout.Center;
            this.showButton.Cursor = Cursors.Arrow;
            this.showButton.FlatAppearance.BorderColor = Color.FromArgb(164, 21, 39);
            this.showButton.FlatAppearance.BorderSize = 0;
            this.showButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.showButton.FlatAppearance.MouseOverBackColor = Color.Black;
            this.showButton.FlatStyle = FlatStyle.Flat;
            this.showButton.ForeColor = Color.Transparent;
            this.showButton.Location = new Point(75, 4);
            this.showButton.Margin = new Padding(0);
            this.showButton.Name = "showButton";
            this.showButton.Size = new Size(52, 52);
            this.showButton.TabIndex = 13;
            this.showButton.TabStop = false;
            this.showButton.UseVisualStyleBackColor = false;
            this.showButton.Click += new EventHandler(this.restoreButton_Click);
            // 
            // leaveButton
            // 
            this.leaveButton.BackColor = Color.Transparent;
            this.leaveButton.BackgroundImage = Properties.Resources.leave;
            this.leaveButton.BackgroundImageLayout = ImageLayout.Center;
            this.leaveButton.Cursor = Cursors.Arrow;
            this.leaveButton.FlatAppearance.BorderColor = Color.FromArgb(164, 21, 39);
            this.leaveButton.FlatAppearance.BorderSize = 0;
            this.leaveButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.leaveButton.FlatAppearance.MouseOverBackColor = Color.Black;
            this.leaveButton.FlatStyle = FlatStyle.Flat;
            this.leaveButton.Location = new Point(252, 4);
            this.leaveButton.Margin = new Padding(0);
            this.leaveButton.Name = "leaveButton";
            this.leaveButton.Size = new Size(52, 52);
            this.leaveButton.TabIndex = 14;
            this.leaveButton.TabStop = false;
            this.leaveButton.UseVisualStyleBackColor = false;
            this.leaveButton.Click += new EventHandler(this.KillButton_Click);
            // 
            // configButton
            // 
            this.configButton.BackColor = Color.Transparent;
            this.configButton.BackgroundImage = Properties.Resources.config;
            this.configButton.BackgroundImageLayout = ImageLayout.Center;
            this.configButton.Cursor = Cursors.Arrow;
            this.configButton.FlatAppearance.BorderColor = Color.FromArgb(164, 21, 39);
            this.configButton.FlatAppearance.BorderSize = 0;
            this.configButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.configButton.FlatAppearance.MouseOverBackColor = Color.Black;
            this.configButton.FlatStyle = FlatStyle.Flat;
            this.configButton.Location = new Point(194, 4);
            this.configButton.Name = "configButton";
            this.configButton.Size = new Size(52, 52);
            this.configButton.TabIndex = 15;
            this.configButton.TabStop = false;
            this.configButton.UseVisualStyleBackColor = false;
            this.configButton.Click += new EventHandler(this.configButton_Click);
            // 
            // trayIcon
            // 
            this.trayIcon.BalloonTipIcon = ToolTipIcon.Info;
            this.trayIcon.ContextMenuStrip = this.trayMenuStrip;
            this.trayIcon.Icon = ((Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = "PartyPlanner";
            this.trayIcon.Visible = true;
            this.trayIcon.MouseClick += new MouseEventHandler(this.trayIcon_MouseClick);
            this.trayIcon.MouseDoubleClick += new MouseEventHandler(this.trayIcon_MouseDoubleClick);
            // 
            // trayMenuStrip
            // 
            this.trayMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.restorePartyPlannerToolStripMenuItem,
            this.lobbyControlToolStripMenuItem,
            this.hideTablesToolStripMenuItem,
            this.showTablesToolStripMenuItem,
            this.closeTablesToolStripMenuItem,
            this.performanceTuningToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.trayMenuStrip.Name = "trayMenuStrip";
            this.trayMenuStrip.Size = new Size(192, 158);
            this.trayMenuStrip.DoubleClick += new EventHandler(this.restorePartyPlannerToolStripMenuItem_Click);
            this.trayMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.trayMenuStrip_Opening);
            // 
            // restorePartyPlannerToolStripMenuItem
            // 
            this.restorePartyPlannerToolStripMenuItem.Name = "restorePartyPlannerToolStripMenuItem";
            this.restorePartyPlannerToolStripMenuItem.Size = new Size(191, 22);
            this.restorePartyPlannerToolStripMenuItem.Text = "Restore Party Planner";
            this.restorePartyPlannerToolStripMenuItem.Click += new EventHandler(this.restorePartyPlannerToolStripMenuItem_Click);
            // 
            // lobbyControlToolStripMenuItem
            // 
            this.lobbyControlToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.forceUpToolStripMenuItem,
            this.freeToolStripMenuItem,
            this.forceDownToolStripMenuItem});
            this.lobbyControlToolStripMenuItem.Name = "lobbyControlToolStripMenuItem";
            this.lobbyControlToolStripMenuItem.Size = new Size(191, 22);
            this.lobbyControlToolStripMenuItem.Text = "Lobby Control";
            // 
            // forceUpToolStripMenuItem
            // 
            this.forceUpToolStripMenuItem.Name = "forceUpToolStripMenuItem";
            this.forceUpToolStripMenuItem.Size = new Size(142, 22);
            this.forceUpToolStripMenuItem.Text = "Force Up";
            this.forceUpToolStripMenuItem.Click += new EventHandler(this.forceUpToolStripMenuItem_Click);
            // 
            // freeToolStripMenuItem
            // 
            this.freeToolStripMenuItem.Name = "freeToolStripMenuItem";
            this.freeToolStripMenuItem.Size = new Size(142, 22);
            this.freeToolStripMenuItem.Text = "Free";
            this.freeToolStripMenuItem.Click += new EventHandler(this.freeToolStripMenuItem_Click);
            // 
            // forceDownToolStripMenuItem
            // 
            this.forceDownToolStripMenuItem.Name = "forceDownToolStripMenuItem";
            this.forceDownToolStripMenuItem.Size = new Size(142, 22);
            this.forceDownToolStripMenuItem.Text = "Force Down";
            this.forceDownToolStripMenuItem.Click += new EventHandler(this.forceDownToolStripMenuItem_Click);
            // 
            // hideTablesToolStripMenuItem
            // 
            this.hideTablesToolStripMenuItem.Name = "hideTablesToolStripMenuItem";
            this.hideTablesToolStripMenuItem.Size = new Size(191, 22);
            this.hideTablesToolStripMenuItem.Text = "Hide Tables";
            this.hideTablesToolStripMenuItem.Click += new EventHandler(this.hideTablesToolStripMenuItem_Click);
            // 
            // showTablesToolStripMenuItem
            // 
            this.showTablesToolStripMenuItem.Name = "showTablesToolStripMenuItem";
            this.showTablesToolStripMenuItem.Size = new Size(191, 22);
            this.showTablesToolStripMenuItem.Text = "Show Tables";
            this.showTablesToolStripMenuItem.Click += new EventHandler(this.showTablesToolStripMenuItem_Click);
            // 
            // closeTablesToolStripMenuItem
            // 
            this.closeTablesToolStripMenuItem.Name = "closeTablesToolStripMenuItem";
            this.closeTablesToolStripMenuItem.Size = new Size(191, 22);
            this.closeTablesToolStripMenuItem.Text = "Close Tables";
            this.closeTablesToolStripMenuItem.Click += new EventHandler(this.closeTablesToolStripMenuItem_Click);
            // 
            // performanceTuningToolStripMenuItem
            // 
            this.performanceTuningToolStripMenuItem.Name = "performanceTuningToolStripMenuItem";
            this.performanceTuningToolStripMenuItem.Size = new Size(191, 22);
            this.performanceTuningToolStripMenuItem.Text = "Performance Tuning";
            this.performanceTuningToolStripMenuItem.Click += new EventHandler(this.performanceTuningToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(191, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // plannerMenuStrip
            // 
            this.plannerMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.hidePlannerToolStripMenuItem,
            this.pivotPlannerToolStripMenuItem,
            this.performanceTuningToolStripMenuItem1});
            this.plannerMenuStrip.Name = "plannerMenuStrip";
            this.plannerMenuStrip.Size = new Size(182, 70);
            // 
            // hidePlannerToolStripMenuItem
            // 
            this.hidePlannerToolStripMenuItem.Name = "hidePlannerToolStripMenuItem";
            this.hidePlannerToolStripMenuItem.Size = new Size(181, 22);
            this.hidePlannerToolStripMenuItem.Text = "Hide Planner";
            this.hidePlannerToolStripMenuItem.Click += new EventHandler(this.hidePlannerToolStripMenuItem_Click);
            // 
            // pivotPlannerToolStripMenuItem
            // 
            this.pivotPlannerToolStripMenuItem.Name = "pivotPlannerToolStripMenuItem";
            this.pivotPlannerToolStripMenuItem.Size = new Size(181, 22);
            this.pivotPlannerToolStripMenuItem.Text = "Pivot Planner";
            this.pivotPlannerToolStripMenuItem.Click += new EventHandler(this.pivotButton_Click);
            // 
            // performanceTuningToolStripMenuItem1
            // 
            this.performanceTuningToolStripMenuItem1.Name = "performanceTuningToolStripMenuItem1";
            this.performanceTuningToolStripMenuItem1.Size = new Size(181, 22);
            this.performanceTuningToolStripMenuItem1.Text = "Performance Tuning";
            this.performanceTuningToolStripMenuItem1.Click += new EventHandler(this.performanceTuningToolStripMenuItem_Click);
            // 
            // pivotButton
            // 
            this.pivotButton.BackColor = Color.Black;
            this.pivotButton.Cursor = Cursors.Default;
            this.pivotButton.FlatAppearance.BorderColor = Color.Red;
            this.pivotButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.pivotButton.FlatAppearance.MouseOverBackColor = Color.Black;
            this.pivotButton.FlatStyle = FlatStyle.Flat;
            this.pivotButton.Location = new Point(4, 4);
            this.pivotButton.Name = "pivotButton";
            this.pivotButton.Size = new Size(12, 12);
            this.pivotButton.TabIndex = 25;
            this.pivotButton.TabStop = false;
            this.pivotButton.UseVisualStyleBackColor = false;
            this.pivotButton.Click += new EventHandler(this.pivotButton_Click);
            // 
            // checkBoxImageList
            // 
            this.checkBoxImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("checkBoxImageList.ImageStream")));
            this.checkBoxImageList.TransparentColor = Color.Transparent;
            this.checkBoxImageList.Images.SetKeyName(0, "lobbyUpDefault.png");
            this.checkBoxImageList.Images.SetKeyName(1, "lobbyDownDefault.png");
            this.checkBoxImageList.Images.SetKeyName(2, "lobbyUpActive.png");
            this.checkBoxImageList.Images.SetKeyName(3, "lobbyDownActive.png");
            // 
            // lobbyPanel
            // 
            this.lobbyPanel.BackColor = Color.Transparent;
            this.lobbyPanel.Controls.Add(this.lobbyDownCheck);
            this.lobbyPanel.Controls.Add(this.lobbyUpCheck);
            this.lobbyPanel.Location = new Point(19, 4);
            this.lobbyPanel.Name = "lobbyPanel";
            this.lobbyPanel.Size = new Size(52, 52);
            this.lobbyPanel.TabIndex = 26;
            // 
            // lobbyDownCheck
            // 
            this.lobbyDownCheck.BackgroundImage = Properties.Resources.lobbyDownDefault;
            this.lobbyDownCheck.BackgroundImageLayout = ImageLayout.Center;
            this.lobbyDownCheck.Cursor = Cursors.Default;
            this.lobbyDownCheck.FlatAppearance.BorderColor = Color.FromArgb(164, 21, 39);
            this.lobbyDownCheck.FlatAppearance.BorderSize = 0;
            this.lobbyDownCheck.FlatAppearance.MouseDownBackColor = Color.Red;
            this.lobbyDownCheck.FlatAppearance.MouseOverBackColor = Color.Black;
            this.lobbyDownCheck.FlatStyle = FlatStyle.Flat;
            this.lobbyDownCheck.ImageAlign = ContentAlignment.TopCenter;
            this.lobbyDownCheck.Location = new Point(14, 26);
            this.lobbyDownCheck.Name = "lobbyDownCheck";
            this.lobbyDownCheck.Size = new Size(25, 26);
            this.lobbyDownCheck.TabIndex = 24;
            this.lobbyDownCheck.TabStop = false;
            this.lobbyDownCheck.UseVisualStyleBackColor = true;
            this.lobbyDownCheck.Click += new EventHandler(this.lobbyDown_CheckedChanged);
            // 
            // lobbyUpCheck
            // 
            this.lobbyUpCheck.BackgroundImage = Properties.Resources.lobbyUpActive;
            this.lobbyUpCheck.BackgroundImageLayout = ImageLayout.Center;
            this.lobbyUpCheck.Cursor = Cursors.Default;
            this.lobbyUpCheck.FlatAppearance.BorderColor = Color.FromArgb(164, 21, 39);
            this.lobbyUpCheck.FlatAppearance.BorderSize = 0;
            this.lobbyUpCheck.FlatAppearance.MouseDownBackColor = Color.Red;
            this.lobbyUpCheck.FlatAppearance.MouseOverBackColor = Color.Black;
            this.lobbyUpCheck.FlatStyle = FlatStyle.Flat;
            this.lobbyUpCheck.ImageAlign = ContentAlignment.TopCenter;
            this.lobbyUpCheck.ImageKey = "(none)";
            this.lobbyUpCheck.Location = new Point(15, 2);
            this.lobbyUpCheck.Name = "lobbyUpCheck";
            this.lobbyUpCheck.Size = new Size(25, 20);
            this.lobbyUpCheck.TabIndex = 23;
            this.lobbyUpCheck.TabStop = false;
            this.lobbyUpCheck.TextAlign = ContentAlignment.TopCenter;
            this.lobbyUpCheck.UseVisualStyleBackColor = true;
            this.lobbyUpCheck.Click += new EventHandler(this.lobbyUp_CheckedChanged);
            // 
            // invisibleButton
            // 
            this.invisibleButton.BackColor = Color.Transparent;
            this.invisibleButton.FlatStyle = FlatStyle.Flat;
            this.invisibleButton.Location = new Point(353, 46);
            this.invisibleButton.Name = "invisibleButton";
            this.invisibleButton.Size = new Size(9, 10);
            this.invisibleButton.TabIndex = 27;
            this.invisibleButton.UseVisualStyleBackColor = false;
            this.invisibleButton.Visible = false;
            // 
            // stopButton
            // 
            this.stopButton.BackColor = Color.FromArgb(0, 200, 0);
            this.stopButton.Cursor = Cursors.Hand;
            this.stopButton.FlatAppearance.BorderColor = Color.Black;
            this.stopButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.stopButton.FlatStyle = FlatStyle.Flat;
            this.stopButton.Location = new Point(4, 44);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new Size(12, 12);
            this.stopButton.TabIndex = 28;
            this.stopButton.TabStop = false;
            this.stopButton.UseVisualStyleBackColor = false;
            this.stopButton.Click += new EventHandler(this.stopButton_Click);
            // 
            // shrinkyButton
            // 
            this.shrinkyButton.BackColor = Color.Transparent;
            this.shrinkyButton.BackgroundImage = Properties.Resources.shrinky;
            this.shrinkyButton.BackgroundImageLayout = ImageLayout.Center;
            this.shrinkyButton.Cursor = Cursors.Default;
            this.shrinkyButton.FlatAppearance.BorderColor = Color.Red;
            this.shrinkyButton.FlatAppearance.BorderSize = 0;
            this.shrinkyButton.FlatAppearance.MouseDownBackColor = Color.Red;
            this.shrinkyButton.FlatAppearance.MouseOverBackColor = Color.Black;
            this.shrinkyButton.FlatStyle = FlatStyle.Flat;
            this.shrinkyButton.ForeColor = Color.Transparent;
            this.shrinkyButton.Location = new Point(4, 24);
            this.shrinkyButton.Name = "shrinkyButton";
            this.shrinkyButton.Size = new Size(12, 12);
            this.shrinkyButton.TabIndex = 29;
            this.shrinkyButton.TabStop = false;
            this.shrinkyButton.UseVisualStyleBackColor = false;
            this.shrinkyButton.Click += new EventHandler(this.shrinkyButton_Click);
            // 
            // PartyPlanner
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoValidate = AutoValidate.EnablePreventFocusChange;
            this.BackgroundImage = Properties.Resources.wide1;
            this.ClientSize = new Size(365, 60);
            this.ContextMenuStrip = this.plannerMenuStrip;
            this.Controls.Add(this.shrinkyButton);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.lobbyPanel);
            this.Controls.Add(this.pivotButton);
            this.Controls.Add(this.configButton);
            this.Controls.Add(this.quitButton);
            this.Controls.Add(this.hideButton);
            this.Controls.Add(this.showButton);
            this.Controls.Add(this.leaveButton);
            this.Controls.Add(this.invisibleButton);
            this.Cursor = Cursors.NoMove2D;
            this.DataBindings.Add(new Binding("Location", Properties.Settings.Default, "partyPlannerLocation", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = Properties.Settings.Default.partyPlannerLocation;
            this.Name = "PartyPlanner";
            this.ShowInTaskbar = false;
            this.Text = "PartyPlanner";
            this.TransparencyKey = Color.Red;
            this.Load += new EventHandler(this.PartyPlanner_Load);
            this.trayMenuStrip.ResumeLayout(false);
            this.plannerMenuStrip.ResumeLayout(false);
            this.lobbyPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The watcher list is refreshed before the timer is enabled, so the first tick works on a
        /// fresh list.
        /// </summary>
        private void PartyPlanner_Load(object sender, EventArgs e)
        {
            KeyPreview = true;
            plan.RefreshPokerWatcherList();
            snapTimer.Enabled = true;
            FadeIn();
        }

        /// <summary>
        /// The window fades in over 192 ms. Show is then called so that the form's Visible state
        /// matches the window the native call revealed.
        /// </summary>
        public void FadeIn()
        {
            BringToFront();
            AnimateWindow(Handle, 192, Win32.AW_BLEND);
            Show();
        }

        public void FadeOut()
        {
            AnimateWindow(Handle, 192, Win32.AW_HIDE | Win32.AW_BLEND);
            Hide();
        }

        /// <summary>
        /// Like most handlers here, this first selects the hidden invisibleButton to move focus off
        /// the clicked control.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            ExitRoutine();
        }

        /// <summary>
        /// Walks the slots from last to first. For each one it closes the table form and clears the
        /// watcher's links back to the slot, so every slot must hold a non-null myPokerForm. Both
        /// lists are then cleared and nulled, which leaves the plan unusable. That is why saving
        /// settings and calling Application.Exit come last.
        /// </summary>
        private void ExitRoutine()
        {
            for (var i = plan.slotPlan.Count - 1; i >= 0; i--)
            {
                plan.slotPlan[i].myPokerForm.Close();
                plan.slotPlan[i].myPokerForm = null;
                if (plan.slotPlan[i].myPokerWatcher != null)
                {
                    plan.slotPlan[i].myPokerWatcher.mySlot = null;
                    plan.slotPlan[i].myPokerWatcher.myToucher = null;
                }
            }
            plan.slotPlan.Clear();
            plan.slotPlan = null;
            plan.pokerWatcherList.Clear();
            plan.pokerWatcherList = null;
            FadeOut();
            Properties.Settings.Default.vertimode = plan.partyPlanner.vertimode;
            Properties.Settings.Default.Save();
            Application.Exit();
        }

        /// <summary>
        /// Form.ActiveForm is null when the foreground window belongs to another process.
        /// </summary>
        private bool oneOfMyFormsIsActiveSoRunEvenOnDrag()
        {
            return !(ActiveForm == null);
        }

        /// <summary>
        /// If the user is holding the mouse on another application's window, both checks fail and
        /// the tick does nothing. This keeps snapping from fighting a drag. With one of this
        /// application's forms active, snapping runs even while a button is held.
        /// </summary>
        private void snapTimer_Tick(object sender, EventArgs e)
        {
            if (plan.mouseButtonIsNotPressedSoNoWindowsAreBeingDragged() || oneOfMyFormsIsActiveSoRunEvenOnDrag())
            {
                stopButton.BackColor = tock ? Color.FromArgb(0, 250, 0) : Color.FromArgb(0, 200, 0);
                tock = !tock;
                plan.SnapRoutines();
            }
        }

        /// <summary>
        /// Win32 window animation: dwTime is the duration in ms, and dwFlags combines the Win32 AW_
        /// constants.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        protected static extern bool AnimateWindow
            (IntPtr hWnd, int dwTime, int dwFlags);

        private void shrinkButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            plan.HidePokers();
        }

        private void restoreButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            plan.ShowPokers();
        }

        private void KillButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            plan.KillPokers();
        }

        /// <summary>
        /// Places the config form where the bar is before showing it, then hides the bar. The two
        /// forms therefore take turns on screen at the same spot.
        /// </summary>
        private void configButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            plan.partyPlannerConfig.Location = Location;
            plan.GoConfig();
            plan.partyPlannerConfig.FadeIn();
            Hide();
            plan.partyPlannerConfig.TopMost = true;
        }

        /// <summary>
        /// The lobby has three states: up, down and free. Clicking down while it is already down
        /// frees it, and otherwise forces it down. LobbyDown, LobbyUp and LobbyFree always write
        /// both flags, so both are never true at once.
        /// </summary>
        private void lobbyDown_CheckedChanged(object sender, EventArgs e)
        {
            invisibleButton.Select();
            if (!plan.lobbyDownMode)
            {
                LobbyDown();
            }
            else
            {
                LobbyFree();
            }
        }

        private void lobbyUp_CheckedChanged(object sender, EventArgs e)
        {
            invisibleButton.Select();
            if (!plan.lobbyUpMode)
            {
                LobbyUp();
            }
            else
            {
                LobbyFree();
            }
        }

        private void LobbyDown()
        {
            plan.lobbyDownMode = true;
            plan.lobbyUpMode = false;
            SetLobbyImages();
        }

        private void LobbyUp()
        {
            plan.lobbyUpMode = true;
            plan.lobbyDownMode = false;
            SetLobbyImages();
        }

        private void LobbyFree()
        {
            plan.lobbyUpMode = false;
            plan.lobbyDownMode = false;
            SetLobbyImages();

        }

        /// <summary>
        /// Images are chosen from the flags, not from button state, so the tray menu and the
        /// toolbar stay in step.
        /// </summary>
        internal void SetLobbyImages()
        {
            lobbyUpCheck.BackgroundImage = plan.lobbyUpMode
                                               ? Properties.Resources.lobbyUpActive
                                               : Properties.Resources.lobbyUpDefault;
            lobbyDownCheck.BackgroundImage = plan.lobbyDownMode
                                               ? Properties.Resources.lobbyDownActive
                                               : Properties.Resources.lobbyDownDefault;

        }

        /// <summary>
        /// Each branch flips vertimode, optionally hides with a slide, swaps the geometry and sets
        /// the matching background. When animateNow is false, the method returns straight after the
        /// swap and leaves visibility unchanged.
        /// </summary>
        public void PivotForm(bool animateNow)
        {
            invisibleButton.Select();
            if (vertimode)
            {
                vertimode = false;
                if (animateNow) AnimateWindow(Handle, 80, Win32.AW_HIDE | Win32.AW_VER_POSITIVE);
                PivotComponents();
                BackgroundImage = Properties.Resources.wide1;
                if (!animateNow) return;
                AnimateWindow(Handle, 80, Win32.AW_SLIDE | Win32.AW_HOR_POSITIVE);
                Show();
            }
            else
            {
                vertimode = true;
                if (animateNow) AnimateWindow(Handle, 80, Win32.AW_HIDE | Win32.AW_HOR_NEGATIVE);
                PivotComponents();
                BackgroundImage = Properties.Resources.tall1;
                if (!animateNow) return;
                AnimateWindow(Handle, 80, Win32.AW_SLIDE | Win32.AW_VER_POSITIVE);
                Show();
            }
        }

        /// <summary>
        /// Swaps the form's width and height and each direct child's X and Y. For example, the
        /// 365x60 bar becomes 60x365, and the quit button moves from (310,4) to (4,310). Buttons
        /// inside lobbyPanel are not moved, but the panel is square (52x52), so they still fit.
        /// </summary>
        private void PivotComponents()
        {
            var t = Width;
            var l = Height;
            Width = l;
            Height = t;
            foreach (Control c in Controls)
            {
                t = c.Location.X;
                l = c.Location.Y;
                c.Location = new System.Drawing.Point(l, t);
            }
        }

        /// <summary>
        /// The config form is pivoted without animation so that both forms share one orientation.
        /// </summary>
        private void pivotButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            PivotForm(true);
            plan.partyPlannerConfig.PivotForm(false);
        }

        /// <summary>
        /// While the config form is showing, it switches toolbars instead, so the two bars are not
        /// shown together.
        /// </summary>
        private void restorePartyPlannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (plan.partyPlannerConfig.Visible)
            {
                plan.partyPlannerConfig.SwitchToolbars();
                return;
            }
            FadeIn();
        }

        private void hidePlannerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Hide();
        }

        private void hideTablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plan.HidePokers();
        }

        private void showTablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plan.ShowPokers();
        }

        private void closeTablesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            plan.KillPokers();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            ExitRoutine();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            if (!snapTimer.Enabled)
            {
                SetState(true);
            }
            else
            {
                SetState(false);
            }
        }

        /// <summary>
        /// Resuming moves every slotted watcher's table back into its slot at
        /// plan.swapCycleInterval. Stopping hides every slot's table form. The timer and the
        /// controls that act on tables are then enabled or disabled together. Once the timer runs,
        /// its ticks override the plain green set here with the blinking greens.
        /// </summary>
        private void SetState(bool state)
        {
            if (state)
            {
                stopButton.BackColor = Color.Green;
                foreach (var slot in plan.slotPlan)
                {
                    if (slot.myPokerWatcher != null && slot.myPokerWatcher.HasSlot)
                        SlotList.MovePokerToSlot(slot.myPokerWatcher,plan.swapCycleInterval);
                }
            }
            else
            {
                stopButton.BackColor = Color.Red;
                foreach (var slot in plan.slotPlan)
                {
                    slot.myPokerForm.Hide();
                }
            }
            snapTimer.Enabled = state;
            lobbyUpCheck.Enabled = state;
            lobbyDownCheck.Enabled = state;
            showButton.Enabled = state;
            hideButton.Enabled = state;
            leaveButton.Enabled = state;
            configButton.Enabled = state;
        }

        private void trayMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void versionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only constructs a TuningForm on the shared plan; no reference to it is kept here.
        /// </summary>
        private void performanceTuningToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new TuningForm(plan);
        }

        private void trayIcon_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void trayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            Activate();
        }

        /// <summary>
        /// Tray lobby items set a mode outright rather than toggling it as the toolbar buttons do.
        /// </summary>
        private void forceUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LobbyUp();
        }

        private void freeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LobbyFree();
        }

        private void forceDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LobbyDown();
        }

        /// <summary>
        /// Hides only the bar, while the tray icon stays. Double-clicking the tray icon or choosing
        /// Restore brings the bar back.
        /// </summary>
        private void shrinkyButton_Click(object sender, EventArgs e)
        {
            invisibleButton.Select();
            Hide();
        }
    }
}
