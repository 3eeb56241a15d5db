using System;

namespace TorbeRo.Explorer.Console.Dialogs
{
	public class RestoreFromGlacierStorageClassDialog : TorbeRo.Shared.Dialogs.BaseDialog
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblRestoreDescription;
		private System.Windows.Forms.Label lblLifetime;
		private System.Windows.Forms.NumericUpDown numLifetime;
		private System.Windows.Forms.ComboBox cbTimeUnit;

		public RestoreFromGlacierStorageClassDialog()
		{
			this.InitializeComponent();
            numLifetime.Value = 1;
            cbTimeUnit.SelectedIndex = (int) StorageClassUnit.Days;
		}

        public int GetDurationInDays()
        {
            switch (cbTimeUnit.SelectedIndex)
            {
                case (int)StorageClassUnit.Days:
                    return (int)numLifetime.Value;
                case (int)StorageClassUnit.Weeks:
                    return (int)numLifetime.Value * 7;
                case (int)StorageClassUnit.Months:
                    DateTime start = DateTime.Now;
                    DateTime end = start.AddMonths((int)numLifetime.Value);
                    return (int)(end.Subtract(start).TotalDays);
                default:
                    // StorageClassUnit.Years
                    DateTime currentDate = DateTime.Now;
                    return (int) (currentDate.AddYears((int) numLifetime.Value).Subtract(currentDate).TotalDays);
            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblRestoreDescription = new System.Windows.Forms.Label();
			this.lblLifetime = new System.Windows.Forms.Label();
			this.numLifetime = new System.Windows.Forms.NumericUpDown();
			this.cbTimeUnit = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.numLifetime)).BeginInit();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.TabIndex = 11;
			// 
			// btnOK
			// 
			this.btnOK.TabIndex = 10;
			// 
			// lblRestoreDescription
			// 
			this.lblRestoreDescription.AutoSize = true;
			this.lblRestoreDescription.Location = new System.Drawing.Point(9, 16);
			this.lblRestoreDescription.Name = Localization.StringTable.CachedString9();
			this.lblRestoreDescription.Size = new System.Drawing.Size(335, 13);
			this.lblRestoreDescription.TabIndex = 3;
			this.lblRestoreDescription.Text = Localization.StringTable.RestoreDescriptionText();
			// 
			// lblLifetime
			// 
			this.lblLifetime.AutoSize = true;
			this.lblLifetime.Location = new System.Drawing.Point(9, 41);
			this.lblLifetime.Name = Localization.StringTable.LifetimeLabelName();
			this.lblLifetime.Size = new System.Drawing.Size(192, 13);
			this.lblLifetime.TabIndex = 4;
			this.lblLifetime.Text = Localization.StringTable.LifetimeLabelText();
			// 
			// numLifetime
			// 
			this.numLifetime.Location = new System.Drawing.Point(219, 39);
			this.numLifetime.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
			this.numLifetime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numLifetime.Name = Localization.StringTable.LifetimeInputName();
			this.numLifetime.Size = new System.Drawing.Size(51, 21);
			this.numLifetime.TabIndex = 5;
			this.numLifetime.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// cbTimeUnit
			// 
			this.cbTimeUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTimeUnit.FormattingEnabled = true;
			this.cbTimeUnit.Items.AddRange(new object[] {
				Localization.StringTable.DaysItemText(),
				Localization.StringTable.WeeksItemText(),
				Localization.StringTable.MonthsItemText(),
				Localization.StringTable.YearsItemText()});
			this.cbTimeUnit.Location = new System.Drawing.Point(287, 39);
			this.cbTimeUnit.Name = Localization.StringTable.TimeUnitComboName();
			this.cbTimeUnit.Size = new System.Drawing.Size(91, 21);
			this.cbTimeUnit.TabIndex = 6;
			// 
			// RestoreFromGlacierStorageClassDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(390, 125);
			this.Controls.Add(this.cbTimeUnit);
			this.Controls.Add(this.numLifetime);
			this.Controls.Add(this.lblLifetime);
			this.Controls.Add(this.lblRestoreDescription);
			this.Name = Localization.StringTable.RestoreDialogName();
			this.Text = Localization.StringTable.RestoreDialogTitle();
			this.Controls.SetChildIndex(this.lblRestoreDescription, 0);
			this.Controls.SetChildIndex(this.lblLifetime, 0);
			this.Controls.SetChildIndex(this.numLifetime, 0);
			this.Controls.SetChildIndex(this.cbTimeUnit, 0);
			((System.ComponentModel.ISupportInitialize)(this.numLifetime)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

        private enum StorageClassUnit
        {
            Days = 0, 
            Weeks = 1,
            Months = 2, 
            Years = 3
        }
	}
}
