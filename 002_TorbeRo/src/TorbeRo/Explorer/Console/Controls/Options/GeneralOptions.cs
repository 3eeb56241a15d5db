/*
 * A settings page that copies general options from OptionsFactory.Factory.Serializer into check
 * boxes, a tray-mode combo box and a pair of master password boxes, and writes them back. The
 * constructor builds the controls and fills the combo box. PreInit then loads the stored values
 * into the controls. Apply validates the password fields, throws before writing anything if they
 * are invalid, and otherwise stores every value. SetMasterPassword is called only when the enabled
 * state or the password text differs from what is stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Controls;
using Localization;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class GeneralOptions : BaseOptions
    {
        private const string BogusPassword = @"***";

        private IContainer components;
        private BucketLocationControl bucketLocation;
        private CheckBox chkAskBeforeClosingTab;
        private CheckBox chkCheckForNewVersion;
        private Label labelShowInTray;
        private CheckBox checkBoxMasterPassword;
        private Label labelMasterPassword;
        private TextBox textBoxMasterPassword;
        private TextBox textBoxMasterPasswordConfirm;
        private Label labelMasterPasswordConfirm;
        private NoteControl noteMasterPassword;
        private CheckBox checkBoxDontShowConfirmationCopyMove;
        private ComboBox cmbShowInTray;
        private NoteControl noteTray;
        private CheckBox checkBoxDontShowHiddenFilesAndFolders;
        private CheckBox checkBoxDelToBin;

        public GeneralOptions()
        {
            InitializeComponent();

            LoadShowInTrayItems();

            // When IsCustomProduct returns true, this check box is hidden. Apply still saves its
            // Checked state.
            chkCheckForNewVersion.Visible = !LicenseManager2<ProductLicense>.IsCustomProduct();
        }

        /// <summary>
        /// The stored values overwrite the control state. Setting checkBoxMasterPassword.Checked
        /// raises CheckedChanged if the value changes, which enables or disables the password
        /// fields to match. The password boxes are filled only when the master password is in use.
        /// </summary>
        public override void PreInit()
        {
            bucketLocation.SetDefaults();
            chkAskBeforeClosingTab.Checked = OptionsFactory.Factory.Serializer.GeneralOptions.AskBeforeClosingTab;
            chkCheckForNewVersion.Checked = OptionsFactory.Factory.Serializer.GeneralOptions.CheckForNewVersion;
            SelectTrayMode(OptionsFactory.Factory.Serializer.GeneralOptions.ShowInTray);
            checkBoxMasterPassword.Checked = OptionsFactory.Factory.Serializer.GeneralOptions.UseMasterPassword;
            checkBoxDontShowConfirmationCopyMove.Checked = OptionsFactory.Factory.Serializer.GeneralOptions.DontAksBeforeCopyMove;
            checkBoxDontShowHiddenFilesAndFolders.Checked = OptionsFactory.Factory.Serializer.GeneralOptions.DontShowHiddenFilesAndFolder;
            checkBoxDelToBin.Checked = OptionsFactory.Factory.Serializer.GeneralOptions.DeleteToRecycleBin;
            if (checkBoxMasterPassword.Checked)
            {
                textBoxMasterPassword.Text = OptionsFactory.Factory.Serializer.GetMasterPassword();
                textBoxMasterPasswordConfirm.Text = OptionsFactory.Factory.Serializer.GetMasterPassword();
            }
        }

        /// <summary>
        /// The order of the items sets the order of the drop-down list. The combo box shows each
        /// item through ShowInTrayItem.ToString.
        /// </summary>
        private void LoadShowInTrayItems()
        {
            cmbShowInTray.Items.Clear();
            cmbShowInTray.Items.Add(new ShowInTrayItem(Resources.strNever, ShowInSystemTray.Never));
            cmbShowInTray.Items.Add(new ShowInTrayItem(Resources.strOnlyWhenMinimized, ShowInSystemTray.OnlyWhenMinimized));
            cmbShowInTray.Items.Add(new ShowInTrayItem(Resources.strAlways, ShowInSystemTray.Always));
        }

        /// <summary>
        /// Both properties return true unconditionally, whatever the user has edited.
        /// </summary>
        public override bool IsInit => true;
        public override bool IsChanged => true;

        /// <summary>
        /// Both checks come before any write, so a failed validation leaves the stored options
        /// unchanged. For example, with the box checked, a password of "abc" and a confirmation of
        /// "abd" make Apply throw strPasswordsDoNotMatch. The comparison is ordinal and
        /// case-sensitive.
        /// </summary>
        public override bool Apply()
        {
            if (checkBoxMasterPassword.Checked && String.IsNullOrEmpty(textBoxMasterPassword.Text))
            {
                throw new Exception(Resources.strErrorMasterPassword);
            }
            
            if (checkBoxMasterPassword.Checked && !String.Equals(textBoxMasterPassword.Text, textBoxMasterPasswordConfirm.Text))
            {
                throw new Exception(Resources.strPasswordsDoNotMatch);
            }

            bucketLocation.Apply();

            OptionsFactory.Factory.Serializer.GeneralOptions.AskBeforeClosingTab = chkAskBeforeClosingTab.Checked;
            OptionsFactory.Factory.Serializer.GeneralOptions.CheckForNewVersion = chkCheckForNewVersion.Checked;
            OptionsFactory.Factory.Serializer.GeneralOptions.ShowInTray = GetSelectedTrayMode();
            OptionsFactory.Factory.Serializer.GeneralOptions.DontAksBeforeCopyMove = checkBoxDontShowConfirmationCopyMove.Checked;
            OptionsFactory.Factory.Serializer.GeneralOptions.DontShowHiddenFilesAndFolder = checkBoxDontShowHiddenFilesAndFolders.Checked;
            OptionsFactory.Factory.Serializer.GeneralOptions.DeleteToRecycleBin = checkBoxDelToBin.Checked;

            // UseMasterPassword still holds the stored value here because nothing above assigns
            // it. Turning the option on passes the typed text, and turning it off passes null. If
            // the option stays on, the password is reset only when the typed text differs from the
            // stored one. Otherwise no call is made.
            if (checkBoxMasterPassword.Checked != OptionsFactory.Factory.Serializer.GeneralOptions.UseMasterPassword)
            {
                OptionsFactory.Factory.Serializer.SetMasterPassword
                    (checkBoxMasterPassword.Checked ? textBoxMasterPassword.Text : null);
            }
            else if (checkBoxMasterPassword.Checked && !String.Equals(OptionsFactory.Factory.Serializer.GetMasterPassword()
                    , textBoxMasterPassword.Text))
            {
                OptionsFactory.Factory.Serializer.SetMasterPassword(textBoxMasterPassword.Text);
            }

            return true;
        }

        /// <summary>
        /// Pairs the label shown in the combo box with the tray mode it stands for.
        /// </summary>
        private class ShowInTrayItem
        {
            private string label;
            private TorbeRo.Base.Options.ShowInSystemTray showInTray;

            public ShowInTrayItem(string label, TorbeRo.Base.Options.ShowInSystemTray showInTray)
            {
                Label = label;
                SetMode(showInTray);
            }

            private string Label { get => label; set => label = value; }

            public TorbeRo.Base.Options.ShowInSystemTray GetMode() { return showInTray; }

            public void SetMode(TorbeRo.Base.Options.ShowInSystemTray value) { showInTray = value; }

            public override string ToString()
            {
                return Label;
            }
        }

        #region Other events

        /// <summary>
        /// When nothing is selected, SelectedItem is null and the method returns Never.
        /// </summary>
        protected ShowInSystemTray GetSelectedTrayMode()
        {
            ShowInTrayItem item = cmbShowInTray.SelectedItem as ShowInTrayItem;
            if (item != null)
            {
                return item.GetMode();
            }
            return ShowInSystemTray.Never;
        }

        /// <summary>
        /// Selects the first item whose mode matches. If no item matches, the current selection is
        /// left as it is.
        /// </summary>
        protected void SelectTrayMode(ShowInSystemTray value)
        {
            foreach (ShowInTrayItem item in cmbShowInTray.Items)
            {
                if (item.GetMode() == value)
                {
                    cmbShowInTray.SelectedItem = item;
                    return;
                }
            }
        }


        /// <summary>
        /// Keeps both labels and both text boxes enabled exactly when the check box is checked. The
        /// handler is attached in InitializeComponent.
        /// </summary>
        private void CheckBoxMasterPassword_CheckedChanged(object sender, EventArgs e)
        {
            labelMasterPassword.Enabled = labelMasterPasswordConfirm.Enabled = textBoxMasterPasswordConfirm.Enabled = textBoxMasterPassword.Enabled = checkBoxMasterPassword.Checked;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their localized resources and names, and adds them to the
        /// page. Each SetChildIndex call moves a control to index 0, so the control handled last
        /// ends up frontmost. The list includes iconPicture, titleLabel and descriptionLabel, which
        /// this class does not declare.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GeneralOptions));
            bucketLocation = new BucketLocationControl();
            chkAskBeforeClosingTab = new CheckBox();
            chkCheckForNewVersion = new CheckBox();
            labelShowInTray = new Label();
            checkBoxMasterPassword = new CheckBox();
            labelMasterPassword = new Label();
            textBoxMasterPassword = new TextBox();
            textBoxMasterPasswordConfirm = new TextBox();
            labelMasterPasswordConfirm = new Label();
            noteMasterPassword = new NoteControl();
            checkBoxDontShowConfirmationCopyMove = new CheckBox();
            cmbShowInTray = new ComboBox();
            noteTray = new NoteControl();
            checkBoxDontShowHiddenFilesAndFolders = new CheckBox();
            checkBoxDelToBin = new CheckBox();
            ((ISupportInitialize)iconPicture).BeginInit();
            SuspendLayout();

            resources.ApplyResources(titleLabel, StringTable.CachedString9());

            resources.ApplyResources(descriptionLabel, StringTable.nw());

            resources.ApplyResources(bucketLocation, StringTable.aeR());
            bucketLocation.Name = StringTable.aeR();

            resources.ApplyResources(chkAskBeforeClosingTab, StringTable.aer());
            chkAskBeforeClosingTab.Name = StringTable.aer();
            chkAskBeforeClosingTab.UseVisualStyleBackColor = true;

            resources.ApplyResources(chkCheckForNewVersion, StringTable.aeS());
            chkCheckForNewVersion.Name = StringTable.aeS();
            chkCheckForNewVersion.UseVisualStyleBackColor = true;

            resources.ApplyResources(labelShowInTray, StringTable.aes());
            labelShowInTray.Name = StringTable.aes();

            resources.ApplyResources(checkBoxMasterPassword, StringTable.aeT());
            checkBoxMasterPassword.Name = StringTable.aeT();
            checkBoxMasterPassword.UseVisualStyleBackColor = true;
            checkBoxMasterPassword.CheckedChanged += new EventHandler(CheckBoxMasterPassword_CheckedChanged);

            resources.ApplyResources(labelMasterPassword, StringTable.aet());
            labelMasterPassword.Name = StringTable.aet();

            resources.ApplyResources(textBoxMasterPassword, StringTable.sX());
            textBoxMasterPassword.Name = StringTable.sX();

            resources.ApplyResources(textBoxMasterPasswordConfirm, StringTable.CachedString83());
            textBoxMasterPasswordConfirm.Name = StringTable.CachedString83();

            resources.ApplyResources(labelMasterPasswordConfirm, StringTable.CachedString84());
            labelMasterPasswordConfirm.Name = StringTable.CachedString84();

            noteMasterPassword.BackColor = Color.Transparent;
            resources.ApplyResources(noteMasterPassword, StringTable.aeU());
            noteMasterPassword.Name = StringTable.aeU();
            noteMasterPassword.TabStop = false;

            resources.ApplyResources(checkBoxDontShowConfirmationCopyMove, StringTable.aeu());
            checkBoxDontShowConfirmationCopyMove.Name = StringTable.aeu();
            checkBoxDontShowConfirmationCopyMove.UseVisualStyleBackColor = true;

            resources.ApplyResources(cmbShowInTray, StringTable.aeV());
            cmbShowInTray.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbShowInTray.FormattingEnabled = true;
            cmbShowInTray.Name = StringTable.aeV();

            noteTray.BackColor = Color.Transparent;
            resources.ApplyResources(noteTray, StringTable.aev());
            noteTray.Name = StringTable.aev();
            noteTray.TabStop = false;

            resources.ApplyResources(checkBoxDontShowHiddenFilesAndFolders, StringTable.aeW());
            checkBoxDontShowHiddenFilesAndFolders.Name = StringTable.aeW();
            checkBoxDontShowHiddenFilesAndFolders.UseVisualStyleBackColor = true;

            resources.ApplyResources(checkBoxDelToBin, StringTable.aew());
            checkBoxDelToBin.Name = StringTable.aew();
            checkBoxDelToBin.UseVisualStyleBackColor = true;

            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(checkBoxDelToBin);
            Controls.Add(checkBoxDontShowHiddenFilesAndFolders);
            Controls.Add(noteTray);
            Controls.Add(cmbShowInTray);
            Controls.Add(checkBoxDontShowConfirmationCopyMove);
            Controls.Add(noteMasterPassword);
            Controls.Add(textBoxMasterPasswordConfirm);
            Controls.Add(labelMasterPasswordConfirm);
            Controls.Add(textBoxMasterPassword);
            Controls.Add(labelMasterPassword);
            Controls.Add(checkBoxMasterPassword);
            Controls.Add(labelShowInTray);
            Controls.Add(chkCheckForNewVersion);
            Controls.Add(bucketLocation);
            Controls.Add(chkAskBeforeClosingTab);
            resources.ApplyResources(this, StringTable.CachedString7());
            Name = StringTable.aeX();
            Controls.SetChildIndex(chkAskBeforeClosingTab, 0);
            Controls.SetChildIndex(bucketLocation, 0);
            Controls.SetChildIndex(iconPicture, 0);
            Controls.SetChildIndex(descriptionLabel, 0);
            Controls.SetChildIndex(titleLabel, 0);
            Controls.SetChildIndex(chkCheckForNewVersion, 0);
            Controls.SetChildIndex(labelShowInTray, 0);
            Controls.SetChildIndex(checkBoxMasterPassword, 0);
            Controls.SetChildIndex(labelMasterPassword, 0);
            Controls.SetChildIndex(textBoxMasterPassword, 0);
            Controls.SetChildIndex(labelMasterPasswordConfirm, 0);
            Controls.SetChildIndex(textBoxMasterPasswordConfirm, 0);
            Controls.SetChildIndex(noteMasterPassword, 0);
            Controls.SetChildIndex(checkBoxDontShowConfirmationCopyMove, 0);
            Controls.SetChildIndex(cmbShowInTray, 0);
            Controls.SetChildIndex(noteTray, 0);
            Controls.SetChildIndex(checkBoxDontShowHiddenFilesAndFolders, 0);
            Controls.SetChildIndex(checkBoxDelToBin, 0);
            ((ISupportInitialize)iconPicture).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
