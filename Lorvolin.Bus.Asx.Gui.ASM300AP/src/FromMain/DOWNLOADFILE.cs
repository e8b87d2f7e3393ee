namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// ファイルリスト更新構造体
    /// </summary>
    public struct DOWNLOADFILE
    {
        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentID;
        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName;
    }
}
