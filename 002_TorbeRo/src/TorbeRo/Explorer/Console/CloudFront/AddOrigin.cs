/*
 * Dialog for adding an origin. The caller sets RootFolder and DeliveryMethod, and the form's Load
 * hands them to the embedded SpecifyOrigin control. Once the dialog closes, OriginName, Bucket and
 * Origin are read straight from that control.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.CloudFront
{
    [Obfuscation]
    public class AddOrigin : BaseDialog
    {
        #region Members

        private FolderItem m_rootFolder;

        private ListViewMode m_deliveryMethodType;

        #endregion

        #region Properties

        /// <summary>
        /// Write-only. It must be set before the form loads, because AddOrigin_Load reads the field
        /// then.
        /// </summary>
        public FolderItem RootFolder
        {
            set { m_rootFolder = value; }
        }

        public ListViewMode DeliveryMethod
        {
            set { m_deliveryMethodType = value; }
        }

        /// <summary>
        /// These read from specifyOrigin, which InitializeComponent creates in the constructor, so
        /// they always reflect the control's current state.
        /// </summary>
        public string OriginName => specifyOrigin.OriginName;

        public BucketInfo Bucket => specifyOrigin.SelectedBucket;

        public Origin Origin => specifyOrigin.Origin;

        #endregion

        #region Constructor

        public AddOrigin()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void AddOrigin_Load(object sender, EventArgs e)
        {
            specifyOrigin.DeliveryMethod = m_deliveryMethodType;
            specifyOrigin.Init(m_rootFolder, null);
        }

        /// <summary>
        /// Runs whenever the control raises Changed; OK stays disabled while the origin name is
        /// null or empty.
        /// </summary>
        private void specifyOrigin_Changed(object sender, EventArgs e)
        {
            btnOK.Enabled = !string.IsNullOrEmpty(specifyOrigin.OriginName);
        }

        #endregion

        #region Display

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
            var resources = new ComponentResourceManager(typeof(AddOrigin));
            specifyOrigin = new SpecifyOrigin();
            SuspendLayout();


            // btnCancel

            resources.ApplyResources(btnCancel, "btnCancel");
            // btnOK
            resources.ApplyResources(btnOK, "btnOK");
            // bottomLine

            resources.ApplyResources(bottomLine, "bottomLine");
            // specifyOrigin
            resources.ApplyResources(specifyOrigin, "specifyOrigin");

            specifyOrigin.Name = "specifyOrigin";
            specifyOrigin.ShowPrivateContent = true;
            specifyOrigin.Changed += specifyOrigin_Changed;

            // AddOrigin
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(specifyOrigin);

            Name = "AddOrigin";

            Load += AddOrigin_Load;

            Controls.SetChildIndex(specifyOrigin, 0);
            ResumeLayout(false);

        }

        private IContainer components;
        private SpecifyOrigin specifyOrigin;
        #endregion

    }
}
