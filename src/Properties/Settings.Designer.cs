namespace WordAddIn1.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("YahooDemo")]
        public string AppId {
            get {
                return ((string)(this["AppId"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://search.yahooapis.com/ImageSearchService/V1/imageSearch")]
        public string ImageSearchUrl {
            get {
                return ((string)(this["ImageSearchUrl"]));
            }
        }
    }
}
