/*
 * Adapts the RegisterFree activation control to registration by email: it replaces the prompt
 * text, hides the offline-activation link and supplies the button and dialog names.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Shared.Controls.Activation;

namespace TorbeRo.Explorer.Console.Controls
{
    [System.Reflection.Obfuscation]
    public partial class RegisterFreeExplorer : RegisterFree
    {
        public RegisterFreeExplorer()
        {
            InitializeComponent();
            lblEnterEmail.Text = "Enter your email and then click Register button";
            lnkOfflineActivation.Visible = false;
        }

        public override string GetButtonName() {
            return "Register";}
        public override string GetDialogName()
        {
            return "Registration";
        }
    }
}
