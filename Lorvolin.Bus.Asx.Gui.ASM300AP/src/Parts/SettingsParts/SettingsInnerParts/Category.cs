/*
 * One row of the category grid: id, name and display brush, plus the raw setting pair and RGB
 * array it was built from.
 */
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    public class Category
    {
        public int Num { get; set; }
        public string CategoryName { get; set; }
        public SolidColorBrush CategoryColor { get; set; }
        public object CategoryInfo { get; set; }
        public object CategoryColorInfo { get; set; }
    }
}
