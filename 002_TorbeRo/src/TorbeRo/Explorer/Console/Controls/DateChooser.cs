using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace TorbeRo.Explorer.Console.Controls
{
	public class DateChooser : System.Windows.Forms.UserControl
	{
	
		DateTime startDate;
		DateTime endDate;
		
		EventHandler<DateRangeEventArgs> DateChanged;

		#region UI fields
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label dcDates;
		private GradientPanel fadeMenu;
		private StyledButton btLeft;
		private StyledButton btTwLeft;
		private StyledButton btTLeft;
		private StyledButton btRight;
		
		#endregion

		public void AddRangeChanged(EventHandler<DateRangeEventArgs> value)
		{
			DateChanged += value;
		}

		public void RemoveRangeChanged(EventHandler<DateRangeEventArgs> value)
		{
			DateChanged -= value;
		}

		public DateChooser()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			SetEndDate(DateTime.Now.Date);
			OnChange(this);
		}
		
		public DateTime GetStartDate()
		{
			return this.startDate;
		}

		public void SetStartDate(DateTime value)
		{
			this.startDate = value > DateTime.Now.Date ? DateTime.Now.Date : value;
			endDate = startDate + new TimeSpan(7,0,0,0);
		}

		public DateTime GetEndDate()
		{
			return this.endDate;
		}

		public void SetEndDate(DateTime value)
		{
			this.endDate = value;
			startDate = endDate - new TimeSpan(7,0,0,0);	
		}

		private void OnChange(object sender)
		{
			dcDates.Text = 
				this.startDate.ToShortDateString() + 
				Properties.Resources.strTo + endDate.ToShortDateString();
			btRight.Enabled = this.GetStartDate() < DateTime.Now.Date;
			btTLeft.Enabled = this.GetStartDate() < DateTime.Now.Date;

			if(DateChanged != null)
				DateChanged(sender, new DateRangeEventArgs(this.GetStartDate(), this.GetEndDate()));
		}
				
		private void prevWeek(object sender, System.EventArgs e)
		{
			this.SetStartDate(this.GetStartDate() - new TimeSpan(7,0,0,0));
			OnChange(sender);
		}

		private void prevTwoWeeks(object sender, EventArgs e)
		{
			this.SetStartDate(this.GetStartDate() - new TimeSpan(30,0,0,0));
			OnChange(sender);
		}

		private void nextTwoWeeks(object sender, EventArgs e)
		{
			this.SetStartDate(this.GetStartDate() + new TimeSpan(30,0,0,0));
			OnChange(sender);
		}

		private void nextWeek(object sender, EventArgs e)
		{
			this.SetStartDate(this.GetStartDate() + new TimeSpan(7,0,0,0));
			OnChange(sender);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(DateChooser));
			this.fadeMenu = new GradientPanel(this.components);
			this.btLeft = new StyledButton();
			this.dcDates = new System.Windows.Forms.Label();
			this.btRight = new StyledButton();
			this.btTLeft = new StyledButton();
			this.btTwLeft = new StyledButton();
			this.fadeMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// fadeMenu
			// 
			resources.ApplyResources(this.fadeMenu, "fadeMenu");
			this.fadeMenu.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
			this.fadeMenu.GradientBottomColor = System.Drawing.Color.White;
			this.fadeMenu.Controls.Add(this.btLeft);
			this.fadeMenu.Controls.Add(this.dcDates);
			this.fadeMenu.Controls.Add(this.btRight);
			this.fadeMenu.Controls.Add(this.btTLeft);
			this.fadeMenu.Controls.Add(this.btTwLeft);
			this.fadeMenu.Name = "fadeMenu";
			this.fadeMenu.ShowBorder = false;
			this.fadeMenu.HighlightBottom = false;
			this.fadeMenu.GradientTopColor = System.Drawing.Color.White;
			// 
			// btLeft
			// 
			this.btLeft.BackColor = System.Drawing.Color.Transparent;
			this.btLeft.SetButtonState(StyledButton.ButtonStates.Normal);
			resources.ApplyResources(this.btLeft, "btLeft");
			this.btLeft.ForeColor = System.Drawing.Color.Black;
			this.btLeft.Image = global::TorbeRo.Explorer.Console.Properties.Resources.doubleLeftArrow;
			this.btLeft.Name = "btLeft";
			this.btLeft.UseVisualStyleBackColor = false;
			this.btLeft.Click += new System.EventHandler(this.prevTwoWeeks);
			// 
			// dcDates
			// 
			resources.ApplyResources(this.dcDates, "dcDates");
			this.dcDates.BackColor = System.Drawing.Color.Transparent;
			this.dcDates.Name = "dcDates";
			// 
			// btRight
			// 
			resources.ApplyResources(this.btRight, "btRight");
			this.btRight.BackColor = System.Drawing.Color.Transparent;
			this.btRight.SetButtonState(StyledButton.ButtonStates.Normal);
			this.btRight.ForeColor = System.Drawing.Color.Black;
			this.btRight.Image = global::TorbeRo.Explorer.Console.Properties.Resources.arrowRight;
			this.btRight.Name = "btRight";
			this.btRight.UseVisualStyleBackColor = false;
			this.btRight.Click += new System.EventHandler(this.nextWeek);
			// 
			// btTLeft
			// 
			resources.ApplyResources(this.btTLeft, "btTLeft");
			this.btTLeft.BackColor = System.Drawing.Color.Transparent;
			this.btTLeft.SetButtonState(StyledButton.ButtonStates.Normal);
			this.btTLeft.ForeColor = System.Drawing.Color.Black;
			this.btTLeft.Image = global::TorbeRo.Explorer.Console.Properties.Resources.doubleRightArrow;
			this.btTLeft.Name = "btTLeft";
			this.btTLeft.UseVisualStyleBackColor = false;
			this.btTLeft.Click += new System.EventHandler(this.nextTwoWeeks);
			// 
			// btTwLeft
			// 
			this.btTwLeft.BackColor = System.Drawing.Color.Transparent;
			this.btTwLeft.SetButtonState(StyledButton.ButtonStates.Normal);
			resources.ApplyResources(this.btTwLeft, "btTwLeft");
			this.btTwLeft.ForeColor = System.Drawing.Color.Black;
			this.btTwLeft.Image = global::TorbeRo.Explorer.Console.Properties.Resources.arrowLeft;
			this.btTwLeft.Name = "btTwLeft";
			this.btTwLeft.UseVisualStyleBackColor = false;
			this.btTwLeft.Click += new System.EventHandler(this.prevWeek);
			// 
			// DateChooser
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.fadeMenu);
			this.Name = "DateChooser";
			resources.ApplyResources(this, "$this");
			this.fadeMenu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class DateRangeEventArgs :EventArgs
	{
		private DateTime startDate;

		private DateTime endDate;

		public DateRangeEventArgs(DateTime start, DateTime end)
		{
			this.StartDate = start;
			this.EndDate = end;
		}
		
		public DateTime StartDate
		{
			get
			{
				return startDate;
			}
			private set
			{
				startDate = value;
			}
		}

		public DateTime EndDate
		{
			get
			{
				return endDate;
			}
			private set
			{
				endDate = value;
			}
		}
	}
}
