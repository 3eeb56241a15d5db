/*
 * Lets the user edit the copy/move settings held in
 * OptionsFactory.Factory.Serializer.CopyMoveOptions: the overwrite action, permission inheritance,
 * completion thresholds and keep-existing flags. The constructor builds the controls and fills
 * both combo boxes. PreInit then copies the stored settings into the controls, and Apply writes
 * the controls back into the same object. Each combo entry is a small private item class that
 * pairs display text with an enum value, and the helper methods map between the enum and the
 * selected item. Two CheckedChanged handlers keep each threshold up-down enabled only while its
 * check box is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using TorbeRo.Explorer.Console.Options;
using TorbeRo.Base.Options;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class CopyMoveOptions : BaseOptions
    {
        #region fields
        private Label                   overwriteLabel;
        private Panel                   permissionsPanel;
        private Label                   permissionsLabel;
        private Shared.Controls.NoteControl permissionsNote;
        private ComboBox                overwriteCombo;
        private ComboBox                permissionsCombo;
        protected Label                 HeadersHint;
        protected Label                 BytesHint;
        private TableLayoutPanel        overwriteTable;
        private TableLayoutPanel        mainTable;
        private TableLayoutPanel        headersTable;
        private CheckBox                doNotChangeExistingCheck;
        private CheckBox                bytesThresholdCheck;
        private NumericUpDown           bytesThresholdUpDown;
        private NumericUpDown           countThresholdUpDown;
        private CheckBox                countThresholdCheck;
        private Shared.Controls.NoteControl thresholdNote;
        private TableLayoutPanel        thresholdTable;
        private CheckBox                keepHeadersCheck;
        private Label                   headersLabel;
        private Label                   bytesLabel;
        private TableLayoutPanel        bytesTable;
        private CheckBox                keepPermissionsCheck;

        private IContainer components;
        #endregion

        #region construction

        public CopyMoveOptions()
        {
            InitializeComponent();

            // In edition B the headers and bytes hint tables are hidden, and the margins of the
            // permissions panel and keep-headers check are zeroed so that no gap is left where
            // those rows were.
            if (EditionFeatures.IsEditionB())
            {
                headersTable.Visible = false;
                bytesTable.Visible = false;

                permissionsPanel.Margin = new Padding(0);
                keepHeadersCheck.Margin = new Padding(0);
            }

            // Note controls
            permissionsNote.NoteText = Properties.Resources.strNotePermissionInheritance;

            // The combos must be filled before PreInit runs, because SetOverwriteAction and
            // SetPermissionsInheritance can only select an entry that is already in Items.
            FillOverwriteActions();
            FillPermissionsInheritance();
        }

        /// <summary>
        /// The list is cleared first, so calling this again does not add the three entries twice.
        /// </summary>
        private void FillOverwriteActions()
        {
            overwriteCombo.Items.Clear();

            overwriteCombo.Items.Add(new OverwriteItem(Properties.Resources.strAksEveryTime, OverwriteAction.AskAlways));
            overwriteCombo.Items.Add(new OverwriteItem(Properties.Resources.strOverwriteExistingFiles, OverwriteAction.AlwaysOverwrite));
            overwriteCombo.Items.Add(new OverwriteItem(Properties.Resources.strSkipExistingFiles, OverwriteAction.AlwaysSkip));
        }

        private void FillPermissionsInheritance()
        {
            permissionsCombo.Items.Clear();

            permissionsCombo.Items.Add(new InheritanceItem(Properties.Resources.strDoNotInherit, PermissionsInheritance.DoNotInherit));
            permissionsCombo.Items.Add(new InheritanceItem(Properties.Resources.strInheritCloudFront, PermissionsInheritance.OnlyForCloudFront));
            permissionsCombo.Items.Add(new InheritanceItem(Properties.Resources.strInheritPermissions, PermissionsInheritance.InheritAll));
        }

        /// <summary>
        /// Преинициализация
        /// </summary>
        public override void PreInit()
        {
            #region Copy/Move options

            // Values are written into controls that already exist. The designer starts both
            // threshold checks as ticked, so a stored false fires CheckedChanged and disables the
            // matching up-down. A stored true changes nothing and leaves it enabled.
            SetOverwriteAction(OptionsFactory.Factory.Serializer.CopyMoveOptions.OverwriteAction);
            SetPermissionsInheritance(OptionsFactory.Factory.Serializer.CopyMoveOptions.PermissionsInheritance);
            doNotChangeExistingCheck.Checked = OptionsFactory.Factory.Serializer.CopyMoveOptions.DoNotChangePermissionsForExisting;

            countThresholdCheck.Checked = OptionsFactory.Factory.Serializer.CopyMoveOptions.AllowCountThreshold;
            bytesThresholdCheck.Checked = OptionsFactory.Factory.Serializer.CopyMoveOptions.AllowBytesThreshold;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside its Minimum..Maximum,
            // so stored thresholds must lie within 1 to 100000.
            countThresholdUpDown.Value = OptionsFactory.Factory.Serializer.CopyMoveOptions.CommandCompletedCountThreshold;
            bytesThresholdUpDown.Value = OptionsFactory.Factory.Serializer.CopyMoveOptions.CommandCompletedMBytesThreshold;

            keepHeadersCheck.Checked = OptionsFactory.Factory.Serializer.CopyMoveOptions.KeepExistingHeaders;
            keepPermissionsCheck.Checked = OptionsFactory.Factory.Serializer.CopyMoveOptions.KeepExistingPemissionsOnCloudCopy;
            #endregion
        }

        #endregion


        /// <summary>
        /// Reads the chosen overwrite action from the combo. If nothing is selected, for example
        /// when SetOverwriteAction found no match on a fresh control, it falls back to AskAlways.
        /// </summary>
        protected OverwriteAction OnChanged()
        {
            OverwriteItem item = overwriteCombo.SelectedItem as OverwriteItem;
            if (item != null)
            {
                return item.GetAction();
            }

            return OverwriteAction.AskAlways;
        }

        /// <summary>
        /// A linear search of the combo items. If no item carries the value, the current selection
        /// is left as it was.
        /// </summary>
        protected void SetOverwriteAction(OverwriteAction value)
        {
            foreach (OverwriteItem cbox in overwriteCombo.Items)
            {
                if (cbox.GetAction() == value)
                {
                    overwriteCombo.SelectedItem = cbox;
                    return;
                }
            }
        }

        /// <summary>
        /// Reads the chosen inheritance mode from permissionsCombo, falling back to DoNotInherit
        /// when nothing is selected.
        /// </summary>
        protected PermissionsInheritance Load()
        {
            InheritanceItem item = permissionsCombo.SelectedItem as InheritanceItem;
            if (item != null)
            {
                return item.GetInheritance();
            }

            return PermissionsInheritance.DoNotInherit;
        }

        /// <summary>
        /// If no item carries the value, the existing selection is kept.
        /// </summary>
        protected void SetPermissionsInheritance(PermissionsInheritance value)
        {
            foreach (InheritanceItem cbox in permissionsCombo.Items)
            {
                if (cbox.GetInheritance() == value)
                {
                    permissionsCombo.SelectedItem = cbox;
                    return;
                }
            }
        }

        #region BaseOptions

        /// <summary>
        /// Always reports the page as initialised.
        /// </summary>
        public override bool IsInit
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Always true, so callers that check IsChanged will call Apply every time.
        /// </summary>
        public override bool IsChanged
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Применение параметров
        /// </summary>
        public override bool Apply()
        {
            #region copyMove options
            // Writes every field back regardless of what was edited, and always returns true.
            OptionsFactory.Factory.Serializer.CopyMoveOptions.OverwriteAction = OnChanged();
            OptionsFactory.Factory.Serializer.CopyMoveOptions.PermissionsInheritance = Load();
            OptionsFactory.Factory.Serializer.CopyMoveOptions.DoNotChangePermissionsForExisting = doNotChangeExistingCheck.Checked;

            OptionsFactory.Factory.Serializer.CopyMoveOptions.AllowCountThreshold = countThresholdCheck.Checked;
            OptionsFactory.Factory.Serializer.CopyMoveOptions.AllowBytesThreshold = bytesThresholdCheck.Checked;
            // The up-down range of 1..100000 fits in int, so this cast never truncates. The
            // decimal values are whole numbers because the increments are 1 and 10.
            OptionsFactory.Factory.Serializer.CopyMoveOptions.CommandCompletedCountThreshold = (int)countThresholdUpDown.Value;
            OptionsFactory.Factory.Serializer.CopyMoveOptions.CommandCompletedMBytesThreshold = (int)bytesThresholdUpDown.Value;

            OptionsFactory.Factory.Serializer.CopyMoveOptions.KeepExistingHeaders = keepHeadersCheck.Checked;
            OptionsFactory.Factory.Serializer.CopyMoveOptions.KeepExistingPemissionsOnCloudCopy = keepPermissionsCheck.Checked;
            #endregion
            return true;
        }


        /// <summary>
        /// Tied to bytesThresholdCheck in InitializeComponent. Unticking it disables the megabyte
        /// up-down, but the value is still saved by Apply.
        /// </summary>
        private void MbyteThershold_CheckedChanged(object sender, EventArgs e)
        {
            bytesThresholdUpDown.Enabled = bytesThresholdCheck.Checked;
        }

        /// <summary>
        /// Same rule for the count threshold up-down.
        /// </summary>
        private void itemsThershold_CheckedChanged(object sender, EventArgs e)
        {
            countThresholdUpDown.Enabled = countThresholdCheck.Checked;
        }

        #region Dispose

        /// <summary>
        /// Disposes the designer component container only on an explicit dispose, then lets the
        /// base class release its own resources.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (isDisposing && (components != null))
                components.Dispose();
            base.Dispose(isDisposing);
        }

        #endregion
        #endregion
        #region designer

        /// <summary>
        /// Builds the layout. iconPicture, titleLabel and descriptionLabel are inherited controls.
        /// mainTable stacks overwrite, thresholds, headers hint, permissions, bytes hint and
        /// keep-headers in rows 0 to 5. BeginInit/EndInit on the up-downs defer the Value checks
        /// until Minimum and Maximum are set. The SetChildIndex calls leave mainTable at index 0,
        /// the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CopyMoveOptions));
            overwriteLabel = new Label();
            permissionsPanel = new Panel();
            keepPermissionsCheck = new CheckBox();
            doNotChangeExistingCheck = new CheckBox();
            permissionsCombo = new ComboBox();
            permissionsNote = new Shared.Controls.NoteControl();
            permissionsLabel = new Label();
            overwriteCombo = new ComboBox();
            bytesThresholdCheck = new CheckBox();
            bytesThresholdUpDown = new NumericUpDown();
            countThresholdUpDown = new NumericUpDown();
            countThresholdCheck = new CheckBox();
            thresholdNote = new Shared.Controls.NoteControl();
            keepHeadersCheck = new CheckBox();
            HeadersHint = new Label();
            headersLabel = new Label();
            BytesHint = new Label();
            bytesLabel = new Label();
            overwriteTable = new TableLayoutPanel();
            thresholdTable = new TableLayoutPanel();
            mainTable = new TableLayoutPanel();
            bytesTable = new TableLayoutPanel();
            headersTable = new TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)iconPicture).BeginInit();
            permissionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)bytesThresholdUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)countThresholdUpDown).BeginInit();
            overwriteTable.SuspendLayout();
            thresholdTable.SuspendLayout();
            mainTable.SuspendLayout();
            bytesTable.SuspendLayout();
            headersTable.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(iconPicture, global::Localization.StringTable.GetString624());
            resources.ApplyResources(titleLabel, global::Localization.StringTable.CachedString9());
            resources.ApplyResources(descriptionLabel, global::Localization.StringTable.nw());
            resources.ApplyResources(overwriteLabel, global::Localization.StringTable.aER());
            overwriteLabel.Name = global::Localization.StringTable.aER();
            resources.ApplyResources(permissionsPanel, global::Localization.StringTable.aEr());
            permissionsPanel.Controls.Add(keepPermissionsCheck);
            permissionsPanel.Controls.Add(doNotChangeExistingCheck);
            permissionsPanel.Controls.Add(permissionsCombo);
            permissionsPanel.Controls.Add(permissionsNote);
            permissionsPanel.Controls.Add(permissionsLabel);
            permissionsPanel.Name = global::Localization.StringTable.aEr();
            resources.ApplyResources(keepPermissionsCheck, global::Localization.StringTable.aES());
            keepPermissionsCheck.Name = global::Localization.StringTable.aES();
            keepPermissionsCheck.UseVisualStyleBackColor = true;
            resources.ApplyResources(doNotChangeExistingCheck, global::Localization.StringTable.aEs());
            doNotChangeExistingCheck.Name = global::Localization.StringTable.aEs();
            doNotChangeExistingCheck.UseVisualStyleBackColor = true;
            resources.ApplyResources(permissionsCombo, global::Localization.StringTable.aET());
            permissionsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            permissionsCombo.FormattingEnabled = true;
            permissionsCombo.Name = global::Localization.StringTable.aET();
            resources.ApplyResources(permissionsNote, global::Localization.StringTable.aEt());
            permissionsNote.BackColor = Color.Transparent;
            permissionsNote.Name = global::Localization.StringTable.aEt();
            permissionsNote.TabStop = false;
            resources.ApplyResources(permissionsLabel, global::Localization.StringTable.GetString486());
            permissionsLabel.Name = global::Localization.StringTable.GetString486();
            resources.ApplyResources(overwriteCombo, global::Localization.StringTable.aEU());
            overwriteCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            overwriteCombo.FormattingEnabled = true;
            overwriteCombo.Name = global::Localization.StringTable.aEU();
            resources.ApplyResources(bytesThresholdCheck, global::Localization.StringTable.aEu());
            bytesThresholdCheck.Checked = true;
            bytesThresholdCheck.CheckState = CheckState.Checked;
            bytesThresholdCheck.Name = global::Localization.StringTable.aEu();
            bytesThresholdCheck.UseVisualStyleBackColor = true;
            bytesThresholdCheck.CheckedChanged += new EventHandler(MbyteThershold_CheckedChanged);
            resources.ApplyResources(bytesThresholdUpDown, global::Localization.StringTable.aEV());
            bytesThresholdUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            bytesThresholdUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            bytesThresholdUpDown.Name = global::Localization.StringTable.aEV();
            bytesThresholdUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            resources.ApplyResources(countThresholdUpDown, global::Localization.StringTable.aEv());
            countThresholdUpDown.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            countThresholdUpDown.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            countThresholdUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            countThresholdUpDown.Name = global::Localization.StringTable.aEv();
            countThresholdUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            resources.ApplyResources(countThresholdCheck, global::Localization.StringTable.aEW());
            countThresholdCheck.Checked = true;
            countThresholdCheck.CheckState = CheckState.Checked;
            countThresholdCheck.Name = global::Localization.StringTable.aEW();
            countThresholdCheck.UseVisualStyleBackColor = true;
            countThresholdCheck.CheckedChanged += new EventHandler(itemsThershold_CheckedChanged);
            thresholdNote.BackColor = Color.Transparent;
            thresholdTable.SetColumnSpan(thresholdNote, 2);
            resources.ApplyResources(thresholdNote, global::Localization.StringTable.aEw());
            thresholdNote.Name = global::Localization.StringTable.aEw();
            thresholdNote.TabStop = false;
            resources.ApplyResources(keepHeadersCheck, global::Localization.StringTable.aEX());
            keepHeadersCheck.Name = global::Localization.StringTable.aEX();
            keepHeadersCheck.UseVisualStyleBackColor = true;
            resources.ApplyResources(HeadersHint, global::Localization.StringTable.aEx());
            HeadersHint.BorderStyle = BorderStyle.Fixed3D;
            HeadersHint.Name = global::Localization.StringTable.aEx();
            resources.ApplyResources(headersLabel, global::Localization.StringTable.aEY());
            headersLabel.Name = global::Localization.StringTable.aEY();
            resources.ApplyResources(BytesHint, global::Localization.StringTable.aEy());
            BytesHint.BorderStyle = BorderStyle.Fixed3D;
            BytesHint.Name = global::Localization.StringTable.aEy();
            resources.ApplyResources(bytesLabel, global::Localization.StringTable.aEZ());
            bytesLabel.Name = global::Localization.StringTable.aEZ();
            resources.ApplyResources(overwriteTable, global::Localization.StringTable.aEz());
            overwriteTable.Controls.Add(overwriteLabel, 0, 0);
            overwriteTable.Controls.Add(overwriteCombo, 1, 0);
            overwriteTable.Name = global::Localization.StringTable.aEz();
            resources.ApplyResources(thresholdTable, global::Localization.StringTable.aeA());
            thresholdTable.Controls.Add(bytesThresholdCheck, 0, 0);
            thresholdTable.Controls.Add(bytesThresholdUpDown, 1, 0);
            thresholdTable.Controls.Add(countThresholdCheck, 0, 1);
            thresholdTable.Controls.Add(countThresholdUpDown, 1, 1);
            thresholdTable.Controls.Add(thresholdNote, 0, 2);
            thresholdTable.Name = global::Localization.StringTable.aeA();
            resources.ApplyResources(mainTable, global::Localization.StringTable.CachedString78());
            mainTable.Controls.Add(bytesTable, 0, 4);
            mainTable.Controls.Add(keepHeadersCheck, 0, 5);
            mainTable.Controls.Add(headersTable, 0, 2);
            mainTable.Controls.Add(overwriteTable, 0, 0);
            mainTable.Controls.Add(thresholdTable, 0, 1);
            mainTable.Controls.Add(permissionsPanel, 0, 3);
            mainTable.Name = global::Localization.StringTable.CachedString78();
            resources.ApplyResources(bytesTable, global::Localization.StringTable.aea());
            bytesTable.Controls.Add(bytesLabel, 0, 0);
            bytesTable.Controls.Add(BytesHint, 1, 0);
            bytesTable.Name = global::Localization.StringTable.aea();
            resources.ApplyResources(headersTable, global::Localization.StringTable.aeB());
            headersTable.Controls.Add(headersLabel, 0, 0);
            headersTable.Controls.Add(HeadersHint, 1, 0);
            headersTable.Name = global::Localization.StringTable.aeB();
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(mainTable);
            resources.ApplyResources(this, global::Localization.StringTable.CachedString7());
            Name = global::Localization.StringTable.aeb();
            Controls.SetChildIndex(iconPicture, 0);
            Controls.SetChildIndex(descriptionLabel, 0);
            Controls.SetChildIndex(titleLabel, 0);
            Controls.SetChildIndex(mainTable, 0);
            ((System.ComponentModel.ISupportInitialize)iconPicture).EndInit();
            permissionsPanel.ResumeLayout(false);
            permissionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)bytesThresholdUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)countThresholdUpDown).EndInit();
            overwriteTable.ResumeLayout(false);
            overwriteTable.PerformLayout();
            thresholdTable.ResumeLayout(false);
            thresholdTable.PerformLayout();
            mainTable.ResumeLayout(false);
            mainTable.PerformLayout();
            bytesTable.ResumeLayout(false);
            bytesTable.PerformLayout();
            headersTable.ResumeLayout(false);
            headersTable.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// An overwrite combo entry. ToString returns the name, which is the text the ComboBox
        /// shows, and GetAction returns the value that Apply stores.
        /// </summary>
        private class OverwriteItem
        {
            private string m_name;
            private OverwriteAction m_action;

            private string Name
            {
                get
                {
                    return m_name;
                }
                set
                {
                    m_name = value;
                }
            }

            public OverwriteAction GetAction()
            {
                return m_action;
            }

            public void SetAction(OverwriteAction action)
            {
                m_action = action;
            }

            public OverwriteItem(string name, OverwriteAction action)
            {
                Name = name;
                SetAction(action);
            }

            public override string ToString()
            {
                return Name;
            }
        }

        /// <summary>
        /// The same pairing for permissionsCombo, mapping display text to a PermissionsInheritance
        /// value.
        /// </summary>
        private class InheritanceItem
        {
            private string m_name;
            private PermissionsInheritance m_action;

            private string Name
            {
                get
                {
                    return m_name;
                }
                set
                {
                    m_name = value;
                }
            }

            public PermissionsInheritance GetInheritance()
            {
                return m_action;
            }

            public void SetInheritance(PermissionsInheritance action)
            {
                m_action = action;
            }

            public InheritanceItem(string name, PermissionsInheritance action)
            {
                Name = name;
                SetInheritance(action);
            }

            /// <summary>
            /// The ComboBox calls ToString to draw each entry, so this name is the visible label.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }
        #endregion
    }
}
