namespace TorbeRo.Explorer.Product.Properties {

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TorbeRo.Explorer.Product.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CopyrightText {
            get {
                return ResourceManager.GetString("CopyrightText", resourceCulture);
            }
        }
        
        internal static string CopyrightTextWithoutYear {
            get {
                return ResourceManager.GetString("CopyrightTextWithoutYear", resourceCulture);
            }
        }
        
        internal static string CustomCode {
            get {
                return ResourceManager.GetString("CustomCode", resourceCulture);
            }
        }
        
        internal static string DefaultLanguage {
            get {
                return ResourceManager.GetString("DefaultLanguage", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap DialogTopBanner {
            get {
                object obj = ResourceManager.GetObject("DialogTopBanner", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LogFileName {
            get {
                return ResourceManager.GetString("LogFileName", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Icon MainIcon {
            get {
                object obj = ResourceManager.GetObject("MainIcon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string ProductAliasFree {
            get {
                return ResourceManager.GetString("ProductAliasFree", resourceCulture);
            }
        }
        
        internal static string ProductAliasPro {
            get {
                return ResourceManager.GetString("ProductAliasPro", resourceCulture);
            }
        }
        
        internal static string ProductIDFree {
            get {
                return ResourceManager.GetString("ProductIDFree", resourceCulture);
            }
        }
        
        internal static string ProductIDPro {
            get {
                return ResourceManager.GetString("ProductIDPro", resourceCulture);
            }
        }
        
        internal static string ProductPage {
            get {
                return ResourceManager.GetString("ProductPage", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap Splash {
            get {
                object obj = ResourceManager.GetObject("Splash", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string strProductName {
            get {
                return ResourceManager.GetString("strProductName", resourceCulture);
            }
        }
        
        internal static string strProductNameInternal {
            get {
                return ResourceManager.GetString("strProductNameInternal", resourceCulture);
            }
        }
        
        internal static string strProductPublisher {
            get {
                return ResourceManager.GetString("strProductPublisher", resourceCulture);
            }
        }
        
        internal static string strProductPublisherInternal {
            get {
                return ResourceManager.GetString("strProductPublisherInternal", resourceCulture);
            }
        }
        
        internal static string SupportEmail {
            get {
                return ResourceManager.GetString("SupportEmail", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Icon TrayIcon {
            get {
                object obj = ResourceManager.GetObject("TrayIcon", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }
        
        internal static string WebSite {
            get {
                return ResourceManager.GetString("WebSite", resourceCulture);
            }
        }
        
        internal static global::System.Drawing.Bitmap WizardBannerRightImage {
            get {
                object obj = ResourceManager.GetObject("WizardBannerRightImage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static global::System.Drawing.Bitmap WizardLeftPanel {
            get {
                object obj = ResourceManager.GetObject("WizardLeftPanel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
