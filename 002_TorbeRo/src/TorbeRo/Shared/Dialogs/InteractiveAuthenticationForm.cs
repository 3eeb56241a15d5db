/*
 * Runs interactive sign-in for Google, OneDrive and Amazon and returns either the authorization
 * code or a token exchanged from it. The Google flow opens the system browser and shows a
 * SignInDialog modally over ConsoleForm, then reads the code the user enters. The OneDrive and
 * Amazon flows show this form modally instead. Its VisibleChanged handler builds an embedded
 * WebBrowser and navigates to Url. The browser handlers pull error= and code= out of the page
 * title or the URL, store the code in m_token or the message in ErrorMessage, and close the form.
 * When the modal call returns, each public method treats an empty code as a Status403Exception.
 */
using TorbeRo.GoogleClient.Data;
using TorbeRo.GoogleClient.GDocs.Options;
using TorbeRo.S3Client.AmazonCloudDrive;
using TorbeRo.Base;
using TorbeRo.Base.Exceptions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Security;
using System.Threading;
using System.Diagnostics;

namespace TorbeRo.Shared.Dialogs
{
    [Obfuscation(Feature = "renaming", Exclude = true, ApplyToMembers = true)]
    public partial class InteractiveAuthenticationForm : Form
    {
        /// <summary>
        /// Holds the code captured by the browser handlers or the sign-in dialog. It is cleared
        /// before each prompt, so a missing code reads as empty rather than as an earlier run's
        /// code.
        /// </summary>
        private string m_token;

        public string Url { get; set; }

        /// <summary>
        /// The owner whose thread hosts the modal dialogs. ShowDialogInThread returns without
        /// showing anything when it is null.
        /// </summary>
        public Control ConsoleForm { get; set; }

        public string Token { get { return m_token; } }

        /// <summary>
        /// The message used for the 403 when no code arrives. It is filled from error_description
        /// in a failed redirect.
        /// </summary>
        public string ErrorMessage { get; set; }
              

        WebBrowser ctlBrowser;
        /// <summary>
        /// When true, the next show uses CustomWebBrowser with the Backspace and Navigating hooks
        /// attached.
        /// </summary>
        private bool m_useCustomWebBrowser;
        /// <summary>
        /// The m_azure and m_amazon flags make DocumentCompleted parse the URL query instead of the
        /// page title, and decide how the code's tail is trimmed.
        /// </summary>
        private bool m_azure = false;
        private bool m_amazon = false;
        private string m_userAgent;

        public InteractiveAuthenticationForm()
        {
            InitializeComponent();
        }

        [STAThread]
        public GoogleAuthToken GetAuthToken(string clientId, string secretKey, string scope)
        {
            // Re-enters on the form's own thread when called from another one, so the rest of the
            // method runs where the form's handle lives.
            if (InvokeRequired)
            {
                return (GoogleAuthToken)Invoke(new Func<GoogleAuthToken>(() => GetAuthToken(clientId, secretKey, scope)));
            }

            // Builds the authorization URL with the out-of-band redirect, so the code is shown for
            // the user to paste into SignInDialog.
            var REQUEST = string.Format("{2}?scope={0}&response_type=code&redirect_uri=urn:ietf:wg:oauth:2.0:oob" +
                   "&client_id={1}&accout_type=HOSTED", scope, clientId, GoogleDriveOptions.Instance.AuthorizeUrl);

            Url = REQUEST;

            m_token = null;

            SignInDialog _dialog = new SignInDialog();

            ConsoleForm.Invoke(new MethodInvoker(delegate
            {
                // The browser is launched on a separate thread so the modal dialog appears without
                // waiting on it. A Win32Exception from the launch is swallowed, and the dialog
                // still opens.
                var t = new Thread(() => { try { Process.Start(REQUEST); } catch (Win32Exception) { } });
                t.Start();

                _dialog.ShowDialog(ConsoleForm);
            }));            

            // ShowDialog blocks until the dialog closes, so AuthCode is read only after the user
            // has finished.
            m_token = _dialog.AuthCode;

            var token = Token;

            if (String.IsNullOrEmpty(token))
            {
                string message = "Access denied";
                if (!String.IsNullOrEmpty(ErrorMessage))
                {
                    message = ErrorMessage;
                }
                throw new Status403Exception(message);
            }

            // Trades the one-time code for a full token via the Google exchanger.
            IAuthTokenExchanger gauth = new GoogleTokenExchanger();

            return (GoogleAuthToken)gauth.GetToken(clientId, secretKey, token, null);
        }


        public string GetOneDriveToken(string request)
        {
            return GetOneDriveToken(request, false);
        }

        public string GetOneDriveToken(string request, bool useCustomWebBrowser)
        {
            // m_azure is set before the thread check, so it is in place on either path when
            // DocumentCompleted fires.
            m_azure = true;
            m_useCustomWebBrowser = useCustomWebBrowser;
            if (this.InvokeRequired)
            {
                return (string)this.Invoke(new Func<string>(() => GetOneDriveToken(request, useCustomWebBrowser)));
            }
            Url = request;

            // This user agent is stored in m_userAgent and later sent as a header by Navigate.
            ShowDialogInThread("Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.1; Win64; x64; Trident/7.0; .NET CLR 2.0.50727; SLCC2; .NET CLR 3.5.30729; .NET CLR 3.0.30729; Media Center PC 6.0; .NET4.0C; .NET4.0E; Tablet PC 2.0)");

            // Reset so that a later show without this overload gets a plain WebBrowser.
            m_useCustomWebBrowser = false;
            string result = Token;
            if (String.IsNullOrEmpty(result))
            {
                string message = "Access denied";
                if (!String.IsNullOrEmpty(ErrorMessage))
                {
                    message = ErrorMessage;
                }
                throw new Status403Exception(message);
            }
            return result;
        }

        public AmazonAuthToken GetAmazonCloudDriveAuthToken(string clientId, string secretKey, string scope)
        {
            m_amazon = true;
            if (this.InvokeRequired)
            {
                return (AmazonAuthToken)this.Invoke(new Func<AmazonAuthToken>(() => GetAmazonCloudDriveAuthToken(clientId, secretKey, scope)));
            }

            // " profile" is appended to the scope. The redirect target's final URL query is what
            // DocumentCompleted scans for code=.
            var request = string.Format("{3}?client_id={0}&scope={1} profile&response_type=code&redirect_uri={2}",
                clientId, scope, "https://aws.amazon.com", AmazonCloudDriveOptions.Instance.AuthorizeUrl);


            Url = request;

            // Blocks until the form closes, after which m_token holds whatever code
            // DocumentCompleted found.
            ShowDialogInThread();

            var token = Token;
            if (string.IsNullOrEmpty(token))
            {
                // Unlike the other flows, this path ignores ErrorMessage.
                throw new Status403Exception("Access denied");
            }

            IAuthTokenExchanger gauth = new AmazonTokenExchanger();

            return (AmazonAuthToken)gauth.GetToken(clientId, secretKey, token, null);
        }

        public void ShowDialogInThread(String p_userAgent = null)
        {
            if (ConsoleForm == null)
                return;

            // Cleared here so the Token read after the dialog reflects only this run.
            m_token = null;
            m_userAgent = p_userAgent;

            // Invoke is synchronous, so the caller stays blocked until the modal form is closed.
            ConsoleForm.Invoke(new MethodInvoker(() =>
            {
                this.ShowDialog(ConsoleForm);
            }));
        }
        
        public void Navigate(String p_userAgent = null)
        {
            if (p_userAgent == null)
                ctlBrowser.Navigate(Url);
            else
                ctlBrowser.Navigate(Url, null, null, String.Format("User-Agent: {0}\r\n", p_userAgent));
        }
        
        private void ExplorerForm_Load(object sender, EventArgs e)
        {
        }

        private void InteractiveAuthenticationForm_VisibleChanged(object sender, EventArgs e)
        {
            // A fresh browser is created on each show and detached on hide, so handler
            // subscriptions don't accumulate across runs.
            if (this.Visible)
            {

                if (m_useCustomWebBrowser)
                {
                    ctlBrowser = new CustomWebBrowser();
                    ctlBrowser.PreviewKeyDown += ctrlBrowser_PreviewKeyDown;
                    ctlBrowser.Navigating += ctlBrowser_Navigating;
                }
                else
                {
                    ctlBrowser = new WebBrowser();
                }
                InitWebComponent(ctlBrowser);
                Controls.Add(ctlBrowser);

                Navigate(m_userAgent);
            }
            else
            {
                // Handlers are removed before the control is taken off the form. The control is
                // not disposed here.
                UnInitWebComponent(ctlBrowser);   
                if (Controls.IndexOf(ctlBrowser) > -1)
                {
                    Controls.Remove(ctlBrowser);
                }
            }
        }

        private void ctlBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            int index;
            string tocken = null;
            // For the Google-style flow the page title is searched. For Azure and Amazon the URL
            // query is searched instead.
            string querySegment = ctlBrowser.DocumentTitle;
            if (m_azure || m_amazon)
            {
                querySegment = ctlBrowser.Url.Query; // azure adds error="" and code="" at the end of navigation URI 
            }

            Text = ctlBrowser.DocumentTitle;

            var stringSplitOptions = StringSplitOptions.RemoveEmptyEntries;
            
            // A second segment after "error=" means an error was reported. Its &-separated
            // parameters are scanned for error_description, which is unescaped and has '+' turned
            // into spaces.
            var segments = querySegment.Split(new[] {"error="}, stringSplitOptions);
            if (segments.Length > 1)
            {
                var variables = segments[1].Split('&');
                foreach (var variable in variables)
                {
                    if (variable.StartsWith("error_description="))
                    {
                        ErrorMessage =
                            ConfigContentProcessor.UnescapeDataString(variable.Substring("error_description=".Length)).Replace('+', ' ');
                    }
                }
                // The form closes before the cancel check. On a user cancel, the message becomes
                // "Access denied" and code parsing is skipped.
                this.Close();
                if (querySegment.Contains("error=access_denied&error_subcode=cancel"))
                {
                    ErrorMessage = "Access denied";
                    return;
                }
            }

            // Everything after the first "code=" is taken as the code. For example,
            // "?code=M12&lc=1049" in Azure mode yields "M12". In Amazon mode, "?code=abc&scope=x"
            // is cut at the first & to "abc".
            segments = querySegment.Split(new[] { "code=" }, stringSplitOptions);
            if (1 < segments.Length)
            {
                tocken = segments[1];
                if (m_azure)
                {
                    index = tocken.IndexOf("&lc=1049");
                    if (index > -1)
                    {
                        tocken = tocken.Substring(0, index);
                    }
                }
                if (m_amazon)
                {
                    index = tocken.IndexOf("&");
                    if (index > -1)
                    {
                        tocken = tocken.Substring(0, index);
                    }
                }
                this.Close();
            }

            // Only a non-empty code overwrites m_token, so a page without one leaves the current
            // value.
            if (!string.IsNullOrEmpty(tocken))
            {
                m_token = tocken;
                return;
            }
        }

        private void InitWebComponent(WebBrowser webBrowser)
        {
            webBrowser.Dock = DockStyle.Fill;
            webBrowser.Location = new Point(0, 0);
            webBrowser.MinimumSize = new Size(20, 20);
            webBrowser.Name = "ctlBrowser";
            webBrowser.TabIndex = 0;
            webBrowser.DocumentCompleted += ctlBrowser_DocumentCompleted;
        }

        private void UnInitWebComponent(WebBrowser webBrowser)
        {
            webBrowser.DocumentCompleted -= ctlBrowser_DocumentCompleted;
            if (m_useCustomWebBrowser)
            {
                ctlBrowser.PreviewKeyDown -= ctrlBrowser_PreviewKeyDown;
                ctlBrowser.Navigating -= ctlBrowser_Navigating;
            }
        }

        /// <summary>
        /// Set by Backspace in the custom browser and consumed by the next Navigating event.
        /// </summary>
        Keys key;

        private void ctrlBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Back)
            {
                key = Keys.Back;
            }
        }

        private void ctlBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Navigation is cancelled outright once the control has been disposed.
            if (ctlBrowser.IsDisposed)
            {
                e.Cancel = true;
                return;
            }
            // Cancels exactly one navigation after a Backspace, then clears the flag.
            if (key == Keys.Back)
            {
                key = Keys.None;
                e.Cancel = true; //back for webBrowser URI go to Url+ "/" .Looks like webBrowser don't want to accept not "/" ending URL.
                return;
            }

            // Returning true both cancels this navigation and, on a redirect, means the form is
            // closing.
            e.Cancel = CheckForClosingUrl(e.Url);
        }

        //For Onedrive: Check first if we got authentication token then close browser else simply continue
        private bool CheckForClosingUrl(Uri url)
        {
            // For "urn:ietf:wg:oauth:2.0:oob?code=AB", AbsolutePath is "ietf:wg:oauth:2.0:oob",
            // and splitting on "code=" gives ["urn:ietf:wg:oauth:2.0:oob?", "AB"]. Any oob URL is
            // cancelled, whether or not a code came back.
            if (url.AbsolutePath.Equals("ietf:wg:oauth:2.0:oob"))
            {
                string[] returnSplit = url.OriginalString.Split(new string[] { "code=" }, StringSplitOptions.RemoveEmptyEntries);
                if (returnSplit.Length != 0)
                {
                    if (url.AbsoluteUri.Contains("error=access_denied&error_subcode=cancel"))
                    {
                        string message = "Access denied";
                        if (!String.IsNullOrEmpty(ErrorMessage))
                        {
                            message = ErrorMessage;
                        }
                        // Keeps an earlier error_description if there is one, else falls back to
                        // "Access denied".
                        ErrorMessage = message;
                        StopWebBrowser();
                        Close();
                        return true;
                    }
                    // With nothing after "code=", the token stays null and the caller raises the
                    // 403.
                    m_token = returnSplit.Length > 1 ? returnSplit[1] : null;
                    StopWebBrowser();
                    Close();
                }
                return true;
            }
            return false;
        }

        private void StopWebBrowser()
        {
            // Stop is called only on a live, busy control, because Close may already be tearing
            // the browser down.
            if (!ctlBrowser.IsDisposed && ctlBrowser.IsBusy)
            {
                ctlBrowser.Stop();
            }
        }
    }
}
