using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    partial class DayDateControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DayDateControl));
            flowLayoutPanel = new FlowLayoutPanel();
            rbByXDay = new RadioButton();
            numDays = new NumericUpDown();
            lblDays = new Label();
            rbByDate = new RadioButton();
            dtpDate = new DateTimePicker();
            flowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)numDays).BeginInit();
            SuspendLayout();

            flowLayoutPanel.Controls.Add(rbByXDay);
            flowLayoutPanel.Controls.Add(numDays);
            flowLayoutPanel.Controls.Add(lblDays);
            flowLayoutPanel.Controls.Add(rbByDate);
            flowLayoutPanel.Controls.Add(dtpDate);
            resources.ApplyResources(flowLayoutPanel, Localization.StringTable.CachedString117());
            flowLayoutPanel.Name = Localization.StringTable.CachedString117();

            resources.ApplyResources(rbByXDay, Localization.StringTable.yJ());
            rbByXDay.Checked = true;
            rbByXDay.Name = Localization.StringTable.yJ();
            rbByXDay.TabStop = true;
            rbByXDay.UseVisualStyleBackColor = true;
            rbByXDay.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);

            resources.ApplyResources(numDays, Localization.StringTable.yj());
            numDays.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            numDays.Name = Localization.StringTable.yj();
            numDays.Value = new decimal(new int[] { 20, 0, 0, 0 });
            numDays.ValueChanged += new System.EventHandler(DayValueChanged);

            resources.ApplyResources(lblDays, Localization.StringTable.yK());
            flowLayoutPanel.SetFlowBreak(lblDays, true);
            lblDays.Name = Localization.StringTable.yK();

            resources.ApplyResources(rbByDate, Localization.StringTable.yk());
            rbByDate.Name = Localization.StringTable.yk();
            rbByDate.UseVisualStyleBackColor = true;
            rbByDate.CheckedChanged += new System.EventHandler(RadioButton_CheckedChanged);

            resources.ApplyResources(dtpDate, Localization.StringTable.ll());
            dtpDate.Name = Localization.StringTable.ll();
            dtpDate.ValueChanged += new System.EventHandler(DateValueChanged);

            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(flowLayoutPanel);
            MinimumSize = new System.Drawing.Size(375, 54);
            Name = Localization.StringTable.yL();
            flowLayoutPanel.ResumeLayout(false);
            flowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)numDays).EndInit();
            ResumeLayout(false);
        }

        private FlowLayoutPanel flowLayoutPanel;
        private RadioButton rbByXDay;
        private NumericUpDown numDays;
        private Label lblDays;
        private RadioButton rbByDate;
        private DateTimePicker dtpDate;
    }
}
