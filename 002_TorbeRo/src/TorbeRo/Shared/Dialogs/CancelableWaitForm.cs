/*
 * Modal wait form that runs an action on a background task and closes itself when the action
 * finishes. ProcessAction is the entry point. It returns false on Cancel or on an
 * OperationCanceledException, rethrows any other error captured in Error, and returns true
 * otherwise. The cancel token sits in a public static field and is replaced each time a form is
 * built; a ConnectionCanceller is used when null is passed.
 */
namespace TorbeRo.Shared.Dialogs
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class CancelableWaitForm : Form
    {
        private Action m_action;

        public Exception Error { get; private set; }

        /// <summary>
        /// Static, so each new form replaces the token that every instance reads.
        /// </summary>
        public static CancelToken m_cancelable = null;

        private CancelableWaitForm(Action action, CancelToken cancelable)
        {
            InitializeComponent();
            m_action = action;
            m_cancelable = cancelable ?? new ConnectionCanceller();
        }

        public string Message
        {
            get
            {
                return lblMessage.Text;
            }

            set
            {
                lblMessage.Text = value;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();

            // The form closes first. A task that finishes after this sees IsCanceled in
            // TaskCompleted and returns.
            m_cancelable.Cancel();
        }

        private void TaskCompleted(Task task)
        {
            try
            {
                if (m_cancelable.IsCanceled())
                {
                    return;
                }

                // The continuation runs off the UI thread. Invoke re-enters this method on the UI
                // thread so DialogResult and Close are set there.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        TaskCompleted(task);
                    }));

                    return;
                }

                // One AggregateException level is unwrapped so callers see the action's own
                // exception. The form still closes with OK, and ProcessAction decides from Error.
                if (task.Exception != null)
                {
                    global::AppContext.Logger.Error(task.Exception);
                    var ex = task.Exception as Exception;
                    if (ex.InnerException != null)
                    {
                        ex = ex.InnerException;
                    }
                    Error = ex;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                global::AppContext.Logger.Error(ex);
            }
        }

        private void CancelableWaitForm_Shown(object sender, EventArgs e)
        {
            // Starting on Shown ensures the form is visible before the task can try to close it.
            Task.Factory.StartNew(m_action).ContinueWith((task) =>
            {
                TaskCompleted(task);
            });
        }

        public static bool ProcessAction(IWin32Window owner, Action a)
        {
            using (var frmWait = new CancelableWaitForm(a, null))
            {
                if (frmWait.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }

                if (frmWait.Error != null)
                {
                    if (frmWait.Error is OperationCanceledException)
                    {
                        return false;
                    }

                    throw frmWait.Error;
                }
            }

            return true;
        }
    }
}
