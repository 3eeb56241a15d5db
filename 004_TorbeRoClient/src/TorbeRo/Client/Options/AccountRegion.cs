using System.Collections.Generic;

namespace TorbeRo.Client.Options
{
    public class AccountRegion
    {
        private static Dictionary<AccountLocationKey, AuroRegionInfo> s_regions;

        private static readonly string[] s_names =
        {
            "Dallas", "San Jose", "Washington, D.C.", "Toronto", "Montreal", "Mexico City", "Sao Paulo",
            "Amsterdam", "London", "Paris", "Frankfurt", "Milan", "Oslo",
            "Singapore", "Hong Kong", "Tokyo", "Seoul", "Chennai", "Sydney", "Melbourne"
        };

        private static readonly string[] s_clusters =
        {
            "dal05", "sjc01", "wdc01", "tor01", "mon01", "mex01", "sao01",
            "ams01", "lon02", "par01", "fra02", "mil01", "osl01",
            "sng01", "hkg02", "tok02", "seo01", "che01", "syd01", "mel01"
        };

        private readonly AccountLocationKey m_key;

        public AccountRegion(AccountLocationKey key)
        {
            m_key = key;
        }

        public static Dictionary<AccountLocationKey, AuroRegionInfo> GetRegions()
        {
            if (s_regions == null)
            {
                var regions = new Dictionary<AccountLocationKey, AuroRegionInfo>();
                for (int i = 0; i < s_clusters.Length; i++)
                {
                    var key = (AccountLocationKey)i;
                    regions.Add(key, new AuroRegionInfo(new AccountRegion(key), string.Format("https://{0}.objectstorage.softlayer.net/auth/v1.0", s_clusters[i])));
                }
                s_regions = regions;
            }
            return s_regions;
        }

        public AccountLocationKey ToRegion()
        {
            return m_key;
        }

        public static explicit operator AccountLocationKey(AccountRegion region)
        {
            return region.m_key;
        }

        public override string ToString()
        {
            return s_names[(int)m_key];
        }
    }
}
