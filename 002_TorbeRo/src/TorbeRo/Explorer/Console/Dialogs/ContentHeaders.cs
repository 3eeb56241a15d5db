/*
 * Designer half of the header-list dialog. It builds the list view with name and option columns
 * plus the Add, Edit, Delete and Reset buttons, and wires their events to the handlers in the
 * other partial. The OK button is also the CancelButton, so pressing Escape closes through OK, and
 * FormClosing saves any pending changes.
 */
using System;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;
using System.Windows.Forms;
using System.ComponentModel;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public partial class ContentHeaders : BaseDialog
    {
        #region Designer Managed Code

        private IContainer components;
        private Button btnEdit;
        private Button btnAdd;
        private Button btnDelete;

        protected Label descriptionLabel;
        protected Label captionLabel;
        protected PictureBox optionsIcon;
        private ListView lwHeaders;
        private ColumnHeader chName;
        private ColumnHeader chOption;
        private Button btnReset;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ContentHeaders));
            btnAdd = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            btnDelete = new System.Windows.Forms.Button();
            lwHeaders = new System.Windows.Forms.ListView();
            chName = new System.Windows.Forms.ColumnHeader();
            chOption = new System.Windows.Forms.ColumnHeader();
            btnReset = new System.Windows.Forms.Button();
            descriptionLabel = new System.Windows.Forms.Label();
            captionLabel = new System.Windows.Forms.Label();
            optionsIcon = new System.Windows.Forms.PictureBox();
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
            btnOK.Click += btnOk_Click;
            // 
            // bottomLine
            // 
            resources.ApplyResources(bottomLine, "bottomLine");
            // 
            // btnAdd
            // 
            resources.ApplyResources(btnAdd, "btnAdd");
            btnAdd.Name = "btnAdd";
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += btnAdd_Click;
            // 
            // btnEdit
            // 
            resources.ApplyResources(btnEdit, "btnEdit");
            btnEdit.Name = "btnEdit";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += btnEdit_Click;
            // 
            // btnDelete
            // 
            resources.ApplyResources(btnDelete, "btnDelete");
            btnDelete.Name = "btnDelete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // lwHeaders
            // 
            resources.ApplyResources(lwHeaders, "lwHeaders");
            lwHeaders.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            chName,
            chOption});
            lwHeaders.FullRowSelect = true;
            lwHeaders.GridLines = true;
            lwHeaders.HideSelection = false;
            lwHeaders.MultiSelect = false;
            lwHeaders.Name = "lwHeaders";
            lwHeaders.UseCompatibleStateImageBehavior = false;
            lwHeaders.View = System.Windows.Forms.View.Details;
            lwHeaders.MouseDoubleClick += lwHeaders_MouseDoubleClick;
            lwHeaders.Resize += lwHeaders_Resize;
            lwHeaders.SelectedIndexChanged += lwHeaders_SelectedIndexChanged;
            lwHeaders.ColumnClick += lwHeaders_ColumnClick;
            // 
            // chName
            // 
            resources.ApplyResources(chName, "chName");
            // 
            // chOption
            // 
            resources.ApplyResources(chOption, "chOption");
            // 
            // btnReset
            // 
            resources.ApplyResources(btnReset, "btnReset");
            btnReset.Name = "btnReset";
            btnReset.UseVisualStyleBackColor = true;
            btnReset.Click += btnReset_Click;
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(descriptionLabel, "lblTitle");
            descriptionLabel.Name = "lblTitle";
            // 
            // captionLabel
            // 
            resources.ApplyResources(captionLabel, "lblSeparator");
            captionLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            captionLabel.Name = "lblSeparator";
            // 
            // optionsIcon
            // 
            optionsIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.options;
            resources.ApplyResources(optionsIcon, "pbIcon");
            optionsIcon.Name = "pbIcon";
            optionsIcon.TabStop = false;
            // 
            // ContentHeaders
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btnOK;
            Controls.Add(descriptionLabel);
            Controls.Add(captionLabel);
            Controls.Add(optionsIcon);
            Controls.Add(btnReset);
            Controls.Add(btnDelete);
            Controls.Add(lwHeaders);
            Controls.Add(btnEdit);
            Controls.Add(btnAdd);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            MaximizeBox = true;
            Name = "ContentHeaders";
            FormClosing += ContentHeaders_FormClosing;
            Controls.SetChildIndex(btnAdd, 0);
            Controls.SetChildIndex(btnEdit, 0);
            Controls.SetChildIndex(lwHeaders, 0);
            Controls.SetChildIndex(btnDelete, 0);
            Controls.SetChildIndex(btnReset, 0);
            Controls.SetChildIndex(optionsIcon, 0);
            Controls.SetChildIndex(captionLabel, 0);
            Controls.SetChildIndex(descriptionLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(optionsIcon)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
