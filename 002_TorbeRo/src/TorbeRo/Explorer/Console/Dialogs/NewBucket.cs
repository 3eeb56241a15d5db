/*
 * Extends the name-entry dialog into a bucket or container creator whose layout and name rules
 * depend on the ViewState passed to the constructor. Visible shows the region picker, Collapsed
 * relabels the form for containers and shows the access-level control, and every other state
 * applies location defaults. Every name edit or region change runs ValidateBucketName, which calls
 * the virtual Validate and turns its message and fatal flag into the error label and the OK button
 * state. Callers set CloudInstance, which is forwarded to the location control, and read the
 * region, storage class, access level and checkbox states through properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TorbeRo.AzureClient.Security;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.GoogleClient.Google;

namespace TorbeRo.Explorer.Console.Dialogs
{
    [Obfuscation]
    public class NewBucket : NewFolder
    {
        /// <summary>
        /// Selects both the layout branch in MyInitializeComponent and the rule set in Validate. It
        /// is readonly, so it stays fixed for the dialog's lifetime.
        /// </summary>
        private readonly ViewState m_instanceType;
        private Cloud m_cloudInstance;
        private bool m_isVersioningVisible;
        private IContainer components;
        private BucketLocationControl bucketLocationControl;
        private Label lblError;
        private static Regex regex = new Regex(@"([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})\.([0-9]{1,3})");
        private ContainerAcl containerAcl;
        private AmazonStorageClass amazonStorageClass;
        protected Label line;
        private CheckBox chkVersioning;
        protected CheckBox chkObjectLock;
        private PictureBox pictVersion;
        protected PictureBox pictObjectLock;
        private ToolTip toolTip;

        public NewBucket(ViewState instanceType)
        {
            this.InitializeComponent();
            // The storage-class control gets the view state before MyInitializeComponent runs,
            // which may then hide or disable it.
            this.amazonStorageClass.InstanceType = instanceType;
            this.m_instanceType = instanceType;
            this.MyInitializeComponent();
        }

        public Cloud CloudInstance
        {
            get
            {
                return this.m_cloudInstance;
            }
            set
            {
                this.m_cloudInstance = value;
                // Forwards the instance so the location control works against the same cloud as
                // the dialog.
                this.bucketLocationControl.CloudInstance = value;
            }
        }

        public void FillLocations()
        {
            this.bucketLocationControl.FillLocations();
        }

        public BucketRegion BucketLocation
        {
            get
            {
                return this.bucketLocationControl.BucketLocation;
            }
        }

        public int StorageClass
        {
            get
            {
                return this.amazonStorageClass.StorageClass;
            }
        }

        public ContainerPublicAccessType ACL
        {
            get
            {
                return this.containerAcl.ACL;
            }
        }

        [Localizable(false)]
        public bool ShowBucketLocation
        {
            set
            {
                this.bucketLocationControl.Visible = value;
            }
        }

        [Localizable(false)]
        public bool ShowStorageClass
        {
            set
            {
                this.amazonStorageClass.Visible = value;
            }
        }

        public bool IsVersioningChecked
        {
            get
            {
                return this.chkVersioning.Checked;
            }
        }

        public bool IsObjectLockChecked
        {
            get
            {
                return this.chkObjectLock.Checked;
            }
        }

        public bool IsVersioningVisible
        {
            get
            {
                return this.m_isVersioningVisible;
            }
            set
            {
                // One value drives the checkbox, its help icon and the backing flag. Each
                // assignment of true adds 21 pixels of height, while false removes none.
                this.chkVersioning.Visible = m_isVersioningVisible = pictVersion.Visible = value;
                if (value)
                {
                    this.Height += 21;
                }
            }
        }

        public virtual bool IsObjectLockVisible
        {
            get
            {
                return this.chkObjectLock.Visible;
            }
            set
            {
                // Height grows by 21, plus another 21 when versioning is hidden. So versioning
                // then lock gives 21+21, and lock alone gives 42.
                this.chkObjectLock.Visible = pictObjectLock.Visible = value;
                if (value)
                {
                    this.Height += 21;
                    if (!this.IsVersioningVisible)
                    {
                        this.Height += 21;
                    }
                }
            }
        }

        /// <summary>
        /// Collapsed is tested twice: first to relabel the window and field, then to hide region
        /// and storage class, show the ACL control and add 20 pixels. Visible returns early after
        /// choosing the us region with radio buttons, so SetDefaults runs only for the remaining
        /// states.
        /// </summary>
        private void MyInitializeComponent()
        {
            if (this.m_instanceType == ViewState.Collapsed)
            {
                this.Text = Resources.strCreateNewContainer;
                this.FolderNameLabel.Text = Resources.strContainerName;
            }

            if (this.m_instanceType == ViewState.Visible)
            {
                this.bucketLocationControl.BucketLocation = new BucketRegion(GoogleRegions.us.ToString());
                this.bucketLocationControl.RadioButtonsEnabled = true;

                this.bucketLocationControl.Enabled = true;
                this.bucketLocationControl.Visible = true;
                this.line.Visible = false;

                return;
            }

            if (this.m_instanceType == ViewState.Collapsed)
            {
                this.bucketLocationControl.Enabled = false;
                this.bucketLocationControl.Visible = false;
                this.amazonStorageClass.Enabled = false;
                this.amazonStorageClass.Visible = false;

                this.containerAcl.Visible = true;
                this.Height += 20;
                return;
            }

            this.bucketLocationControl.SetDefaults();
        }


        protected override void txtName_TextChanged(object sender, EventArgs e)
        {
            ValidateBucketName();
        }

        private void ValidateBucketName()
        {
            string errorMessage;
            bool isFatal;

            // On failure, a fatal result disables OK and shows the message in red, while a
            // non-fatal one keeps OK enabled with the message in normal text color. On success, OK
            // depends only on a non-empty trimmed name, and the label is cleared.
            if (!Validate(out errorMessage, out isFatal))
            {
                this.OkButton.Enabled = !isFatal;
                this.lblError.Text = errorMessage;
                this.lblError.ForeColor = isFatal ? Color.Red : SystemColors.ControlText;
            }
            else
            {
                this.OkButton.Enabled = !string.IsNullOrEmpty(this.EnteredName);
                this.lblError.Text = string.Empty;
            }
        }

        protected virtual bool Validate(out string message, out bool fatal)
        {
            message = string.Empty;
            // Failures are fatal unless a rule below clears this flag. The Visible branch returns
            // false with an empty message, which just disables OK.
            fatal = true;

            if (this.m_instanceType == ViewState.Hidden)
            {
                // An empty name skips every rule and falls through to true. ValidateBucketName
                // still keeps OK disabled because the name is empty.
                if (this.EnteredName.Length > 0)
                {
                    if (!char.IsLetter(this.EnteredName[0]) && !char.IsDigit(this.EnteredName[0]))
                    {
                        message = Resources.strValidBucketStartWithNumberOrLetter;
                        return false;
                    }

                    // Allows up to 255 here; the stricter 63 limit is checked last, after the
                    // fatal flag may have been cleared.
                    if (this.EnteredName.Length < 3 || this.EnteredName.Length > 255)
                    {
                        message = Resources.strValidBucketBetween3and255;
                        return false;
                    }

                    if (!HasValidNameCharacters(this.EnteredName))
                    {
                        message = Resources.strValidBucketMustContain;
                        return false;
                    }

                    if (regex.Match(this.EnteredName).Success)
                    {
                        message = Resources.strValidBucketIpStyle;
                        return false;
                    }

                    // HasValidNameCharacters accepts any Unicode letter, so this step rejects
                    // letters outside ASCII a-z and A-Z, e.g. "café".
                    if (!CheckLetters(EnteredName))
                    {
                        message = Resources.strCantContainNationalCharachters;
                        return false;
                    }

                    var awsbl = this.BucketLocation as BucketRegion;

                    // A region at position 0 turns every later failure (case, underscores,
                    // trailing dash, dash beside a period, length over 63) into a warning that
                    // leaves OK enabled. Example: "My_Bucket" passes the earlier checks and fails
                    // the lowercase rule. In that region it shows the message with OK still
                    // enabled; in any other region OK is disabled.
                    if (awsbl != null && ((BucketRegion)awsbl).GetPosition() == 0)
                    {
                        fatal = false;
                    }

                    if (!this.EnteredName.ToLower().Equals(this.EnteredName))
                    {
                        message = Resources.strValidBucketLowercase;
                        return false;
                    }

                    if (this.EnteredName.Contains("_"))
                    {
                        message = Resources.strValidBucketUnderscores;
                        return false;
                    }

                    if (this.EnteredName[EnteredName.Length - 1] == '-')
                    {
                        message = Resources.strValidBucketEndWithDash;
                        return false;
                    }

                    if (this.EnteredName.Contains("-.") || this.EnteredName.Contains(".-"))
                    {
                        message = Resources.strValidBucketDashesNextPeriods;
                        return false;
                    }

                    if (this.EnteredName.Length > 63)
                    {
                        message = Resources.strValidBucketBetween3and63;
                        return false;
                    }
                }
            }

            if (this.m_instanceType == ViewState.Collapsed)
            {
                // "$root" is accepted before the rules below, which would reject it for its
                // leading '$'.
                if (this.EnteredName == "$root")
                {
                    return true;
                }

                if (this.EnteredName.Length > 0)
                {
                    // Container rules run in this order: length 3 to 63, no trailing dash, first
                    // character a letter or digit, allowed characters, all lowercase. Only the
                    // first failure is reported.
                    if (this.EnteredName.Length < 3 || this.EnteredName.Length > 63)
                    {
                        message = Resources.strValidContainerBetween3and63;
                        return false;
                    }

                    if (this.EnteredName[EnteredName.Length - 1] == '-')
                    {
                        message = Resources.strValidContainerEndWithDash;
                        return false;
                    }

                    if (!char.IsLetter(this.EnteredName[0]) && !char.IsDigit(this.EnteredName[0]))
                    {
                        message = Resources.strValidContainerStartWithNumberOrLetter;
                        return false;
                    }

                    if (!HasValidNameCharacters(this.EnteredName))
                    {
                        message = Resources.strValidContainerMustContain;
                        return false;
                    }

                    if (!this.EnteredName.ToLower().Equals(this.EnteredName))
                    {
                        message = Resources.strValidContainerLowercase;
                        return false;
                    }
                }
            }

            if (this.m_instanceType == ViewState.Visible)
            {
                // No name rules apply here. OK needs a non-blank name and a valid location
                // selection, and returning false leaves the message empty with fatal true.
                if (this.NameTextBox.Text.Trim().Length > 0 && bucketLocationControl.IsValid)
                {
                    return true;
                }
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Non-letters such as digits, '.' or '-' are skipped. Only letters are tested, and any
        /// letter outside the two ASCII ranges returns false.
        /// </summary>
        private static bool CheckLetters(string name)
        {
            string str = name;

            for (int i = 0; i < str.Length; i++)
            {
                char ch = str[i];
                if (!char.IsLetter(ch))
                {
                    continue;
                }

                if (ch >= 'a' && ch <= 'z')
                {
                    continue;
                }

                if (ch >= 'A' && ch <= 'Z')
                {
                    continue;
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// A region change can change whether later failures are fatal, so the name is revalidated.
        /// </summary>
        private void bucketLocationControl_BucketLocationChanged(object sender, EventArgs e)
        {
            ValidateBucketName();
        }

        private void chkObjectLock_CheckedChanged(object sender, EventArgs e)
        {
            // Checking object lock forces versioning on and locks its box. Unchecking re-enables
            // the box but leaves versioning checked.
            if (this.chkObjectLock.Checked)
            {
                this.chkVersioning.Checked = true;
                this.chkVersioning.Enabled = false;
            }
            else
            {
                this.chkVersioning.Enabled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewBucket));
            this.line = new Label();
            this.bucketLocationControl = new BucketLocationControl();
            this.lblError = new Label();
            this.containerAcl = new ContainerAcl();
            this.amazonStorageClass = new AmazonStorageClass();
            this.chkVersioning = new CheckBox();
            this.chkObjectLock = new CheckBox();
            this.pictVersion = new PictureBox();
            this.pictObjectLock = new PictureBox();
            this.toolTip = new ToolTip(this.components);
            ((ISupportInitialize)(this.pictVersion)).BeginInit();
            ((ISupportInitialize)(this.pictObjectLock)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.OkButton, "btnOK");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.CancelButton, "btnCancel");
            // 
            // lblFolderName
            // 
            resources.ApplyResources(this.FolderNameLabel, "lblFolderName");
            // 
            // txtName
            // 
            this.NameTextBox.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // line
            // 
            resources.ApplyResources(this.line, "line");
            this.line.BorderStyle = BorderStyle.Fixed3D;
            this.line.Name = "line";
            // 
            // bucketLocationControl
            // 
            resources.ApplyResources(this.bucketLocationControl, "bucketLocationControl");
            this.bucketLocationControl.BucketLocation = null;
            this.bucketLocationControl.CloudInstance = null;
            this.bucketLocationControl.Name = "bucketLocationControl";
            this.bucketLocationControl.BucketLocationChanged += new EventHandler(this.bucketLocationControl_BucketLocationChanged);
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // containerAcl
            // 
            this.containerAcl.ACL = ContainerPublicAccessType.Off;
            resources.ApplyResources(this.containerAcl, "containerAcl");
            this.containerAcl.Name = "containerAcl";
            this.containerAcl.Policy = null;
            // 
            // amazonStorageClass
            // 
            resources.ApplyResources(this.amazonStorageClass, "amazonStorageClass");
            this.amazonStorageClass.Name = "amazonStorageClass";
            // 
            // chkVersioning
            // 
            resources.ApplyResources(this.chkVersioning, "chkVersioning");
            this.chkVersioning.Name = "chkVersioning";
            this.chkVersioning.UseVisualStyleBackColor = true;
            // 
            // chkObjectLock
            // 
            resources.ApplyResources(this.chkObjectLock, "chkObjectLock");
            this.chkObjectLock.Name = "chkObjectLock";
            this.chkObjectLock.UseVisualStyleBackColor = true;
            this.chkObjectLock.CheckedChanged += new EventHandler(this.chkObjectLock_CheckedChanged);
            // 
            // pictVersion
            // 
            resources.ApplyResources(this.pictVersion, "pictVersion");
            this.pictVersion.Image = Resources.tooltip;
            this.pictVersion.Name = "pictVersion";
            this.pictVersion.TabStop = false;
            this.toolTip.SetToolTip(this.pictVersion, resources.GetString("pictVersion.ToolTip"));
            // 
            // pictObjectLock
            // 
            resources.ApplyResources(this.pictObjectLock, "pictObjectLock");
            this.pictObjectLock.Image = Resources.tooltip;
            this.pictObjectLock.Name = "pictObjectLock";
            this.pictObjectLock.TabStop = false;
            this.toolTip.SetToolTip(this.pictObjectLock, resources.GetString("pictObjectLock.ToolTip"));
            // 
            // NewBucket
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pictObjectLock);
            this.Controls.Add(this.pictVersion);
            this.Controls.Add(this.chkObjectLock);
            this.Controls.Add(this.chkVersioning);
            this.Controls.Add(this.amazonStorageClass);
            this.Controls.Add(this.bucketLocationControl);
            this.Controls.Add(this.containerAcl);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.line);
            this.Name = "NewBucket";
            this.Controls.SetChildIndex(this.NameTextBox, 0);
            this.Controls.SetChildIndex(this.OkButton, 0);
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.FolderNameLabel, 0);
            this.Controls.SetChildIndex(this.line, 0);
            this.Controls.SetChildIndex(this.lblError, 0);
            this.Controls.SetChildIndex(this.containerAcl, 0);
            this.Controls.SetChildIndex(this.bucketLocationControl, 0);
            this.Controls.SetChildIndex(this.amazonStorageClass, 0);
            this.Controls.SetChildIndex(this.chkVersioning, 0);
            this.Controls.SetChildIndex(this.chkObjectLock, 0);
            this.Controls.SetChildIndex(this.pictVersion, 0);
            this.Controls.SetChildIndex(this.pictObjectLock, 0);
            ((ISupportInitialize)(this.pictVersion)).EndInit();
            ((ISupportInitialize)(this.pictObjectLock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
