using System.Globalization;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties
{
    /// <summary>The panel's strings; they are read from this part's resources (PersonRegist.Properties).</summary>
    public static class Resources
    {
        /// <summary>Culture the strings are read in.</summary>
        public static CultureInfo Culture
        {
            get { return PersonRegist.Properties.Resources.Culture; }
            set { PersonRegist.Properties.Resources.Culture = value; }
        }

        public static string STR_FMWINDOW_TITLE
        {
            get { return PersonRegist.Properties.Resources.ResourceManager.GetString("STR_FMWINDOW_TITLE", Culture); }
        }
    }
}
