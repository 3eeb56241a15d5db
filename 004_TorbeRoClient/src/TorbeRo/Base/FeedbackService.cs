using System;
using System.ComponentModel;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Base
{
    public abstract class FeedbackService
    {
        public const string FeedbackUrl = "http://www.torbero.com/feedback";

        private CancellationTokenSource m_cancel;

        public event EventHandler<FeedbackSentEventArgs> SendCompleted;

        public abstract void SaveReport(string path, bool uploadLogs, Action<string> progress);

        public void ExecutePreparedAsync(FeedbackRequest request)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            m_cancel = new CancellationTokenSource();
            CancellationToken token = m_cancel.Token;
            Task.Run(() => Send(request, token)).ContinueWith(task => operation.PostOperationCompleted(
                state => SendCompleted?.Invoke(this, new FeedbackSentEventArgs(task.Exception == null ? null : task.Exception.GetBaseException())), null));
        }

        public void Cancel()
        {
            if (m_cancel != null)
            {
                m_cancel.Cancel();
            }
        }

        private void Send(FeedbackRequest request, CancellationToken token)
        {
            string report = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".zip");
            try
            {
                SaveReport(report, request.AttachEventLog, null);
                using (var client = new HttpClient(UrlEncoding.CreateHandler()))
                using (var content = new MultipartFormDataContent())
                using (var stream = File.OpenRead(report))
                {
                    content.Add(new StringContent(request.Name ?? string.Empty), "name");
                    content.Add(new StringContent(request.Email ?? string.Empty), "email");
                    content.Add(new StringContent(request.Message ?? string.Empty), "message");
                    content.Add(new StringContent(request.Active.ToString()), "active");
                    content.Add(new StringContent(request.RemoteDiag.ToString()), "remoteDiag");
                    content.Add(new StreamContent(stream), "report", "report.zip");
                    HttpResponseMessage response = client.PostAsync(FeedbackUrl, content, token).GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode)
                    {
                        throw new InvalidOperationException(response.Content.ReadAsStringAsync().GetAwaiter().GetResult() + " (" + (int)response.StatusCode + " " + response.ReasonPhrase + ")");
                    }
                }
            }
            finally
            {
                File.Delete(report);
            }
        }

        public class FeedbackRequest
        {
            public bool Active { get; set; }

            public string Name { get; set; }

            public string Email { get; set; }

            public string Message { get; set; }

            public bool AttachEventLog { get; set; }

            public bool RemoteDiag { get; set; }
        }

        public class FeedbackSentEventArgs : EventArgs
        {
            public FeedbackSentEventArgs(Exception error)
            {
                Error = error;
            }

            public Exception Error { get; private set; }
        }
    }
}
