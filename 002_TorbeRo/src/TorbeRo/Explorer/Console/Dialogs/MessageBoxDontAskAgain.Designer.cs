using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs
{
    partial class MessageBoxDontAskAgain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        IContainer components = null;


        #region Methods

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
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(MessageBoxDontAskAgain));
            yesButton = new Button();
            noButton = new Button();
            messageLabel = new Label();
            dontAskAgainCheckBox = new CheckBox();
            buttonsTable = new TableLayoutPanel();
            footerPanel = new Panel();
            messageTable = new TableLayoutPanel();

            buttonsTable.SuspendLayout();
            messageTable.SuspendLayout();
            SuspendLayout();
            // 
            // yesButton
            // 
            resources.ApplyResources(yesButton, "button1");
            yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            yesButton.Name = "button1";
            yesButton.UseVisualStyleBackColor = true;
            // 
            // noButton
            // 
            resources.ApplyResources(noButton, "button2");
            noButton.DialogResult = System.Windows.Forms.DialogResult.No;
            noButton.Name = "button2";
            noButton.UseVisualStyleBackColor = true;
            // 
            // messageLabel
            // 
            resources.ApplyResources(messageLabel, "label1");
            messageLabel.Name = "label1";
            // 
            // dontAskAgainCheckBox
            // 
            resources.ApplyResources(dontAskAgainCheckBox, "chkDoNotAskAgain");
            dontAskAgainCheckBox.Name = "chkDoNotAskAgain";
            dontAskAgainCheckBox.UseVisualStyleBackColor = true;
            // 
            // buttonsTable
            // 
            resources.ApplyResources(buttonsTable, "_tableLayoutClose");
            buttonsTable.Controls.Add(noButton, 2, 0);
            buttonsTable.Controls.Add(yesButton, 1, 0);
            buttonsTable.Controls.Add(dontAskAgainCheckBox, 0, 0);
            buttonsTable.Name = "_tableLayoutClose";
            // 
            // footerPanel
            // 
            resources.ApplyResources(footerPanel, "_panelText");
            footerPanel.Name = "_panelText";
            // 
            // messageTable
            // 
            resources.ApplyResources(messageTable, "_tableLayoutText");
            messageTable.Controls.Add(messageLabel, 0, 0);
            messageTable.Name = "_tableLayoutText";
            // 
            // MessageBoxDontAskAgain
            // 

            AcceptButton = yesButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = noButton;
            Controls.Add(footerPanel);
            Controls.Add(messageTable);
            Controls.Add(buttonsTable);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MessageBoxDontAskAgain";
            ShowInTaskbar = false;
            buttonsTable.ResumeLayout(false);
            buttonsTable.PerformLayout();
            messageTable.ResumeLayout(false);
            messageTable.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion


        #region Fields

        protected Button yesButton;
        protected Button noButton;
        protected Label messageLabel;
        protected CheckBox dontAskAgainCheckBox;
        protected TableLayoutPanel buttonsTable;
        protected Panel footerPanel;
        protected TableLayoutPanel messageTable;

        #endregion
    }
}
