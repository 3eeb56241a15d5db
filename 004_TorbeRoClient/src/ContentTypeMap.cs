using System;
using System.Collections.Generic;
using TorbeRo.Base.HttpUtil;

public class ContentTypeMap
{
    private static readonly string[] s_defaults =
    {
        ".txt", "text/plain", ".htm", "text/html", ".html", "text/html", ".css", "text/css", ".csv", "text/csv",
        ".xml", "text/xml", ".js", "application/javascript", ".json", "application/json", ".pdf", "application/pdf",
        ".zip", "application/zip", ".gz", "application/gzip", ".doc", "application/msword",
        ".xls", "application/vnd.ms-excel", ".ppt", "application/vnd.ms-powerpoint",
        ".docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
        ".xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
        ".png", "image/png", ".jpg", "image/jpeg", ".jpeg", "image/jpeg", ".gif", "image/gif", ".bmp", "image/bmp",
        ".svg", "image/svg+xml", ".ico", "image/x-icon", ".mp3", "audio/mpeg", ".wav", "audio/wav",
        ".mp4", "video/mp4", ".flv", "video/x-flv", ".swf", "application/x-shockwave-flash"
    };

    private readonly SortedDictionary<string, string> m_types = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public void Load()
    {
        m_types.Clear();
        for (int i = 0; i < s_defaults.Length; i += 2)
        {
            m_types[s_defaults[i]] = s_defaults[i + 1];
        }
        IContentTypeRepository store = new ContentTypeSingleStorage();
        store.BeginTransaction();
        foreach (KeyValuePair<string, string> type in store.List())
        {
            m_types[type.Key] = type.Value;
        }
    }

    public IEnumerable<KeyValuePair<string, string>> GetContentTypes()
    {
        return m_types;
    }
}
