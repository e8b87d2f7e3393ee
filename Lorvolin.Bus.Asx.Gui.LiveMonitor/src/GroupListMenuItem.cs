/*
 * Two menu item types that hold data alongside their menu display, so code handling the menu can
 * read it back from the clicked item. GroupListMenuItem keeps arrays of equipment and camera
 * details, plus a group sequence number and a split count. SequenceListMenuItem keeps a sequence
 * number and its collection of camera group models. Both store their constructor arguments as
 * given and expose them only through getters. Neither sets text, image or click handling, so the
 * code creating the items must do that.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitor
{
    /// <summary>
    /// カメラグループ登録ダイアログ用のメニューに表示するメニュー項目定義
    /// </summary>
    class GroupListMenuItem : ToolStripMenuItem
    {
        #region メンバ
        private int[] _equipmentId;        //機器ID
        private int[] _equipmentType;      //機器種別
        private String[] _equipmentName;    //機器名
        private int[] _cameraId;           //カメラID
        private int[] _cameraCh;           //カメラチャンネル
        private String[] _cameraName;       //カメラ名
        private int _groupSeq;             //カメラグループSeq
        private int _screenCount;          //分割数
        #endregion

        #region コンストラクタ
        /// <summary>
        /// The base ToolStripMenuItem runs its parameterless constructor, so Text starts at its
        /// default. Each array reference is stored without copying and without checks, so null
        /// arrays or arrays of different lengths are accepted. Later writes into the caller's
        /// arrays also show through the properties.
        /// </summary>
        public GroupListMenuItem(int[] equipmentId, int[] equipmentType, String[] equipmentName, int[] cameraId,
            int[] cameraCh, String[] cameraName, int groupSeq, int screenCount)
        {
            _equipmentId = equipmentId;
            _equipmentType = equipmentType;
            _equipmentName = equipmentName;
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _cameraName = cameraName;
            _groupSeq = groupSeq;
            _screenCount = screenCount;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 機器IDプロパティ
        /// </summary>
        public int[] EquipmentId
        {
            // Returns the stored array itself rather than a copy, so a caller can change its
            // elements despite there being no setter.
            get
            {
                return _equipmentId;
            }
        }

        /// <summary>
        /// 機器種別プロパティ
        /// </summary>
        public int[] EquipmentType
        {
            get
            {
                return _equipmentType;
            }
        }

        /// <summary>
        /// 機器名プロパティ
        /// </summary>
        public String[] EquipmentName
        {
            get
            {
                return _equipmentName;
            }
        }

        /// <summary>
        /// カメラIDプロパティ
        /// </summary>
        public int[] CameraId
        {
            get
            {
                return _cameraId;
            }
        }

        /// <summary>
        /// カメラチャンネルプロパティ
        /// </summary>
        public int[] CameraCh
        {
            get
            {
                return _cameraCh;
            }
        }

        /// <summary>
        /// カメラ名プロパティ
        /// </summary>
        public String[] CameraName
        {
            get
            {
                return _cameraName;
            }
        }

        /// <summary>
        /// カメラグループSeqプロパティ
        /// </summary>
        public int GroupSeq
        {
            get
            {
                return _groupSeq;
            }
        }

        /// <summary>
        /// 分割数プロパティ
        /// </summary>
        public int ScreenCount
        {
            get
            {
                return _screenCount;
            }
        }
        #endregion
    }

    /// <summary>
    /// シーケンス登録ダイアログ用のメニューに表示するメニュー項目定義
    /// </summary>
    class SequenceListMenuItem : ToolStripMenuItem
    {
        #region メンバ
        private int _sequenceSeq;        //シーケンスSeq
        //カメラ切替情報
        private Collection<CameraGroupModel> _seqCameraGroupData;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Keeps the caller's collection reference, so models added or removed through it later
        /// change what SeqCameraGroupData returns.
        /// </summary>
        public SequenceListMenuItem(int sequenceSeq, Collection<CameraGroupModel> seqCameraGroupData)
        {
            _sequenceSeq = sequenceSeq;
            _seqCameraGroupData = seqCameraGroupData;
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// シーケンスSeqプロパティ
        /// </summary>
        public int SequenceSeq
        {
            get
            {
                return _sequenceSeq;
            }
        }

        /// <summary>
        /// The property has no setter, but the returned Collection can still be changed, so callers
        /// can edit the stored camera group list in place.
        /// </summary>
        public Collection<CameraGroupModel> SeqCameraGroupData
        {
            get
            {
                return _seqCameraGroupData;
            }
        }
        #endregion
    }
}
