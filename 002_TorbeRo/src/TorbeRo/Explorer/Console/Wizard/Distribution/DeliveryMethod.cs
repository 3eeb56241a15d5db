/*
 * Wizard step where the user picks one of four delivery types by radio button, exposed as a
 * ListViewMode value. SelectedDelivery maps buttons to values in both directions. Each
 * CheckedChanged handler raises OnChanged once per real selection, and SummaryText builds its line
 * from the chosen button's text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
	/// <summary>
	/// DeliveryMethod choicer step
	/// </summary>
	public class DeliveryMethod : WizardStep
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton _webRB;
		private System.Windows.Forms.Label _webLabel;
		private System.Windows.Forms.Label _customLabel;
		private System.Windows.Forms.RadioButton _customRB;
		private System.Windows.Forms.Label _s3OnlyLabel;
		private System.Windows.Forms.RadioButton _s3OnlyChechBox;
		private System.Windows.Forms.Label _streamingLabel;
		private System.Windows.Forms.RadioButton _streamingRB;

		public DeliveryMethod()
		{
			InitializeComponent();
		}

        [DefaultValue(ListViewMode.None)]
		public ListViewMode SelectedDelivery
		{
			get
			{
				// Tested in the order web, streaming, custom. If none of these three is checked,
				// the result is Random, which is also returned when no button is checked at all.
				if (_webRB.Checked)
				{
                    return ListViewMode.None;
				}
				if (_streamingRB.Checked)
				{
                    return ListViewMode.Ascending;
				}
				return _customRB.Checked ? ListViewMode.Descending : ListViewMode.Random;
			}

			set
			{
				// A value outside the four cases leaves the current selection unchanged.
				switch (value)
				{
                    case ListViewMode.None:
						_webRB.Checked = true;
						break;
                    case ListViewMode.Ascending:
						_streamingRB.Checked = true;
						break;
                    case ListViewMode.Descending:
						_customRB.Checked = true;
						break;
                    case ListViewMode.Random:
						_s3OnlyChechBox.Checked = true;
						break;
				}
			}
		}

		[Localizable(false)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string SummaryText
		{
			get
			{
				// Starts from the web button's text, so None, or any unmatched value, uses it.
				string distributionType = _webRB.Text.ToLower();
				switch (SelectedDelivery)
				{
                    case ListViewMode.Ascending:
						distributionType = _streamingRB.Text.ToLower();
						break;
                    case ListViewMode.Descending:
						distributionType = _customRB.Text.ToLower();
						break;
				    case ListViewMode.Random:
				        distributionType = _s3OnlyChechBox.Text.ToLower();
				        break;
				}
				// The chosen text is lower-cased, and each occurrence of a localized string is
				// removed before it fills the resource format.
				return string.Format(Properties.Resources.strDeliveryMethod, distributionType.Replace(Localization.StringTable.GetString628(), string.Empty));
			}
		}

		private void CheckedChanged(object sender, EventArgs e)
		{
			// Radio buttons raise CheckedChanged on both check and uncheck; ignoring the uncheck
			// makes a switch between buttons call OnChanged once, not twice.
			RadioButton radio = (RadioButton)sender;
			if (!radio.Checked)
			{
				return;
			}
			OnChanged();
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
		/// Designer layout: _webRB starts checked, so a new step reports None, and all four radio
		/// buttons share one CheckedChanged handler.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(DeliveryMethod));
			this._webRB = new RadioButton();
			this._webLabel = new Label();
			this._customLabel = new Label();
			this._customRB = new RadioButton();
			this._s3OnlyLabel = new Label();
			this._s3OnlyChechBox = new RadioButton();
			this._streamingLabel = new Label();
			this._streamingRB = new RadioButton();
			this.SuspendLayout();
			// 
			// _webRB
			// 
			resources.ApplyResources(this._webRB, Localization.StringTable.GetString629());
			this._webRB.Checked = true;
			this._webRB.ImageKey = Properties.Resources.strEnabledDescription;
			this._webRB.Name = Localization.StringTable.GetString629();
			this._webRB.TabStop = true;
			this._webRB.UseVisualStyleBackColor = true;
			this._webRB.CheckedChanged += new EventHandler(this.CheckedChanged);
			// 
			// _webLabel
			// 
			resources.ApplyResources(this._webLabel, Localization.StringTable.GetString630());
			this._webLabel.ImageKey = Properties.Resources.strEnabledDescription;
			this._webLabel.Name = Localization.StringTable.GetString630();
			// 
			// _customLabel
			// 
			resources.ApplyResources(this._customLabel, Localization.StringTable.GetString486());
			this._customLabel.ImageKey = Properties.Resources.strEnabledDescription;
			this._customLabel.Name = Localization.StringTable.GetString486();
			// 
			// _customRB
			// 
			resources.ApplyResources(this._customRB, Localization.StringTable.GetString631());
			this._customRB.ImageKey = Properties.Resources.strEnabledDescription;
			this._customRB.Name = Localization.StringTable.GetString631();
			this._customRB.TabStop = true;
			this._customRB.UseVisualStyleBackColor = true;
			this._customRB.CheckedChanged += new EventHandler(this.CheckedChanged);
			// 
			// _s3OnlyLabel
			// 
			resources.ApplyResources(this._s3OnlyLabel, Localization.StringTable.GetString487());
			this._s3OnlyLabel.ImageKey = Properties.Resources.strEnabledDescription;
			this._s3OnlyLabel.Name = Localization.StringTable.GetString487();
			// 
			// _s3OnlyChechBox
			// 
			resources.ApplyResources(this._s3OnlyChechBox, Localization.StringTable.GetString632());
			this._s3OnlyChechBox.ImageKey = Properties.Resources.strEnabledDescription;
			this._s3OnlyChechBox.Name = Localization.StringTable.GetString632();
			this._s3OnlyChechBox.TabStop = true;
			this._s3OnlyChechBox.UseVisualStyleBackColor = true;
			this._s3OnlyChechBox.CheckedChanged += new EventHandler(this.CheckedChanged);
			// 
			// _streamingLabel
			// 
			resources.ApplyResources(this._streamingLabel, Localization.StringTable.GetString488());
			this._streamingLabel.ImageKey = Properties.Resources.strEnabledDescription;
			this._streamingLabel.Name = Localization.StringTable.GetString488();
			// 
			// _streamingRB
			// 
			resources.ApplyResources(this._streamingRB, Localization.StringTable.GetString633());
			this._streamingRB.ImageKey = Properties.Resources.strEnabledDescription;
			this._streamingRB.Name = Localization.StringTable.GetString633();
			this._streamingRB.TabStop = true;
			this._streamingRB.UseVisualStyleBackColor = true;
			this._streamingRB.CheckedChanged += new EventHandler(this.CheckedChanged);
			// 
			// DeliveryMethod
			// 
			resources.ApplyResources(this, Localization.StringTable.CachedString7());
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this._streamingLabel);
			this.Controls.Add(this._streamingRB);
			this.Controls.Add(this._s3OnlyLabel);
			this.Controls.Add(this._s3OnlyChechBox);
			this.Controls.Add(this._customLabel);
			this.Controls.Add(this._customRB);
			this.Controls.Add(this._webLabel);
			this.Controls.Add(this._webRB);
			this.Name = Localization.StringTable.GetString634();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
