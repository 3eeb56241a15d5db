/*
 * Collects a single distribution origin and its alternate domain names as one wizard step. Nearly
 * every property forwards straight to a SpecifyOrigin child control, and Cnames forwards to a
 * CNameControl. Init hands the child control its root folder and starting bucket. The step is
 * valid when the origin name is non-empty, and this is rechecked each time the child raises
 * Changed. The nested FolderEntry wraps a folder for display and compares entries by their shown
 * name.
 */
using TorbeRo.Explorer.Console.Wizard.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
    [Obfuscation(Exclude = true)]
    public class OriginStep : WizardStep
    {
        /// <summary>
        /// Entries compare equal when their display text matches, whatever folder they wrap.
        /// Because Equals uses obj.ToString(), an entry also equals a plain string with the same
        /// text. GetHashCode hashes that same text, keeping hashing and equality in step.
        /// </summary>
        public class FolderEntry
        {
            private readonly FolderItem m_folder;

            public FolderEntry(FolderItem folder)
            {
                m_folder = folder;
            }

            public override string ToString()
            {
                // Throws if the entry was built with a null folder. Equals and GetHashCode go
                // through this method, so they throw as well.
                return m_folder.GetDisplayName();
            }

            public BucketInfo AsBucket()
            {
                // Returns null rather than throwing when the wrapped folder is not a BucketInfo.
                return m_folder as BucketInfo;
            }

            public override bool Equals(object obj)
            {
                if (obj == null)
                    return false;

                return string.Equals(ToString(), obj.ToString());
            }

            public override int GetHashCode()
            {
                return ToString().GetHashCode();
            }
        }

        /// <summary>
        /// Write-only: the value is passed to the child control and cannot be read back through
        /// this step.
        /// </summary>
        public ListViewMode DeliveryMethod
        {
            // ReSharper disable once UnusedMember.Global
            set { specifyOrigin.DeliveryMethod = value; }
        }

        public string SelectedBucketName
        {
            get { return specifyOrigin.SelectedBucketName; }
        }

        public BucketInfo SelectedBucket
        {
            get { return specifyOrigin.SelectedBucket; }
        }

        public bool CustomOrigin
        {
            get { return specifyOrigin.CustomOrigin; }
            set { specifyOrigin.CustomOrigin = value; }
        }

        public string OriginName
        {
            get { return specifyOrigin.OriginName; }
            set { specifyOrigin.OriginName = value; }
        }

        public string DNS
        {
            get { return specifyOrigin.DNS; }
        }

        public int CustomHttpPort
        {
            get { return specifyOrigin.CustomHttpPort; }
            set { specifyOrigin.CustomHttpPort = value; }
        }


        public int CustomHttpsPort
        {
            get { return specifyOrigin.CustomHttpsPort; }
            set { specifyOrigin.CustomHttpsPort = value; }
        }

        public string HttpPortText
        {
            get { return specifyOrigin.HttpPortText; }
        }

        public string HttpsPortText
        {
            get { return specifyOrigin.HttpsPortText; }
        }

        public TorbeRo.S3Client.CloudFront.OriginProtocolPolicy OriginProtocolPolicy
        {
            get { return specifyOrigin.OriginProtocolPolicy; }
            set { specifyOrigin.OriginProtocolPolicy = value; }
        }

        public string[] Cnames
        {
            get { return cNameControl.Cnames; }
            set { cNameControl.Cnames = value; }
        }

        public override bool IsValid
        {
            // Only the name is checked; ports, DNS and protocol policy play no part in validity.
            get { return !String.IsNullOrEmpty(OriginName); }
        }

        public override string SummaryText
        {
            get
            {
                // Formats the origin name into the summary template, then adds the CNAME heading.
                // With no CNAMEs, a space and the do-not-use text follow; otherwise each CNAME
                // goes on its own tab-indented line.
                var summary = string.Format(Properties.Resources.strOriginSummary, OriginName) + Environment.NewLine;
                summary += Properties.Resources.strCnameSummary;

                if (this.Cnames.Length == 0)
                {
                    summary += ' ' + Properties.Resources.strCnameDoNotUse;
                }
                else
                {
                    foreach(var cname in this.Cnames)
                        summary += Environment.NewLine + '\t' + cname;
                }

                return summary;
            }
        }

        public OriginStep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set folders for navigation through directories
        /// </summary>
        public void Init(FolderItem rootFolder, BucketNode initialBucket)
        {
            // Forwards both arguments unchanged to the child control; this step keeps no copy of
            // them.
            specifyOrigin.Init(rootFolder,initialBucket);
        }

        /// <summary>
        /// Wired to the child's Changed event in InitializeComponent, so any edit in the child
        /// re-evaluates IsValid.
        /// </summary>
        private void specifyOrigin_Changed(object sender, EventArgs e)
        {
            UpdateIsValid();
        }

        #region Win Form's Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OriginStep));
            this.cNameControl = new CloudFront.CNameControl();
            this.specifyOrigin = new CloudFront.SpecifyOrigin();
            this.SuspendLayout();
            // 
            // cNameControl
            // 
            resources.ApplyResources(this.cNameControl, "cNameControl");
            this.cNameControl.Name = "cNameControl";
            // 
            // specifyOrigin
            // 
            resources.ApplyResources(this.specifyOrigin, "specifyOrigin");
            this.specifyOrigin.Name = "specifyOrigin";
            this.specifyOrigin.Changed += new System.EventHandler(this.specifyOrigin_Changed);
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.specifyOrigin);
            this.Controls.Add(this.cNameControl);
            this.Name = "Origin";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Child controls that hold all of this step's state; the properties above read and write
        /// them directly.
        /// </summary>
        private CloudFront.CNameControl cNameControl;
        private CloudFront.SpecifyOrigin specifyOrigin;
        #endregion

    }
}
