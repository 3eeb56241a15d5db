/*
 * Dialog that shows a BrowserTree of folders for a CloudAccount and exposes the chosen path and
 * folder. Callers pick one of the FillTree methods to load the tree before showing the dialog.
 * Each of those methods turns its argument into a starting path, using an empty string when the
 * argument is null. The tree raises SelectedPathChanged, and the handler enables OK only while the
 * tree reports a valid selection. The results are read from the tree through SelectedPath and
 * SelectedFolder.
 */
using System;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;
using System.ComponentModel;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class BrowseFolder : BaseDialog
    {
        #region Designer Managed Code

        private IContainer components;
        protected Label descriptionLabel;
        protected Label separatorLabel;
        protected PictureBox optionsIcon;
        private BrowserTree btreeFS;
        #endregion

        private string lockedPath;

        /// <summary>
        /// Text and event hookup go on the tree after InitializeComponent, because the tree does
        /// not exist before then.
        /// </summary>
        public BrowseFolder()
        {
            InitializeComponent();

            btreeFS.StrRetrievingData = Resources.strRetrievingData;
            btreeFS.StrProductName = OptionsFactory.ProductName;
            btreeFS.SelectedPathChanged += btnOk_Handler;
        }

        private void btnOk_Handler(object sender, EventArgs e)
        { 
            btnOK.Enabled = btreeFS.Valid;
        }

        public void FillTreeByPath(CloudAccount targetClient, string path)
        {
            btreeFS.Fill(targetClient, path);
        }

        /// <summary>
        /// A null folder starts the tree at the empty path; otherwise it starts at the folder's
        /// full path.
        /// </summary>
        public void FillTreeByFolder(CloudAccount targetClient, FolderItem path)
        {
            string s;
            if (path == null)
            {
                s = string.Empty;
            }
            else
            {
                s = path.GetFullPath();
            }
            btreeFS.Fill(targetClient, s);
        }

        /// <summary>
        /// Hands the folder object itself to the tree, with gotoPath as the path to move to. A null
        /// gotoPath is passed as an empty string.
        /// </summary>
        public void FillTreeByFolderAndPath(CloudAccount targetClient, FolderItem path, string gotoPath)
        {
            string xstring = gotoPath;
            if (xstring == null)
            {
                xstring = string.Empty;
            }

            btreeFS.Fill(path, xstring);
        }

        /// <summary>
        /// Opens the tree at the folder that holds the file, not at the file, so a file yields the
        /// full path of its Parent.
        /// </summary>
        public void FillTreeByItem(CloudAccount targetClient, FileItem path)
        {
            string s = (path == null? string.Empty : path.Parent.GetFullPath());
            btreeFS.Fill(targetClient, s);
        }

        /// <summary>
        /// Read straight from the tree, so it reflects the selection when the dialog closed.
        /// </summary>
        public string SelectedPath
        {
            get
            {
                return btreeFS.SelectedPath;
            }
        }

        public FolderItem SelectedFolder
        {
            get
            {
                return btreeFS.SelectedFolder;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowseFolder));
            descriptionLabel = new System.Windows.Forms.Label();
            separatorLabel = new System.Windows.Forms.Label();
            optionsIcon = new System.Windows.Forms.PictureBox();
            btreeFS = new BrowserTree();
            ((System.ComponentModel.ISupportInitialize)(optionsIcon)).BeginInit();
            SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(bottomLine, "bottomLine");
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(descriptionLabel, "lblTitle");
            descriptionLabel.Name = "lblTitle";
            // 
            // separatorLabel
            // 
            resources.ApplyResources(separatorLabel, "lblSeparator");
            separatorLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            separatorLabel.Name = "lblSeparator";
            // 
            // optionsIcon
            // 
            optionsIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.options;
            resources.ApplyResources(optionsIcon, "pbIcon");
            optionsIcon.Name = "pbIcon";
            optionsIcon.TabStop = false;
            // 
            // btreeFS
            // 
            resources.ApplyResources(btreeFS, "btreeFS");
            btreeFS.Name = "btreeFS";
            btreeFS.SelectedFolder = null;
            btreeFS.SelectedPath = "";
            // 
            // BrowseFolder
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnCancel;
            Controls.Add(btreeFS);
            Controls.Add(descriptionLabel);
            Controls.Add(separatorLabel);
            Controls.Add(optionsIcon);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            MaximizeBox = true;
            Name = "BrowseFolder";
            Controls.SetChildIndex(optionsIcon, 0);
            Controls.SetChildIndex(separatorLabel, 0);
            Controls.SetChildIndex(descriptionLabel, 0);
            Controls.SetChildIndex(btreeFS, 0);
            ((System.ComponentModel.ISupportInitialize)(optionsIcon)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
