using System;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class GeneralOptions
    {
        private static GeneralOptions s_instance = new GeneralOptions();

        public static GeneralOptions Instance
        {
            get { return s_instance; }
        }

        public static void SetInstance(GeneralOptions instance)
        {
            s_instance = instance ?? new GeneralOptions();
        }

        public int RetryAttempts { get; set; } = 1;

        public int TimeBetweenRetryAttempts { get; set; } = 5;

        public bool UseMasterPassword { get; set; }

        public bool AskBeforeClosingTab { get; set; }

        public string HashCode { get; set; }

        public string ImportExportManifestLocation { get; set; }

        public string ImportExportEndpoint { get; set; } = "https://importexport.amazonaws.com/";
    }
}
