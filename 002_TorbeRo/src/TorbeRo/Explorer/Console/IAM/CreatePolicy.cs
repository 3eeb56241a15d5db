/*
 * Extends the CreateGroup dialog with a choice of target: either an access key or an existing
 * policy, picked by radio button from one of two image combo boxes. Callers fill the combos with
 * SetAccessKeys and SetPolicies, may preselect an entry with SelectAccessKey or SelectPolicy, and
 * read the choice back with GetSelectedAccessKey or GetSelectedPolicy. Those getters map the
 * selected name back to the stored object. Validation first checks that the active combo has a
 * selection.
 */
using TorbeRo.Explorer.Console.Properties;
using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.IAM
{
    public class CreatePolicy : CreateGroup
    {
        /// <summary>
        /// These lists are kept from the setters so a selected combo name can be mapped back to its
        /// object.
        /// </summary>
        private List<AccessKey> currentAccessKeys;
        private List<IamPolicy> currentPolicies;
        private IContainer components;
        private RadioButton rbPolicies;
        private RadioButton rbAccessKeys;
        private ComboBoxEx cbAccessKeys;
        private ComboBoxEx cbPolicies;
        private ImageList imageList;
        private Label lblTarget;

        public void SetPolicies(List<IamPolicy> policies)
        {
            // A null list is stored but leaves the combo as it was; otherwise the combo is
            // refilled using image 1 and its first entry is selected.
            currentPolicies = policies;
            if (policies == null)
                return;

            cbPolicies.ClearItems();
            foreach (var policy in policies)
            {
                cbPolicies.AddItem(policy.Name(), 1);
            }
            if (cbPolicies.Items.Count > 0)
                cbPolicies.SelectedIndex = 0;
        }

        public void SelectPolicy(IamPolicy policy)
        {
            if (policy == null)
                return;

            // The radio switches even when no entry matches; the match is an exact, case-sensitive
            // comparison of the combo item with the name.
            rbPolicies.Checked = true;
            for (int i = 0; i < cbPolicies.Items.Count; i++)
            {
                if (Equals(cbPolicies.Items[i], policy.Name()))
                {
                    cbPolicies.SelectedIndex = i;
                    return;
                }
            }
        }

        public IamPolicy GetSelectedPolicy()
        {
            // Returns null whenever access-key mode is on, whatever the policy combo holds.
            if (!rbPolicies.Checked)
                return null;

            // The lookup ignores case, so with policies named "Read" and "read" the first one in
            // list order wins.
            var policyName = cbPolicies.SelectedItem.ToString();
            foreach (var policy in currentPolicies)
            {
                if (policyName.Equals(policy.Name(), StringComparison.InvariantCultureIgnoreCase))
                {
                    return policy;
                }
            }

            return null;
        }

        public void SetAccessKeys(List<AccessKey> accessKeys)
        {
            currentAccessKeys = accessKeys;
            if (accessKeys == null)
                return;

            cbAccessKeys.ClearItems();
            foreach (var accessKey in accessKeys)
            {
                // Access keys use image 0 and policies use image 1 of the shared image list.
                cbAccessKeys.AddItem(accessKey.Name(), 0);
            }
            if (cbAccessKeys.Items.Count > 0)
                cbAccessKeys.SelectedIndex = 0;
        }

        public void SelectAccessKey(AccessKey accessKey)
        {
            if (accessKey == null)
                return;

            rbAccessKeys.Checked = true;
            for (int i = 0; i < cbAccessKeys.Items.Count; i++)
            {
                if (Equals(cbAccessKeys.Items[i], accessKey.Name()))
                {
                    cbAccessKeys.SelectedIndex = i;
                    return;
                }
            }
        }

        public AccessKey GetSelectedAccessKey()
        {
            if (!rbAccessKeys.Checked)
                return null;

            // Mapped the same way as GetSelectedPolicy: null unless access-key mode is on, and
            // otherwise a case-insensitive name match.
            var accessKeyName = cbAccessKeys.SelectedItem.ToString();
            foreach (var accessKey in currentAccessKeys)
            {
                if (accessKeyName.Equals(accessKey.Name(), StringComparison.InvariantCultureIgnoreCase))
                {
                    return accessKey;
                }
            }

            return null;
        }

        public bool IsAccessKeyModeSelected()
        {
            return rbAccessKeys.Checked;
        }

        protected override string GetErrorString()
        {
            // Checks the active mode's combo first; the inherited name check runs only once an
            // item is selected.
            if ((rbAccessKeys.Checked ? cbAccessKeys : cbPolicies).SelectedItem == null)
                return Resources.strSpecifyUserOrGroupForPolicy;

            return base.GetErrorString();
        }

        public CreatePolicy()
        {
            InitializeComponent();
        }

        private void rbPolicies_CheckedChanged(object sender, EventArgs e)
        {
            // Only rbPolicies is wired to this handler, but checking either radio clears the
            // other, so it runs on every switch and shows only the active combo.
            cbPolicies.Enabled = rbPolicies.Checked;
            cbPolicies.Visible = rbPolicies.Checked;
            cbAccessKeys.Enabled = rbAccessKeys.Checked;
            cbAccessKeys.Visible = rbAccessKeys.Checked;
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
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(CreatePolicy));
            rbPolicies = new RadioButton();
            rbAccessKeys = new RadioButton();
            cbAccessKeys = new ComboBoxEx();
            imageList = new ImageList(components);
            cbPolicies = new ComboBoxEx();
            lblTarget = new Label();
            ((ISupportInitialize)IconPicture).BeginInit();
            SuspendLayout();
            resources.ApplyResources(NameLabel, StringTable.NameLabelKey());
            resources.ApplyResources(NameTextBox, StringTable.NameTextBoxKey());
            IconPicture.Image = Resources.policy_32;
            resources.ApplyResources(TitleLabel, StringTable.CachedString9());
            resources.ApplyResources(DescriptionLabel, StringTable.DescriptionLabelKey());
            resources.ApplyResources(btnCancel, StringTable.GetString434());
            resources.ApplyResources(btnOK, StringTable.GetString435());
            resources.ApplyResources(bottomLine, StringTable.GetString436());
            resources.ApplyResources(rbPolicies, StringTable.PoliciesRadioName());
            rbPolicies.Name = StringTable.PoliciesRadioName();
            rbPolicies.UseVisualStyleBackColor = true;
            rbPolicies.CheckedChanged += rbPolicies_CheckedChanged;
            resources.ApplyResources(rbAccessKeys, StringTable.AccessKeysRadioName());
            rbAccessKeys.Checked = true;
            rbAccessKeys.Name = StringTable.AccessKeysRadioName();
            rbAccessKeys.TabStop = true;
            rbAccessKeys.UseVisualStyleBackColor = true;
            cbAccessKeys.DrawMode = DrawMode.OwnerDrawFixed;
            cbAccessKeys.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAccessKeys.FormattingEnabled = true;
            cbAccessKeys.SetImageList(imageList);
            resources.ApplyResources(cbAccessKeys, StringTable.AccessKeysComboName());
            cbAccessKeys.Name = StringTable.AccessKeysComboName();
            imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.GetString586());
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, StringTable.GetString613());
            imageList.Images.SetKeyName(1, StringTable.GetString614());
            cbPolicies.DrawMode = DrawMode.OwnerDrawFixed;
            cbPolicies.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(cbPolicies, StringTable.PoliciesComboName());
            cbPolicies.FormattingEnabled = true;
            cbPolicies.SetImageList(imageList);
            cbPolicies.Name = StringTable.PoliciesComboName();
            resources.ApplyResources(lblTarget, StringTable.GetString486());
            lblTarget.Name = StringTable.GetString486();
            resources.ApplyResources(this, StringTable.CachedString7());
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lblTarget);
            Controls.Add(cbPolicies);
            Controls.Add(cbAccessKeys);
            Controls.Add(rbAccessKeys);
            Controls.Add(rbPolicies);
            FormBorderStyle = FormBorderStyle.Sizable;
            Name = StringTable.CreatePolicyName();
            SetHeaderText(resources.GetString(StringTable.CreatePolicyHeaderKey()));
            Controls.SetChildIndex(HintLabel, 0);
            Controls.SetChildIndex(NameHintLabel, 0);
            Controls.SetChildIndex(TitleLabel, 0);
            Controls.SetChildIndex(DescriptionLabel, 0);
            Controls.SetChildIndex(IconPicture, 0);
            Controls.SetChildIndex(NameTextBox, 0);
            Controls.SetChildIndex(NameLabel, 0);
            Controls.SetChildIndex(rbPolicies, 0);
            Controls.SetChildIndex(rbAccessKeys, 0);
            Controls.SetChildIndex(cbAccessKeys, 0);
            Controls.SetChildIndex(cbPolicies, 0);
            Controls.SetChildIndex(lblTarget, 0);
            ((ISupportInitialize)IconPicture).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
