namespace PartyPlanner
{
    partial class PartyPlannerConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button exitButton;
        private System.Windows.Forms.Button slotResetButton;
        private System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button addTableButton;
        private System.Windows.Forms.Button addLobbyButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Button pivotButton;
        private System.Windows.Forms.Button invisibleButton;
        private System.Windows.Forms.ContextMenuStrip configMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem performanceTuningToolStripMenuItem;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartyPlannerConfig));
            this.exitButton = new System.Windows.Forms.Button();
            this.slotResetButton = new System.Windows.Forms.Button();
            this.loadButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.addTableButton = new System.Windows.Forms.Button();
            this.addLobbyButton = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pivotButton = new System.Windows.Forms.Button();
            this.invisibleButton = new System.Windows.Forms.Button();
            this.configMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.performanceTuningToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.configMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.BackColor = System.Drawing.Color.Transparent;
            this.exitButton.BackgroundImage = global::PartyPlanner.Properties.Resources.unconfig;
            this.exitButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.exitButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.exitButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(21)))), ((int)(((byte)(39)))));
            this.exitButton.FlatAppearance.BorderSize = 0;
            this.exitButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.exitButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.exitButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.exitButton.Location = new System.Drawing.Point(194, 4);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(52, 52);
            this.exitButton.TabIndex = 9;
            this.exitButton.TabStop = false;
            this.exitButton.UseVisualStyleBackColor = false;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // slotResetButton
            // 
            this.slotResetButton.BackColor = System.Drawing.Color.Transparent;
            this.slotResetButton.BackgroundImage = global::PartyPlanner.Properties.Resources.snapshot;
            this.slotResetButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.slotResetButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.slotResetButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(21)))), ((int)(((byte)(39)))));
            this.slotResetButton.FlatAppearance.BorderSize = 0;
            this.slotResetButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.slotResetButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.slotResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.slotResetButton.Location = new System.Drawing.Point(136, 4);
            this.slotResetButton.Name = "slotResetButton";
            this.slotResetButton.Size = new System.Drawing.Size(52, 52);
            this.slotResetButton.TabIndex = 10;
            this.slotResetButton.TabStop = false;
            this.slotResetButton.UseVisualStyleBackColor = false;
            this.slotResetButton.Click += new System.EventHandler(this.slotResetButton_Click);
            // 
            // loadButton
            // 
            this.loadButton.BackColor = System.Drawing.Color.Transparent;
            this.loadButton.BackgroundImage = global::PartyPlanner.Properties.Resources.load;
            this.loadButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.loadButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.loadButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(21)))), ((int)(((byte)(39)))));
            this.loadButton.FlatAppearance.BorderSize = 0;
            this.loadButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.loadButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loadButton.Location = new System.Drawing.Point(252, 4);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(52, 52);
            this.loadButton.TabIndex = 16;
            this.loadButton.TabStop = false;
            this.loadButton.UseVisualStyleBackColor = false;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.BackColor = System.Drawing.Color.Transparent;
            this.saveButton.BackgroundImage = global::PartyPlanner.Properties.Resources.save;
            this.saveButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.saveButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.saveButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(21)))), ((int)(((byte)(39)))));
            this.saveButton.FlatAppearance.BorderSize = 0;
            this.saveButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.saveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.saveButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.saveButton.Location = new System.Drawing.Point(310, 4);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(52, 52);
            this.saveButton.TabIndex = 17;
            this.saveButton.TabStop = false;
            this.saveButton.UseVisualStyleBackColor = false;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // addTableButton
            // 
            this.addTableButton.BackColor = System.Drawing.Color.Transparent;
            this.addTableButton.BackgroundImage = global::PartyPlanner.Properties.Resources.table;
            this.addTableButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.addTableButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.addTableButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(21)))), ((int)(((byte)(39)))));
            this.addTableButton.FlatAppearance.BorderSize = 0;
            this.addTableButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.addTableButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.addTableButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addTableButton.Location = new System.Drawing.Point(78, 4);
            this.addTableButton.Name = "addTableButton";
            this.addTableButton.Size = new System.Drawing.Size(52, 52);
            this.addTableButton.TabIndex = 18;
            this.addTableButton.TabStop = false;
            this.addTableButton.UseVisualStyleBackColor = false;
            this.addTableButton.Click += new System.EventHandler(this.addTableButton_Click);
            // 
            // addLobbyButton
            // 
            this.addLobbyButton.BackColor = System.Drawing.Color.Transparent;
            this.addLobbyButton.BackgroundImage = global::PartyPlanner.Properties.Resources.casino;
            this.addLobbyButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.addLobbyButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.addLobbyButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(21)))), ((int)(((byte)(39)))));
            this.addLobbyButton.FlatAppearance.BorderSize = 0;
            this.addLobbyButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.addLobbyButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.addLobbyButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addLobbyButton.Location = new System.Drawing.Point(20, 4);
            this.addLobbyButton.Name = "addLobbyButton";
            this.addLobbyButton.Size = new System.Drawing.Size(52, 52);
            this.addLobbyButton.TabIndex = 19;
            this.addLobbyButton.TabStop = false;
            this.addLobbyButton.UseVisualStyleBackColor = false;
            this.addLobbyButton.Click += new System.EventHandler(this.addLobbyButton_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Party Planner Configurations|*.ppc";
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Party Planner Configurations|*.ppc";
            this.openFileDialog1.Title = "Select a Party Planner Configuration File";
            // 
            // pivotButton
            // 
            this.pivotButton.BackColor = System.Drawing.Color.Black;
            this.pivotButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.pivotButton.FlatAppearance.BorderColor = System.Drawing.Color.Red;
            this.pivotButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Red;
            this.pivotButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Black;
            this.pivotButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pivotButton.Location = new System.Drawing.Point(4, 4);
            this.pivotButton.Name = "pivotButton";
            this.pivotButton.Size = new System.Drawing.Size(12, 12);
            this.pivotButton.TabIndex = 21;
            this.pivotButton.TabStop = false;
            this.pivotButton.UseVisualStyleBackColor = false;
            this.pivotButton.Click += new System.EventHandler(this.pivotButton_Click);
            // 
            // invisibleButton
            // 
            this.invisibleButton.BackColor = System.Drawing.Color.Transparent;
            this.invisibleButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.invisibleButton.Location = new System.Drawing.Point(7, 22);
            this.invisibleButton.Name = "invisibleButton";
            this.invisibleButton.Size = new System.Drawing.Size(9, 10);
            this.invisibleButton.TabIndex = 28;
            this.invisibleButton.UseVisualStyleBackColor = false;
            this.invisibleButton.Visible = false;
            // 
            // configMenuStrip
            // 
            this.configMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.performanceTuningToolStripMenuItem});
            this.configMenuStrip.Name = "configMenuStrip";
            this.configMenuStrip.Size = new System.Drawing.Size(174, 48);
            // 
            // performanceTuningToolStripMenuItem
            // 
            this.performanceTuningToolStripMenuItem.Name = "performanceTuningToolStripMenuItem";
            this.performanceTuningToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.performanceTuningToolStripMenuItem.Text = "Performance Tuning";
            // 
            // PartyPlannerConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Sienna;
            this.BackgroundImage = global::PartyPlanner.Properties.Resources.wide1;
            this.ClientSize = new System.Drawing.Size(365, 60);
            this.Controls.Add(this.invisibleButton);
            this.Controls.Add(this.pivotButton);
            this.Controls.Add(this.addLobbyButton);
            this.Controls.Add(this.addTableButton);
            this.Controls.Add(this.slotResetButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.loadButton);
            this.Controls.Add(this.saveButton);
            this.Cursor = System.Windows.Forms.Cursors.NoMove2D;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PartyPlannerConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PlannerConfig";
            this.Load += new System.EventHandler(this.PlannerConfig_Load);
            this.configMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DragExtenderProvider.DragExtender dragExtender;
        private Plan plan;
        public bool vertimode;
    }
}
