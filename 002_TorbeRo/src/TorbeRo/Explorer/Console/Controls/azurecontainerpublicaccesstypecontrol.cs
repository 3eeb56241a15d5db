namespace TorbeRo.Explorer.Console.Controls
{
    public class AzureContainerPublicAccessTypeControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private TorbeRo.Shared.Controls.NoteControl m_BlobOnlyNote;

        public AzureContainerPublicAccessTypeControl()
        {
            InitializeComponent();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AzureContainerPublicAccessTypeControl));
            this.m_BlobOnlyNote = new TorbeRo.Shared.Controls.NoteControl();
            this.SuspendLayout();

            this.m_BlobOnlyNote.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_BlobOnlyNote, Localization.StringTable.GetNoteControlName());
            this.m_BlobOnlyNote.Name = Localization.StringTable.GetNoteControlName();

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_BlobOnlyNote);
            this.Name = Localization.StringTable.GetAccessTypeControlName();
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.ResumeLayout(false);
        }
    }
}
