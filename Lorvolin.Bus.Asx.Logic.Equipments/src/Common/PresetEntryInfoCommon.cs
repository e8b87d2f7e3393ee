namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// プリセット登録の結果（ICameraPresetEntry.PresetEntry の戻り値）。
    /// </summary>
    public class PresetEntryInfoCommon
    {
        /// <summary>登録結果</summary>
        public PresetEntryResult Result { get; set; }
    }
}
