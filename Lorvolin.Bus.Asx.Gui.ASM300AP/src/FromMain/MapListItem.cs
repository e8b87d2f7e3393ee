using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// マップ登録リストのアイテムのクラス(WndForm版)
    /// </summary>
    class MapListItem : ListViewItem
    {
        /// <summary>
        /// カメラＩＤ 
        /// </summary>
        private int[] _cameraId;
        /// <summary>
        /// カメラＣＨ
        /// </summary>
        private int[] _cameraCh;
        /// <summary>
        /// 機器ＩＤ
        /// </summary>
        private int[] _equipmentId;
        /// <summary>
        /// カメラ名
        /// </summary>
        private string[] _cameraName;
        /// <summary>
        /// 機器名
        /// </summary>
        private string[] _equipmentName;
        /// <summary>
        /// 機器種別
        /// </summary>
        private int[] _equipmentType;
         /// <summary>
        /// マップシーケンスNo
        /// </summary>
        private int _mapSeqNo;

        #region【コンストラクタ】
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cameraId">カメラＩＤ</param>
        /// <param name="cameraCh">カメラＣＨ</param>
        /// <param name="equipmentId">機器ＩＤ</param>
        /// <param name="cameraName">カメラ名</param>
        /// <param name="equipmentName">機器名</param>
        /// <param name="equipmentType">機器種別</param>
        /// <param name="mapSeqNo">マップシーケンスNo</param>
        public MapListItem(int[] cameraId, int[] cameraCh, int[] equipmentId, string[] cameraName,
            string[] equipmentName, int[] equipmentType,  int mapSeqNo)
        {
            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._equipmentId = equipmentId;
            this._cameraName = cameraName;
            this._equipmentName = equipmentName;
            this._equipmentType = equipmentType;
            this._mapSeqNo = mapSeqNo;
        }
        #endregion

        #region【プロパティ】
        /// <summary>
        /// カメラＩＤ 
        /// </summary>
        public int[] CameraId { get { return this._cameraId; } }
        /// <summary>
        /// 機器ＩＤ
        /// </summary>
        public int[] EquipmentId { get { return this._equipmentId; } }
        /// <summary>
        /// マップシーケンスNo
        /// </summary>
        public int MapSeqNo { get { return this._mapSeqNo; } }
        #endregion



    }
}
