namespace PartyPlanner
{
    partial class TuningForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.timerIntervalLabel = new System.Windows.Forms.Label();
            this.timerIntervalSelector = new System.Windows.Forms.NumericUpDown();
            this.opacityLabel = new System.Windows.Forms.Label();
            this.opacitySelector = new System.Windows.Forms.NumericUpDown();
            this.swapCyclesLabel = new System.Windows.Forms.Label();
            this.swapCyclesSelector = new System.Windows.Forms.NumericUpDown();
            this.closeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.timerIntervalSelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.opacitySelector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swapCyclesSelector)).BeginInit();
            this.SuspendLayout();
            // 
            // timerIntervalLabel
            // 
            this.timerIntervalLabel.AutoSize = true;
            this.timerIntervalLabel.Location = new System.Drawing.Point(12, 14);
            this.timerIntervalLabel.Name = "timerIntervalLabel";
            this.timerIntervalLabel.Text = "Snap timer interval (ms)";
            // 
            // timerIntervalSelector
            // 
            this.timerIntervalSelector.Location = new System.Drawing.Point(170, 12);
            this.timerIntervalSelector.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.timerIntervalSelector.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.timerIntervalSelector.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.timerIntervalSelector.Name = "timerIntervalSelector";
            this.timerIntervalSelector.Size = new System.Drawing.Size(80, 20);
            this.timerIntervalSelector.TabIndex = 0;
            // 
            // opacityLabel
            // 
            this.opacityLabel.AutoSize = true;
            this.opacityLabel.Location = new System.Drawing.Point(12, 44);
            this.opacityLabel.Name = "opacityLabel";
            this.opacityLabel.Text = "Slot opacity in config mode";
            // 
            // opacitySelector
            // 
            this.opacitySelector.DecimalPlaces = 2;
            this.opacitySelector.Increment = new decimal(new int[] { 5, 0, 0, 131072 });
            this.opacitySelector.Location = new System.Drawing.Point(170, 42);
            this.opacitySelector.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.opacitySelector.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
            this.opacitySelector.Name = "opacitySelector";
            this.opacitySelector.Size = new System.Drawing.Size(80, 20);
            this.opacitySelector.TabIndex = 1;
            // 
            // swapCyclesLabel
            // 
            this.swapCyclesLabel.AutoSize = true;
            this.swapCyclesLabel.Location = new System.Drawing.Point(12, 74);
            this.swapCyclesLabel.Name = "swapCyclesLabel";
            this.swapCyclesLabel.Text = "Ticks before a slot swap";
            // 
            // swapCyclesSelector
            // 
            this.swapCyclesSelector.Location = new System.Drawing.Point(170, 72);
            this.swapCyclesSelector.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.swapCyclesSelector.Name = "swapCyclesSelector";
            this.swapCyclesSelector.Size = new System.Drawing.Size(80, 20);
            this.swapCyclesSelector.TabIndex = 2;
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(175, 104);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "Close";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // TuningForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(262, 139);
            this.Controls.Add(this.timerIntervalLabel);
            this.Controls.Add(this.timerIntervalSelector);
            this.Controls.Add(this.opacityLabel);
            this.Controls.Add(this.opacitySelector);
            this.Controls.Add(this.swapCyclesLabel);
            this.Controls.Add(this.swapCyclesSelector);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TuningForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Performance Tuning";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.timerIntervalSelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.opacitySelector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swapCyclesSelector)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label timerIntervalLabel;
        private System.Windows.Forms.NumericUpDown timerIntervalSelector;
        private System.Windows.Forms.Label opacityLabel;
        private System.Windows.Forms.NumericUpDown opacitySelector;
        private System.Windows.Forms.Label swapCyclesLabel;
        private System.Windows.Forms.NumericUpDown swapCyclesSelector;
        private System.Windows.Forms.Button closeButton;
    }
}
