/*
 * Two list-item types for a group of screens: one for the scaling library's CheckListView and one
 * for a WinForms ListView. Both hold the same data, namely six parallel arrays describing the
 * equipment and camera in each slot, plus the group's sequence number and screen count. Both keep
 * the values from construction and expose them through getters only.
 */
using System.Windows.Forms;
using System.Windows.Media.Imaging;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    /// <summary>
    /// Passes the base an empty string, a null BitmapImage, false and a null object, so any visible
    /// text or image must come from the caller.
    /// </summary>
    internal class GroupCheckListViewItem : Lorvolin.Bus.Asx.Gui.ScalingLibrary.CheckListViewControl.CheckListViewItem
    {
        private int[] _equipmentId;
        private int[] _equipmentType;
        private string[] _equipmentName;

        private int[] _cameraId;
        private int[] _cameraCh;
        private string[] _cameraName;

        private int _groupSeq;
        private int _screenCount;

        /// <summary>
        /// Nothing checks that the six arrays have the same length or that any length matches
        /// screenCount. Readers that index them together depend on the caller keeping them aligned.
        /// </summary>
        public GroupCheckListViewItem(int[] equipmentId, int[] equipmentType, string[] equipmentName,
                            int[] cameraId, int[] cameraCh, string[] cameraName,
                            int groupSeq, int screenCount)
            : base("",(BitmapImage)null,false,(object)null)
        {
            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
            this._equipmentName = equipmentName;

            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._cameraName = cameraName;

            this._screenCount = screenCount;
            this._groupSeq = groupSeq;
        }

        /// <summary>
        /// Returns the array stored at construction, not a copy, so an edit made through it is seen
        /// by every other holder of that array.
        /// </summary>
        public int[] EquipmentId
        {
            get { return _equipmentId; }
        }

        public int[] EquipmentType
        {
            get { return _equipmentType; }
        }

        public string[] EquipmentName
        {
            get { return _equipmentName; }
        }

        public int[] CameraId
        {
            get { return _cameraId; }
        }

        public int[] CameraCh
        {
            get { return _cameraCh; }
        }

        public string[] CameraName
        {
            get { return _cameraName; }
        }

        public int GroupSeq
        {
            get { return _groupSeq; }
        }

        public int ScreenCount
        {
            get { return _screenCount; }
        }
    }

    /// <summary>
    /// Same content as GroupCheckListViewItem but based on ListViewItem, whose parameterless
    /// constructor leaves the row text empty.
    /// </summary>
    internal class GroupListItem : ListViewItem
    {
        #region フィールド

        private int[] _equipmentId;
        private int[] _equipmentType;
        private string[] _equipmentName;
        private int[] _cameraId;
        private int[] _cameraCh;
        private string[] _cameraName;
        private int _groupSeq;
        private int _screenCount;

        #endregion

        /// <summary>コンストラクタ</summary>
        public GroupListItem(int[] equipmentId, int[] equipmentType, string[] equipmentName,
                    int[] cameraId, int[] cameraCh, string[] cameraName,
                    int groupSeq, int screenCount)
        {
            // The arrays are kept by reference, so a caller that edits or reuses its arrays after
            // construction changes this item too.
            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
            this._equipmentName = equipmentName;

            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._cameraName = cameraName;

            this._screenCount = screenCount;
            this._groupSeq = groupSeq;
        }

        #region プロパティ

        public int[] EquipmentId
        {
            get { return _equipmentId; }
        }

        public int[] EquipmentType
        {
            get { return _equipmentType; }
        }

        public string[] EquipmentName
        {
            get { return _equipmentName; }
        }

        public int[] CameraId
        {
            get { return _cameraId; }
        }

        public int[] CameraCh
        {
            get { return _cameraCh; }
        }

        public string[] CameraName
        {
            get { return _cameraName; }
        }

        /// <summary>
        /// Stored as given, with no check against the array lengths above.
        /// </summary>
        public int GroupSeq
        {
            get { return _groupSeq; }
        }

        public int ScreenCount
        {
            get { return _screenCount; }
        }
        #endregion
    }
}
