/*
 * Dialog that edits one header as a name plus an ordered list of distinct values, passed in and
 * out through the Header property. Callers assign Header before showing the form. On load, a
 * non-empty name is locked and the title switches to edit mode, while an empty name leaves the box
 * editable for a new header. Adding and editing both use the NewFolder prompt with slash checks
 * off, and both reject a value that matches another listed value, ignoring case. The OK button is
 * enabled only while the name box is not empty.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Add standart header form
    /// </summary>
    public class EditStandartHeader : BaseDialog
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblHeaders;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ListBox lbValues;
        private System.Windows.Forms.Button btnEdit;
        /// <summary>
        /// Create and initialize a new instance of <see cref="EditStandartHeader"/> class.
        /// </summary>
        public EditStandartHeader()
        {
            InitializeComponent();
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Gets or sets the edited header.
        /// </summary>
        public HeaderSettings Header {
            get {
                // Each read builds a new HeaderSettings from the name box and the list rows in
                // display order, so later changes to the returned object do not reach the form.
                var result = new HeaderSettings();
                result.Name = txtName.Text;
                foreach (string str in lbValues.Items) {
                    result.Values.Add(str);
                }
                return result;
            }
            set {
                // The list contents are replaced, not merged, so assigning Header twice leaves
                // only the second header's values.
                txtName.Text = value.Name;
                lbValues.Items.Clear();
                foreach (string str in value.Values) {
                    lbValues.Items.Add(str);
                }
            }
        }

        private void UpdateButtons()
        {
            // This tests only for emptiness, so a name made of spaces still enables OK. It runs
            // from the name box's TextChanged handler.
            btnOK.Enabled = !string.IsNullOrEmpty(txtName.Text);
        }

        private void EditStandartHeader_Load(object sender, EventArgs e)
        {
            // Because of the trim, a name of only spaces counts as empty and keeps the box
            // editable with the add title. A name such as "X" set through Header locks the box and
            // shows the edit title, so Header must be assigned before the form loads.
            txtName.Enabled = string.IsNullOrEmpty(txtName.Text.Trim());
            Text = txtName.Enabled ? Resources.strAddHeader : Resources.strEditHeader;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var form = new NewFolder();
            form.ValidateSlashes = false;
            form.Text = Resources.strAddNewValue;
            form.SetFolderLabel(Resources.strValue);
            if (form.ShowDialog(this) == DialogResult.OK) {
                // The comparison ignores case under the current culture, so entering "abc" when
                // "ABC" is already listed shows the warning and adds nothing.
                foreach (var obj in lbValues.Items) {
                    if (((string) obj).Equals(form.EnteredName, StringComparison.CurrentCultureIgnoreCase)) {
                        MessageBox.Show(this, Resources.strValueAlreadyExists, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                lbValues.Items.Add(form.EnteredName);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lbValues.SelectedItems.Count == 0) {
                return;
            }
            if (DialogResult.Yes == MessageBox.Show(this, Resources.strDeleteValueQuestion, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) {
                // The loop walks the selection backwards because each removal also drops the row
                // from SelectedItems, which would shift the indexes of a forward walk.
                for (var i = lbValues.SelectedItems.Count - 1; i >= 0; i--) {
                    lbValues.Items.Remove(lbValues.SelectedItems[i]);
                }
            }
        }

        private void lbValues_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete works on any multi-selection, but Edit needs exactly one row because
            // EditSelectedItem acts only on SelectedItem.
            btnDelete.Enabled = (lbValues.SelectedItems.Count > 0);
            btnEdit.Enabled = (lbValues.SelectedItems.Count == 1);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditSelectedItem();
        }

        private void lbValues_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            EditSelectedItem();
        }

        private void EditSelectedItem()
        {
            if (lbValues.SelectedItem == null) {
                return;
            }
            var form = new NewFolder();
            form.ValidateSlashes = false;
            form.Text = Resources.strAddNewValue;
            form.SetFolderLabel(Resources.strValue);
            form.SetEnteredName((string) lbValues.SelectedItem);
            if (form.ShowDialog(this) == DialogResult.OK) {
                foreach (var obj in lbValues.Items) {
                    // The selected row is left out of the duplicate check, so re-entering its own
                    // value in any case passes.
                    if (!((string) obj).Equals((string) lbValues.SelectedItem, StringComparison.CurrentCultureIgnoreCase) && ((string) obj).Equals(form.EnteredName, StringComparison.CurrentCultureIgnoreCase)) {
                        MessageBox.Show(this, Resources.strValueAlreadyExists, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                var selectedValue = (string) lbValues.SelectedItem;
                // The row is replaced only when the new value differs ignoring case. For example,
                // changing "abc" to "ABC" leaves the row as "abc". The index is read before the
                // removal so that the new value goes back into the same position.
                if (!selectedValue.Equals(form.EnteredName, StringComparison.CurrentCultureIgnoreCase)) {
                    var indx = lbValues.Items.IndexOf(selectedValue);
                    lbValues.Items.Remove(selectedValue);
                    lbValues.Items.Insert(indx, form.EnteredName);
                }
            }
        }

        /// <summary>
        /// Release all resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditStandartHeader));
            this.lblHeaders = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lbValues = new System.Windows.Forms.ListBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // lblHeaders
            // 
            resources.ApplyResources(this.lblHeaders, "lblHeaders");
            this.lblHeaders.Name = "lblHeaders";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lbValues
            // 
            resources.ApplyResources(this.lbValues, "lbValues");
            this.lbValues.FormattingEnabled = true;
            this.lbValues.Name = "lbValues";
            this.lbValues.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbValues.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbValues_MouseDoubleClick);
            this.lbValues.SelectedIndexChanged += new System.EventHandler(this.lbValues_SelectedIndexChanged);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // EditStandartHeader
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.lbValues);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblHeaders);
            this.Controls.Add(this.label10);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "EditStandartHeader";
            this.Load += new System.EventHandler(this.EditStandartHeader_Load);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.lblHeaders, 0);
            this.Controls.SetChildIndex(this.txtName, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.lbValues, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
