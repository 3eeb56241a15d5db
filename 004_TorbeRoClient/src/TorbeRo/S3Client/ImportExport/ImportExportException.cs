using System;

namespace TorbeRo.S3Client.ImportExport
{
    public class ImportExportException : Exception
    {
        public ImportExportException(string message)
            : base(message)
        {
        }
    }
}
