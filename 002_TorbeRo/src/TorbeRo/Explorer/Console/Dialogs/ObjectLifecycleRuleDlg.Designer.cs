#pragma warning disable CS0168

namespace TorbeRo.Explorer.Console.Dialogs
{
    #pragma warning disable CS0168
    public partial class ObjectLifecycleRuleDlg
    {
        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectLifecycleRuleDlg));
            this._action_age_value = new System.Windows.Forms.NumericUpDown();
            this._age_label = new System.Windows.Forms.Label();
            this._condition_age = new System.Windows.Forms.CheckBox();
            this._condition_creation = new System.Windows.Forms.CheckBox();
            this._action_createdBefore_value = new System.Windows.Forms.DateTimePicker();
            this._condition_class = new System.Windows.Forms.CheckBox();
            this._gClass_nearline = new System.Windows.Forms.CheckBox();
            this._gClass_multiRegional = new System.Windows.Forms.CheckBox();
            this._gClass_regional = new System.Windows.Forms.CheckBox();
            this._gClass_coldline = new System.Windows.Forms.CheckBox();
            this._gClass_standard = new System.Windows.Forms.CheckBox();
            this._gClass_durableReducedAvailability = new System.Windows.Forms.CheckBox();
            this._form_policyView = new System.Windows.Forms.TableLayoutPanel();
            this._note_allFile = new System.Windows.Forms.Label();
            this._age_note = new System.Windows.Forms.Label();
            this._condition_tagsUnset = new System.Windows.Forms.CheckBox();
            this._action_panel = new System.Windows.Forms.FlowLayoutPanel();
            this._action_transform_panel = new System.Windows.Forms.FlowLayoutPanel();
            this._action_GoogleStorageClasses_panel = new System.Windows.Forms.TableLayoutPanel();
            this._condition_NoncurrentTimeTransform_panel = new System.Windows.Forms.FlowLayoutPanel();
            this._condition_NoncurrentTimeTransform_check = new System.Windows.Forms.CheckBox();
            this._condition_NoncurrentTimeTransform_age = new System.Windows.Forms.NumericUpDown();
            this._main_optionsPanel = new System.Windows.Forms.TableLayoutPanel();
            this._storage_class_combo = new System.Windows.Forms.ComboBox();
            this._annotation_delete = new System.Windows.Forms.RadioButton();
            this._annotation_transform = new System.Windows.Forms.RadioButton();
            this.ButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._action_age_value)).BeginInit();
            this._form_policyView.SuspendLayout();
            this._action_panel.SuspendLayout();
            this._action_transform_panel.SuspendLayout();
            this._action_GoogleStorageClasses_panel.SuspendLayout();
            this._condition_NoncurrentTimeTransform_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._condition_NoncurrentTimeTransform_age)).BeginInit();
            this._main_optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.btnCancel, "CancelButton");
            // 
            // OkButton
            // 
            resources.ApplyResources(this.btnOK, "OkButton");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // _action_age_value
            // 
            resources.ApplyResources(this._action_age_value, "_action_age_value");
            this._action_age_value.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this._action_age_value.Name = "_action_age_value";
            // 
            // _age_label
            // 
            resources.ApplyResources(this._age_label, "_age_label");
            this._age_label.Name = "_age_label";
            // 
            // _condition_age
            // 
            resources.ApplyResources(this._condition_age, "_condition_age");
            this._condition_age.Name = "_condition_age";
            this._condition_age.UseVisualStyleBackColor = true;
            this._condition_age.CheckedChanged += new System.EventHandler(this._onConditionAge);
            // 
            // _condition_creation
            // 
            resources.ApplyResources(this._condition_creation, "_condition_creation");
            this._condition_creation.Name = "_condition_creation";
            this._condition_creation.UseVisualStyleBackColor = true;
            this._condition_creation.CheckedChanged += new System.EventHandler(this._onConditionCreation);
            // 
            // _action_createdBefore_value
            // 
            resources.ApplyResources(this._action_createdBefore_value, "_action_createdBefore_value");
            this._action_createdBefore_value.Name = "_action_createdBefore_value";
            // 
            // _condition_class
            // 
            resources.ApplyResources(this._condition_class, "_condition_class");
            this._condition_class.Name = "_condition_class";
            this._condition_class.UseVisualStyleBackColor = true;
            this._condition_class.CheckedChanged += new System.EventHandler(this._onConditionGClass_Checked);
            // 
            // _gClass_nearline
            // 
            resources.ApplyResources(this._gClass_nearline, "_gClass_nridl");
            this._gClass_nearline.Name = "_gClass_nridl";
            this._gClass_nearline.UseVisualStyleBackColor = true;
            this._gClass_nearline.CheckedChanged += new System.EventHandler(this._onConditionGClass_Checked);
            // 
            // _gClass_multiRegional
            // 
            resources.ApplyResources(this._gClass_multiRegional, "_gClass_dlvltro");
            this._gClass_multiRegional.Name = "_gClass_dlvltro";
            this._gClass_multiRegional.UseVisualStyleBackColor = true;
            this._gClass_multiRegional.CheckedChanged += new System.EventHandler(this._onConditionGClass_Checked);
            // 
            // _gClass_regional
            // 
            resources.ApplyResources(this._gClass_regional, "_gClass_egdlt");
            this._gClass_regional.Name = "_gClass_egdlt";
            this._gClass_regional.UseVisualStyleBackColor = true;
            this._gClass_regional.CheckedChanged += new System.EventHandler(this._onConditionGClass_Checked);
            // 
            // _gClass_coldline
            // 
            resources.ApplyResources(this._gClass_coldline, "_gClass_cabvtaavadvqecllt");
            this._gClass_coldline.Name = "_gClass_cabvtaavadvqecllt";
            this._gClass_coldline.UseVisualStyleBackColor = true;
            this._gClass_coldline.CheckedChanged += new System.EventHandler(this._onConditionGClass_Checked);
            // 
            // _gClass_standard
            // 
            resources.ApplyResources(this._gClass_standard, "_gClass_lvlt");
            this._gClass_standard.Name = "_gClass_lvlt";
            this._gClass_standard.UseVisualStyleBackColor = true;
            this._gClass_standard.CheckedChanged += new System.EventHandler(this._onConditionGClass_Checked);
            // 
            // _gClass_durableReducedAvailability
            // 
            resources.ApplyResources(this._gClass_durableReducedAvailability, "_gClass_aravdcvt");
            this._gClass_durableReducedAvailability.Name = "_gClass_aravdcvt";
            this._gClass_durableReducedAvailability.UseVisualStyleBackColor = true;
            this._gClass_durableReducedAvailability.CheckedChanged += new System.EventHandler(this._onConditionGClass_Checked);
            // 
            // _form_policyView
            // 
            resources.ApplyResources(this._form_policyView, "_form_policyView");
            this._form_policyView.Controls.Add(this._note_allFile, 0, 0);
            this._form_policyView.Controls.Add(this._age_note, 0, 3);
            this._form_policyView.Controls.Add(this._condition_tagsUnset, 0, 9);
            this._form_policyView.Controls.Add(this._action_panel, 0, 4);
            this._form_policyView.Controls.Add(this._action_transform_panel, 0, 5);
            this._form_policyView.Controls.Add(this._condition_class, 0, 6);
            this._form_policyView.Controls.Add(this._action_GoogleStorageClasses_panel, 0, 7);
            this._form_policyView.Controls.Add(this._condition_NoncurrentTimeTransform_panel, 0, 8);
            this._form_policyView.Controls.Add(this._main_optionsPanel, 0, 1);
            this._form_policyView.Name = "_form_policyView";
            // 
            // _note_allFile
            // 
            resources.ApplyResources(this._note_allFile, "_note_allFile");
            this._note_allFile.Name = "_note_allFile";
            // 
            // _age_note
            // 
            resources.ApplyResources(this._age_note, "_age_note");
            this._age_note.Name = "_age_note";
            // 
            // _condition_tagsUnset
            // 
            resources.ApplyResources(this._condition_tagsUnset, "_condition_tagsUnset");
            this._condition_tagsUnset.Name = "_condition_tagsUnset";
            this._condition_tagsUnset.UseVisualStyleBackColor = true;
            this._condition_tagsUnset.CheckedChanged += new System.EventHandler(this._onConditionTagsUnset_Checked);
            // 
            // _action_panel
            // 
            this._action_panel.Controls.Add(this._condition_age);
            this._action_panel.Controls.Add(this._action_age_value);
            this._action_panel.Controls.Add(this._age_label);
            resources.ApplyResources(this._action_panel, "_action_panel");
            this._action_panel.Name = "_action_panel";
            // 
            // _action_transform_panel
            // 
            this._action_transform_panel.Controls.Add(this._condition_creation);
            this._action_transform_panel.Controls.Add(this._action_createdBefore_value);
            resources.ApplyResources(this._action_transform_panel, "_action_transform_panel");
            this._action_transform_panel.Name = "_action_transform_panel";
            // 
            // _action_GoogleStorageClasses_panel
            // 
            resources.ApplyResources(this._action_GoogleStorageClasses_panel, "_action_GoogleStorageClasses_panel");
            this._action_GoogleStorageClasses_panel.Controls.Add(this._gClass_nearline, 0, 0);
            this._action_GoogleStorageClasses_panel.Controls.Add(this._gClass_standard, 1, 1);
            this._action_GoogleStorageClasses_panel.Controls.Add(this._gClass_coldline, 1, 0);
            this._action_GoogleStorageClasses_panel.Controls.Add(this._gClass_multiRegional, 0, 1);
            this._action_GoogleStorageClasses_panel.Controls.Add(this._gClass_regional, 2, 0);
            this._action_GoogleStorageClasses_panel.Controls.Add(this._gClass_durableReducedAvailability, 2, 1);
            this._action_GoogleStorageClasses_panel.Name = "_action_GoogleStorageClasses_panel";
            // 
            // _condition_NoncurrentTimeTransform_panel
            // 
            this._condition_NoncurrentTimeTransform_panel.Controls.Add(this._condition_NoncurrentTimeTransform_check);
            this._condition_NoncurrentTimeTransform_panel.Controls.Add(this._condition_NoncurrentTimeTransform_age);
            resources.ApplyResources(this._condition_NoncurrentTimeTransform_panel, "_condition_NoncurrentTimeTransform_panel");
            this._condition_NoncurrentTimeTransform_panel.Name = "_condition_NoncurrentTimeTransform_panel";
            // 
            // _condition_NoncurrentTimeTransform_check
            // 
            resources.ApplyResources(this._condition_NoncurrentTimeTransform_check, "_condition_NoncurrentTimeTransform_check");
            this._condition_NoncurrentTimeTransform_check.Name = "_condition_NoncurrentTimeTransform_check";
            this._condition_NoncurrentTimeTransform_check.UseVisualStyleBackColor = true;
            this._condition_NoncurrentTimeTransform_check.CheckedChanged += new System.EventHandler(this._onConditionNoncurrentTimeTransform_Checked);
            // 
            // _condition_NoncurrentTimeTransform_age
            // 
            resources.ApplyResources(this._condition_NoncurrentTimeTransform_age, "_condition_NoncurrentTimeTransform_age");
            this._condition_NoncurrentTimeTransform_age.Name = "_condition_NoncurrentTimeTransform_age";
            this._condition_NoncurrentTimeTransform_age.ValueChanged += new System.EventHandler(this._onFormatChanged);
            // 
            // _main_optionsPanel
            // 
            resources.ApplyResources(this._main_optionsPanel, "_main_optionsPanel");
            this._main_optionsPanel.Controls.Add(this._storage_class_combo, 1, 1);
            this._main_optionsPanel.Controls.Add(this._annotation_delete, 0, 0);
            this._main_optionsPanel.Controls.Add(this._annotation_transform, 0, 1);
            this._main_optionsPanel.Name = "_main_optionsPanel";
            // 
            // _storage_class_combo
            // 
            resources.ApplyResources(this._storage_class_combo, "_storage_class_combo");
            this._storage_class_combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._storage_class_combo.FormattingEnabled = true;
            this._storage_class_combo.Name = "_storage_class_combo";
            this._storage_class_combo.SelectedIndexChanged += new System.EventHandler(this._onFormatChanged);
            // 
            // _annotation_delete
            // 
            resources.ApplyResources(this._annotation_delete, "_annotation_delete");
            this._annotation_delete.Name = "_annotation_delete";
            this._annotation_delete.TabStop = true;
            this._annotation_delete.UseVisualStyleBackColor = true;
            this._annotation_delete.CheckedChanged += new System.EventHandler(this._onActionChecked);
            // 
            // _annotation_transform
            // 
            resources.ApplyResources(this._annotation_transform, "_annotation_transform");
            this._annotation_transform.Name = "_annotation_transform";
            this._annotation_transform.TabStop = true;
            this._annotation_transform.UseVisualStyleBackColor = true;
            this._annotation_transform.CheckedChanged += new System.EventHandler(this._onActionChecked);
            // 
            // ObjectLifecycleRuleDlg
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._form_policyView);
            this.Name = "ObjectLifecycleRuleDlg";
            this.Controls.SetChildIndex(this._form_policyView, 0);
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.ButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._action_age_value)).EndInit();
            this._form_policyView.ResumeLayout(false);
            this._form_policyView.PerformLayout();
            this._action_panel.ResumeLayout(false);
            this._action_panel.PerformLayout();
            this._action_transform_panel.ResumeLayout(false);
            this._action_transform_panel.PerformLayout();
            this._action_GoogleStorageClasses_panel.ResumeLayout(false);
            this._action_GoogleStorageClasses_panel.PerformLayout();
            this._condition_NoncurrentTimeTransform_panel.ResumeLayout(false);
            this._condition_NoncurrentTimeTransform_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._condition_NoncurrentTimeTransform_age)).EndInit();
            this._main_optionsPanel.ResumeLayout(false);
            this._main_optionsPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox[] _gClass_groups;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NumericUpDown _action_age_value;
        private System.Windows.Forms.Label _age_label;
        private System.Windows.Forms.CheckBox _condition_age;
        private System.Windows.Forms.CheckBox _condition_creation;
        private System.Windows.Forms.DateTimePicker _action_createdBefore_value;
        private System.Windows.Forms.CheckBox _condition_class;
        private System.Windows.Forms.CheckBox _gClass_nearline;
        private System.Windows.Forms.CheckBox _gClass_multiRegional;
        private System.Windows.Forms.CheckBox _gClass_regional;
        private System.Windows.Forms.CheckBox _gClass_coldline;
        private System.Windows.Forms.CheckBox _gClass_standard;
        private System.Windows.Forms.CheckBox _gClass_durableReducedAvailability;
        private System.Windows.Forms.TableLayoutPanel _form_policyView;
        private System.Windows.Forms.FlowLayoutPanel _action_panel;
        private System.Windows.Forms.FlowLayoutPanel _action_transform_panel;
        private System.Windows.Forms.TableLayoutPanel _main_optionsPanel;
        private System.Windows.Forms.TableLayoutPanel _action_GoogleStorageClasses_panel;
        private System.Windows.Forms.FlowLayoutPanel _condition_NoncurrentTimeTransform_panel;
        private System.Windows.Forms.CheckBox _condition_NoncurrentTimeTransform_check;
        private System.Windows.Forms.NumericUpDown _condition_NoncurrentTimeTransform_age;
        private System.Windows.Forms.CheckBox _condition_tagsUnset;
        private System.Windows.Forms.Label _age_note;
        private System.Windows.Forms.ComboBox _storage_class_combo;
        private System.Windows.Forms.RadioButton _annotation_delete;
        private System.Windows.Forms.RadioButton _annotation_transform;
        private System.Windows.Forms.Label _note_allFile;
    }
}
