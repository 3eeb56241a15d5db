/// <summary>
/// Progress sink that takes totals, steps and counts, with Start and Stop and a status-change
/// callback.
/// </summary>
internal interface IProgressReporter
{
    void ReportProgress(int current, int total);
    void SetTotal(int total);
    void Advance(int step);
    void SetCount(int count);
    void Start();
    void Stop();
    void OnStatusChanged(object sender, object status);
}
