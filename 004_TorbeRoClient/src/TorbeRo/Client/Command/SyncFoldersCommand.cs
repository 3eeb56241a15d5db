using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using TorbeRo.Client.Compare;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class SyncFoldersCommand : BaseCloudCommand
    {
        private readonly SyncSettings m_settings;

        public SyncFoldersCommand(SyncSettings settings, CommandEventArgs args)
            : base(CommandType.SyncFolders, settings.FolderLeft, args)
        {
            m_settings = settings;
        }

        protected internal override void Execute(CommandQueue queue)
        {
            Compare(m_settings.FolderLeft, m_settings.FolderRight, queue);
        }

        private void Compare(StorageFolder left, StorageFolder right, CommandQueue queue)
        {
            bool bidirectional = m_settings.Direction == CompareDirection.Bidirectional;
            Dictionary<string, StorageFile> rightFiles = ByName(right.GetFiles());
            foreach (StorageFile file in left.GetFiles())
            {
                if (!IsIncluded(file.GetName()))
                {
                    continue;
                }
                StorageFile other;
                if (!rightFiles.TryGetValue(file.GetName(), out other))
                {
                    queue.InsertNext(new CopyCommand(CommandType.Copy, file, right, Args));
                    continue;
                }
                rightFiles.Remove(file.GetName());
                if (m_settings.QuickSync || !Differ(file, other))
                {
                    continue;
                }
                if (bidirectional && other.GetModifyDate() > file.GetModifyDate())
                {
                    queue.InsertNext(new CopyCommand(CommandType.Copy, other, left, Args));
                }
                else
                {
                    queue.InsertNext(new CopyCommand(CommandType.Copy, file, right, Args));
                }
            }
            foreach (StorageFile file in rightFiles.Values)
            {
                if (!IsIncluded(file.GetName()))
                {
                    continue;
                }
                if (bidirectional)
                {
                    queue.InsertNext(new CopyCommand(CommandType.Copy, file, left, Args));
                }
                else if (m_settings.DeleteOnTarget)
                {
                    queue.InsertNext(new DeleteCommand(file, false, Args));
                }
            }
            if (!m_settings.IncludeSubfolders)
            {
                return;
            }
            Dictionary<string, StorageFolder> rightFolders = ByName(right.GetFolders());
            foreach (StorageFolder folder in left.GetFolders())
            {
                if (IsExcludedFolder(folder.GetName()))
                {
                    continue;
                }
                StorageFolder other;
                if (rightFolders.TryGetValue(folder.GetName(), out other))
                {
                    rightFolders.Remove(folder.GetName());
                }
                else
                {
                    other = right.CreateFolder(folder.GetName());
                }
                Compare(folder, other, queue);
            }
            foreach (StorageFolder folder in rightFolders.Values)
            {
                if (IsExcludedFolder(folder.GetName()))
                {
                    continue;
                }
                if (bidirectional)
                {
                    Compare(left.CreateFolder(folder.GetName()), folder, queue);
                }
                else if (m_settings.DeleteOnTarget)
                {
                    queue.InsertNext(new DeleteCommand(folder, false, Args));
                }
            }
        }

        private static Dictionary<string, T> ByName<T>(T[] items) where T : StorageItem
        {
            var result = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
            foreach (T item in items)
            {
                result[item.GetName()] = item;
            }
            return result;
        }

        private bool IsIncluded(string name)
        {
            return m_settings.Filter == null || m_settings.Filter.IsIncluded(name);
        }

        private bool IsExcludedFolder(string name)
        {
            return m_settings.Filter != null && m_settings.Filter.ExcludeFolderList.Exists(mask => Helpers.IsMatch(name, mask.Trim(), false));
        }

        private bool Differ(StorageFile left, StorageFile right)
        {
            if (left.GetSize() != right.GetSize())
            {
                return true;
            }
            if (m_settings.UseMD5)
            {
                return Hash(left) != Hash(right);
            }
            return Math.Abs((left.GetModifyDate() - right.GetModifyDate()).TotalSeconds) > 2;
        }

        private static string Hash(StorageFile file)
        {
            using (MD5 md5 = MD5.Create())
            using (Stream content = file.OpenRead())
            {
                return Convert.ToBase64String(md5.ComputeHash(content));
            }
        }
    }
}
