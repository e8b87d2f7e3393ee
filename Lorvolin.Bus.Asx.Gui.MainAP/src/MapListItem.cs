/*
 * A plain ListViewItem, built with no text, that carries one map sequence number with arrays of
 * camera and equipment values. It holds the same data as MapCheckListViewItem but derives from
 * ListViewItem. The arrays are kept by reference, and only the camera IDs, equipment IDs and
 * sequence number are readable.
 */
using System.Windows.Forms;

// *****************************************************************************
//・クラスの説明
//		マップリストアイテムクラス
//・クラスID			MapListItem
//・クラス名			MapListItem
//・応答・依頼の区別	-
//・送信側（クライアント側）		MainAP.ControllerCameraSettingオブジェクト
//・受信側（サーバー側）			-
//*****************************************************************************

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    internal class MapListItem : ListViewItem
    {
        private int[] _cameraId;
        private int[] _cameraCh;
        private int[] _equipmentId;
        private string[] _cameraName;
        private string[] _equipmentName;
        private int[] _equipmentType;
        private int _mapSeqNo;

        public MapListItem(int[] cameraId, int[] cameraCh, int[] equipmentId,string[] cameraName, string[] equipmentName, int[] equipmentType, int mapSeqNo)
        {
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _equipmentId = equipmentId;
            _cameraName = cameraName;
            _equipmentName = equipmentName;
            _equipmentType = equipmentType;
            _mapSeqNo = mapSeqNo;
        }

        //カメラIDを取得//Add 20110222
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
            get { return _mapSeqNo; }
        }
    }
}
