/*
 * Implements the Add-CloudContentType cmdlet, which records a file-extension-to-content-type
 * mapping in a content-type store. Both parameters are mandatory and cannot be null or empty.
 * Their help text comes from the shared help resource.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Host;
using System.Management.Automation.Runspaces;
using System.Resources;
using System.Security.Cryptography;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
    [Cmdlet(VerbsCommon.Add, "CloudContentType")]
    public class AddCloudContentType : BaseCmdlet
    {
        /// <summary>
        /// Each cmdlet instance creates its own store object when it is constructed.
        /// </summary>
        private readonly IContentTypeRepository m_store = new ContentTypeSingleStorage();

        [Parameter(
            Position = 0,
            Mandatory = true,
            HelpMessageBaseName = Settings.ParameterHelpPath,
            HelpMessageResourceId = "Extension"),
        ValidateNotNullOrEmpty]
        public string Extension { get; set; }


        [Parameter(
            Position = 1,
            Mandatory = true,
            HelpMessageBaseName = Settings.ParameterHelpPath,
            HelpMessageResourceId = "Type")
        ]
        [ValidateNotNullOrEmpty]
        public string Type { get; set; }

        protected override void ProcessRecord()
        {
            m_store.BeginTransaction();
            // Existence is checked on the lower-cased extension. The write below then uses the
            // indexer to overwrite an entry, and Add is used only when that lower-cased key is
            // absent.
            if (m_store.List().ContainsKey(Extension.ToLowerInvariant()))
            {
                // update
                m_store.List()[Extension] = Type;
            }           
            else
            {
                // create new
                m_store.List().Add(Extension, Type);
            }
            // All edits through List() happen between BeginTransaction and this call, which closes
            // the transaction.
            m_store.EndTransaction();
        }
    }
}
