using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

public abstract class ReportProviderBase
{
    protected abstract Guid ProductGuid { get; }

    protected abstract bool SupportsUpdates { get; }

    protected abstract string ProductId { get; }

    protected abstract string ActivationKey { get; }

    protected abstract string ProductAlias { get; }

    protected abstract string ProductName { get; }

    protected abstract Version ProductVersion { get; }

    protected abstract string ProductCode();

    protected abstract string ProductEdition();

    protected abstract ReportFileEntry CreateLicenseInfoFile();

    protected abstract IEnumerable<ReportFileEntry> GetFiles(bool uploadLogs);

    protected abstract IEnumerable<ReportFileEntry> GetFileList();

    protected abstract IEnumerable<ReportFileEntry> GetAdditionalFiles();

    protected string GetBasicReportPattern(bool includeActivationKey)
    {
        var text = new StringBuilder();
        text.AppendFormat("Product: {0} {1}", ProductName, ProductVersion).AppendLine();
        text.AppendFormat("Product ID: {0} ({1})", ProductId, ProductAlias).AppendLine();
        text.AppendFormat("Edition: {0}", ProductEdition()).AppendLine();
        if (includeActivationKey)
        {
            text.AppendFormat("Activation key: {0}", ActivationKey).AppendLine();
        }
        text.AppendFormat("OS: {0}", Environment.OSVersion).AppendLine();
        text.AppendFormat("CLR: {0}", Environment.Version).AppendLine();
        text.AppendFormat("Created: {0:u}", DateTime.UtcNow).AppendLine();
        return text.ToString();
    }

    protected void AddReportToList(string path, List<ReportFileEntry> reports, bool isLocked)
    {
        if (File.Exists(path))
        {
            reports.Add(new ReportFileEntry(path, null, isLocked));
        }
    }

    public void Export(string path, bool uploadLogs, Action<string> progress)
    {
        var entries = new List<ReportFileEntry>(GetFiles(uploadLogs));
        entries.Add(CreateLicenseInfoFile());
        entries.AddRange(GetAdditionalFiles());
        try
        {
            using (var archive = new ZipArchive(new FileStream(path, FileMode.Create, FileAccess.Write), ZipArchiveMode.Create))
            {
                foreach (ReportFileEntry entry in entries)
                {
                    if (progress != null)
                    {
                        progress(entry.Name);
                    }
                    using (var source = new FileStream(entry.Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (Stream target = archive.CreateEntry(entry.Name).Open())
                    {
                        source.CopyTo(target);
                    }
                }
            }
        }
        finally
        {
            foreach (ReportFileEntry entry in entries)
            {
                if (entry.IsTemporary)
                {
                    File.Delete(entry.Path);
                }
            }
        }
    }
}
