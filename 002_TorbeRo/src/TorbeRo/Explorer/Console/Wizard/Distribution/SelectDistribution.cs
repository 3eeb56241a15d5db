/*
 * Shows the bucket's distributions and streaming distributions in a read-only, single-select grid
 * so the user can pick one as a wizard step. Init builds a DataTable with an icon, two text
 * columns and the distribution object in a hidden fourth column, binds it and selects the first
 * row. Loading happens at most once per instance and is skipped without a bucket. The step is
 * valid while a row is selected, and SelectedDistribution returns the object from that row's
 * hidden cell.
 */
using TorbeRo.Explorer.Console.Wizard.Base;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
    [Obfuscation(Exclude = true)]
    public class SelectDistribution : WizardStep
    {
        #region Constants

        /// <summary>
        /// Source bucket
        /// </summary>
        private readonly BucketNode m_bucket;

        #endregion
        #region Data members

        /// <summary>
        /// Bucket's distributions are loaded
        /// </summary>
        private bool m_isInit;

        /// <summary>
        /// Do not process grid selection changed
        /// </summary>
        private bool m_skipSelectionChanged;

        #endregion
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public SelectDistribution(BucketNode bucket)
        {
            // The grid must exist before Init binds data to it, so this call comes first.
            InitializeComponent();

            m_bucket = bucket;
            // Loads data at construction; later calls return early once a load has finished.
            Init();
        }

        #endregion

        #region Public props

        /// <summary>
        /// Returns number of distributions
        /// </summary>
        public int DistributionsCount
        {
            // Zero when there is no bucket, because Init then never binds a table.
            get { return dataGrid.Rows.Count; }
        }

        /// <summary>
        /// Selected distribution
        /// </summary>
        public object SelectedDistribution
        {
            // Returns the hidden cell's object for the first selected row, or null when nothing is
            // selected. Regular and streaming distributions share this column, so callers must
            // check which type they got.
            get { return dataGrid.SelectedRows.Count > 0 ? dataGrid.SelectedRows[0].Cells["Distribution"].Value : null; }
        }

        /// <summary>
        /// Checks that distribution is selected
        /// </summary>
        public override bool IsValid
        {
            get { return dataGrid.SelectedRows.Count > 0; }
        }
        #endregion

        #region Handlers
        /// <summary>
        /// Gives the grid keyboard focus each time the step is shown, after the base step's
        /// handling.
        /// </summary>
        public override void Selected()
        {
            base.Selected();

            dataGrid.Select();
        }

        /// <summary>
        /// Load distributions
        /// </summary>
        public void Init()
        {
            // distributions already loaded
            if (m_isInit)
                return;

            // With no bucket, nothing is loaded and m_isInit stays false. Since m_bucket is
            // readonly, every later call also returns here.
            if (m_bucket == null)
                return;

            // get all distributions for the bucket
            var distributions = m_bucket.GetDistributions();

            // create a new data table
            var dt = new DataTable();

            // Rows are added by position, and the fourth column is hidden by index 3 below. For
            // streaming rows, the second and third cells hold the stream's comment and its S3
            // domain name.
            dt.Columns.Add("Image", typeof(Image));
            dt.Columns.Add("OriginName", typeof(string));
            dt.Columns.Add("Comment", typeof(string));
            dt.Columns.Add("Distribution", typeof(object));

            // load distributions to the table
            foreach (var distribution in distributions)
                dt.Rows.Add(Properties.Resources.distribution, distribution.Origin, distribution.Comment, distribution);

            // load streaming distributions to the table
            foreach (var stream in m_bucket.GetStreamingDistributions())
                dt.Rows.Add(Properties.Resources.streaming_distribution, stream.Comment, stream.S3.DomainName, stream);

            // Suppresses the selection handler while binding and selecting the first row, so those
            // changes don't each call UpdateIsValid.
            m_skipSelectionChanged = true;

            // Set grid data source
            dataGrid.DataSource = dt;

            // Hide distribution column
            dataGrid.Columns[3].Visible = false;

            // select first row
            if (dataGrid.Rows.Count > 0)
                dataGrid.Rows[0].Selected = true;

            // Re-enabled before UpdateIsValid so that selection changes made by the user after
            // loading are handled.
            m_skipSelectionChanged = false;

            // Set only once loading has finished, so an exception from the bucket calls leaves
            // Init able to run again.
            m_isInit = true;

            // Runs once after loading. With at least one distribution the first row is selected,
            // so the step starts out valid.
            UpdateIsValid();
        }

        /// <summary>
        /// Distribution was changed
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores events raised while Init is binding data and selecting the first row.
            if (m_skipSelectionChanged)
                return;

            UpdateIsValid();
        }

        #endregion
        #region Win Form's Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectDistribution));
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.clmImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.clmOrigin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGrid, "dataGrid");
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmImage,
            this.clmOrigin,
            this.clmComment});
            this.dataGrid.GridColor = System.Drawing.SystemColors.Control;
            this.dataGrid.MultiSelect = false;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // clmImage
            // 
            this.clmImage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clmImage.DataPropertyName = "Image";
            this.clmImage.FillWeight = 36.54822F;
            this.clmImage.Frozen = true;
            this.clmImage.HeaderText = Properties.Resources.strDistributionIdDescription;
            resources.ApplyResources(this.clmImage, "clmImage");
            this.clmImage.Name = "clmImage";
            this.clmImage.ReadOnly = true;
            this.clmImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmOrigin
            // 
            this.clmOrigin.DataPropertyName = "OriginName";
            this.clmOrigin.FillWeight = 50F;
            resources.ApplyResources(this.clmOrigin, "clmOrigin");
            this.clmOrigin.Name = "clmOrigin";
            this.clmOrigin.ReadOnly = true;
            // 
            // clmComment
            // 
            this.clmComment.DataPropertyName = "Comment";
            this.clmComment.FillWeight = 50F;
            resources.ApplyResources(this.clmComment, "clmComment");
            this.clmComment.Name = "clmComment";
            this.clmComment.ReadOnly = true;
            // 
            // SelectDistribution
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGrid);
            this.Name = "SelectDistribution";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Single-select grid. The hidden Distribution column is not declared here; it comes from
        /// the bound table.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.DataGridViewImageColumn clmImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmOrigin;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmComment;
        #endregion
    }
}
