/*
 * Produces URL strings, or HTML viewer snippets, for a piped cloud item, or for the matching
 * children of a folder when Filter is set. The Type setter splits the requested kind into m_type
 * and the html flag. ProcessRecord chooses the items, may replace the CName with the bucket name,
 * and routes each item to AddUrl or AddHtml. Expiry, policy, BitTorrent and ChilpIt options are
 * passed to each item's own URL methods, and the results are written one string per output object.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Management.Automation;

using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
    [Cmdlet(VerbsCommon.Get, "CloudUrl")]
    public class GetCloudUrl : BaseCmdlet
    {
        /// <summary>
        /// The default viewer template comes from resources; the HtmlTemplate parameter replaces
        /// it.
        /// </summary>
        private string m_htmlTemplate = Resources.strHtmlStreamingTemplate;
        /// <summary>
        /// Set only by the Type setter; when Type is not given it keeps the enum's default value.
        /// </summary>
        private UrlType m_type;
        /// <summary>
        /// Once set by the Type setter it is never cleared, and it overrides m_type for both output
        /// and the Type getter.
        /// </summary>
        private bool m_html;
        /// <summary>
        /// Null means no expiry was given, and null is what gets passed to the URL methods.
        /// </summary>
        private DateTime? m_expire;

        #region cmdlet overrides
        protected override void ProcessRecord()
        {
            var result = new StringCollection();

            var cname = CName;
            List<StorageItem> items;
            // Without Filter only the item itself is used. With Filter, Item must be a
            // CloudFolder; otherwise the cast yields null, GetItems returns an empty list and
            // nothing is written.
            if (String.IsNullOrEmpty(Filter))
            {
                items = new List<StorageItem>();
                items.Add(Item.Item);
            }
            else
            {
                items = GetItems(Item as CloudFolder);
            }

            if (items != null && items.Count > 0)
            {
                // Only the first item is checked. If it is an AmazonItem in a public bucket, that
                // bucket's name replaces the CName for every item.
                if(DomainName.ToBool() && items[0] is AmazonItem)
                {
                    var item = ((AmazonItem)items[0]).GetBucket() as AmazonBucket;
                    if(item != null && item.IsPublic())
                    {
                        cname = item.GetName();
                    }
                }

                foreach (var item in items)
                {
                    if (m_html)
                    {
                        AddHtml(item, cname, ref result);
                    }
                    else
                    {
                        AddUrl(item, cname, ref result);
                    }
                }

                // Passing true enumerates the collection, so each string becomes a separate
                // pipeline object.
                WriteObject(result, true);
            }
        }
        #endregion

        #region protected methods
        /// <summary>
        /// With a Policy, Amazon items use the policy overload, which takes no BitTorrent flag.
        /// Other items, or any item when there is no policy, go through IWebItem. Items that are
        /// neither add nothing.
        /// </summary>
        protected void AddUrl(StorageItem ioBase, string cname, ref StringCollection result)
        {
            if (Policy != null)
            {
                var amazonObj = ioBase as AmazonItem;
                if (amazonObj != null)
                {
                    result.Add(amazonObj.GetUrl(m_type, cname, m_expire, false, GetChilpIt(), GetPolicy()));
                    return;
                }
            }

            var webItem = ioBase as IWebItem;
            if (webItem != null)
            {
                result.Add(webItem.GetUrl(m_type, cname, m_expire, GetBittorent(), GetChilpIt()));
            }
        }

        /// <summary>
        /// Only prestreamed items produce a viewer; any other item is skipped without a message.
        /// </summary>
        protected void AddHtml(StorageItem ioBase, string cname, ref StringCollection result)
        {
            var prStream = ioBase as PrestreamedItem;
            if (prStream != null)
            {
                result.Add(prStream.GetHtmlViewer(HtmlTemplate, cname, m_expire, GetPolicy()));
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// BitTorrent is forced off in html or RTMP mode; for example, -Type rtmp -Bitorrent yields
        /// false.
        /// </summary>
        private bool GetBittorent()
        {
            if (m_html || m_type == UrlType.RTMP)
            {
                return false;
            }
            return Bitorrent.ToBool();
        }

        /// <summary>
        /// Follows the same html/RTMP rule as GetBittorent.
        /// </summary>
        private bool GetChilpIt()
        {
            if (m_html || m_type == UrlType.RTMP)
            {
                return false;
            }
            return ChilpIt.ToBool();
        }

        /// <summary>
        /// Returns null when no Policy was passed, and that null is handed on to the item methods.
        /// </summary>
        private PolicySettings GetPolicy()
        {
            return Policy != null ? Policy.GetPolicy() : null;
        }
        #endregion

        #region helper methods
        /// <summary>
        /// Collects files and then folders matching Filter, and keeps only those whose names pass
        /// Helpers.IsMatch against the same Filter. A null folder yields an empty list.
        /// </summary>
        protected List<StorageItem> GetItems(CloudFolder folder)
        {
            var items = new List<StorageItem>();
            if (folder != null)
            {
                items.AddRange(folder.Folder.GetFiles(Filter));
                items.AddRange(folder.Folder.GetFolders(Filter));
            }

            var result = new List<StorageItem>();
            foreach (var item in items)
            {
                if (TorbeRo.Client.Helpers.IsMatch(item.GetName(), Filter, false))
                {
                    result.Add(item);
                }
            }
            return result;
        }
        #endregion

        #region parameters
        /// <summary>
        /// Gets or sets the Item parameter of the GetCloudUrl command.
        /// </summary>
        [ValidateNotNullOrEmpty]
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Item", Mandatory = true, ValueFromPipeline = true)]
        public CloudItem Item
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Filter parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Filter", Mandatory = false)]
        public string Filter
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Type parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(Position = 1, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Type", Mandatory = false)]
        [ValidateSet("http", "https", "rtmp", "html")]
        public string Type
        {
            // The html flag takes precedence over m_type when reporting the current kind.
            get
            {
                if (m_html)
                {
                    return "html";
                }

                switch (m_type)
                {
                    case UrlType.HTTPS:
                        return "https";
                    case UrlType.RTMP:
                        return "rtmp";
                    default:
                        return "http";

                }
            }

            set
            {
                // Matching is case-insensitive, and any unlisted value falls back to HTTP.
                // Choosing html leaves m_type unchanged.
                switch (value.ToLower())
                {
                    case "html":
                        m_html = true;
                        break;
                    case "https":
                        m_type = UrlType.HTTPS;
                        break;
                    case "rtmp":
                        m_type = UrlType.RTMP;
                        break;
                    default:
                        m_type = UrlType.HTTP;
                        break;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Expire parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(Position = 3, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Expire", Mandatory = false)]
        public DateTime Expire
        {
            get
            {
                // Reports MaxValue when no expiry was set, although m_expire itself stays null.
                return m_expire ?? DateTime.MaxValue;
            }

            set
            {
                m_expire = value;
            }
        }

        /// <summary>
        /// Gets or sets the CName parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(Position = 2, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "CName", Mandatory = false)]
        public string CName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Policy parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(Position = 4, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Policy", Mandatory = false)]
        public CloudPolicy Policy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the HtmlTemplate parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(Position = 5, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "HtmlTemplate", Mandatory = false)]
        public string HtmlTemplate
        {
            get { return m_htmlTemplate; }
            set { m_htmlTemplate = value; }
        }

        /// <summary>
        /// Gets or sets the Bitorrent parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Bitorrent")]
        public SwitchParameter Bitorrent
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the ChilpIt parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "ChilpIt")]
        public SwitchParameter ChilpIt
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the DomainName parameter of the GetCloudUrl command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "DomainName")]
        public SwitchParameter DomainName
        {
            get;
            set;
        }

        #endregion
    }
}
