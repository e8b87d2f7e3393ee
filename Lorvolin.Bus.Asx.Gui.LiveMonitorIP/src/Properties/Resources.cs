namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// The viewer's image resources (Properties/Resources.resx) as ImageInformationBar reads them:
    /// each access returns a new Bitmap.
    /// </summary>
    internal static class Resources
    {
        private static readonly System.Resources.ResourceManager _resourceManager =
            new System.Resources.ResourceManager("Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Properties.Resources", typeof(Resources).Assembly);

        internal static System.Drawing.Bitmap rec_screen { get { return (System.Drawing.Bitmap)_resourceManager.GetObject("rec_screen"); } }

        internal static System.Drawing.Bitmap bk_ALM { get { return (System.Drawing.Bitmap)_resourceManager.GetObject("bk_ALM"); } }

        internal static System.Drawing.Bitmap rec_sleep { get { return (System.Drawing.Bitmap)_resourceManager.GetObject("rec_sleep"); } }
    }
}
