/*
 * Event-tree node for a decoder. On top of the equipment node's identity fields, it carries
 * read/write connection values for both the equipment and its camera: address, port, login id,
 * password, compression type, display catalog name and encoder channel. No logic runs here;
 * callers fill the properties after construction and read them back when acting on the node.
 */
using System.Windows.Forms;

using Control = System.Windows.Forms.Control;

using static Lorvolin.Bus.Asx.Gui.ScalingLibrary.EventTreeControl;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
	/// <summary>
	/// Declares no constructor, so it is built through EquipmentEventTreeNode's parameterless one.
	/// Its name starts empty, its ids at zero and its names null until the setters are used.
	/// </summary>
	internal class DecoderEventTreeNode : EquipmentEventTreeNode
	{
		#region フィールド
		private int _getTarget;
		private string _equipmentIpAddress;
		private int _equipmentPort;
		private string _equipmentLoginId;
		private string _equipmentLoginPassword;
		private int _equipmentCompressType;

		/// <summary>
		/// The camera-side values mirror the equipment-side ones but are stored separately, so one
		/// node can carry connection data for two distinct endpoints.
		/// </summary>
		private string _cameraIpAddress;
		private int _cameraPort;
		private string _cameraLoginId;
		private string _cameraLoginPassword;
		private string _cameraDispCatalogName;
		private int _cameraCompressType;
		private int _encoderCh;
		#endregion

		#region プロパティ
		/// <summary>
		/// Stored as a plain int with no range check; its meaning is left to the code that reads
		/// it.
		/// </summary>
		public int GetTarget
		{
			get { return _getTarget; }
			set { _getTarget = value; }
		}

		public string EquipmentIpAddress
		{
			get { return _equipmentIpAddress; }
			set { _equipmentIpAddress = value; }
		}

		public int EquipmentPort
		{
			get { return _equipmentPort; }
			set { _equipmentPort = value; }
		}

		public string EquipmentLoginId
		{
			get { return _equipmentLoginId; }
			set { _equipmentLoginId = value; }
		}

		public string EquipmentLoginPassword
		{
			get { return _equipmentLoginPassword; }
			set { _equipmentLoginPassword = value; }
		}

		public int EquipmentCompressType
		{
			get { return _equipmentCompressType; }
			set { _equipmentCompressType = value; }
		}


		public string CameraIpAddress
		{
			get { return _cameraIpAddress; }
			set { _cameraIpAddress = value; }
		}

		public int CameraPort
		{
			get { return _cameraPort; }
			set { _cameraPort = value; }
		}

		public string CameraLoginId
		{
			get { return _cameraLoginId; }
			set { _cameraLoginId = value; }
		}

		public string CameraLoginPassword
		{
			get { return _cameraLoginPassword; }
			set { _cameraLoginPassword = value; }
		}

		public string CameraDispCatalogName
		{
			get { return _cameraDispCatalogName; }
			set { _cameraDispCatalogName = value; }
		}

		public int CameraCompressType
		{
			get { return _cameraCompressType; }
			set { _cameraCompressType = value; }
		}

		public int EncoderCh
		{
			get { return _encoderCh; }
			set { _encoderCh = value; }
		}

		#endregion
	}
}
