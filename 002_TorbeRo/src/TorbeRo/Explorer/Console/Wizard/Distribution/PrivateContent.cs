/*
 * Sets up private content options for a distribution as a wizard step built around a
 * PrivateContent control. LoadPrivateContent asks the CloudFront client for the origin access
 * identities and creates one when none come back. It logs each identity and passes them to the
 * control. The remaining members read or write the control's viewer restriction, trusted signers,
 * self-signer flag, key id and custom domain flag. SummaryText turns those settings into text.
 */
using System.Collections.Generic;
using System.ComponentModel;

using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Explorer.Console.Properties;

// ReSharper disable once CheckNamespace
namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
    public class PrivateContent : WizardStep
    {
        private IContainer components;
        /// <summary>
        /// Holds all of this step's settings; every getter and setter below forwards to it.
        /// </summary>
        protected Controls.PrivateContent PrivateContentControl;

        public PrivateContent()
        {
            InitializeComponent();
        }
        public void LoadPrivateContent(FolderItem rootFolder, BucketNode bucket)
        {
            Dictionary<string, OriginAccessIdentity2> identities = null;
            // A null bucket picks the generic comment text; otherwise the bucket-specific text is
            // formatted with bucket.Name. The comment is used only if a new identity has to be
            // created.
            var comment = bucket == null ? Resources.strAutomaticallyGeneratedByCloudberryExplorer : string.Format(Resources.strAutomaticallyGeneratedByCloudberryExplorerForBucket, bucket.Name);
            try
            {
                // Only NotSignedInCloudFrontException is caught; any other failure from
                // GetSettings or the client leaves this method.
                DistributionClient client = CloudFrontClientFactory.GetClient(rootFolder.GetSettings());
                identities = client.GetOriginAccessIdentities();
                // A null or empty result creates a new identity, so once this block completes the
                // dictionary holds at least one entry.
                if (identities == null || identities.Count == 0)
                {
                    OriginAccessIdentity identity = client.CreateOriginAccessIdentity(comment);
                    ErrorLogger.Info(Localization.StringTable.GetString637(), identity.Id, identity.S3CanonicalUserId);
                    var identityInfo = new OriginAccessIdentity2()
                    {
                        Comment = identity.Config.Comment,
                        Id = identity.Id,
                        S3CanonicalUserId = identity.S3CanonicalUserId,
                    };
                    // A null result needs a new dictionary before the created identity can be
                    // added, while an empty one is reused.
                    if (identities == null)
                        identities = new Dictionary<string, OriginAccessIdentity2>();
                    identities.Add(identityInfo.Id, identityInfo);
                }
                foreach(var item in identities.Values)
                    ErrorLogger.Info(Localization.StringTable.GetString638(), item.Id, item.S3CanonicalUserId);
            }
            catch (TorbeRo.S3Client.CloudFront.NotSignedInCloudFrontException ex)
            {
                ErrorLogger.Error(Resources.strNotSignedUpForCloudFront, ex);
            }
            // Runs after the try block whatever happened. When the exception came before anything
            // was fetched, the control receives null identities.
            PrivateContentControl.AccessOptions = (
                new OriginAccessOptions(
                    null,
                    identities
                    ));
        }
        /// <summary>
        /// DefaultValue only guides the designer; the actual state is whatever the control's
        /// RestrictViewerAccess holds.
        /// </summary>
        [DefaultValue(false)]
        public bool PrivateContentEnabled
        {
            get
            {
                return PrivateContentControl.RestrictViewerAccess;
            }
            set
            {
                PrivateContentControl.RestrictViewerAccess = value;
            }
        }
        public string GetOriginId()
        {
            return PrivateContentControl.TrustedSignerKeyId;
        }
        public void SetOriginId(string originId)
        {
            PrivateContentControl.TrustedSignerKeyId = originId;
        }
        public bool IsSelfSigner()
        {
            return PrivateContentControl.TrustedSelf;
        }
        public void SetSelfSigner(bool value)
        {
            PrivateContentControl.TrustedSelf = value;
        }
        public List<string> GetSigners()
        {
            return PrivateContentControl.TrustedSigners;
        }
        public void SetSigners(List<string> signers)
        {
            PrivateContentControl.TrustedSigners = signers;
        }
        public override string SummaryText
        {
            get
            {
                // The resource is a format string whose placeholder takes the enabled or disabled
                // text.
                string summaryFrm = Resources.strPrivateContentSummary;
                if (PrivateContentEnabled)
                {
                    summaryFrm = string.Format(summaryFrm, Resources.strPrivateContentSummaryEnabled) + System.Environment.NewLine;
                    // The origin id line is added only when HasOriginId returns false, meaning the
                    // control's UseCustomDomainName is off.
                    if (!HasOriginId())
                    {
                        summaryFrm += string.Format(Resources.strPrivateContentSummaryOriginId, GetOriginId());
                    }
                    // The signer section appears only with self-signing on or at least one signer.
                    // For example, with self-signing on and signers K1 and K2 it holds the
                    // heading, then the me-as-signer line, then one line for K1 and one for K2.
                    // Each line is prefixed by the text from GetString639.
                    if (IsSelfSigner() || GetSigners().Count > 0)
                    {
                        summaryFrm += System.Environment.NewLine + Resources.strPrivateContentSummarySigners;
                        if (IsSelfSigner())
                        {
                            summaryFrm += System.Environment.NewLine + Localization.StringTable.GetString639() + Resources.strPrivateContentSummaryMeAsSigner;
                        }
                        foreach (var id in GetSigners())
                        {
                            summaryFrm += System.Environment.NewLine + Localization.StringTable.GetString639() + id;
                        }
                    }
                }
                else
                {
                    summaryFrm = string.Format(summaryFrm, Resources.strPrivateContentSummaryDisabled);
                }
                return summaryFrm;
            }
        }

        /// <summary>
        /// Reads the control's UseCustomDomainName flag, which InitializeComponent sets to false at
        /// start.
        /// </summary>
        public bool HasOriginId()
        {
            return PrivateContentControl.UseCustomDomainName;
        }

        public void SetHasOriginId(bool value)
        {
            PrivateContentControl.UseCustomDomainName = value;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivateContent));
            this.PrivateContentControl = new Controls.PrivateContent();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.PrivateContentControl, "panel1");
            this.PrivateContentControl.ComeWithNoEncryptionKey = false;
            this.PrivateContentControl.Name = "panel1";
            this.PrivateContentControl.OnlyCustomDomainNameAllowed = false;
            this.PrivateContentControl.UseCustomDomainName = false;
            // 
            // PrivateContent
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PrivateContentControl);
            this.Name = "PrivateContent";
            this.ResumeLayout(false);

        }
    }
}
