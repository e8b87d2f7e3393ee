/*
 * Holds the editor's colours in one shared instance. The shown screens read Default in their
 * constructors, so a colour changed afterwards reaches only screens built after the change.
 */
using System.Drawing;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV.Properties
{
    /// <summary>
    /// NV エディタの配色（既定値。Datas\EditorColor.xml があればコントローラが上書きする）
    /// </summary>
    internal sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public Color ConfigArea_BackColor { get; set; } = Color.FromArgb(240, 240, 240);
        public Color ConfigArea_FontColor { get; set; } = Color.Black;
        /// <summary>
        /// Used for the main form and the settings view background, while ConfigArea_BackColor
        /// colours each tab page.
        /// </summary>
        public Color ConfigArea_BackgroundColor { get; set; } = Color.FromArgb(240, 240, 240);
        public Color ConfigArea_Config_BackColor { get; set; } = Color.White;
        public Color ConfigArea_Config_FontColor { get; set; } = Color.Black;
        public Color ConfigArea_Title_BackColor { get; set; } = Color.FromArgb(200, 200, 200);
        public Color ConfigArea_Title_FontColor { get; set; } = Color.Black;
        /// <summary>
        /// Colours the left menu panel of the main form.
        /// </summary>
        public Color ConfigArea_Menu_BackColor { get; set; } = Color.FromArgb(64, 64, 64);
        public Color ConfigArea_Menu_DispModelColor { get; set; } = Color.FromArgb(64, 64, 64);
        public Color ConfigArea_Menu_FontColor { get; set; } = Color.White;
        /// <summary>
        /// (255, 153, 0) is an orange; the unselected entry below is mid-grey (128, 128, 128).
        /// </summary>
        public Color ConfigArea_Menu_Sel_BackColor { get; set; } = Color.FromArgb(255, 153, 0);
        public Color ConfigArea_Menu_NotSel_BackColor { get; set; } = Color.FromArgb(128, 128, 128);
    }
}
