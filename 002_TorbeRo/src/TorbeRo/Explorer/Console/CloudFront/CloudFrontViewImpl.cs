/*
 * Flattens either a download distribution or a streaming distribution into one read-only row
 * model, recording which kind it came from in Delivery, IsStreaming and Image. All shown
 * properties are set only by the two constructors. The distribution id is kept in a field,
 * reachable through GetDistributionID.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;

namespace TorbeRo.Explorer.Console.CloudFront
{
    [Obfuscation(Exclude = true)]
    public class CloudFrontViewImpl : ICloudFrontView
    {
        /// <summary>
        /// A field rather than a property, so property-based binding does not show it as a column.
        /// </summary>
        private string m_distributionId;

        public CloudFrontViewImpl(Distribution2 summary)
        {
            m_distributionId = summary.Id;
            Delivery = "Download";
            DomainName = summary.DomainName;
            Comment = summary.Comment;
            Origin = string.Empty;

            // Joins all origin domain names with ", ". For example, origins "a" and "b" give "a,
            // b", and no origins leave Origin empty.
            for (int i = 0; i < summary.Origins.Items.Count; i++)
            {
                var origin = summary.Origins.Items[i];
                if (i > 0)
                {
                    Origin += ", ";
                }
                Origin += origin.DomainName;
            }

            State = summary.Enabled.ToString();
            LastModified = summary.LastModifiedTime;
            IsStreaming = false;
            Image = Properties.Resources.distribution;
        }

        public CloudFrontViewImpl(StreamingSummary summary)
        {
            m_distributionId = summary.Id;
            Delivery = "Streaming";
            DomainName = summary.DomainName;
            Comment = summary.Comment;
            // A streaming summary carries a single Origin, so no joining is needed here.
            Origin = summary.Origin.DomainName;
            State = summary.Enabled.ToString();
            LastModified = summary.LastModifiedTime;
            IsStreaming = true;
            Image = Properties.Resources.distribution_and_streaming_distribution;
        }

        public string Delivery { get; private set; }

        public string DomainName { get; private set; }

        public string Comment { get; private set; }

        public string Origin { get; private set; }

        public string State { get; private set; }

        public string Status { get; private set; }

        public DateTime LastModified { get; private set; }

        /// <summary>
        /// Browsable(false) hides this from property-descriptor views such as grids, while code can
        /// still read it.
        /// </summary>
        [Browsable(false)]
        public bool IsStreaming { get; private set; }

        public Image Image { get; private set; }

        public string GetDistributionID() { return m_distributionId; }
    }
}
