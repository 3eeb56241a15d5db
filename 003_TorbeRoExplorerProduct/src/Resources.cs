using System.Drawing;

namespace TorbeRo.Explorer.Product
{
    public static class Resources
    {
        /// <summary>
        /// Looks the name up with no culture argument and returns defaultValue when nothing is
        /// found; otherwise it casts, so a stored object of another type throws
        /// InvalidCastException.
        /// </summary>
        private static T GetResourceValue<T>(string resourceName, T defaultValue)
        {
            if (Properties.Resources.ResourceManager.GetObject(resourceName) == null) { return defaultValue; }
            return (T)Properties.Resources.ResourceManager.GetObject(resourceName);
        }

        /// <summary>
        /// A missing "CustomCode" entry yields string.Empty, so callers can test length instead of
        /// null.
        /// </summary>
        public static string CustomCode { get { return GetResourceValue("CustomCode", string.Empty); } }
        /// <summary>
        /// Unlike the two fallback properties, these pass-throughs can return null when the entry
        /// is absent.
        /// </summary>
        public static string SupportEmail { get { return Properties.Resources.SupportEmail; } }
        public static string CopyrightTextWithoutYear { get { return Properties.Resources.CopyrightTextWithoutYear; } }
        public static string CopyrightText { get { return  GetResourceValue("CopyrightText", "Copyright SYLERIO"); } }
        public static Bitmap DialogTopBanner { get { return Properties.Resources.DialogTopBanner; } }
        public static Bitmap Splash { get { return Properties.Resources.Splash; } }
        public static string strProductName { get { return Properties.Resources.strProductName; } }
        public static string strProductNameInternal { get { return Properties.Resources.strProductNameInternal; } }
        /// <summary>
        /// The public name drops the generated accessor's "str" prefix, for this and the next
        /// property.
        /// </summary>
        public static string ProductPublisher { get { return Properties.Resources.strProductPublisher; } }
        public static string ProductPublisherInternal { get { return Properties.Resources.strProductPublisherInternal; } }
        public static string ProductIDPro { get { return Properties.Resources.ProductIDPro; } }
        public static string ProductPage { get { return Properties.Resources.ProductPage; } }
        public static string WebSite { get { return Properties.Resources.WebSite; } }
        public static string LogFileName { get { return Properties.Resources.LogFileName; } }
        public static string DefaultLanguage { get { return Properties.Resources.DefaultLanguage; } }
        public static Icon TrayIcon { get { return Properties.Resources.TrayIcon; } }
        public static Bitmap WizardBannerRightImage { get { return Properties.Resources.WizardBannerRightImage; } }
        public static Bitmap WizardLeftPanel { get { return Properties.Resources.WizardLeftPanel; } }
        public static string ProductAliasPro { get { return Properties.Resources.ProductAliasPro; } }
        public static Icon MainIcon { get { return Properties.Resources.MainIcon; } }
    }
}
