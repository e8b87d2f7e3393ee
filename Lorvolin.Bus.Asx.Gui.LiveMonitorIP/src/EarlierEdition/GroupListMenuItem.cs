/*
 * Carries one camera group's data on a menu item as parallel arrays: equipment IDs, types and
 * names, and camera IDs, channels and names, plus the group's sequence number. The constructor
 * stores each array reference as given, and every property is a read-only getter that returns
 * those same arrays. A caller that changes an element therefore changes what every reader sees.
 * Array lengths are not compared here, so keeping entries aligned by index is up to whoever builds
 * the item.
 */
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// カメラグループ選択メニュー用 ToolStripMenuItemクラスの継承
    /// </summary>
    class GroupListMenuItem : ToolStripMenuItem
    {
        //関連変数
        private int[] _equipmentId;
        private int[] _equipmentType;
        private string[] _equipmentName;
        private int[] _cameraId;
        private int[] _cameraCh;
        private string[] _cameraName;
        private int _groupSeq; 
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="equipmentId"></param>
        /// <param name="equipmentType"></param>
        /// <param name="equipmentName"></param>
        /// <param name="cameraId"></param>
        /// <param name="cameraCh"></param>
        /// <param name="cameraName"></param>
        /// <param name="groupSeq"></param>
        public GroupListMenuItem(int[] equipmentId, int[] equipmentType, string[] equipmentName, int[] cameraId, 
                                    int[] cameraCh, string[] cameraName, int groupSeq)
        {
            // The array references are kept, not copied, so later changes to the caller's arrays
            // show through the properties; the menu text is not set here.
            _equipmentId = equipmentId;
            _equipmentType = equipmentType;
            _equipmentName = equipmentName;
            _cameraId = cameraId;
            _cameraCh = cameraCh;
            _cameraName = cameraName;
            _groupSeq = groupSeq;
        }

        /// <summary>
        /// 機器のＩＤを取得
        /// </summary>
        public int[] EquipmentId
        {
            get
            {
                // Returns the stored array itself, so the item's data can be changed through it.
                return _equipmentId;
            }
        }

        /// <summary>
        /// 機器種別を取得
        /// </summary>
        public int[] EquipmentType
        {
            get
            {
                return _equipmentType;
            }
        }

        /// <summary>
        /// 機器名を取得
        /// </summary>
        public string[] EquipmentName
        {
            get
            {
                return _equipmentName;
            }
        }

        /// <summary>
        /// カメラＩＤを取得
        /// </summary>
        public int[] CameraId
        {
            get
            {
                return _cameraId;
            }
        }

        /// <summary>
        /// カメラチャンネルを取得
        /// </summary>
        /// <remarks>getのみ</remarks>
        public int[] CameraCh
        {
            get
            {
                return _cameraCh;
            }
        }

        /// <summary>
        /// カメラ名を取得
        /// </summary>
        public string[] CameraName
        {
            get
            {
                return _cameraName;
            }
        }

        /// <summary>
        /// グループ番号を取得
        /// </summary>
        public int GroupSeq
        {
            get
            {
                return _groupSeq;
            }
        }

    }
}
