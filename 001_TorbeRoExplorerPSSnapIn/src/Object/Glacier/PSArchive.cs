/*
 * Wraps a Glacier archive as a CloudFile and keeps a typed Archive reference so ID can read the
 * archive id.
 */
using System;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.PSSnapIn.Object.Glacier
{
    public class PSArchive : CloudFile
    {
        internal Archive Archive { get; private set; }

        internal PSArchive(Archive archive)
            : base(archive)
        {
            Archive = archive;
        }

        public string ID
        {
            get { return Archive.GetArchiveId(); }
        }
    }
}
