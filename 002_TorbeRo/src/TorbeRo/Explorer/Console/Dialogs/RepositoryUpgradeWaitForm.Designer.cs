using System;
using System.Threading;

namespace TorbeRo.Explorer.Console.Dialogs
{
	public class RepositoryUpgradeWaitForm : TorbeRo.Shared.Dialogs.WaitFormBase
	{
		System.ComponentModel.IContainer components;
		readonly object lockObject = new Object();
		bool released;

        public RepositoryUpgradeWaitForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 	Implements <see cref="Shared.Dialogs.WaitFormBase.backgroundWorker_DoWork"/> event.
		/// </summary>
		/// <param name="sender">EventArgs <see cref="Object"/>.</param>
		/// <param name="e">EventArgs <see cref="System.ComponentModel.DoWorkEventArgs"/>.</param>
		public override void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Do not access the form's BackgroundWorker reference directly.Instead,
			// use the reference provided by the sender parameter.

            lock (lockObject)
            {
                while (!released)
                    Monitor.Wait(lockObject);
            }
		}

        private void WaitFormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.backgroundWorker.IsBusy)
                e.Cancel = true;
        }

	    public void ReleaseWaiter()
        {
            lock (lockObject)
            {
                released = true;
                Monitor.Pulse(lockObject);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Size = new System.Drawing.Size(185, 13);
            this.lblMessage.Text = Properties.Resources.strRepositoryUpgradeWaitFormMessage;
            // 
            // picWaitIcon
            // 
            this.picWaitIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.process4;
            // 
            // UpdateListWaitForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(256, 37);
            this.Name = "UpdateListWaitForm";
            this.Text = "UpdateListWaitForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaitFormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.picWaitIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

	}
}
