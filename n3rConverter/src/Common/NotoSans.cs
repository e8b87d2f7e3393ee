using System.Drawing;
using System.Windows.Forms;

namespace n3rConverter.Common
{
    /// <summary>
    /// Puts a Noto Sans font on a form and every control in it, keeping each control's style.
    /// Where the font is not installed the system substitutes its default family.
    /// </summary>
    static class NotoSans
    {
        /// <param name="root">form or control to change, with all its children</param>
        /// <param name="fontSize">size in points</param>
        /// <param name="type">script: 7 simplified Chinese, 8 Thai, any other Latin/Cyrillic</param>
        public static void SetNotoSans(Control root, int fontSize, int type)
        {
            string family = "Noto Sans";
            if (type == 7)
            {
                family = "Noto Sans CJK SC";
            }
            else if (type == 8)
            {
                family = "Noto Sans Thai";
            }

            foreach (Control child in root.Controls)
            {
                SetNotoSans(child, fontSize, type);
            }
            root.Font = new Font(family, fontSize, root.Font.Style);
        }
    }
}
