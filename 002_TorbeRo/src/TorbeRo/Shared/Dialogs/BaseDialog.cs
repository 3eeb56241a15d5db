/*
 * Base form for the app's dialogs. The constructor sets the shared transparent icon from
 * AppContext, except at design time, and applies a buttons-panel tab index if one was set through
 * SetDefaultBottomPanelTabIndex. When the dialog closes with OK, OnClosing calls GetErrorString; a
 * non-empty result cancels the close and is shown in a message box, so subclasses add validation
 * by overriding that method.
 */
namespace TorbeRo.Shared.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    [System.Reflection.Obfuscation(ApplyToMembers = false, Exclude = true)]
    public partial class BaseDialog : Form
    {
        public static bool IsDesignMode => LicenseManager.UsageMode == LicenseUsageMode.Designtime;

        /// <summary>
        /// Null until SetDefaultBottomPanelTabIndex runs; only dialogs built after that call use
        /// the value.
        /// </summary>
        private static int? m_defaultButtonsTabIndex;

        public BaseDialog()
        {
            InitializeComponent();

            if (!IsDesignMode)
            {
                if (global::AppContext.IconTransparent == null)
                {
                    global::AppContext.Logger.Error("Default Icon is not initialized");
                }
                else
                {
                    Icon = global::AppContext.IconTransparent;
                }                
            }

            if (m_defaultButtonsTabIndex.HasValue)
            {
                ButtonsPanel.TabIndex = m_defaultButtonsTabIndex.Value;
            }
        }

        protected override void OnClosing(CancelEventArgs p_cancelEventArgs)
        {
            base.OnClosing(p_cancelEventArgs);
            // Only OK closes are validated; Cancel or any other result closes without checks.
            if (DialogResult != DialogResult.OK)
            {
                return;
            }

            string errorString = GetErrorString();
            if (string.IsNullOrEmpty(errorString))
            {
                return;
            }

            // Cancelling the close keeps the dialog open with its current input.
            p_cancelEventArgs.Cancel = true;
            MessageBox.Show(this, errorString, this.Text);
        }

        protected virtual string GetErrorString()
        {
            return string.Empty;
        }

        public static void SetDefaultBottomPanelTabIndex(int p_tabIndex)
        {
            m_defaultButtonsTabIndex = p_tabIndex;
        }
    }
}
