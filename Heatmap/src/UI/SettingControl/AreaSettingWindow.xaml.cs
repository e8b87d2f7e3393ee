/*
 * Backs a window for editing one area: a character grid whose assignment refreshes the selection
 * display, a name shown in a text box, and a preset number kept in a plain field.
 */
namespace Heatmap.UI.SettingControl
{
    /// <summary>
    ///     AreaSettingWindow.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class AreaSettingWindow : System.Windows.Window
    {
        public char[,] AreaDisplayList
        {
            get
            {
                return areaDisplayList;
            }
            set
            {
                this.areaDisplayList = value;
                // Runs after the field is stored, so the selection state is rebuilt from the new
                // grid.
                UpdateSelectState();
            }
        }

        public string AreaName
        {
            get
            {
                return areaName;
            }
            set
            {
                // Writes only the text box; the getter reads the areaName field instead.
                this.AreaNameTextBox.Text = value;
            }
        }

        /// <summary>
        /// PresetNumber
        /// </summary>
        public int PresetNumber
        {
            get
            {
                return this._presetNumber;
            }
            set
            {
                this._presetNumber = value;
            }
        }

    }

}
