/*
 * Holds, on an event-tree node, the connection details of a decoder and of the camera behind it,
 * plus the encoder channel the decoder receives. Every value is a plain field behind a get/set
 * property with no checks, and the only constructor sets none. Ints therefore start at 0 and
 * strings at null until a caller fills them. The base part comes from the parameterless
 * constructor of EquipmentEventTreeNode, with an empty name.
 */
namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// エンコーダの受信先を表示するツリーのノード。
	/// EquipmentEventTreeNodeを拡張。
    /// </summary>
    /// <remarks>
    /// <para>対応する納入仕様書の画面一覧の画面名：　(ツリー上)なし </para>
    /// <para>改版情報：　</para>
    /// </remarks>
    internal class DecoderEventTreeNode : EquipmentEventTreeNode
    {
        //対応機種(GetTarget)
        private int _getTarget;

        //デコーダ情報
        private string _equipmentIpAddress;
        /// <summary>
        /// The Equipment* fields describe the decoder itself and are separate from the inherited
        /// EquipmentId, EquipmentType and EquipmentName.
        /// </summary>
        private int _equipmentPort;
        private string _equipmentLoginId;
        private string _equipmentLoginPassword;
        private int _equipmentCompressType;

        //デコーダ配下のカメラ情報
        private string _cameraIpAddress;
        /// <summary>
        /// The Camera* fields describe the camera behind the decoder; they do not update the
        /// inherited CameraId, CameraCh or CameraName.
        /// </summary>
        private int _cameraPort;
        private string _cameraLoginId;
        private string _cameraLoginPassword;
        private string _cameraDispCatalogName;
        private int _cameraCompressType;

        //デコーダが受信する映像のエンコーダ配下のカメラのチャンネル情報。
        private int _encoderCh;

        #region プロパティ
        /// <summary>
        /// 対応機種(GetTarget)取得・設定。
        /// </summary>
        public int GetTarget
        {
            // GetTarget is a stored int like the other properties; reading it calls nothing.
            get { return _getTarget; }
            set { _getTarget = value; }
        }
        /// <summary>
        /// デコーダ情報(IPアドレス)取得・設定。
        /// </summary>
        public string EquipmentIpAddress
        {
            get { return _equipmentIpAddress; }
            set { _equipmentIpAddress = value; }
        }
        /// <summary>
        /// デコーダ情報(Port)取得・設定。
        /// </summary>
        public int EquipmentPort
        {
            // 0 is also the value when the port was never set, and no range check is made.
            get { return _equipmentPort; }
            set { _equipmentPort = value; }
        }
        /// <summary>
        /// デコーダ情報(ログインID)取得・設定。
        /// </summary>
        public string EquipmentLoginId
        {
            get { return _equipmentLoginId; }
            set { _equipmentLoginId = value; }
        }
        /// <summary>
        /// デコーダ情報(ログインパスワード)取得・設定。
        /// </summary>
        public string EquipmentLoginPassword
        {
            // Stored and returned exactly as assigned.
            get { return _equipmentLoginPassword; }
            set { _equipmentLoginPassword = value; }
        }
        /// <summary>
        /// デコーダ情報(圧縮方式)取得・設定。
        /// </summary>
        public int EquipmentCompressType
        {
            get { return _equipmentCompressType; }
            set { _equipmentCompressType = value; }
        }
        /// <summary>
        /// デコーダ配下カメラ情報(IPアドレス)取得・設定。
        /// </summary>
        public string CameraIpAddress
        {
            get { return _cameraIpAddress; }
            set { _cameraIpAddress = value; }
        }
        /// <summary>
        /// デコーダ配下カメラ情報(Port)取得・設定。
        /// </summary>
        public int CameraPort
        {
            get { return _cameraPort; }
            set { _cameraPort = value; }
        }
        /// <summary>
        /// デコーダ配下カメラ情報(ログインID)取得・設定。
        /// </summary>
        public string CameraLoginId
        {
            get { return _cameraLoginId; }
            set { _cameraLoginId = value; }
        }
        /// <summary>
        /// デコーダ配下カメラ情報(ログインパスワード)取得・設定。
        /// </summary>
        public string CameraLoginPassword
        {
            get { return _cameraLoginPassword; }
            set { _cameraLoginPassword = value; }
        }
        /// <summary>
        /// デコーダ配下カメラ情報(カタログ上の表示名)取得・設定。
        /// </summary>
        public string CameraDispCatalogName
        {
            get { return _cameraDispCatalogName; }
            set { _cameraDispCatalogName = value; }
        }
        /// <summary>
        /// デコーダ配下カメラ情報(圧縮方式)取得・設定。
        /// </summary>
        public int CameraCompressType
        {
            // Independent of EquipmentCompressType; setting one leaves the other at its own value.
            get { return _cameraCompressType; }
            set { _cameraCompressType = value; }
        }
        /// <summary>
        /// デコーダが受信する映像のエンコーダ配下のカメラのチャンネル情報取得・設定。
        /// </summary>
        public int EncoderCh
        {
            // EncoderCh is its own value and can differ from the inherited CameraCh; nothing keeps
            // the two in step.
            get { return _encoderCh; }
            set { _encoderCh = value; }
        }
        #endregion

        /// <summary>
        /// 空コンストラクタ。
        /// </summary>
        public DecoderEventTreeNode()
        { }
    }
}
