namespace TorbeRo.Explorer.Console.Dialogs
{
    /// <summary>
    /// Dialog that is used to warn that log is turned off.
    /// </summary>
    public partial class LoggingDisabled : Confirmation
    {
        private System.ComponentModel.IContainer components = null;

        #region Constructors (2) 

        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingDisabled"/> class.
        /// </summary>
        public LoggingDisabled()
        {
            InitializeComponent();

            Text = Options.OptionsFactory.ProductName;
            LinkVisible = false;
        }

        #endregion Constructors 

        #region Methods (3) 

        // Protected Methods (2) 
        /// <summary>
        /// Handles a click on the dialog link.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="T:System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> that contains the event data.</param>
        protected override void OnLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Retry;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(LoggingDisabled));
            ((System.ComponentModel.ISupportInitialize)(this.picture)).BeginInit();
            this.SuspendLayout();
            // 
            // picturePanel
            // 
            resources.ApplyResources(this.picturePanel, "picturePanel");
            // 
            // lblMain
            // 
            resources.ApplyResources(this.lblMain, "lblMain");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.WarningMode = true;
            // 
            // LoggingDisabled
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MessageKey = global::Localization.StringTable.UW();
            this.Name = "LoggingDisabled";
            ((System.ComponentModel.ISupportInitialize)(this.picture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
