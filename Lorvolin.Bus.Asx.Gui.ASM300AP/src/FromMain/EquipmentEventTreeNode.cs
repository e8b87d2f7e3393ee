/*
 * Event-tree node for one piece of equipment and, where relevant, one of its cameras: ids, type,
 * channel and names, set at construction or through setters. It builds on the scaling library's
 * EventTreeNode, passing no icon, children or tag, and redirects Text to the base node's Name.
 */
using System.Windows.Forms;
using System.Windows.Media.Imaging;

using Lorvolin.Bus.Asx.Gui.GuiLib;
using Control = System.Windows.Forms.Control;

using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;
using System.Collections.ObjectModel;


namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
	internal class EquipmentEventTreeNode : EventTreeNode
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
		/// Setting this.Text here goes through the hiding property below, so the text lands in
		/// base.Name, which already received the same text from the base constructor.
		/// </summary>
		public EquipmentEventTreeNode(string text, int imageIndex, int selectedImageIndex,
																 int equipmentId, int equipmentType, string equipmentName,
																 int cameraId, int cameraCh, string cameraName)
            : base(text,(BitmapImage)null,false,(Collection<EventTreeNode>)null,(object)null)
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
        /// Leaves every id at zero and both names null; DecoderEventTreeNode is built through this
        /// constructor.
        /// </summary>
        public EquipmentEventTreeNode()
            : base("",(BitmapImage)null,false,(Collection<EventTreeNode>)null,(object)null)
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

        /// <summary>
        /// Declared with new, so the Name mapping applies only when the node is referenced as
        /// EquipmentEventTreeNode or a subclass. Through an EventTreeNode reference, the base's own
        /// members are used instead.
        /// </summary>
        new public string Text
        {
            get { return base.Name; }
            set { base.Name = value; }
        }

		#endregion
    }
}
