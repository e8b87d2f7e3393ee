/*
 * A row of a check-list view that carries one map sequence number together with arrays of camera
 * and equipment values. The arrays are stored by reference, so later changes the caller makes show
 * through the getters. Only the camera IDs, equipment IDs and the sequence number are exposed.
 */
using System.Windows.Forms;

// *****************************************************************************
//・クラスの説明
//		マップチェックリストアイテムクラス
//・クラスID			MapCheckListViewItem
//・クラス名			MapCheckListViewItem
//・応答・依頼の区別	-
//・送信側（クライアント側）		MainAP.CopyCameraingCameraLocationオブジェクト
//・受信側（サーバー側）			-
//*****************************************************************************

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    internal class MapCheckListViewItem : 
        Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckListViewControl.CheckListViewItem
    {
        private int[] _cameraId;
        private int[] _cameraCh;
        private int[] _equipmentId;
        private string[] _cameraName;
        private string[] _equipmentName;
        private int[] _equipmentType;
        private int _mapSeqNo;

        /// <summary>
        /// The base constructor gets an empty string, null, false and null, and nothing in this
        /// class sets those afterwards.
        /// </summary>
        public MapCheckListViewItem(int[] cameraId, int[] cameraCh, int[] equipmentId,
                                    string[] cameraName, string[] equipmentName, int[] equipmentType, int mapSeqNo)
            : base("", null, false, null)
        {
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _equipmentId = equipmentId;
            _cameraName = cameraName;
            _equipmentName = equipmentName;
            _equipmentType = equipmentType;
            _mapSeqNo = mapSeqNo;
        }

        //カメラIDを取得
        public int[] CameraId
        {
            get { return _cameraId; }
        }

        //エクイップメントIDを取得
        public int[] EquipmentId
        {
            get { return _equipmentId; }
        }

        //マップSeqNo取得
        public int MapSeqNo
        {
            get {return _mapSeqNo;}
        }
    }
}
