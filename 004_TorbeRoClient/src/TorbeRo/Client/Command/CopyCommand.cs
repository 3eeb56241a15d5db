using System;
using System.Collections.Generic;
using System.IO;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Base.Options;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Client.Command
{
    public class CopyCommand : BaseCloudCommand
    {
        private readonly StorageFile m_file;
        private readonly StorageFolder m_destination;

        public CopyCommand(CommandType commandType, StorageFile file, StorageFolder destination, CommandEventArgs args)
            : base(commandType, file, args)
        {
            m_file = file;
            m_destination = destination;
        }

        public override CopyInfo GetCopyInfo()
        {
            return new CopyInfo(m_file, m_destination);
        }

        protected internal override void Execute(CommandQueue queue)
        {
            if (string.Equals(m_file.Parent.GetFullPath(), m_destination.GetFullPath()) && m_file.GetSettings() == m_destination.GetSettings())
            {
                throw new IOException(string.Format("'{0}' cannot be copied onto itself.", m_file.GetFullPath()));
            }
            if (!(Args.Parameters is SyncSettings) && CopyMoveOptions.Instance.OverwriteAction == OverwriteAction.AlwaysSkip
                && Array.Exists(m_destination.FindCloudItem(m_file.GetName()), item => item is StorageFile))
            {
                Skipped = true;
                return;
            }
            var copy = Args.Parameters as CopyParameters;
            HttpHeaders headers = copy != null ? copy.Headers : Args.Parameters is SyncSettings ? ((SyncSettings)Args.Parameters).Headers : null;
            S3SpecificRequestParameters parameters = copy != null ? copy.RequestParameters : null;
            if (m_file is AWSFile && parameters != null)
            {
                ((AWSFile)m_file).SetSseCustomerKey(parameters.SourceEncryptionKey);
            }
            if (m_file is S3File && m_destination is AWSFolder)
            {
                ((AWSFolder)m_destination).CopyFile((S3File)m_file, headers, parameters);
            }
            else
            {
                using (Stream content = m_file.OpenRead())
                {
                    if (m_destination is AWSFolder)
                    {
                        foreach (BaseRules rule in copy != null && copy.Rules != null ? copy.Rules : new List<BaseRules>())
                        {
                            var headersRule = rule as HttpHeadersRules;
                            if (headersRule == null || !rule.IsMatch(m_file, m_destination))
                            {
                                continue;
                            }
                            var ruleHeaders = new KeepHttpHeaders(headersRule.KeepHeadersType);
                            headersRule.Headers.ForEach(header => ruleHeaders[header.Name] = header);
                            headers = ruleHeaders.Apply(headers);
                        }
                        ((AWSFolder)m_destination).CopyFile(m_file.GetName(), content, headers, parameters);
                    }
                    else
                    {
                        m_destination.CreateFile((parameters as GlacierSpecificRequestParameters)?.DescriptionPrefix + m_file.GetName(), content, m_file.GetModifyDate());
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
