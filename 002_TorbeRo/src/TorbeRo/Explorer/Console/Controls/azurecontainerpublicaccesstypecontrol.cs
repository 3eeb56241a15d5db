/*
 * Wraps a drop-down list whose selected index maps directly to ContainerPublicAccessType. A note
 * appears only when Blob is chosen, and AccessTypeChanged is raised on every selection change.
 */
namespace TorbeRo.Explorer.Console.Controls
{
    public class AzureContainerPublicAccessTypeControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        private TorbeRo.Shared.Controls.NoteControl m_BlobOnlyNote;
        private System.Windows.Forms.Label lblAccessType;
        private System.Windows.Forms.ComboBox cbxAccessType;

        public event System.EventHandler AccessTypeChanged;

        public AzureContainerPublicAccessTypeControl()
        {
            InitializeComponent();
            // The handler is already wired at this point, so this call sets the note's visibility
            // right away.
            cbxAccessType.SelectedIndex = 0;
        }

        public TorbeRo.AzureClient.Security.ContainerPublicAccessType AccessType
        {
            // The cast relies on the three items being in the same order as the enum values. A
            // value outside -1..2 makes the ComboBox setter throw.
            get { return (TorbeRo.AzureClient.Security.ContainerPublicAccessType)cbxAccessType.SelectedIndex; }
            set { cbxAccessType.SelectedIndex = (int)value; }
        }

        private void cbxAccessType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_BlobOnlyNote.Visible = AccessType == TorbeRo.AzureClient.Security.ContainerPublicAccessType.Blob;
            // The null check skips raising the event when nothing has subscribed.
            if (AccessTypeChanged != null)
            {
                AccessTypeChanged(this, System.EventArgs.Empty);
            }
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
            this.lblAccessType = new System.Windows.Forms.Label();
            this.cbxAccessType = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();

            this.m_BlobOnlyNote.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.m_BlobOnlyNote, Localization.StringTable.GetNoteControlName());
            this.m_BlobOnlyNote.Name = Localization.StringTable.GetNoteControlName();

            resources.ApplyResources(this.lblAccessType, "lblAccessType");
            this.lblAccessType.Name = "lblAccessType";

            resources.ApplyResources(this.cbxAccessType, "cbxAccessType");
            this.cbxAccessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccessType.FormattingEnabled = true;
            this.cbxAccessType.Items.AddRange(new object[] {
            resources.GetString("cbxAccessType.Items"),
            resources.GetString("cbxAccessType.Items1"),
            resources.GetString("cbxAccessType.Items2")});
            this.cbxAccessType.Name = "cbxAccessType";
            this.cbxAccessType.SelectedIndexChanged += new System.EventHandler(this.cbxAccessType_SelectedIndexChanged);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.m_BlobOnlyNote);
            this.Controls.Add(this.cbxAccessType);
            this.Controls.Add(this.lblAccessType);
            this.Name = Localization.StringTable.GetAccessTypeControlName();
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.ResumeLayout(false);
        }
    }
}
