/*
 * Base dialog that puts a title label, a divider line and an options icon along its top, exposes
 * them as protected controls to subclasses, and disposes its component container with the form.
 */
using System;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public partial class BaseDialogImage : BaseDialog
    {
        #region Constructor
        public BaseDialogImage()
        {
            InitializeComponent();
        }

        #endregion // Constructor
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
