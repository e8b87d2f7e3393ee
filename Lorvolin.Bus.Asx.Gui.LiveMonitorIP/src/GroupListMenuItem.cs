using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// グループ一覧メニュー用メニューアイテム
    /// </summary>
    class GroupListMenuItem : ToolStripMenuItem
    {
        #region メンバ変数

        /// <summary>
        /// 機器ID一覧
        /// </summary>
        private int[] _equipmentId;

        /// <summary>
        /// 機器種別一覧
        /// </summary>
        private int[] _equipmentType;

        /// <summary>
        /// 機器名称一覧
        /// </summary>
        private string[] _equipmentName;

        /// <summary>
        /// カメラID一覧
        /// </summary>
        private int[] _cameraId;

        /// <summary>
        /// カメラCH一覧
        /// </summary>
        private int[] _cameraCh;

        /// <summary>
        /// カメラ名称一覧
        /// </summary>
        private string[] _cameraName;

        /// <summary>
        /// グループ一覧合成画面設定番号
        /// </summary>
        private int _groupSeq;

        #endregion

        #region 外部公開メソッド

        #region コンストラクタ・ファイナライザ

        /// <summary>
        /// グループ一覧メニュー用メニューアイテム コンストラクタ
        /// </summary>
        /// <param name="equipmentId">機器ID一覧</param>
        /// <param name="equipmentType">機器ID種別</param>
        /// <param name="equipmentName">機器名称</param>
        /// <param name="cameraId">カメラID</param>
        /// <param name="cameraCh">カメラCH</param>
        /// <param name="cameraName">カメラ名称</param>
        /// <param name="groupSeq">グループ一覧番号</param>
        public GroupListMenuItem(int[] equipmentId, int[] equipmentType, string[] equipmentName, int[] cameraId, int[] cameraCh, string[] cameraName, int groupSeq)
        {
            // The arrays are stored by reference, not copied, so later changes by the caller show
            // through the properties. Index i across all six arrays is expected to describe the
            // same camera.
            _equipmentId = equipmentId;
            _equipmentType = equipmentType;
            _equipmentName = equipmentName;
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _cameraName = cameraName;
            // groupSeq is only carried for the menu handler to read back through GroupSeq.
            _groupSeq = groupSeq;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 機器ID一覧
        /// </summary>
        public int[] EquipmentId
        {
            // Returns the stored array itself, so a caller that writes into it changes this item's
            // data.
            get { return _equipmentId; }
        }

        /// <summary>
        /// 機器種別一覧
        /// </summary>
        public int[] EquipmentType
        {
            get { return _equipmentType; }
        }

        /// <summary>
        /// 機器名称一覧
        /// </summary>
        public string[] EquipmentName
        {
            get { return _equipmentName; }
        }

        /// <summary>
        /// カメラID一覧
        /// </summary>
        public int[] CameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// カメラCH一覧
        /// </summary>
        public int[] CameraCh
        {
            get { return _cameraCh; }
        }

        /// <summary>
        /// カメラ名称一覧
        /// </summary>
        public string[] CameraName
        {
            get { return _cameraName; }
        }

        /// <summary>
        /// グループ一覧合成画面設定番号
        /// </summary>
        public int GroupSeq
        {
            get { return _groupSeq; }
        }

        #endregion
        #endregion
    }
}
