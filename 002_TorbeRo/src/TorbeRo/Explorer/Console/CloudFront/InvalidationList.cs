/*
 * A dialog that lists a distribution's invalidations and shows the paths of the selected one. On
 * Load, the refresh worker fetches the distribution through the client factory, lists its
 * invalidations into a DataTable, and returns the table to a completion handler that binds it to
 * the grid. Each selection change cancels any running detail worker and starts a new one. That
 * worker loads the chosen Invalidation and returns its paths, one per line. Both workers return
 * either their result or a caught Exception through e.Result. Account and DistributionId must be
 * set before the form loads, because both workers read them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Shared.Dialogs;
using Localization;


namespace TorbeRo.Explorer.Console.CloudFront
{
    public class InvalidationList : BaseDialogImage
    {
        #region Construction

        private BackgroundWorker m_enumInvalidations;
        private BackgroundWorker m_getInfo;
        /// <summary>
        /// Read from the background workers' threads as well as the UI thread.
        /// </summary>
        private CloudFrontClient m_account;
        private string m_Dist_id;

        public InvalidationList()
            : base()
        {
            InitializeComponent();
        }

        public CloudFrontClient Account
        {
            get { return m_account; }
            set { m_account = value; }
        }

        public string DistributionId
        {
            get { return m_Dist_id; }
            set { m_Dist_id = value; }
        }

        #endregion

        #region BackGround Workers and Async Calls

        /// <summary>
        /// Lazily created once, with its handlers attached only on first access, so the Load and
        /// FormClosed handlers share the same worker.
        /// </summary>
        protected BackgroundWorker RefreshWorker
        {
            get
            {
                if (m_enumInvalidations == null)
                {
                    m_enumInvalidations = new BackgroundWorker();
                    m_enumInvalidations.WorkerSupportsCancellation = true;
                    m_enumInvalidations.DoWork += new DoWorkEventHandler(enumerateInvalidationsAsync);
                    m_enumInvalidations.RunWorkerCompleted += new RunWorkerCompletedEventHandler(btnOK_Completed);
                }
                return m_enumInvalidations;
            }
        }

        private void btnOK_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enabled in every outcome, cancellation and error included, since the designer
            // creates the grid disabled.
            m_datagrid.Enabled = true;
            if (e.Cancelled)
                return;

            // An exception result shows the error dialog and changes the title; any other result
            // is the DataTable built by enumerateInvalidationsAsync.
            if (e.Result is Exception)
            {
                ErrorForm.ShowError(this, Properties.Resources.strOperationCompleteWithErrors, (Exception)e.Result);
                titleLabel.Text = Properties.Resources.strOperationCompleteWithErrors;
            }
            else
            {
                titleLabel.Text = String.Format(Properties.Resources.strInvalidationListDescription, this.DistributionId);
                DataTable dt = (DataTable)e.Result;
                m_datagrid.DataSource = dt;
                m_datagrid.Refresh();
            }
        }

        /// <summary>
        /// Runs off the UI thread and touches no controls; the grid binding happens in
        /// btnOK_Completed.
        /// </summary>
        private void enumerateInvalidationsAsync(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            try
            {
                DistributionInfo d = CloudFrontClientFactory.GetClient(this.Account).GetDistribution(this.DistributionId);
                // Checked right after the fetch, so a close during that call skips building the
                // table.
                if (worker.CancellationPending) { e.Cancel = true; return; }

                DataTable dt = new DataTable();
                // These column names match the DataPropertyName values set in InitializeComponent,
                // which is how the grid binds to them. The last column stores the Invalidation
                // object itself and is read back on selection.
                dt.Columns.Add(StringTable.InvalidationIdColumn(), typeof(string));
                dt.Columns.Add(StringTable.StatusColumn(), typeof(string));
                dt.Columns.Add(StringTable.CreationDateColumn(), typeof(DateTime));
                dt.Columns.Add(StringTable.InvalidationColumn(), typeof(Invalidation));

                IList<Invalidation> invalidationList = d.ListInvalidations(null, this.Account);
                // A null list yields a table with columns but no rows.
                if (invalidationList != null)
                {
                    foreach (Invalidation ci in invalidationList)
                    {
                        dt.Rows.Add(new object[] { ci.Id, ci.Status, ci.CreateTime, ci });
                    }
                }
                e.Result = dt;
            }
            catch (Exception ex)
            {
                // Returned instead of thrown, so the completion handler can tell failure from a
                // DataTable by type.
                e.Result = ex;
            }
            // When this flag is set, the completion handler returns on Cancelled before reading
            // Result.
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        private void btnOK_Completed1(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;
            // Cleared first, so an error or a non-string result leaves the details box empty.
            m_resultTextBox.Text = string.Empty;

            if (e.Result is Exception)
            {
                ErrorForm.ShowError(this, Properties.Resources.strOperationCompleteWithErrors, (Exception)e.Result);
                return;
            }

            if (e.Result is string)
            {
                m_resultTextBox.Text = (string)e.Result;
            }
        }

        /// <summary>
        /// Loads one Invalidation's batch off the UI thread. A null argument returns with no
        /// result, which btnOK_Completed1 shows as an empty box.
        /// </summary>
        private void btnOK_Completed_ggeta_deserialize(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;
            Invalidation bucketObject = (Invalidation)e.Argument;
            if (bucketObject == null)
                return;

            try
            {
                // Load must run before Batch is read; a null batch gives an empty string.
                bucketObject.Load(this.Account);
                InvalidationBatch batch = bucketObject.Batch;

                if (batch == null)
                    e.Result = string.Empty;
                else
                {
                    StringBuilder result = new StringBuilder();

                    // Each path is followed by a line break. For example, paths "/a" and "/b" give
                    // "/a", newline, "/b", newline.
                    foreach (string path in batch.Paths)
                    {
                        result.AppendLine(path);
                    }
                    e.Result = result.ToString();
                }
            }
            catch (Exception ex)
            {
                e.Result = ex;
            }
            if (worker.CancellationPending)
                e.Cancel = true;
        }

        #endregion

        #region Event handling

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected; with no selection, row is null.
            DataRowView row = m_datagrid.SelectedRows.Count > 0 ? (DataRowView)m_datagrid.SelectedRows[0].DataBoundItem : null;

            // The previous worker is only asked to cancel. Because its cancel flag is then set,
            // its completion returns on Cancelled and cannot overwrite the new row's details.
            if (m_getInfo != null && m_getInfo.IsBusy)
            {
                m_getInfo.CancelAsync();
            }

            // A new worker is created per selection because a busy BackgroundWorker cannot be
            // started again.
            m_getInfo = new BackgroundWorker();
            m_getInfo.WorkerSupportsCancellation = true;
            m_getInfo.DoWork += new DoWorkEventHandler(this.btnOK_Completed_ggeta_deserialize);
            m_getInfo.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.btnOK_Completed1);

            m_resultTextBox.Text = string.Empty;

            if (row != null)
            {
                m_resultTextBox.Text = Properties.Resources.strRetrievingData;
                // Passes the hidden Invalidation column value as the worker's argument.
                m_getInfo.RunWorkerAsync(row[StringTable.InvalidationColumn()]);
            }
        }

        private void param_Load(object sender, EventArgs e)
        {
            RefreshWorker.RunWorkerAsync();
        }

        // thread management
        private void param_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Cancellation is cooperative: each worker sees the flag only after its client call
            // returns.
            if (RefreshWorker.IsBusy)
                RefreshWorker.CancelAsync();

            if (m_getInfo != null && m_getInfo.IsBusy)
                m_getInfo.CancelAsync();
        }

        #endregion

        #region Designer

        private IContainer components;
        private DataGridView m_datagrid;
        private DataGridViewTextBoxColumn m_colId;
        private DataGridViewTextBoxColumn m_colStatus;
        private DataGridViewTextBoxColumn m_colCreated;
        private DataGridViewTextBoxColumn m_colInvalidation;
        private Label m_lblDetails;
        private TextBox m_resultTextBox;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts disabled and read-only, with single full-row selection; the
        /// creation-date and invalidation columns are hidden. SelectionChanged, Load and FormClosed
        /// are wired here, and these are what start and cancel the workers.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_datagrid = new DataGridView();
            this.m_colId = new DataGridViewTextBoxColumn();
            this.m_colStatus = new DataGridViewTextBoxColumn();
            this.m_colCreated = new DataGridViewTextBoxColumn();
            this.m_colInvalidation = new DataGridViewTextBoxColumn();
            this.m_lblDetails = new Label();
            this.m_resultTextBox = new TextBox();
            ((ISupportInitialize)(this.optionsIcon)).BeginInit();
            ((ISupportInitialize)(this.m_datagrid)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.Size = new Size(504, 36);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = StringTable.InvalidationTitleText();
            // 
            // dividerLine
            // 
            this.dividerLine.Size = new Size(547, 2);
            this.dividerLine.TabIndex = 1;
            // 
            // optionsIcon
            // 
            this.optionsIcon.Image = Properties.Resources.bucket_acl;
            this.optionsIcon.Size = new Size(32, 32);
            // 
            // btnCancel
            // 
            this.btnCancel.Visible = false;
            // 
            // btnOK
            // 
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = StringTable.OkButtonText();
            // 
            // bottomLine
            // 
            this.bottomLine.TabIndex = 5;
            this.bottomLine.Visible = false;
            // 
            // m_datagrid
            // 
            this.m_datagrid.AllowUserToAddRows = false;
            this.m_datagrid.AllowUserToDeleteRows = false;
            this.m_datagrid.AllowUserToResizeRows = false;
            this.m_datagrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_datagrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_datagrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_datagrid.Columns.AddRange(new DataGridViewColumn[] {
                this.m_colId,
                this.m_colStatus,
                this.m_colCreated,
                this.m_colInvalidation});
            this.m_datagrid.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.m_datagrid.Enabled = false;
            this.m_datagrid.Location = new Point(12, 59);
            this.m_datagrid.MultiSelect = false;
            this.m_datagrid.Name = StringTable.InvalidationGridName();
            this.m_datagrid.ReadOnly = true;
            this.m_datagrid.RowHeadersVisible = false;
            this.m_datagrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_datagrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_datagrid.Size = new Size(547, 141);
            this.m_datagrid.TabIndex = 2;
            this.m_datagrid.SelectionChanged += new EventHandler(this.dataGridView_SelectionChanged);
            // 
            // m_colId
            // 
            this.m_colId.DataPropertyName = StringTable.InvalidationIdColumn();
            this.m_colId.HeaderText = StringTable.InvalidationIdHeader();
            this.m_colId.Name = StringTable.InvalidationIdColumnName();
            this.m_colId.ReadOnly = true;
            // 
            // m_colStatus
            // 
            this.m_colStatus.DataPropertyName = StringTable.StatusColumn();
            this.m_colStatus.HeaderText = StringTable.StatusColumn();
            this.m_colStatus.Name = StringTable.StatusColumnName();
            this.m_colStatus.ReadOnly = true;
            // 
            // m_colCreated
            // 
            this.m_colCreated.DataPropertyName = StringTable.CreationDateColumn();
            this.m_colCreated.HeaderText = StringTable.CreationDateHeader();
            this.m_colCreated.Name = StringTable.CreationDateColumnName();
            this.m_colCreated.ReadOnly = true;
            this.m_colCreated.Visible = false;
            // 
            // m_colInvalidation
            // 
            this.m_colInvalidation.DataPropertyName = StringTable.InvalidationColumn();
            this.m_colInvalidation.HeaderText = StringTable.InvalidationHeader();
            this.m_colInvalidation.Name = StringTable.InvalidationColumnName();
            this.m_colInvalidation.ReadOnly = true;
            this.m_colInvalidation.Visible = false;
            // 
            // m_lblDetails
            // 
            this.m_lblDetails.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_lblDetails.AutoSize = true;
            this.m_lblDetails.Location = new Point(12, 216);
            this.m_lblDetails.Name = StringTable.DetailsLabelName();
            this.m_lblDetails.Size = new Size(103, 13);
            this.m_lblDetails.TabIndex = 3;
            this.m_lblDetails.Text = StringTable.DetailsLabelText();
            // 
            // m_resultTextBox
            // 
            this.m_resultTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_resultTextBox.BackColor = SystemColors.Window;
            this.m_resultTextBox.Location = new Point(12, 234);
            this.m_resultTextBox.Multiline = true;
            this.m_resultTextBox.Name = StringTable.DetailsTextBoxName();
            this.m_resultTextBox.ReadOnly = true;
            this.m_resultTextBox.ScrollBars = ScrollBars.Vertical;
            this.m_resultTextBox.Size = new Size(547, 165);
            this.m_resultTextBox.TabIndex = 4;
            // 
            // InvalidationList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(571, 442);
            this.Controls.Add(this.m_resultTextBox);
            this.Controls.Add(this.m_lblDetails);
            this.Controls.Add(this.m_datagrid);
            this.Name = StringTable.InvalidationListName();
            this.Text = StringTable.InvalidationListTitle();
            this.Load += new EventHandler(this.param_Load);
            this.FormClosed += new FormClosedEventHandler(this.param_FormClosed);
            this.Controls.SetChildIndex(this.m_datagrid, 0);
            this.Controls.SetChildIndex(this.optionsIcon, 0);
            this.Controls.SetChildIndex(this.dividerLine, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.m_lblDetails, 0);
            this.Controls.SetChildIndex(this.m_resultTextBox, 0);
            ((ISupportInitialize)(this.optionsIcon)).EndInit();
            ((ISupportInitialize)(this.m_datagrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
