namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// ダウンロードカメラ構造体
    /// </summary>
    public struct DOWNLOADCAMERA
    {
      /// <summary>
      /// 機器ID
      /// </summary>
        public int EquipmentID;
        /// <summary>
        /// カメラ指定フラグ
        /// </summary>
        public int CameraCH;
        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID;

        /// <summary>
        /// ASR-500Series音声異常
        /// </summary>
        public bool ASR500AudioError;

        /// <summary>
        /// チェック状態
        /// </summary>
        public int CheckState;
    }
}
