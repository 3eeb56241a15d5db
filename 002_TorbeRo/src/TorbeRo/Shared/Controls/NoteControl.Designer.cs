namespace TorbeRo.Shared.Controls
{
    partial class NoteControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblNoteText;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoteControl));
            this.lblNoteText = new System.Windows.Forms.Label();
            this.lblNote = new System.Windows.Forms.Label();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblNoteText
            // 
            resources.ApplyResources(this.lblNoteText, "lblNoteText");
            this.lblNoteText.Name = "lblNoteText";
            // 
            // lblNote
            // 
            resources.ApplyResources(this.lblNote, "lblNote");
            this.lblNote.Name = "lblNote";
            // 
            // flowLayoutPanel
            // 
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.Controls.Add(this.lblNoteText);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            // 
            // NoteControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "NoteControl";
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
