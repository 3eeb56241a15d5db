/*
 * Presents a B2 CloudItem folder, hiding a fixed set of base properties and adding TotalFiles and
 * TotalSize, read as strings from the folder's total-data dictionary. Both totals share one
 * pattern: while m_totalDataReaded is false they call ReadTotalData and return a retrieving
 * placeholder. Once it is true, they fetch the dictionary through m_streamSync.
 */
using System.Collections.Generic;
using TorbeRo.Base;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.Wrappers.Base;

namespace TorbeRo.Explorer.Console.Wrappers
{
    public class B2FolderWrapper : BaseFolderWrapper
    {
        /// <summary>
        /// Property names for which ForceVisible returns false; List.Contains matches them exactly
        /// and case-sensitively.
        /// </summary>
        private readonly List<string> m_skipPropertiesList = new List<string> { "OwnerName" ,"OwnerID" ,"WebUrl" ,"TotalFolders", "DateModified" };

        public B2FolderWrapper(CloudItem folder, PostponedOperationsManager ppm) :
        base(folder, ppm)
        {
        }

        public override bool ForceVisible(string propertyName)
        {
            if (m_skipPropertiesList.Contains(propertyName))
                return false;
            return true;
        }

        [Resourced("strTotalFiles", "strEmpty", "strGeneral")]
        public string TotalFiles
        {
            get
            {
                // The getter returns a placeholder rather than waiting for the data to load.
                if (!m_totalDataReaded)
                {
                    ReadTotalData();
                    return Resources.strRetrievingData;
                }
                var result = string.Empty;
            
                var totalData = m_folder.GetTotalData(m_streamSync);
                // A null dictionary leaves the empty string; a missing key makes TryGetValue set
                // result to null.
                if (totalData != null)
                    totalData.TryGetValue("TotalFiles", out result);

                return result;
            }
        }

        [Resourced("strTotalSize", "strEmpty", "strGeneral")]
        public string TotalSize
        {
            get
            {
                if (!m_totalDataReaded)
                {
                    ReadTotalData();
                    return Resources.strRetrievingData;
                }
                var result = string.Empty;

                var totalData = m_folder.GetTotalData(m_streamSync);
                if (totalData != null)
                    totalData.TryGetValue("TotalSize", out result);

                try
                {
                    // Converts the raw value to Int64 and passes it to FormatSize with 3 and 1; if
                    // either step throws, the raw string is returned instead.
                    return ConfigContentProcessor.FormatSize(System.Convert.ToInt64(result), 3, 1);
                }
                catch
                {
                }
                return result;
            }
        }
    }
}
