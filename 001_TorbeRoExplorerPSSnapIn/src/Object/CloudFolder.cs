/*
 * Wraps a storage folder and offers overridable factory hooks for child folders, child files and
 * the command factory. Subclasses such as the vault wrapper override these hooks to substitute
 * their own types.
 */
using System;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudFolder : CloudItem
    {
        internal StorageFolder Folder
        {
            get { return (StorageFolder)Item; }
        }

        internal CloudFolder(StorageFolder folder) : base(folder)
        {
        }

        /// <summary>
        /// Default hooks build plain CloudFolder and CloudFile objects and the default command
        /// factory.
        /// </summary>
        internal virtual CloudFolder CreateCloudFolderObject(StorageFolder folder)
        {
            return new CloudFolder(folder);
        }

        internal virtual CloudFile CreateCloudFileObject(StorageFile file)
        {
            return new CloudFile(file);
        }

        internal virtual CommandFactory GetCommandFactory()
        {
            return new DefaultCommandFactory();
        }

    }
}
