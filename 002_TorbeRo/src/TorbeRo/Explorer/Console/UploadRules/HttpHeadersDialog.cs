/*
 * Edits a list of HTTP headers and a keep-headers mode inside the embedded HttpHeadersControl.
 * Both properties read and write the control directly, so values set before ShowDialog show up in
 * it, and values read afterwards reflect the user's edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Explorer.Console.UploadRules
{
    /// <summary>
    /// Add/Edit HTTP headers
    /// </summary>
    public partial class HttpHeadersDialog : TorbeRo.Explorer.Console.Dialogs.BaseDialogImage
    {
        public HttpHeadersDialog()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Localizable(false)]
        public List<HttpFileHeader> Headers
        {
            get { return httpHeadersControl1.Headers; }
            set { httpHeadersControl1.Headers = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Localizable(false)]
        public KeepHeadersType KeepHeaders
        {
            get { return httpHeadersControl1.KeepHeaders; }
            set { httpHeadersControl1.KeepHeaders = value; }
        }

        public void SetDescription(string text)
        {
            titleLabel.Text = text;
        }

        /// <summary>
        /// The control raises Changed on each edit, and OK stays enabled only while the control
        /// reports it is not empty.
        /// </summary>
        private void OnHttpHeadersChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = !httpHeadersControl1.IsEmpty();
        }
    }
}
