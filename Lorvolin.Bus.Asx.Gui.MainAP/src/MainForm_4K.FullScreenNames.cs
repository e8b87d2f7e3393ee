using System.Collections;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// What the large-display full-screen view reads of its main window for the CU-950 preset
    /// keys, as FullScreenForm reads MainForm's (MainForm.Members.cs).
    /// </summary>
    public partial class MainForm_4K
    {
        /// <summary>VI のプリセット一覧（CALRIVEX.Lib.VIApi.PresetInfo）</summary>
        public ArrayList VIPresetList
        {
            get { return _viPresetList; }
        }

        /// <summary>プリセット削除ボタンが押されているか</summary>
        public bool PresetDeleteVisible
        {
            get { return _presetDeleteVisible; }
        }
    }
}
