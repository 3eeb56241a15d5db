/*
 * Wizard pages that gather settings from the user: advanced export options, advanced import
 * options, an EC2 access choice and a provider id. The export and import pages keep private mirror
 * fields that LoadOptions fills from the Options object. Entering the page copies those fields
 * into the controls. After that, each edit writes every visible value back into Options and asks
 * the base step to re-check validity. The isLoading flag silences that write-back while the code
 * itself is setting control text. For both option pages, validity depends only on a non-blank
 * email; the provider page also checks the id as a GUID when the user tries to move forward.
 */
namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    using TorbeRo.Explorer.Console.Dialogs;
    using TorbeRo.Explorer.Console.Options;
    using Localization;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Export page: LoadOptions, then the Enter event (InitializeFields), then user edits, each of
    /// which saves all fields into Options.
    /// </summary>
    public class ExportAdvancedOptions : TorbeRo.Explorer.Console.Wizard.Base.WizardStep
    {
        /// <summary>
        /// Mirror fields hold values from LoadOptions or from the last edit; they reach the text
        /// boxes only when the page is entered.
        /// </summary>
        private string prefix;
        private string suffix;
        private string separator;
        private string dateFormat;
        private string folder;
        private string description;
        /// <summary>
        /// True while code sets control text, so the resulting TextChanged events do not save
        /// half-loaded values into Options.
        /// </summary>
        private bool isLoading;
        private ExportJobOptions options;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox txtDescription;
        private TextBox txtPrefix;
        private Label label7;
        private Label label8;
        private TextBox txtFolder;
        private Label label9;
        private TextBox txtDateFormat;
        private Label label10;
        private TextBox txtSeparator;
        private Label label11;
        private TextBox txtSuffix;
        private Label label12;
        private TextBox txtEmail;
        private Label label13;
        private Label label14;

        public ExportAdvancedOptions()
        {
            this.InitializeComponent();
        }

        public ExportJobOptions Options
        {
            get
            {
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }

        /// <summary>
        /// The getter reads the text box but the setter only stores the mirror field, so a value
        /// set here shows up in the getter after the page has been entered. Suffix, Separator,
        /// DateFormat, Folder and Description follow the same pattern.
        /// </summary>
        public string Prefix
        {
            get
            {
                return this.txtPrefix.Text;
            }
            set
            {
                this.prefix = value;
            }
        }

        public string Suffix
        {
            get
            {
                return this.txtSuffix.Text;
            }
            set
            {
                this.suffix = value;
            }
        }

        public string Separator
        {
            get
            {
                return this.txtSeparator.Text;
            }
            set
            {
                this.separator = value;
            }
        }

        public string DateFormat
        {
            get
            {
                return this.txtDateFormat.Text;
            }
            set
            {
                this.dateFormat = value;
            }
        }

        public string Folder
        {
            get
            {
                return this.txtFolder.Text;
            }
            set
            {
                this.folder = value;
            }
        }

        public string Description
        {
            get
            {
                return this.txtDescription.Text;
            }
            set
            {
                this.description = value;
            }
        }

        /// <summary>
        /// Unlike the other setters, this one writes the text box directly. The getter trims, so "
        /// a@b  " reads back as "a@b".
        /// </summary>
        public string Email
        {
            get
            {
                return this.txtEmail.Text.Trim();
            }
            set
            {
                this.txtEmail.Text = value;
            }
        }

        private void OnSuffixChanged(object sender, EventArgs e)
        {
            this.suffix = this.txtSuffix.Text;
            this.OnFieldChanged();
        }

        private void OnEnter(object sender, EventArgs e)
        {
            this.InitializeFields();
        }

        private void OnSeparatorChanged(object sender, EventArgs e)
        {
            this.separator = this.txtSeparator.Text;
            this.OnFieldChanged();
        }

        private void OnDateFormatChanged(object sender, EventArgs e)
        {
            this.dateFormat = this.txtDateFormat.Text;
            this.OnFieldChanged();
        }

        private void OnFolderChanged(object sender, EventArgs e)
        {
            this.folder = this.txtFolder.Text;
            this.OnFieldChanged();
        }

        private void OnPrefixChanged(object sender, EventArgs e)
        {
            this.prefix = this.txtPrefix.Text;
            this.OnFieldChanged();
        }

        private void OnDescriptionChanged(object sender, EventArgs e)
        {
            this.description = this.txtDescription.Text;
            this.OnFieldChanged();
        }

        /// <summary>
        /// Email has no mirror field because the text box is its only store.
        /// </summary>
        private void OnEmailChanged(object sender, EventArgs e)
        {
            this.OnFieldChanged();
        }

        /// <summary>
        /// Saves and revalidates only for user edits. Programmatic loads, during which isLoading is
        /// true, skip both steps.
        /// </summary>
        private void OnFieldChanged()
        {
            if (!this.isLoading)
            {
                this.TryToSaveFields();
                base.UpdateIsValid();
            }
        }

        /// <summary>
        /// Options must be set first, and its runtime type must be AdvancedOptions2, otherwise the
        /// casts below throw InvalidCastException.
        /// </summary>
        public void LoadOptions()
        {
            this.isLoading = true;
            this.Folder = this.Options.Folder;
            this.DateFormat = this.Options.DateFormat;
            this.Suffix = this.Options.Suffix;
            this.Separator = this.Options.Separator;
            this.Prefix = ((AdvancedOptions2)this.Options).Prefix;
            this.Description = ((AdvancedOptions2)this.Options).Description;
            // This sets txtEmail at once, while isLoading suppresses the save; the other values
            // wait for InitializeFields.
            this.Email = ((AdvancedOptions2)this.Options).Email;
            this.isLoading = false;
        }

        /// <summary>
        /// Copies the text box values (through the getters), not the mirror fields, into Options.
        /// This makes Options match exactly what is on screen.
        /// </summary>
        private void TryToSaveFields()
        {
            this.Options.Folder = this.Folder;
            this.Options.DateFormat = this.DateFormat;
            this.Options.Suffix = this.Suffix;
            this.Options.Separator = this.Separator;
            ((AdvancedOptions2)this.Options).Prefix = this.Prefix;
            ((AdvancedOptions2)this.Options).Description = this.Description;
            ((AdvancedOptions2)this.Options).Email = this.Email;
        }

        /// <summary>
        /// Only a non-blank email makes this step valid; whitespace alone counts as empty.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return (this.txtEmail.Text.Trim().Length > 0);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs on Enter and pushes the mirror fields into the text boxes with saving suppressed.
        /// </summary>
        private void InitializeFields()
        {
            this.isLoading = true;
            this.txtPrefix.Text = this.prefix;
            this.txtSuffix.Text = this.suffix;
            this.txtSeparator.Text = this.separator;
            this.txtDateFormat.Text = this.dateFormat;
            this.txtFolder.Text = this.folder;
            this.txtDescription.Text = this.description;
            this.isLoading = false;
            // isLoading is already false at this point, so if this assignment changes the text,
            // OnEmailChanged saves every field and revalidates. An empty email falls back to the
            // licensed user's email.
            this.txtEmail.Text = this.Email.Length > 0 ? this.Email : LicenseData.Instance.UserEmail;
        }

        /// <summary>
        /// Each control takes its layout and text from the resource manager under its own name. The
        /// TextChanged handlers connect the boxes to the save path.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ExportAdvancedOptions));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.txtDescription = new TextBox();
            this.txtPrefix = new TextBox();
            this.label7 = new Label();
            this.label8 = new Label();
            this.txtFolder = new TextBox();
            this.label9 = new Label();
            this.txtDateFormat = new TextBox();
            this.label10 = new Label();
            this.txtSeparator = new TextBox();
            this.label11 = new Label();
            this.txtSuffix = new TextBox();
            this.label12 = new Label();
            this.txtEmail = new TextBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.SuspendLayout();
            this.label1.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label1, StringTable.GetString439());
            this.label1.Name = StringTable.GetString439();
            this.label2.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label2, StringTable.GetString440());
            this.label2.Name = StringTable.GetString440();
            this.label3.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label3, StringTable.GetString441());
            this.label3.Name = StringTable.GetString441();
            this.label4.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label4, StringTable.GetString442());
            this.label4.Name = StringTable.GetString442();
            this.label5.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label5, StringTable.GetString443());
            this.label5.Name = StringTable.GetString443();
            this.label6.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label6, StringTable.GetString489());
            this.label6.Name = StringTable.GetString489();
            manager.ApplyResources(this.txtDescription, StringTable.GetString551());
            this.txtDescription.Name = StringTable.GetString551();
            this.txtDescription.TextChanged += new EventHandler(this.OnDescriptionChanged);
            manager.ApplyResources(this.txtPrefix, StringTable.GetString552());
            this.txtPrefix.Name = StringTable.GetString552();
            this.txtPrefix.TextChanged += new EventHandler(this.OnPrefixChanged);
            this.label7.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label7, StringTable.GetString444());
            this.label7.Name = StringTable.GetString444();
            this.label8.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label8, StringTable.GetString488());
            this.label8.Name = StringTable.GetString488();
            manager.ApplyResources(this.txtFolder, StringTable.GetString553());
            this.txtFolder.Name = StringTable.GetString553();
            this.txtFolder.TextChanged += new EventHandler(this.OnFolderChanged);
            this.label9.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label9, StringTable.GetString487());
            this.label9.Name = StringTable.GetString487();
            manager.ApplyResources(this.txtDateFormat, StringTable.GetString554());
            this.txtDateFormat.Name = StringTable.GetString554();
            this.txtDateFormat.TextChanged += new EventHandler(this.OnDateFormatChanged);
            this.label10.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label10, StringTable.GetString486());
            this.label10.Name = StringTable.GetString486();
            manager.ApplyResources(this.txtSeparator, StringTable.GetString555());
            this.txtSeparator.Name = StringTable.GetString555();
            this.txtSeparator.TextChanged += new EventHandler(this.OnSeparatorChanged);
            this.label11.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label11, StringTable.GetString445());
            this.label11.Name = StringTable.GetString445();
            manager.ApplyResources(this.txtSuffix, StringTable.GetString556());
            this.txtSuffix.Name = StringTable.GetString556();
            this.txtSuffix.TextChanged += new EventHandler(this.OnSuffixChanged);
            this.label12.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label12, StringTable.GetString557());
            this.label12.Name = StringTable.GetString557();
            manager.ApplyResources(this.txtEmail, StringTable.GetString558());
            this.txtEmail.Name = StringTable.GetString558();
            this.txtEmail.TextChanged += new EventHandler(this.OnEmailChanged);
            this.label13.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label13, StringTable.GetString559());
            this.label13.Name = StringTable.GetString559();
            manager.ApplyResources(this.label14, StringTable.GetString560());
            this.label14.Name = StringTable.GetString560();
            manager.ApplyResources(this, StringTable.CachedString7());
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label14);
            base.Controls.Add(this.label12);
            base.Controls.Add(this.txtEmail);
            base.Controls.Add(this.label13);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.txtPrefix);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.txtFolder);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.txtDateFormat);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.txtSeparator);
            base.Controls.Add(this.label11);
            base.Controls.Add(this.txtSuffix);
            base.Name = StringTable.GetString561();
            base.Enter += new EventHandler(this.OnEnter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Import page. It uses the same load, enter, edit and save cycle as the export page, adding a
    /// format list, multi-line entries and a MIME mapping dictionary.
    /// </summary>
    public class ImportAdvancedOptions : TorbeRo.Explorer.Console.Wizard.Base.WizardStep
    {
        /// <summary>
        /// Filled by LoadOptions and rebuilt by the MIME dialog; TryToSaveFields assigns it to
        /// Options.
        /// </summary>
        public Dictionary<string, string> MimeMappings = new Dictionary<string, string>();
        private ImportFormat format;
        private List<string> entries;
        private string prefix;
        private string description;
        private bool isLoading;
        private AdvancedOptions2 options;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox txtEntries;
        private Label label6;
        private ComboBox cmbFormat;
        private Label label7;
        private TextBox txtDescription;
        private TextBox txtPrefix;
        private Label label8;
        private LinkLabel lnkMimeTypes;
        private LinkLabel lnkLicenseUpgrade;
        private Label label9;
        private TextBox txtEmail;
        private Label label10;
        private Label label11;

        public ImportAdvancedOptions()
        {
            // Set during construction because Options is still null then. Without this, the
            // TextChanged events from filling the controls would reach TryToSaveFields and
            // dereference null.
            this.isLoading = true;
            this.InitializeComponent();
            // Automatic and Unknown are left out, so the user can only pick a concrete format.
            foreach (ImportFormat mode in Enum.GetValues(typeof(ImportFormat)))
            {
                switch (mode)
                {
                    case ImportFormat.Automatic:
                    case ImportFormat.Unknown:
                        break;

                    default:
                        this.cmbFormat.Items.Add(new ComboItem(mode));
                        break;
                }
            }
            // This assumes at least one other ImportFormat value exists; otherwise index 0 is out
            // of range.
            this.cmbFormat.SelectedIndex = 0;
            this.entries = new List<string>();
            // Starts with two default entry lines shown in txtEntries.
            this.entries.Add(StringTable.GetString562());
            this.entries.Add(StringTable.GetString563());
            this.txtEntries.Lines = this.entries.ToArray();
            this.txtEmail.Text = LicenseData.Instance.UserEmail;
            this.isLoading = false;
            this.BeforeMoveForward += new ClosingHandler(this.OnBeforeMoveForward);
        }

        private void OnBeforeMoveForward(CancelEventArgs e)
        {
        }

        public AdvancedOptions2 Options
        {
            get
            {
                return this.options;
            }
            set
            {
                this.options = value;
            }
        }

        /// <summary>
        /// Returns every line of the box, including blank ones, whereas OnEntriesChanged drops
        /// blanks from the entries field. The setter only replaces that field.
        /// </summary>
        public List<string> Entries
        {
            get
            {
                List<string> list = new List<string>();
                for (int i = 0; i < this.txtEntries.Lines.GetLength(0); i++)
                {
                    list.Add(this.txtEntries.Lines[i]);
                }
                return list;
            }
            set
            {
                this.entries = value;
            }
        }

        /// <summary>
        /// Reads the combo selection, so it depends on the constructor having selected an item. The
        /// setter only records the value that InitializeFields will select on Enter.
        /// </summary>
        public ImportFormat Format
        {
            get
            {
                return ((ComboItem) this.cmbFormat.SelectedItem).Format;
            }
            set
            {
                this.format = value;
            }
        }

        public string Prefix
        {
            get
            {
                return this.txtPrefix.Text;
            }
            set
            {
                this.prefix = value;
            }
        }

        public string Description
        {
            get
            {
                return this.txtDescription.Text;
            }
            set
            {
                this.description = value;
            }
        }

        public string Email
        {
            get
            {
                return this.txtEmail.Text.Trim();
            }
            set
            {
                this.txtEmail.Text = value;
            }
        }

        /// <summary>
        /// Opens the MIME type picker seeded with the current mappings. On OK, the picker's
        /// selection replaces MimeMappings.
        /// </summary>
        private void OnMimeTypesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MimeTypesWithSelect select = new MimeTypesWithSelect();
            select.IncludeAllFileType = true;
            select.DataModel2 = new MimeTypeMap(this.MimeMappings);
            select.Initialize();
            if (DialogResult.OK == select.ShowDialog(this))
            {
                // Clear then Add: a full replacement, not a merge.
                this.MimeMappings.Clear();
                foreach (KeyValuePair<string, string> pair in select.SelectedMimeTypes)
                {
                    this.MimeMappings.Add(pair.Key, pair.Value);
                }
                // Second pass over the selection: keys starting with the given prefix get re-keyed
                // without their leading dots. TrimStart drops every leading '.', so "..abc"
                // becomes "abc".
                foreach (KeyValuePair<string, string> pair2 in select.SelectedMimeTypes)
                {
                    if (pair2.Key.StartsWith(StringTable.GetString471()))
                    {
                        // Dictionary.Add throws ArgumentException if the trimmed key is already
                        // present.
                        this.MimeMappings.Add(pair2.Key.TrimStart(new char[] { '.' }), pair2.Value);
                        this.MimeMappings.Remove(pair2.Key);
                    }
                }
                // This revalidates but does not call TryToSaveFields; the new mappings reach
                // Options on the next field edit.
                base.UpdateIsValid();
            }
        }

        private void OnFormatChanged(object sender, EventArgs e)
        {
            this.format = ((ComboItem) this.cmbFormat.SelectedItem).Format;
            this.OnFieldChanged();
        }

        private void OnPrefixChanged(object sender, EventArgs e)
        {
            this.prefix = this.txtPrefix.Text;
            this.OnFieldChanged();
        }

        private void OnDescriptionChanged(object sender, EventArgs e)
        {
            this.description = this.txtDescription.Text;
            this.OnFieldChanged();
        }

        /// <summary>
        /// Rebuilds the entries field from the box, skipping null or empty lines. For the lines
        /// "a", "", "b" it stores ["a", "b"].
        /// </summary>
        private void OnEntriesChanged(object sender, EventArgs e)
        {
            // The Entries setter may have assigned null.
            if (this.entries == null)
            {
                this.entries = new List<string>();
            }
            this.entries.Clear();
            for (int i = 0; i < this.txtEntries.Lines.GetLength(0); i++)
            {
                if (!string.IsNullOrEmpty(this.txtEntries.Lines[i]))
                {
                    this.entries.Add(this.txtEntries.Lines[i]);
                }
            }
            this.OnFieldChanged();
        }

        private void OnEnter(object sender, EventArgs e)
        {
            this.InitializeFields();
        }

        /// <summary>
        /// Options must be set before this runs. Apart from Email, these setters only fill the
        /// mirror fields and MimeMappings.
        /// </summary>
        public void LoadOptions()
        {
            this.isLoading = true;
            this.Format = this.Options.Format;
            this.Description = this.Options.Description;
            this.Prefix = this.Options.Prefix;
            this.MimeMappings = this.Options.MimeMappings;
            this.Entries = this.Options.Entries;
            this.Email = this.Options.Email;
            this.isLoading = false;
        }

        /// <summary>
        /// Entries here comes from the getter, so blank lines in the box are saved too.
        /// </summary>
        private void TryToSaveFields()
        {
            this.Options.Format = this.Format;
            this.Options.Description = this.Description;
            this.Options.Prefix = this.Prefix;
            this.Options.MimeMappings = this.MimeMappings;
            this.Options.Entries = this.Entries;
            this.Options.Email = this.Email;
        }

        /// <summary>
        /// Opens the target through the shell. Any failure is logged instead of reaching the user.
        /// </summary>
        private void OnLicenseUpgradeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(StringTable.GetString564());
            }
            catch (Exception exception)
            {
                ErrorLogger.Error(StringTable.GetString565(), exception);
            }
        }

        /// <summary>
        /// Same rule as the export page: the email must not be blank after trimming.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return (this.txtEmail.Text.Trim().Length > 0);
            }
        }

        private void OnEmailChanged(object sender, EventArgs e)
        {
            this.OnFieldChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnFieldChanged()
        {
            if (!this.isLoading)
            {
                this.TryToSaveFields();
                base.UpdateIsValid();
            }
        }

        /// <summary>
        /// Runs on Enter. Selecting the combo item raises OnFormatChanged while saving is still
        /// suppressed; null prefix or description leave their boxes unchanged.
        /// </summary>
        private void InitializeFields()
        {
            this.isLoading = true;
            // Matches by display label because the items are ComboItem wrappers. If no label
            // matches, the current selection stays.
            foreach (ComboItem item in this.cmbFormat.Items)
            {
                if (item.ToString().Equals(EnumLabels.GetLabel(this.format)))
                {
                    this.cmbFormat.SelectedItem = item;
                }
            }
            if (this.entries != null)
            {
                this.txtEntries.Lines = this.entries.ToArray();
            }
            if (this.prefix != null)
            {
                this.txtPrefix.Text = this.prefix;
            }
            if (this.description != null)
            {
                this.txtDescription.Text = this.description;
            }
            this.isLoading = false;
            // Called after isLoading is cleared, so entering the page rebuilds entries, saves
            // every field into Options and revalidates even without a user edit.
            this.OnEntriesChanged(this, new EventArgs());
        }

        /// <summary>
        /// txtEntries accepts Return so it can hold several lines. The format list is DropDownList,
        /// so only listed formats can be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ImportAdvancedOptions));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtEntries = new TextBox();
            this.label6 = new Label();
            this.cmbFormat = new ComboBox();
            this.label7 = new Label();
            this.txtDescription = new TextBox();
            this.txtPrefix = new TextBox();
            this.label8 = new Label();
            this.lnkMimeTypes = new LinkLabel();
            this.lnkLicenseUpgrade = new LinkLabel();
            this.label9 = new Label();
            this.txtEmail = new TextBox();
            this.label10 = new Label();
            this.label11 = new Label();
            this.SuspendLayout();
            manager.ApplyResources(this.label1, StringTable.GetString442());
            this.label1.Name = StringTable.GetString442();
            manager.ApplyResources(this.label2, StringTable.GetString443());
            this.label2.Name = StringTable.GetString443();
            manager.ApplyResources(this.label3, StringTable.GetString445());
            this.label3.Name = StringTable.GetString445();
            manager.ApplyResources(this.label4, StringTable.GetString488());
            this.label4.Name = StringTable.GetString488();
            this.label5.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label5, StringTable.GetString487());
            this.label5.Name = StringTable.GetString487();
            this.txtEntries.AcceptsReturn = true;
            manager.ApplyResources(this.txtEntries, StringTable.GetString566());
            this.txtEntries.Name = StringTable.GetString566();
            this.txtEntries.TextChanged += new EventHandler(this.OnEntriesChanged);
            this.label6.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label6, StringTable.GetString486());
            this.label6.Name = StringTable.GetString486();
            this.cmbFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            manager.ApplyResources(this.cmbFormat, StringTable.GetString567());
            this.cmbFormat.Name = StringTable.GetString567();
            this.cmbFormat.SelectedIndexChanged += new EventHandler(this.OnFormatChanged);
            this.label7.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label7, StringTable.GetString489());
            this.label7.Name = StringTable.GetString489();
            manager.ApplyResources(this.txtDescription, StringTable.GetString551());
            this.txtDescription.Name = StringTable.GetString551();
            this.txtDescription.TextChanged += new EventHandler(this.OnDescriptionChanged);
            manager.ApplyResources(this.txtPrefix, StringTable.GetString552());
            this.txtPrefix.Name = StringTable.GetString552();
            this.txtPrefix.TextChanged += new EventHandler(this.OnPrefixChanged);
            this.label8.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label8, StringTable.GetString444());
            this.label8.Name = StringTable.GetString444();
            manager.ApplyResources(this.lnkMimeTypes, StringTable.GetString568());
            this.lnkMimeTypes.Name = StringTable.GetString568();
            this.lnkMimeTypes.TabStop = true;
            this.lnkMimeTypes.UseCompatibleTextRendering = true;
            this.lnkMimeTypes.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnMimeTypesLinkClicked);
            manager.ApplyResources(this.lnkLicenseUpgrade, StringTable.GetString569());
            this.lnkLicenseUpgrade.Name = StringTable.GetString569();
            this.lnkLicenseUpgrade.TabStop = true;
            this.lnkLicenseUpgrade.UseCompatibleTextRendering = true;
            this.lnkLicenseUpgrade.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLicenseUpgradeLinkClicked);
            this.label9.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label9, StringTable.GetString559());
            this.label9.Name = StringTable.GetString559();
            manager.ApplyResources(this.txtEmail, StringTable.GetString558());
            this.txtEmail.Name = StringTable.GetString558();
            this.txtEmail.TextChanged += new EventHandler(this.OnEmailChanged);
            this.label10.BackColor = System.Drawing.Color.Transparent;
            manager.ApplyResources(this.label10, StringTable.GetString557());
            this.label10.Name = StringTable.GetString557();
            manager.ApplyResources(this.label11, StringTable.GetString560());
            this.label11.Name = StringTable.GetString560();
            manager.ApplyResources(this, StringTable.CachedString7());
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.label11);
            base.Controls.Add(this.label10);
            base.Controls.Add(this.txtEmail);
            base.Controls.Add(this.label9);
            base.Controls.Add(this.lnkLicenseUpgrade);
            base.Controls.Add(this.label1);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.txtEntries);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.cmbFormat);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.txtDescription);
            base.Controls.Add(this.txtPrefix);
            base.Controls.Add(this.label8);
            base.Controls.Add(this.lnkMimeTypes);
            base.Name = StringTable.GetString570();
            base.Enter += new EventHandler(this.OnEnter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/// <summary>
/// Wraps an ImportFormat for the combo box. ToString supplies both the text shown and the label
/// InitializeFields compares against.
/// </summary>
public class ComboItem
{
    public ImportFormat Format;

    public ComboItem(ImportFormat format)
    {
        this.Format = format;
    }

    public override string ToString()
    {
        return EnumLabels.GetLabel(this.Format);
    }
}

namespace TorbeRo.Explorer.Console.Wizard.Policy
{
    using TorbeRo.Explorer.Console.Properties;
    using Localization;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Windows.Forms;

    /// <summary>
    /// Wizard page with one checkbox; the Ec2Access property reads and writes that box directly.
    /// </summary>
    public class EC2Step : TorbeRo.Explorer.Console.Wizard.Base.WizardStep
    {
        private IContainer components;
        private TableLayoutPanel tlpMain;
        private CheckBox chkEc2Access;
        private Label lblInfo;

        public EC2Step()
        {
            this.InitializeComponent();
            // The checkbox starts ticked.
            this.Ec2Access = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(EC2Step));
            this.tlpMain = new TableLayoutPanel();
            this.chkEc2Access = new CheckBox();
            this.lblInfo = new Label();
            this.tlpMain.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.tlpMain, StringTable.GetString571());
            this.tlpMain.Controls.Add(this.lblInfo, 2, 1);
            this.tlpMain.Controls.Add(this.chkEc2Access, 0, 0);
            this.tlpMain.Name = StringTable.GetString571();
            manager.ApplyResources(this.chkEc2Access, StringTable.GetString572());
            this.tlpMain.SetColumnSpan(this.chkEc2Access, 2);
            this.chkEc2Access.Name = StringTable.GetString572();
            this.chkEc2Access.UseVisualStyleBackColor = true;
            manager.ApplyResources(this.lblInfo, StringTable.GetString560());
            this.lblInfo.Name = StringTable.GetString560();
            base.Controls.Add(this.tlpMain);
            manager.ApplyResources(this, StringTable.CachedString7());
            base.Name = StringTable.GetString573();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// These attributes hide the property from the designer's property grid and stop the
        /// designer from writing its value into generated code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Localizable(false)]
        public bool Ec2Access
        {
            get
            {
                return this.chkEc2Access.Checked;
            }
            set
            {
                this.chkEc2Access.Checked = value;
            }
        }
    }

    /// <summary>
    /// Provider id page. The Next check only needs non-blank text, but moving forward requires the
    /// text to parse as a GUID.
    /// </summary>
    public class ProviderIdStep : TorbeRo.Explorer.Console.Wizard.Base.WizardStep
    {
        private IContainer components;
        private Label lblProviderId;
        private TableLayoutPanel tlpMain;
        private TextBox txtProviderId;
        private LinkLabel lnkInstructions;
        private LinkLabel lnkGettingStarted;

        public ProviderIdStep()
        {
            this.InitializeComponent();
            this.BeforeMoveForward += new ClosingHandler(this.OnBeforeMoveForward);
            // Sets the initial validity before any text has been typed.
            this.OnProviderIdChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Blocks the move and shows a message when ProviderId is null. Guid.TryParse returns false
        /// for null, so text that does not parse is rejected here.
        /// </summary>
        private void OnBeforeMoveForward(CancelEventArgs e)
        {
            Guid guid;
            if (!Guid.TryParse(this.ProviderId, out guid))
            {
                MessageBox.Show(Resources.strProviderIdIsIncorrect, this.FindForm().Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnProviderIdChanged(object sender, EventArgs e)
        {
            this.UpdateIsValid();
        }

        private void OnInstructionsLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringTable.GetString574());
        }

        private void OnGettingStartedLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringTable.GetString575());
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(ProviderIdStep));
            this.lblProviderId = new Label();
            this.tlpMain = new TableLayoutPanel();
            this.lnkGettingStarted = new LinkLabel();
            this.txtProviderId = new TextBox();
            this.lnkInstructions = new LinkLabel();
            this.tlpMain.SuspendLayout();
            base.SuspendLayout();
            manager.ApplyResources(this.lblProviderId, StringTable.GetString576());
            this.lblProviderId.Name = StringTable.GetString576();
            manager.ApplyResources(this.tlpMain, StringTable.GetString571());
            this.tlpMain.Controls.Add(this.lnkGettingStarted, 1, 2);
            this.tlpMain.Controls.Add(this.txtProviderId, 1, 1);
            this.tlpMain.Controls.Add(this.lblProviderId, 0, 1);
            this.tlpMain.Controls.Add(this.lnkInstructions, 0, 0);
            this.tlpMain.Name = StringTable.GetString571();
            manager.ApplyResources(this.lnkGettingStarted, StringTable.GetString577());
            this.lnkGettingStarted.Name = StringTable.GetString577();
            this.lnkGettingStarted.TabStop = true;
            this.lnkGettingStarted.UseCompatibleTextRendering = true;
            this.lnkGettingStarted.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnGettingStartedLinkClicked);
            manager.ApplyResources(this.txtProviderId, StringTable.GetString578());
            this.txtProviderId.Name = StringTable.GetString578();
            this.txtProviderId.TextChanged += new EventHandler(this.OnProviderIdChanged);
            manager.ApplyResources(this.lnkInstructions, StringTable.GetString579());
            this.tlpMain.SetColumnSpan(this.lnkInstructions, 2);
            this.lnkInstructions.Name = StringTable.GetString579();
            this.lnkInstructions.TabStop = true;
            this.lnkInstructions.UseCompatibleTextRendering = true;
            this.lnkInstructions.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnInstructionsLinkClicked);
            base.Controls.Add(this.tlpMain);
            manager.ApplyResources(this, StringTable.CachedString7());
            base.Name = StringTable.GetString580();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        [Browsable(false), Localizable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string ProviderId
        {
            // Returns the trimmed text in canonical GUID form, or null if it does not parse. For
            // example, "{6F9619FF-8B86-D011-B42D-00C04FC964FF}" becomes
            // "6f9619ff-8b86-d011-b42d-00c04fc964ff".
            get
            {
                Guid g;
                if (Guid.TryParse(this.txtProviderId.Text.Trim(), out g))
                {
                    return g.ToString();
                }
                return null;
            }
            set
            {
                this.txtProviderId.Text = value;
            }
        }

        /// <summary>
        /// This is only a presence check: "abc" counts as valid here but is rejected by
        /// OnBeforeMoveForward.
        /// </summary>
        public override bool IsValid
        {
            get
            {
                return !string.IsNullOrEmpty(this.txtProviderId.Text.Trim());
            }
        }
    }
}
