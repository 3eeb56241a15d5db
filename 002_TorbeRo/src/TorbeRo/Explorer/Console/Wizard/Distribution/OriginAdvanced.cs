/*
 * Lets the user build a list of distribution origins and alternate domain names as one wizard
 * step. Origins are kept in a DataTable with a name, a bucket and the Origin object, and the table
 * is bound to a grid whose designer column shows the name. The Add button appends a row taken from
 * a dialog, and Remove deletes the selected grid rows. Both then recheck validity, which needs at
 * least one row. The Origins property builds a collection from the rows or replaces them all, and
 * SummaryText lists the names and CNAMEs.
 */
using TorbeRo.Explorer.Console.Properties;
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
    public class OriginAdvanced : WizardStep
    {
        #region Constants

        /// <summary>
        /// Expected table structure
        /// </summary>
        private readonly DataTable m_origins = new DataTable();

        #endregion
        #region Constructors

        public OriginAdvanced()
        {
            InitializeComponent();

            // Column order matters here. The Origins setter and btnAdd_Click pass row values by
            // position in this order, and grid column 2 is hidden by index just below.
            m_origins.Columns.Add("OriginName", typeof(string));
            m_origins.Columns.Add("Bucket", typeof(BucketInfo));
            m_origins.Columns.Add("Origin", typeof(Origin));

            dataGrid.DataSource = m_origins;

            // Hides the grid column by position, not by name, so changing columns in the table or
            // the designer changes which one is hidden.
            dataGrid.Columns[2].Visible = false;
        }

        #endregion
        #region Public properties

        /// <summary>
        /// Set folders for navigation through directories
        /// </summary>
        public FolderItem RootFolder { private get; set; }

        /// <summary>
        /// Set type of the distribution
        /// </summary>
        public ListViewMode DeliveryMethod { private get; set; }

        /// <summary>
        /// Returns all origins
        /// </summary>
        public OriginCollection Origins
        {
            // Builds a fresh collection on every call from the Origin cell of each row, in table
            // order. With no rows, Items is an empty list rather than null.
            get
            {
                var origins = new OriginCollection();

                origins.Items = new List<Origin>();

                foreach (DataRow origin in m_origins.Rows)
                    origins.Items.Add((Origin)origin["Origin"]);

                return origins;
            }
            // Replaces every row. After Clear, each origin is re-added with its Id as the shown
            // name and a null Bucket. A null value throws on value.Items.
            set
            {
                m_origins.Clear();
                foreach (Origin origin in value.Items)
                    m_origins.Rows.Add(origin.Id, null, origin);

                dataGrid.Update();
            }
        }

        /// <summary>
        /// Origin datatable
        /// </summary>
        public DataTable OriginsTable
        {
            // Exposes the live table, so rows a caller adds or removes show in the grid and count
            // toward IsValid.
            get { return m_origins; }
        }

        /// <summary>
        /// Returns a collection of alternate domain names(CNames) of the distribution
        /// </summary>
        public string[] Cnames
        {
            get { return cNameControl.Cnames; }
            set { cNameControl.Cnames = value; }
        }

        /// <summary>
        /// Checks that has one or more origins
        /// </summary>
        public override bool IsValid
        {
            // Counts rows in the table, so rows removed through the grid drop out of this count
            // too.
            get { return m_origins.Rows.Count > 0; }
        }

        /// <summary>
        /// Step's summary
        /// </summary>
        public override string SummaryText
        {
            get
            {
                // With origins a and b and no CNAMEs, the result is Origins:, then a and b each on
                // a new tab-indented line. Next comes the CNAME heading on its own line, followed
                // by a space and the do-not-use text.
                var summary = "Origins:";
                foreach (DataRow origin in m_origins.Rows)
                    summary += Environment.NewLine + '\t' + origin["OriginName"];

                summary += Environment.NewLine + Resources.strCnameSummary;

                if (this.Cnames.Length == 0)
                {
                    summary += ' ' + Resources.strCnameDoNotUse;
                }
                else
                {
                    foreach(var cname in this.Cnames)
                        summary += Environment.NewLine + '\t' + cname;
                }

                return summary;
            }
        }

        #endregion
        #region UI handlers

        /// <summary>
        /// Add new origin
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // create an Add origin form
            var addOrigin = new CloudFront.AddOrigin
            {
                RootFolder = RootFolder,
                DeliveryMethod = DeliveryMethod
            };

            // Cancelling the dialog leaves the table and validity unchanged.
            if (addOrigin.ShowDialog(this) != DialogResult.OK)
                return;

            // add new origin row
            m_origins.Rows.Add(addOrigin.OriginName, addOrigin.Bucket, addOrigin.Origin);
            dataGrid.Update();

            // Comes after the row insert so the wizard's validity reflects the new row count.
            UpdateIsValid();
        }

        /// <summary>
        /// Selection in the grid changed
        /// </summary>
        private void dataGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Remove is usable only while at least one row is selected.
            btnRemove.Enabled = dataGrid.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Remove origin
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Removing a grid row that is bound to the table removes the matching data row, so
            // Origins, SummaryText and IsValid see the change.
            foreach (DataGridViewRow origin in dataGrid.SelectedRows)
                dataGrid.Rows.Remove(origin);

            // Rechecks validity because removing the last row makes the step invalid.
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OriginAdvanced));
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.cNameControl = new CloudFront.CNameControl();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            resources.ApplyResources(this.dataGrid, "dataGrid");
            this.dataGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1});
            this.dataGrid.GridColor = System.Drawing.SystemColors.Control;
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.ReadOnly = true;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.SelectionChanged += new System.EventHandler(this.dataGrid_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "OriginName";
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // cNameControl
            // 
            resources.ApplyResources(this.cNameControl, "cNameControl");
            this.cNameControl.Name = "cNameControl";
            // 
            // OriginAdvanced
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.cNameControl);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dataGrid);
            resources.ApplyResources(this, "$this");
            this.Name = "OriginAdvanced";
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Grid bound to m_origins in the constructor; Column1 shows the OriginName column.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnRemove;
        private CloudFront.CNameControl cNameControl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

        #endregion

    }
}
