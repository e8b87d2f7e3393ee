namespace Lorvolin.Bus.Asx.Gui {
    /// <summary>
    /// The common strings the external-system settings page names as Gui:StringResources; they are
    /// read from the console's own Properties.Resources (the COMMON_* texts stand there).
    /// </summary>
    public static class StringResources {
        private static string Get(string name) {
            return ASM300AP.Properties.Resources.ResourceManager.GetString(name, ASM300AP.Properties.Resources.Culture);
        }

        public static string COMMON_0006 { get { return Get("COMMON_0006"); } }
        public static string COMMON_0010 { get { return Get("COMMON_0010"); } }
        public static string COMMON_0025 { get { return Get("COMMON_0025"); } }
        public static string COMMON_0051 { get { return Get("COMMON_0051"); } }
        public static string COMMON_0056 { get { return Get("COMMON_0056"); } }
        public static string COMMON_0057 { get { return Get("COMMON_0057"); } }
        public static string MID_0011 { get { return Get("MID_0011"); } }
    }
}
