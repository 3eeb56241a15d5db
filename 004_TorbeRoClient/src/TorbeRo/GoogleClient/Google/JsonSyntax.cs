using System;
using System.Collections.Generic;

namespace TorbeRo.GoogleClient.Google
{
    public class JsonSyntax
    {
        public enum ActionTypes
        {
            Delete,
            SetStorageClass
        }

        public class Rule
        {
            public ActionTypes Action { get; set; }

            public GoogleStorageClasses? StorageClass { get; set; }

            public int? Age { get; set; }

            public DateTime? CreatedBefore { get; set; }

            public bool? Archived { get; set; }

            public List<GoogleStorageClasses> MatchesStorageClass { get; set; }

            public int? NumNewerVersions { get; set; }
        }
    }
}
