/*
 * Lets the user view, add, edit and delete saved favorites, each pairing a source account and path
 * with an optional target account and path. The constructor builds an in-memory DataTable from the
 * shared favorites collection in the options factory and binds it to the grid. Each row carries
 * the Favorite object itself in a hidden eighth column, so the handlers can map a selected row
 * back to its entry. Add and delete change both the table and the shared collection, edit rewrites
 * the row's cells, and each then calls Save on the favorites options so the change is written at
 * once.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class FavoritesDialog : EditForm.BaseEditForm
    {
        /// <summary>
        /// Backing table for the grid; its column order must match the positional values passed to
        /// Rows.Add and SetValues, with the Favorite object in the last column, index 7.
        /// </summary>
        private DataTable m_dataSource;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmDisplayName;
        private System.Windows.Forms.DataGridViewImageColumn clmSourceAccountImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSourceAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmSourceDirectory;
        private System.Windows.Forms.DataGridViewImageColumn clmTargetAccountImage;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTargetAccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmTargetDirectory;
        private System.Windows.Forms.DataGridViewTextBoxColumn clmFavorite;

        public FavoritesDialog()
        {
            InitializeComponent();
            // When DisplayTextFormatter reports design time, loading favorites and provider icons
            // is skipped, leaving only the designed controls.
            if (DisplayTextFormatter.IsDesignTime())
                return;
            // With NullValue set to null, image cells with no icon show nothing instead of the
            // image column's default placeholder image.
            clmSourceAccountImage.DefaultCellStyle.NullValue =null;
            clmTargetAccountImage.DefaultCellStyle.NullValue = null;
            Fill();
        }


        private void Fill()
        {
            m_dataSource = new DataTable();
            m_dataSource.Columns.Add("DisplayName", typeof(string));
            m_dataSource.Columns.Add("SourceAccountImage", typeof(Bitmap));
            m_dataSource.Columns.Add("SourceAccountName", typeof(string));
            m_dataSource.Columns.Add("SourceDirectory", typeof(string));
            m_dataSource.Columns.Add("TargetAccountImage", typeof(Bitmap));
            m_dataSource.Columns.Add("TargetAccountName", typeof(string));
            m_dataSource.Columns.Add("TargetDirectory", typeof(string));            
            m_dataSource.Columns.Add("Favorite", typeof(Options.Favorite));

            // Rows follow collection order; the target icon is looked up only when a target
            // account is set, otherwise null is stored, which the table keeps as DBNull and
            // dataGridView_CellFormatting turns back into null.
            foreach (TorbeRo.Explorer.Console.Options.Favorite fav in Options.OptionsFactory.Factory.Favorites.FavoritesCollection)
            {
                m_dataSource.Rows.Add(
                    fav.DisplayName,
                    ProviderRegistry.GetIconForKey(fav.Account),
                    fav.Account,
                    fav.Path,
                    string.IsNullOrEmpty(fav.TargetAccount)?null:ProviderRegistry.GetIconForKey(fav.TargetAccount),
                    fav.TargetAccount,
                    fav.TargetPath,
                    fav);
            }
            dataGridView.DataSource = m_dataSource;
            // Index 7 is the Favorite column, the eighth added both to the table and to the
            // designer's columns.
            dataGridView.Columns[7].Visible = false;
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            FavoriteEditDialog ffd=new FavoriteEditDialog();
            ffd.Text = Properties.Resources.strAddFavorite;
            // Cancelling leaves the grid and the saved favorites unchanged.
            if (ffd.ShowDialog(this)!=DialogResult.OK)
                return;

            TorbeRo.Explorer.Console.Options.Favorite favorite = ffd.Favorite;
            m_dataSource.Rows.Add(
                favorite.DisplayName,
                ProviderRegistry.GetIconForKey(favorite.Account),
                favorite.Account,
                favorite.Path,
                string.IsNullOrEmpty(favorite.TargetAccount) ? null : ProviderRegistry.GetIconForKey(favorite.TargetAccount),
                favorite.TargetAccount,
                favorite.TargetPath,
                favorite
                );
            // The row is added to the table first, then the favorite goes into the shared
            // collection, and Save writes the collection out.
            TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.Favorites.FavoritesCollection.Add(favorite);
            TorbeRo.Explorer.Console.Options.OptionsFactory.Factory.Favorites.Save();
        }

        private void Edit(DataGridViewRow gridViewRow)
        {
            // Reads the Favorite stored in the hidden column; a row without one is ignored.
            Options.Favorite favorite = gridViewRow.Cells["Favorite"].Value as Options.Favorite;
            if (favorite==null)
                return;
            FavoriteEditDialog ffd=new FavoriteEditDialog();
            ffd.Text = Properties.Resources.strEditFavorite;
            // The dialog is seeded with the current favorite, and the favorite it returns supplies
            // the new cell values.
            ffd.Favorite = favorite;
            if (ffd.ShowDialog(this)!=DialogResult.OK)
                return;
            favorite = ffd.Favorite;
            // SetValues fills cells by position, so the arguments must stay in the same column
            // order as in Fill.
            gridViewRow.SetValues(
                favorite.DisplayName,
                ProviderRegistry.GetIconForKey(favorite.Account),
                favorite.Account,
                favorite.Path,
                string.IsNullOrEmpty(favorite.TargetAccount) ? null : ProviderRegistry.GetIconForKey(favorite.TargetAccount),
                favorite.TargetAccount,
                favorite.TargetPath,
                favorite
                );
            Options.OptionsFactory.Factory.Favorites.Save();
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // Only the first selected row is edited; SelectionChanged enables this button only
            // when exactly one row is selected.
            if (dataGridView.SelectedRows.Count < 1)
                return;
            Edit(dataGridView.SelectedRows[0]);
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {            
            // Button2, No, is the default, so pressing Enter does not delete.
            if (MessageBox.Show(Properties.Resources.strDeleteFavoriteConfirmation, Properties.Resources.strDeleteFavorite, MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                return;

            // Each selected favorite leaves the shared collection while its row index is
            // collected; rows are removed afterwards, because removing them inside this loop would
            // change SelectedRows while it is enumerated.
            List<int> selectedRowsIndex=new List<int>();
            foreach (DataGridViewRow gridViewRow in dataGridView.SelectedRows)
            {
                selectedRowsIndex.Add(gridViewRow.Index);
                Options.Favorite favorite = gridViewRow.Cells["Favorite"].Value as Options.Favorite;
                Options.OptionsFactory.Factory.Favorites.FavoritesCollection.Remove(favorite);
            }
            // Removing from the highest index down keeps the lower indexes valid; e.g. a selection
            // of rows 4 and 1 sorts to 1, 4, so row 4 goes first and row 1 still points at the
            // same row.
            selectedRowsIndex.Sort();
            for (int i = selectedRowsIndex.Count-1; i>=0; i--)
            {
                dataGridView.Rows.RemoveAt(selectedRowsIndex[i]);
            }
            Options.OptionsFactory.Factory.Favorites.Save();

        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {            
            // A double click on a column header gives RowIndex -1, which is ignored here.
            if (e.RowIndex<0|| e.RowIndex >= dataGridView.Rows.Count)
                return;
            Edit(dataGridView.Rows[e.RowIndex]);
        }

        private void dataGridView_SelectionChanged(object sender, System.EventArgs e)
        {
            // Edit needs exactly one selected row, delete at least one.
            btnEdit.Enabled = (dataGridView.SelectedRows.Count == 1);
            btnDelete.Enabled = (dataGridView.SelectedRows.Count > 0);
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // Empty table cells arrive as DBNull; turning them into null lets the image columns
            // use their null NullValue and show blank.
            if (e.Value == System.DBNull.Value)
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid spans four rows of the table layout beside the Add, Edit and
        /// Delete buttons, and is read-only with full-row selection so SelectedRows holds whole
        /// favorites.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FavoritesDialog));
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.clmDisplayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSourceAccountImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.clmSourceAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmSourceDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTargetAccountImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.clmTargetAccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmTargetDirectory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmFavorite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ButtonsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lineTop
            // 
            resources.ApplyResources(this.lineTop, "lineTop");
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmDisplayName,
            this.clmSourceAccountImage,
            this.clmSourceAccountName,
            this.clmSourceDirectory,
            this.clmTargetAccountImage,
            this.clmTargetAccountName,
            this.clmTargetDirectory,
            this.clmFavorite});
            this.dataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.tableLayoutPanel.SetRowSpan(this.dataGridView, 4);
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            this.dataGridView.SelectionChanged += new System.EventHandler(this.dataGridView_SelectionChanged);
            this.dataGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView_CellFormatting);
            // 
            // clmDisplayName
            // 
            this.clmDisplayName.DataPropertyName = "DisplayName";
            resources.ApplyResources(this.clmDisplayName, "clmDisplayName");
            this.clmDisplayName.Name = "clmDisplayName";
            this.clmDisplayName.ReadOnly = true;
            // 
            // clmSourceAccountImage
            // 
            this.clmSourceAccountImage.DataPropertyName = "SourceAccountImage";
            resources.ApplyResources(this.clmSourceAccountImage, "clmSourceAccountImage");
            this.clmSourceAccountImage.Name = "clmSourceAccountImage";
            this.clmSourceAccountImage.ReadOnly = true;
            this.clmSourceAccountImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmSourceAccountName
            // 
            this.clmSourceAccountName.DataPropertyName = "SourceAccountName";
            resources.ApplyResources(this.clmSourceAccountName, "clmSourceAccountName");
            this.clmSourceAccountName.Name = "clmSourceAccountName";
            this.clmSourceAccountName.ReadOnly = true;
            this.clmSourceAccountName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clmSourceDirectory
            // 
            this.clmSourceDirectory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmSourceDirectory.DataPropertyName = "SourceDirectory";
            this.clmSourceDirectory.DividerWidth = 2;
            resources.ApplyResources(this.clmSourceDirectory, "clmSourceDirectory");
            this.clmSourceDirectory.Name = "clmSourceDirectory";
            this.clmSourceDirectory.ReadOnly = true;
            this.clmSourceDirectory.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // clmTargetAccountImage
            // 
            this.clmTargetAccountImage.DataPropertyName = "TargetAccountImage";
            resources.ApplyResources(this.clmTargetAccountImage, "clmTargetAccountImage");
            this.clmTargetAccountImage.Name = "clmTargetAccountImage";
            this.clmTargetAccountImage.ReadOnly = true;
            this.clmTargetAccountImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // clmTargetAccountName
            // 
            this.clmTargetAccountName.DataPropertyName = "TargetAccountName";
            resources.ApplyResources(this.clmTargetAccountName, "clmTargetAccountName");
            this.clmTargetAccountName.Name = "clmTargetAccountName";
            this.clmTargetAccountName.ReadOnly = true;
            // 
            // clmTargetDirectory
            // 
            this.clmTargetDirectory.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmTargetDirectory.DataPropertyName = "TargetDirectory";
            resources.ApplyResources(this.clmTargetDirectory, "clmTargetDirectory");
            this.clmTargetDirectory.Name = "clmTargetDirectory";
            this.clmTargetDirectory.ReadOnly = true;
            // 
            // clmFavorite
            // 
            this.clmFavorite.DataPropertyName = "Favorite";
            this.clmFavorite.Name = "Favorite";
            this.clmFavorite.ReadOnly = true;
            this.clmFavorite.Visible = false;
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.dataGridView, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.btnAdd, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.btnEdit, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.btnDelete, 1, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // FavoritesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel);
            this.FormTitle = "Configure Favorites";
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.SetImage(TorbeRo.Explorer.Console.Properties.Resources.favoriteFolder_32);
            this.Name = "FavoritesDialog";
            this.Controls.SetChildIndex(this.ButtonsPanel, 0);
            this.Controls.SetChildIndex(this.headerPanel, 0);
            this.Controls.SetChildIndex(this.lineTop, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.ButtonsPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
