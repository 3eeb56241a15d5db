/*
 * A borderless splash form shows build text and, depending on the license state, a trial-expiry
 * line. ShowAsync starts a new thread that runs the form modally, so the caller's thread keeps
 * working meanwhile. CloseSplash may then be called from any thread and hands Close to the form's
 * thread when needed.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class Splash : Form
    {
        private System.ComponentModel.IContainer components;
        private Label buildLabel;
        private Label captionLabel;
        private Label lbTrialLicense;

        public void SetBuildInfo(string text)
        {
            buildLabel.Text = string.Format(Resources.strBuild, text);
        }

        public Splash()
        {
            InitializeComponent();

            Icon = OptionsFactory.ProductIcon;
            // Runs after InitializeComponent, so this image replaces the one the designer code
            // set.
            BackgroundImage = OptionsFactory.SplashImage;
            // Business or partner licenses hide the trial label, a trial shows its expiry date,
            // and any other express license keeps the designer text.
            if (LicenseState.isExpressLicense())
            {
                if (LicenseManager2<ProductLicense>.isBusinessLicense || LicenseManager2<ProductLicense>.isPartnerLicense)
                {
                    lbTrialLicense.Visible = false;
                }
                else if (LicenseManager2<ProductLicense>.IsTrial)
                {
                    lbTrialLicense.Text = string.Format(Resources.strSplashTrialLicense,
                        LicenseManager2<ProductLicense>.ExpirationDate.Value.ToLongDateString());
                }
            }
            else
            {
                lbTrialLicense.Visible = false;
            }
        }

        public void CloseSplash()
        {
            ErrorLogger.Info(Resources.strLogCloseSplashForm);
            if (InvokeRequired)
            {
                // Invoke waits until Close has run on the form's own thread.
                Invoke((MethodInvoker) Close);
            }
            else
            {
                Close();
            }
        }

        public void ShowAsync()
        {
            Thread t = new Thread(this.ShowMe);
            t.Start();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Splash));
            this.buildLabel = new Label();
            this.captionLabel = new Label();
            this.lbTrialLicense = new Label();
            this.SuspendLayout();
            // 
            // buildLabel
            // 
            resources.ApplyResources(this.buildLabel, Localization.StringTable.wc());
            this.buildLabel.BackColor = System.Drawing.Color.Transparent;
            this.buildLabel.Name = Localization.StringTable.wc();
            // 
            // captionLabel
            // 
            resources.ApplyResources(this.captionLabel, Localization.StringTable.wD());
            this.captionLabel.BackColor = System.Drawing.Color.Transparent;
            this.captionLabel.ForeColor = System.Drawing.Color.Transparent;
            this.captionLabel.Name = Localization.StringTable.wD();
            // 
            // lbTrialLicense
            // 
            this.lbTrialLicense.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lbTrialLicense, Localization.StringTable.wd());
            this.lbTrialLicense.Name = Localization.StringTable.wd();
            // 
            // Splash
            // 
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = Resources.splash;
            this.Controls.Add(this.lbTrialLicense);
            this.Controls.Add(this.captionLabel);
            this.Controls.Add(this.buildLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = Localization.StringTable.wE();
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void ShowMe()
        {
            // ShowDialog runs a message loop on this thread until the form closes.
            this.ShowDialog();
        }

    }
}
