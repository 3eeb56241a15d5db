/*
 * Shared PowerShell view of a Glacier job. It holds the connection and the job, and reads id,
 * dates, status and completion from the job on every access, so the values reflect the job
 * object's current state. Subclasses only add job-specific fields.
 */
using System;
using TorbeRo.Client.IO;
using TorbeRo.S3Client.Glacier.Jobs;

namespace TorbeRo.Explorer.PSSnapIn.Object.Glacier
{
    public abstract class PSJobBase
    {
        protected PSJobBase(CloudGlacierConnection conn, IJob job)
        {
            Connection = conn;
            Job = job;
        }

        protected internal CloudGlacierConnection Connection { get; private set; }

        internal IJob Job { get; set; }

        public string ID
        {
            get { return Job.GetId(); }
        }

        public DateTime CreationDate
        {
            // Converted with ToLocalTime; a Kind of Local is left as is and Unspecified is treated
            // as UTC.
            get { return Job.GetCreationDate().ToLocalTime(); }
        }

        public DateTime? CompletionDate
        {
            get
            {
                // A missing completion date is returned as null; otherwise it is converted to
                // local time.
                var completionDate = Job.GetCompletionDate();
                if (completionDate != null)
                {
                    completionDate = Job.GetCompletionDate();
                    return completionDate.Value.ToLocalTime();
                }
                return completionDate;
            }
        }

        public GlacierJobStatus Status
        {
            get { return Job.GetStatus(); }
        }

        public bool Completed
        {
            get { return Job.IsCompleted(); }
        }
    }
}
