using System;
using TorbeRo.Base;

public class DefaultFeedbackService : FeedbackService
{
    public override void SaveReport(string path, bool uploadLogs, Action<string> progress)
    {
        new DiagnosticsReportProvider().Export(path, uploadLogs, progress);
    }
}
