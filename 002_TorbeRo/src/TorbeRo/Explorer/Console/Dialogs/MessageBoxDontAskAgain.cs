/*
 * Shows a fixed-size Yes/No dialog whose title and icon come from OptionsFactory and whose text is
 * set through Message. ShowWithDontAskAgain builds one, shows it modally, and returns both the
 * pressed button and the state of the don't-ask-again checkbox.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public partial class MessageBoxDontAskAgain : Form
    {
        [Localizable(true), DefaultValue("")]
        public string Message
        {
            get { return messageLabel.Text; }
            set  { messageLabel.Text = value; }
        }

        public bool GetDontAskAgainVisible()
        {
            return dontAskAgainCheckBox.Visible;
        }

        public void SetDontAskAgainVisible(bool visible)
        {
            dontAskAgainCheckBox.Visible = visible;
        }

        public bool GetDontAskAgainChecked()
        {
            return dontAskAgainCheckBox.Checked;
        }

        public MessageBoxDontAskAgain()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the product name and icon replace any title or
            // icon applied from the form's resources.
            ApplyProductInfo();
        }

        protected void ApplyProductInfo()
        {
            Text = OptionsFactory.ProductName;
            Icon = OptionsFactory.ProductIcon;
        }

        /// <summary>
        /// The result is Yes or No from the button the user pressed: Enter maps to Yes, Esc to No.
        /// The checkbox is read after ShowDialog returns, while the closed form still holds its
        /// state.
        /// </summary>
        public static DialogResult ShowWithDontAskAgain(IWin32Window owner, string messageText, out bool checkDoNotAsk)
        {
            var window = new MessageBoxDontAskAgain();
            window.Message = messageText;

            var res = window.ShowDialog();

            checkDoNotAsk = window.GetDontAskAgainChecked();
            return res;
        }
    }
}
