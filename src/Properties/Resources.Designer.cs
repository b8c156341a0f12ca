namespace RennorexTray.Properties {
    /// <summary>
    /// The program's texts: Resources.resx in English, Resources.ja.resx in Japanese, chosen by
    /// CurrentUICulture.
    /// </summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("RennorexTray.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
    }
}
