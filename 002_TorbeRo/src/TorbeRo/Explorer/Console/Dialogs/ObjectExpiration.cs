/*
 * Shows a bucket's lifecycle rules in a Windows Forms dialog and lets the user edit them. The
 * caller sets S3Bucket before the form loads. Load then starts backgroundGetConfiguration, which
 * reads the configuration off the UI thread, and its completion handler fills the list view with
 * one row per rule, keeping the LifecycleRule itself in each item's Tag. Add, Edit, Remove and the
 * check boxes change m_lifecycleConfiguration in place and set m_needSave. OK sets m_closeDialog
 * and starts backgroundSaveConfiguration, and the form closes only when that save completes
 * without error or cancellation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Base;
using TorbeRo.S3Client.Data;


using TorbeRo.S3Client.S3;
using TorbeRo.Shared.Controls;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Object lifecycles
    /// </summary>
    [System.Reflection.Obfuscation]
    public class ObjectExpiration : BaseDialog
    {
        #region Members

        /// <summary>
        /// Set by adding, editing or removing a rule and by toggling a check box. FormClosing uses
        /// it to ask before changes are thrown away.
        /// </summary>
        private bool m_needSave;
        /// <summary>
        /// True once OK was pressed. It makes a finished save close the form and lets FormClosing
        /// skip the unsaved-changes question. A cancelled or failed save resets it to false, so the
        /// dialog stays open.
        /// </summary>
        private bool m_closeDialog;
        /// <summary>
        /// The bucket being edited. When it is null, Load skips the fetch and SavePolicy only
        /// closes the form.
        /// </summary>
        private BucketNode m_bucket;

        /// <summary>
        /// Versioning state, read on the worker thread together with the lifecycle configuration.
        /// </summary>
        private BucketVersioningInfo m_versioningInfo;
        /// <summary>
        /// The rules being edited. After a successful fetch neither it nor its Rules list is null,
        /// so the handlers add to and remove from it directly. List rows hold references to the
        /// same LifecycleRule objects.
        /// </summary>
        private LifecycleConfiguration m_lifecycleConfiguration;
        #endregion

        #region Properties

        /// <summary>
        /// Write-only, and it must be set before the form is shown because Load reads m_bucket. The
        /// label and caption texts act as format templates with the bucket name filled into {0}.
        /// </summary>
        public BucketNode S3Bucket
        {
            set
            {
                m_bucket = value;

                this.lblDescription.Text = string.Format(this.lblDescription.Text, m_bucket.GetName());
                this.Text = String.Format(this.Text, m_bucket.GetName());

				// Local storage keeps only the prefix and expiration columns.
				// GetExpirationRuleItem and EditRule build two-cell rows in that case so the cells
				// still line up.
				if (m_bucket.GetSettings().CloudType == CloudType.LocalStorage)
				{
					this.listView.Columns.Remove(this.clmnChangeToIA);
					this.listView.Columns.Remove(this.clmnIntelligentTiering);
					this.listView.Columns.Remove(this.clmnChangeToOneZoneIA);
					this.listView.Columns.Remove(this.clmnArchvieToGlacierIR);
					this.listView.Columns.Remove(this.clmnArchiveToGlacier);
					this.listView.Columns.Remove(this.clmnArchiveToDeepGlacier);
				}
			}
        }
        #endregion

        #region Ctor

        public ObjectExpiration()
        {
            InitializeComponent();
        }
        #endregion

        #region Private methods

        #region convert
        /// <summary>
        /// Formats a transition or expiration as an "in N days" or "on date" text from resources.
        /// Days wins when both are set. A null value, or one with neither field set, gives an empty
        /// string. For example, Days = 30 gives strInDays formatted with 30.
        /// </summary>
        private static String GetDaysDateString(LifecycleBehaviorBase value)
        {
            if (value == null)
                return String.Empty;

            if (value.Days != null)
                return string.Format(Resources.strInDays, value.Days.Value);
            if (value.Date != null)
                return string.Format(Resources.strOnDate, value.Date.Value.ToShortDateString());
            return string.Empty;
        }

        /// <summary>
        /// Same as GetDaysDateString, but for noncurrent-version behaviours, which only carry a day
        /// count. A missing count gives an empty string.
        /// </summary>
        private static String GetDaysString(LifecycleNoncurrentVersionBehaviorBase value)
        {
            if (value == null)
                return String.Empty;

            if (value.Days == null)
                return string.Empty;
            return string.Format(Resources.strInDays, value.Days.Value);
        }

        #endregion

        /// <summary>
        /// Builds one list row for a rule. The first cell is the prefix, or the all-objects text
        /// when the prefix is null or empty. The remaining cells follow the column order from
        /// InitializeComponent: IA, intelligent tiering, one-zone IA, glacier IR, glacier, deep
        /// archive, then expiration. For local storage, only expiration follows. A null cell shows
        /// as empty.
        /// </summary>
        private ListViewItem GetExpirationRuleItem(LifecycleRule rule)
        {
            string filter = String.IsNullOrEmpty(rule.Prefix) ? Resources.strAllObjects : rule.Prefix;

            string toGlacier = null;
            string toDeepGlacier = null;
            string toOnezoneIA = null;
            string toIntelligentTiering = null;
            string toIA = null;
            string glacierIR= null;

            //transition
            if (rule.Transition != null)
            {
                // If several transitions share a storage class, the last one in the list fills
                // that cell. Storage classes not tested here are not shown.
                foreach (var transition in rule.Transition)
                {
                    if (transition.StorageClass == StorageClass.DEEP_ARCHIVE)
                    {
                        toDeepGlacier = GetDaysDateString(transition);
                    }
                    else if (transition.StorageClass == StorageClass.GLACIER_IR)
                    {
                        glacierIR = GetDaysDateString(transition);
                    }
                    else if (transition.StorageClass == StorageClass.INTELLIGENT_TIERING)
                    {
                        toIntelligentTiering = GetDaysDateString(transition);
                    }
                    else if (transition.StorageClass == StorageClass.STANDARD_IA)
                    {
                        toIA = GetDaysDateString(transition);
                    }
                    else if (transition.StorageClass == StorageClass.ONEZONE_IA)
                    {
                        toOnezoneIA = GetDaysDateString(transition);
                    }
                    else if (transition.StorageClass == StorageClass.GLACIER)
                    {
                        toGlacier = GetDaysDateString(transition);
                    }
                }

            }

            if (rule.AbortIncompleteMultipartUpload != null)
            {
                //abort uploads
                string.Format(Resources.strInDays, rule.AbortIncompleteMultipartUpload.DaysAfterInitiation);                    
            }

            if (rule.NoncurrentVersionTransition != null)
            {
                foreach (var transition in rule.NoncurrentVersionTransition)
                {
                    if (transition.StorageClass == StorageClass.GLACIER)
                    {
                        GetDaysString(transition);                            
                    }
                }
            }

            //expiration
            var expiration = GetDaysDateString(rule.Expiration);
            var noncurrentExpiration = GetDaysString(rule.NoncurrentVersionExpiration);

            ListViewItem lvi = null;
			if (m_bucket.GetSettings().CloudType == CloudType.LocalStorage)
				lvi = new ListViewItem(new[] { filter, expiration });
			else
				lvi = new ListViewItem(new[] { filter, toIA, toIntelligentTiering, toOnezoneIA, glacierIR, toGlacier, toDeepGlacier, expiration });
            // Keeping the rule in Tag lets check toggles, edits and removals reach the same object
            // held in m_lifecycleConfiguration.Rules.
            lvi.Tag = rule;
            lvi.Checked = rule.Enabled;

            return lvi;
        }

        /// <summary>
        /// Rebuilds every row from m_lifecycleConfiguration and updates the note with the rule
        /// count. When no configuration is loaded, it only clears the list.
        /// </summary>
        private void FillExpirationPolicies()
        {
            listView.Items.Clear();

            if (m_lifecycleConfiguration == null)
                return;

            foreach (LifecycleRule rule in m_lifecycleConfiguration.Rules)
            {
                // The handler is detached while the row is added, so its initial check state is
                // not taken as a user toggle that would set m_needSave.
                listView.ItemChecked -= listView_ItemChecked;
                listView.Items.Add(GetExpirationRuleItem(rule));

                listView.ItemChecked += listView_ItemChecked;
            }

            // The note text is formatted with the current rule count. btnAdd_Click refuses to go
            // beyond 1000 rules.
            this.noteControl.NoteText = string.Format(Resources.strYouCanSpecify1000Rules, m_lifecycleConfiguration.Rules.Count);
        }

        /// <summary>
        /// Disables OK and covers the form with the block control, then starts the save in the
        /// background. With no bucket, nothing is saved, and the form closes only if OK asked for
        /// it.
        /// </summary>
        private void SavePolicy()
        {
            if (m_bucket == null)
            {
                if (m_closeDialog)
                    Close();
                return;
            }

            btnOK.Enabled = false;
            blockControl.Visible = true;
            blockControl.BringToFront();
            // Update repaints the overlay at once, before the worker starts, instead of waiting
            // for the next pass of the message loop.
            blockControl.Update();

            // backgroundSaveConfiguration_RunWorkerCompleted re-enables OK and hides the overlay
            // once the save ends.
            backgroundSaveConfiguration.RunWorkerAsync();

        }

        /// <summary>
        /// Open expiration rule dialog.
        /// </summary>
        private void EditRule(ListViewItem listViewItem)
        {
            // The child dialog receives the row's rule. After OK, its Rule replaces the row's Tag
            // and is used to refresh the cells.
            ObjectExpirationRule dlg = new ObjectExpirationRule();
            dlg.Bucket = m_bucket;

            LifecycleRule valueRule = listViewItem.Tag as LifecycleRule;
            dlg.Rule = valueRule;

            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            valueRule = dlg.Rule;
            listViewItem.Tag = valueRule;

            // Unlike GetExpirationRuleItem, this also shows a whitespace-only prefix as all
            // objects, because the prefix is trimmed before the test.
            listViewItem.SubItems[0].Text = String.IsNullOrEmpty(valueRule.Prefix.Trim())
                                                ? Resources.strAllObjects
                                                : valueRule.Prefix;

            //transition
            string columnToIA = null;
            string columnToIntelligentTiering = null;
            string columnToOneZoneIA = null;
            string columnToGlacierIR = null;
            string columnToGlacier = null;
            string columnToDeepGlacier = null;
            if (valueRule.Transition != null)
            {
                // Same storage-class mapping as GetExpirationRuleItem, written as independent ifs.
                // The last transition of a class wins.
                foreach (var transition in valueRule.Transition)
                {
                    if (transition.StorageClass == StorageClass.STANDARD_IA)
                    {
                        columnToIA = GetDaysDateString(transition);
                    }

                    if (transition.StorageClass == StorageClass.INTELLIGENT_TIERING)
                    {
                        columnToIntelligentTiering = GetDaysDateString(transition);
                    }

                    if (transition.StorageClass == StorageClass.ONEZONE_IA)
                    {
                        columnToOneZoneIA = GetDaysDateString(transition);
                    }

                    if (transition.StorageClass == StorageClass.GLACIER)
                    {
                        columnToGlacier = GetDaysDateString(transition);
                    }

                    if (transition.StorageClass == StorageClass.GLACIER_IR)
                    {
                        columnToGlacierIR = GetDaysDateString(transition);
                    }

                    if (transition.StorageClass == StorageClass.DEEP_ARCHIVE)
                    {
                        columnToDeepGlacier = GetDaysDateString(transition);
                    }
                }
            }

            if (valueRule.AbortIncompleteMultipartUpload != null)
            {
                //abort uploads
                string.Format(Resources.strInDays, valueRule.AbortIncompleteMultipartUpload.DaysAfterInitiation);
            }

            // The cell indexes must match the columns left by the S3Bucket setter. For local
            // storage, index 1 is expiration; otherwise indexes 1 to 6 are the transitions and 7
            // is expiration.
            if (m_bucket.GetSettings().CloudType == CloudType.LocalStorage)
            {
                //expiration
                listViewItem.SubItems[1].Text = GetDaysDateString(valueRule.Expiration);
            }
            else
            {
                listViewItem.SubItems[1].Text = columnToIA;
                listViewItem.SubItems[2].Text = columnToIntelligentTiering;
                listViewItem.SubItems[3].Text = columnToOneZoneIA;
                listViewItem.SubItems[4].Text = columnToGlacierIR;
                listViewItem.SubItems[5].Text = columnToGlacier;
                listViewItem.SubItems[6].Text = columnToDeepGlacier;
                //expiration
                listViewItem.SubItems[7].Text = GetDaysDateString(valueRule.Expiration);
            }

            // The handler is detached so that restoring the check state from the rule does not
            // fire listView_ItemChecked. The selected item is the edited row when this is called
            // from btnEdit_Click.
            listView.ItemChecked -= listView_ItemChecked;
            listView.SelectedItems[0].Checked = valueRule.Enabled;
            listView.ItemChecked += listView_ItemChecked;

            m_needSave = true;
        }
        #endregion

        #region Control's event handlers

        /// <summary>
        /// The fetch only starts when a bucket was set.
        /// </summary>
        private void ObjectExpiration_Load(object sender, EventArgs e)
        {
            if (m_bucket == null)
                return;

            backgroundGetConfiguration.RunWorkerAsync();
        }

        /// <summary>
        /// Remove works on any selection. Edit is enabled only for exactly one selected row whose
        /// Tag holds a rule.
        /// </summary>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count > 0)
            {
                this.btnRemove.Enabled = true;

                if (listView.SelectedItems.Count == 1)
                {
                    if (listView.SelectedItems[0].Tag is LifecycleRule)
                        this.btnEdit.Enabled = true;
                }
                else
                    this.btnEdit.Enabled = false;
            }
            else
            {
                this.btnEdit.Enabled = this.btnRemove.Enabled = false;
            }
        }

        /// <summary>
        /// Turns the row's rule on or off in place and marks the dialog as changed. Rows without a
        /// rule in Tag are ignored.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            LifecycleRule valueRule = e.Item.Tag as LifecycleRule;
            if (valueRule == null)
                return;

            valueRule.Enabled = e.Item.Checked;
            m_needSave = true;
            
        }

        private void listView_Resize(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs on a worker thread and touches only fields, never controls. A null configuration or
        /// null rule list from the bucket is replaced by an empty one, so later code can use Rules
        /// without null checks.
        /// </summary>
        private void backgroundGetConfiguration_DoWork(object sender, DoWorkEventArgs e)
        {
            m_versioningInfo = m_bucket.GetVersioning(null);

            m_lifecycleConfiguration = m_bucket.GetLifecycleConfiguration(null, false);
            if (m_lifecycleConfiguration == null)
                m_lifecycleConfiguration = new LifecycleConfiguration();
            if (m_lifecycleConfiguration.Rules == null)
                m_lifecycleConfiguration.Rules = new List<LifecycleRule>();

            // Cancellation is checked only after both calls return, so closing the form does not
            // interrupt them. It only makes the completion handler skip filling the list.
            if (backgroundGetConfiguration.CancellationPending)
                e.Cancel = true;
        }

        private void backgroundGetConfiguration_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Skips UI work when the form is no longer visible, for example after it closed during
            // the fetch.
            if (!this.Visible)
                return;

            if (e.Cancelled)
                return;

            // On error the failure is logged and shown, and the method returns before filling the
            // list or enabling Add and OK.
            if (e.Error != null)
            {
                ErrorLogger.Error("GetLifecycleConfiguration", e.Error);
                MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            FillExpirationPolicies();
            btnAdd.Enabled = true;
            btnOK.Enabled = true;
        }

        /// <summary>
        /// Asks before discarding changes unless the close follows an OK save. Answering anything
        /// but Yes cancels the close. Otherwise, any worker still running is asked to cancel.
        /// </summary>
        private void ObjectExpiration_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!m_closeDialog && m_needSave && MessageBox.Show(this, Resources.strDoYouReallyWantToCloseDialog, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }


            if (backgroundGetConfiguration.IsBusy)
                backgroundGetConfiguration.CancelAsync();

            if (backgroundSaveConfiguration.IsBusy)
                backgroundSaveConfiguration.CancelAsync();
        }

        /// <summary>
        /// An empty rule list deletes the bucket's lifecycle configuration instead of writing an
        /// empty one.
        /// </summary>
        private void backgroundSaveConfiguration_DoWork(object sender, DoWorkEventArgs e)
        {
            if (m_lifecycleConfiguration.Rules.Count == 0)
                m_bucket.DeleteLifecycleConfiguration(null);
            else
                m_bucket.SetLifecycleConfiguration(m_lifecycleConfiguration, null);

            if (backgroundSaveConfiguration.CancellationPending)
                e.Cancel = true;
        }

        /// <summary>
        /// A cancelled save returns at once, since cancellation comes from FormClosing. A failed
        /// save is logged and shown, and it restores OK and the overlay while clearing
        /// m_closeDialog so the user can retry.
        /// </summary>
        private void backgroundSaveConfiguration_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!this.Visible)
                return;

            if (e.Cancelled)
            {
                m_closeDialog = false;
                return;
            }

            if (e.Error != null)
            {
                ErrorLogger.Error("SaveLifecycleConfiguration", e.Error);
                MessageBox.Show(this, e.Error.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                this.btnOK.Enabled = true;

                this.blockControl.Visible = false;
                this.blockControl.SendToBack();

                m_closeDialog = false;
                return;
            }

            this.btnOK.Enabled = true;

            this.blockControl.Visible = false;
            this.blockControl.SendToBack();
            // Close runs FormClosing again. Because m_closeDialog is true, the unsaved-changes
            // question is skipped.
            if (m_closeDialog)
                Close();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Caps the configuration at 1000 rules before the rule dialog is opened.
            if (m_lifecycleConfiguration.Rules.Count >= 1000)
            {
                MessageBox.Show(this, Resources.strYouCannotAddMoreThan1000LifecycleRules, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            ObjectExpirationRule dlg = new ObjectExpirationRule();
            dlg.Bucket = m_bucket;

            if (dlg.ShowDialog(this) != DialogResult.OK)
                return;

            // A new rule goes to the end of both Rules and the list, so row order keeps matching
            // rule order.
            var rule = dlg.Rule;
            m_lifecycleConfiguration.Rules.Add(rule);

            listView.ItemChecked -= listView_ItemChecked;
            listView.Items.Add(GetExpirationRuleItem(rule));

            listView.ItemChecked += listView_ItemChecked;

            m_needSave = true;
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;

            EditRule(listView.SelectedItems[0]);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (listView.SelectedItems.Count == 0)
                return;

            if (MessageBox.Show(this, Resources.strDeleteSelectedObjectExpirationRules, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Removes the first selected row and its rule from Rules, repeating until nothing is
            // selected. A selected row without a rule in Tag ends the loop.
            do
            {
                var rule = listView.SelectedItems[0].Tag as LifecycleRule;
                if (rule == null)
                    return;

                listView.Items.Remove(listView.SelectedItems[0]);
                m_lifecycleConfiguration.Rules.Remove(rule);
            }
            while (listView.SelectedItems.Count > 0);

            m_needSave = true;
        }

        /// <summary>
        /// Runs the save rather than closing directly, so the form stays open while the
        /// configuration is written.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            m_closeDialog = true;

            SavePolicy();

            // None keeps the form open while the asynchronous save runs. The save's completion
            // handler closes it.
            DialogResult = DialogResult.None;
        }
        #endregion



        private void listView_DoubleClick(object sender, EventArgs e)
        {
        }

        private void ObjectExpiration_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A selects every row. KeyPreview, set in InitializeComponent, lets the form see
            // the key before the list does.
            if (e.Control && e.KeyCode == Keys.A)
            {
                foreach (ListViewItem listViewItem in listView.Items)
                    listViewItem.Selected = true;
            }
        }

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader clmnEnabled;
        private System.Windows.Forms.ColumnHeader clmnExpiration;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblDescription;
        private System.ComponentModel.BackgroundWorker backgroundGetConfiguration;
        private System.ComponentModel.BackgroundWorker backgroundSaveConfiguration;
        /// <summary>
        /// Overlay with a wait cursor, shown over the form while a save runs.
        /// </summary>
        protected BlockControl blockControl;
        private System.Windows.Forms.ColumnHeader clmnArchiveToGlacier;
        private NoteControl noteControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblDescription1;
        private System.Windows.Forms.Label lblDescription2;
        private System.Windows.Forms.Label lblDescription3;
        private System.Windows.Forms.ColumnHeader clmnChangeToIA;
        private System.Windows.Forms.ColumnHeader clmnChangeVersionToIA;
        private System.Windows.Forms.ColumnHeader clmnChangeToOneZoneIA;
        private System.Windows.Forms.ColumnHeader clmnIntelligentTiering;
        private System.Windows.Forms.ColumnHeader clmnArchiveToDeepGlacier;
        private System.Windows.Forms.ColumnHeader clmnArchvieToGlacierIR;

        /// <summary>
        /// Disposes the designer components when called from Dispose, then hands off to the base
        /// dialog.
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
        /// Builds the controls and wires their events. The order of the columns added to listView
        /// sets the cell indexes used by GetExpirationRuleItem and EditRule.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectExpiration));
            this.listView = new System.Windows.Forms.ListView();
            this.clmnEnabled = new System.Windows.Forms.ColumnHeader();
            this.clmnChangeToIA = new System.Windows.Forms.ColumnHeader();
            this.clmnIntelligentTiering = new System.Windows.Forms.ColumnHeader();
            this.clmnChangeToOneZoneIA = new System.Windows.Forms.ColumnHeader();
            this.clmnArchvieToGlacierIR = new System.Windows.Forms.ColumnHeader();
            this.clmnArchiveToGlacier = new System.Windows.Forms.ColumnHeader();
            this.clmnArchiveToDeepGlacier = new System.Windows.Forms.ColumnHeader();
            this.clmnExpiration = new System.Windows.Forms.ColumnHeader();
            this.clmnChangeVersionToIA = new System.Windows.Forms.ColumnHeader();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.backgroundGetConfiguration = new System.ComponentModel.BackgroundWorker();
            this.backgroundSaveConfiguration = new System.ComponentModel.BackgroundWorker();
            this.blockControl = new BlockControl();
            this.noteControl = new NoteControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDescription1 = new System.Windows.Forms.Label();
            this.lblDescription2 = new System.Windows.Forms.Label();
            this.lblDescription3 = new System.Windows.Forms.Label();
            this.ButtonsPanel.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.CheckBoxes = true;
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmnEnabled,
            this.clmnChangeToIA,
            this.clmnIntelligentTiering,
            this.clmnChangeToOneZoneIA,
            this.clmnArchvieToGlacierIR,
            this.clmnArchiveToGlacier,
            this.clmnArchiveToDeepGlacier,
            this.clmnExpiration});
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
            this.listView.Resize += new System.EventHandler(this.listView_Resize);
            // 
            // clmnEnabled
            // 
            resources.ApplyResources(this.clmnEnabled, "clmnEnabled");
            // 
            // clmnChangeToIA
            // 
            resources.ApplyResources(this.clmnChangeToIA, "clmnChangeToIA");
            // 
            // clmnIntelligentTiering
            // 
            resources.ApplyResources(this.clmnIntelligentTiering, "clmnIntelligentTiering");
            // 
            // clmnChangeToOneZoneIA
            // 
            resources.ApplyResources(this.clmnChangeToOneZoneIA, "clmnChangeToOneZoneIA");
            // 
            // clmnArchvieToGlacierIR
            // 
            resources.ApplyResources(this.clmnArchvieToGlacierIR, "clmnArchvieToGlacierIR");
            // 
            // clmnArchiveToGlacier
            // 
            resources.ApplyResources(this.clmnArchiveToGlacier, "clmnArchiveToGlacier");
            // 
            // clmnArchiveToDeepGlacier
            // 
            resources.ApplyResources(this.clmnArchiveToDeepGlacier, "clmnArchiveToDeepGlacier");
            // 
            // clmnExpiration
            // 
            resources.ApplyResources(this.clmnExpiration, "clmnExpiration");
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // backgroundGetConfiguration
            // 
            this.backgroundGetConfiguration.WorkerSupportsCancellation = true;
            this.backgroundGetConfiguration.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundGetConfiguration_DoWork);
            this.backgroundGetConfiguration.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundGetConfiguration_RunWorkerCompleted);
            // 
            // backgroundSaveConfiguration
            // 
            this.backgroundSaveConfiguration.WorkerSupportsCancellation = true;
            this.backgroundSaveConfiguration.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundSaveConfiguration_DoWork);
            this.backgroundSaveConfiguration.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundSaveConfiguration_RunWorkerCompleted);
            // 
            // blockControl
            // 
            resources.ApplyResources(this.blockControl, "blockControl");
            this.blockControl.BackColor = System.Drawing.SystemColors.Control;
            this.blockControl.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.blockControl.Name = "blockControl";
            this.blockControl.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // noteControl
            // 
            this.noteControl.BackColor = System.Drawing.Color.Transparent;
            this.flowLayoutPanel1.SetFlowBreak(this.noteControl, true);
            resources.ApplyResources(this.noteControl, "noteControl");
            this.noteControl.Name = "noteControl";
            this.noteControl.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.noteControl);
            this.flowLayoutPanel1.Controls.Add(this.lblDescription);
            this.flowLayoutPanel1.Controls.Add(this.lblDescription1);
            this.flowLayoutPanel1.Controls.Add(this.lblDescription2);
            this.flowLayoutPanel1.Controls.Add(this.lblDescription3);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // lblDescription1
            // 
            resources.ApplyResources(this.lblDescription1, "lblDescription1");
            this.lblDescription1.Name = "lblDescription1";
            // 
            // lblDescription2
            // 
            resources.ApplyResources(this.lblDescription2, "lblDescription2");
            this.lblDescription2.Name = "lblDescription2";
            // 
            // lblDescription3
            // 
            resources.ApplyResources(this.lblDescription3, "lblDescription3");
            this.lblDescription3.Name = "lblDescription3";
            // 
            // ObjectExpiration
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.blockControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.KeyPreview = true;
            this.Name = "ObjectExpiration";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObjectExpiration_FormClosing);
            this.Load += new System.EventHandler(this.ObjectExpiration_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ObjectExpiration_KeyDown);
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.blockControl, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.Controls.SetChildIndex(this.listView, 0);
            this.Controls.SetChildIndex(this.flowLayoutPanel1, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
