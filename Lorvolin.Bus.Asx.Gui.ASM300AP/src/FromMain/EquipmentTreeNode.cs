/*
 * Plain WinForms TreeNode that records which equipment and camera it stands for: equipment id,
 * type and name, plus camera id, channel and name, all readable and writable. It is the base for
 * DecoderTreeNode and, unlike EquipmentEventTreeNode, keeps TreeNode's own Text.
 */
using System.Windows.Forms;

using Control = System.Windows.Forms.Control;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
    internal class EquipmentTreeNode : TreeNode
    {
        #region フィールド
        private int _equipmentId;
        private int _equipmentType;
        private string _equipmentName;

        private int _cameraId;
        private int _cameraCh;
        private string _cameraName;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// Text, ImageIndex and SelectedImageIndex are the standard TreeNode members, so the
        /// indexes refer to the owning TreeView's ImageList. The id fields are stored without
        /// checks.
        /// </summary>
        public EquipmentTreeNode(string text, int imageIndex, int selectedImageIndex,
                                                                 int equipmentId, int equipmentType, string equipmentName,
                                                                 int cameraId, int cameraCh, string cameraName)
        {
            this.Text = text;
            this.ImageIndex = imageIndex;
            this.SelectedImageIndex = selectedImageIndex;

            this._equipmentId = equipmentId;
            this._equipmentType = equipmentType;
            this._equipmentName = equipmentName;

            this._cameraId = cameraId;
            this._cameraCh = cameraCh;
            this._cameraName = cameraName;
        }

        /// <summary>
        /// Leaves Text empty, ids at zero and names null; DecoderTreeNode is built through this
        /// constructor.
        /// </summary>
        public EquipmentTreeNode()
        {
        }
        #endregion

        #region プロパティ

        public int EquipmentId
        {
            get { return _equipmentId; }
            set { _equipmentId = value; }
        }

        public int EquipmentType
        {
            get { return _equipmentType; }
            set { _equipmentType = value; }
        }

        public string EquipmentName
        {
            get { return _equipmentName; }
            set { _equipmentName = value; }
        }
        
        public int CameraId
        {
            get { return _cameraId; }
            set { _cameraId = value; }
        }

        public int CameraCh
        {
            get { return _cameraCh; }
            set { _cameraCh = value; }
        }

        public string CameraName
        {
            get { return _cameraName; }
            set { _cameraName = value; }
        }

        #endregion
    }
}
