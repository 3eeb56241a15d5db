/*
 * Read-only view of a distribution: its delivery, domain name, comment, origin, state, status,
 * last modification time, streaming flag and image.
 */
namespace TorbeRo.Explorer.Console.CloudFront
{
    using System;
    using System.Drawing;
    using System.Reflection;
    using TorbeRo.Base;

    [Obfuscation]
    internal interface ICloudFrontView 
    {
        string Delivery { get; }
        string DomainName { get; }
        string Comment { get; }
        string Origin { get; }
        string State { get; }
        string Status { get; }
        DateTime LastModified { get; }
        bool IsStreaming { get; }
        Image Image { get; }

        /// <summary>
        /// The distribution ID comes from a method, unlike the other members, which are all
        /// properties.
        /// </summary>
        string GetDistributionID();
    }
}
