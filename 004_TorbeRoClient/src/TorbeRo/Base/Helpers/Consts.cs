namespace TorbeRo.Base.Helpers
{
    public static class Consts
    {
        public const string LanguageCodeSpain1 = "es";

        public const string LanguageCodeSpain2 = "es-ES";

        public const string LanguageCodePortugueseBrazil1 = "pt";

        public const string LanguageCodePortugueseBrazil2 = "pt-BR";

        public const string LinkUrlComparissonTable = "https://vendor.example/compare-editions";

        public const string ErrorOpenLinkComparisonTable = "Cannot open the editions comparison page {0}.";
    }
}
