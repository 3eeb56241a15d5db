using System;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class GeneralOptions
    {
        private static readonly GeneralOptions s_instance = new GeneralOptions();

        public static GeneralOptions Instance
        {
            get { return s_instance; }
        }

        public int RetryAttempts { get; set; } = 1;

        public int TimeBetweenRetryAttempts { get; set; } = 5;
    }
}
