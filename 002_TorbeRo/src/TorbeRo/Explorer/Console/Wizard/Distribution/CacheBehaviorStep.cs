/*
 * Wizard step that lists cache behaviors in a grid, where the user adds them through
 * PathPatternDialog or removes the selected rows. A two-column DataTable backs the grid, holding
 * the path pattern string and the CacheBehavior object itself. The CacheBehaviors property
 * converts between that table and a CacheBehaviorCollection. RootFolder and OriginsTable are only
 * stored here and handed to the dialog when Add is clicked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.CloudFront;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
	/// <summary>
	/// CacheBehavior management step
	/// </summary>
    [System.Reflection.Obfuscation]
    public class CacheBehaviorStep : WizardStep
	{

		#region Private

		private DataTable m_origins;
		/// <summary>
		/// Single source of the grid's rows: PathPattern text, plus the behavior object that the
		/// CacheBehaviors getter returns.
		/// </summary>
		private readonly DataTable m_cacheBehaviorsTable = new DataTable();
		private FolderItem m_rootFolder;
		#endregion

		#region Public

		public CacheBehaviorStep()
		{
			InitializeComponent();

            // The schema is built before binding, so the grid sees both columns when DataSource is
            // set.
            m_cacheBehaviorsTable.Columns.Add("PathPattern", typeof(string));
            m_cacheBehaviorsTable.Columns.Add("CacheBehavior", typeof(CacheBehavior));
			dataGrid.DataSource = m_cacheBehaviorsTable;

			dataGrid.Columns[1].Visible = false;
        }

		public FolderItem RootFolder
		{
			set{ m_rootFolder = value; }
		}

		public DataTable OriginsTable
		{
			set{ m_origins = value; }
		}
		
		public CacheBehaviorCollection CacheBehaviors
    	{
			get
			{
                // Builds a fresh collection on each read, in table row order; an empty table
                // yields an empty Items list, not null.
                var behaviors = new CacheBehaviorCollection();
				behaviors.Items = new List<CacheBehavior>();

				foreach (DataRow row in m_cacheBehaviorsTable.Rows)
				{
					behaviors.Items.Add((CacheBehavior)row["CacheBehavior"]);
				}
				return behaviors;
			}

			set
			{
				// A null collection leaves the current rows in place; any other value replaces
				// every row.
				if (value == null)
				{
					return;
				}
				m_cacheBehaviorsTable.Rows.Clear();
				foreach (var cacheBehavior in value.Items)
				{
					m_cacheBehaviorsTable.Rows.Add(new object[]{cacheBehavior.PathPattern, cacheBehavior});
				}
			}
		}

		#endregion
		#region Private members

		private void btnAdd_Click(object sender, EventArgs e)
		{
			PathPatternDialog dlg = new PathPatternDialog();
			dlg.RootFolder = m_rootFolder;
			dlg.OriginsTable = m_origins;
			if (dlg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			CacheBehavior cacheBehavior = dlg.CacheBehavior;
			// Adding to the bound table is what makes the new behavior appear as a grid row.
			m_cacheBehaviorsTable.Rows.Add(new object[]{cacheBehavior.PathPattern, cacheBehavior});
			dataGrid.Update();
		}

		private void dataGrid_SelectionChanged(object sender, System.EventArgs e)
		{
			// Remove is enabled only while at least one row is selected.
			btnRemove.Enabled = dataGrid.SelectedRows.Count > 0;
		}

		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Deleting through the bound DataRowView removes the row from m_cacheBehaviorsTable,
			// so the CacheBehaviors getter stops returning it.
			foreach (DataGridViewRow row in dataGrid.SelectedRows)
			{
				((DataRowView)row.DataBoundItem).Delete();
			}
		}

        #endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.DataGridView dataGrid;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CacheBehaviorStep));
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.dataGrid = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// btnRemove
			// 
			resources.ApplyResources(this.btnRemove, "btnRemove");
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.UseVisualStyleBackColor = true;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnAdd
			// 
			resources.ApplyResources(this.btnAdd, "btnAdd");
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.UseVisualStyleBackColor = true;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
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
			this.dataGrid.ColumnHeadersVisible = false;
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
			this.Column1.DataPropertyName = "PathPattern";
			this.Column1.HeaderText = global::TorbeRo.Explorer.Console.Properties.Resources.strEmpty;
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			// 
			// CacheBehaviorStep
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.dataGrid);
			resources.ApplyResources(this, "$this");
			this.Name = "CacheBehaviorStep";
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
