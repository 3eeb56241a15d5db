using System;
using System.Collections.Generic;
using System.IO;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Base.Options;
using TorbeRo.Client.Compare;
using TorbeRo.Client.Command.SerializationItems;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Command
{
    public class CopyCommand : SerializableCommand
    {
        private readonly StorageFile m_file;

        public CopyCommand(CommandType commandType, StorageFile file, StorageFolder destination, CommandEventArgs args)
            : base(commandType, file, args)
        {
            m_file = file;
            Destination = destination;
        }

        public string UploadID { get; set; }

        public byte[] IV { get; set; }

        public byte[] KeyV2 { get; set; }

        public override bool ContainsBlockCommand()
        {
            return false;
        }

        public override QueueSerializationItemBase CreateSerializationItem(AccountList accounts)
        {
            return new CommandCopyQueueSerializationItem();
        }

        public override void InitSerializationItem(QueueSerializationItemBase item)
        {
            ((CommandCopyQueueSerializationItem)item).Init(CommandType, m_file, Destination);
        }

        protected internal override void Execute(CommandQueue queue)
        {
            if (string.Equals(m_file.Parent.GetFullPath(), Destination.GetFullPath()) && m_file.GetSettings() == Destination.GetSettings())
            {
                throw new IOException(string.Format("'{0}' cannot be copied onto itself.", m_file.GetFullPath()));
            }
            var request = Args as CommandRequest;
            Skipped = !(Args.Parameters is SyncSettings) && (request != null ? request.OverwriteAction != OverwriteAction.AlwaysOverwrite : CopyMoveOptions.Instance.OverwriteAction == OverwriteAction.AlwaysSkip)
                && Array.Exists(Destination.FindCloudItem(m_file.GetName()), item => item is StorageFile) && (request == null || !request.Overwrites(m_file));
            if (Skipped)
            {
                return;
            }
            var copy = Args.Parameters as CopyParameters;
            HttpHeaders headers = Headers ?? (copy != null ? copy.Headers : Args.Parameters is SyncSettings ? ((SyncSettings)Args.Parameters).Headers : null);
            S3SpecificRequestParameters parameters = copy != null ? copy.RequestParameters : null;
            if (m_file is AWSFile && parameters != null)
            {
                ((AWSFile)m_file).SetSseCustomerKey(parameters.SourceEncryptionKey);
            }
            if (m_file is S3File && Destination is AWSFolder)
            {
                ((AWSFolder)Destination).CopyFile((S3File)m_file, headers, parameters);
            }
            else
            {
                using (Stream content = m_file.OpenRead())
                {
                    if (Destination is AWSFolder)
                    {
                        foreach (BaseRules rule in copy != null && copy.Rules != null ? copy.Rules : new List<BaseRules>())
                        {
                            var headersRule = rule as HttpHeadersRules;
                            if (headersRule == null || !rule.IsMatch(m_file, Destination))
                            {
                                continue;
                            }
                            var ruleHeaders = new KeepHttpHeaders(headersRule.KeepHeadersType);
                            headersRule.Headers.ForEach(header => ruleHeaders[header.Name] = header);
                            headers = ruleHeaders.Apply(headers);
                        }
                        ((AWSFolder)Destination).CopyFile(m_file.GetName(), content, headers, parameters);
                    }
                    else
                    {
                        Destination.CreateFile((parameters as GlacierSpecificRequestParameters)?.DescriptionPrefix + m_file.GetName(), content, m_file.GetModifyDate());
                    }
                }
            }
            if (CommandType == CommandType.Move)
            {
                m_file.Delete();
            }
        }
    }
}
