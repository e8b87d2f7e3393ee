/*
 * Holds one mutable bundle of settings for a single device being edited. It carries the model
 * info, two encryption parameter objects, integer-keyed sorted maps (channel to mic, mic to
 * channel, PC-MOR lists and per-device string settings), the network-mic item object, and a few
 * plain flags and an ID. The only logic is one setter, so callers may fill and read the members in
 * any order. Each map getter returns the live instance, so a change made through one getter is
 * visible to every holder of this object.
 */
using System.Collections.Generic;
using DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel
{
    /// <summary>
    /// 機器設定情報
    /// </summary>
    public class EquipmentSettingDataInfo
    {
        #region private変数

        /// <summary>
        /// 機器種別
        /// </summary>
        private EquipmentSettingType _equipmentType;

        /// <summary>
        /// 暗号パラメータ
        /// </summary>
        private SecureInfoData _secureInfoData;

        /// <summary>
        /// S-Video暗号パラメータ
        /// </summary>
        private CipherInfoData _cipherInfoData;

        /// <summary>
        /// 機器情報
        /// </summary>
        private EquipmentModel _recorderInfo = new EquipmentModel();

        /// <summary>
        /// チャンネル描画部品用のマイク情報
        /// </summary>
        private SortedList<int, NetworkMicModel> _dicChMicModel = new SortedList<int, NetworkMicModel>();

        /// <summary>
        /// チャンネル描画部品用のマイクのCH割り当て情報
        /// </summary>
        private SortedList<int, int> _dicMicChannelCh = new SortedList<int, int>();

        /// <summary>
        /// Pc-MOR情報リスト
        /// </summary>
        private SortedList<int, List<PCMORSettingModel>> _pcMORInfoList = new SortedList<int, List<PCMORSettingModel>>();

        /// <summary>
        /// 各機器固有の設定情報リスト
        /// </summary>
        private SortedList<int, Dictionary<string, string>> _setDataList = new SortedList<int, Dictionary<string, string>>();


		/// <summary>
		/// 機器設定画面のNW-MIC設定項目格納用クラスオブジェクト
		/// </summary>
		private NetworkMicInfoItemData _networkMicInfoItemData = new NetworkMicInfoItemData();
        
		#endregion
        /// <summary>
        /// 機器情報プロパティ
        /// </summary>
        public EquipmentModel RecorderInfo
        {
            get
            {
                // Returns the same instance each time, not a copy; it starts as a new
                // EquipmentModel and is never null unless a caller assigns null.
                return _recorderInfo;
            }
            set
            {
                _recorderInfo = value;
            }
        }

        /// <summary>
        /// CH数：マイク対応付け情報リスト プロパティ
        /// </summary>
        public SortedList<int, NetworkMicModel> DicChMicModel
        {
            get
            {
                // SortedList keeps keys in ascending order, so iterating yields channels in
                // numeric order (for example keys 3, 1, 2 come back as 1, 2, 3).
                return _dicChMicModel;
            }
            // The setter accepts null and replaces the whole instance; after a null assignment the
            // getter returns null, not the empty list created at construction.
            set
            {
                _dicChMicModel = value;
            }
        }

        /// <summary>
        /// マイク No：CH割り当て情報リスト プロパティ
        /// </summary>
        public SortedList<int, int> DicMicChannelCh
        {
            get
            {
                // Calling Add with a key already present throws, so callers that may repeat a mic
                // number should write through the indexer, which overwrites.
                return _dicMicChannelCh;
            }
            set
            {
                _dicMicChannelCh = value;
            }
        }

        /// <summary>
        /// Pc-Mor情報リスト プロパティ
        /// <para>Keyは機器ID、Valueには扱う時点でコレクションに入った順番を付加</para>
        /// </summary>
        public SortedList<int, List<PCMORSettingModel>> PcMORInfoList
        {
            // Each key maps to a List that the caller must create. Reading a missing key through
            // the indexer throws KeyNotFoundException, so check with ContainsKey or TryGetValue
            // first.
            get { return _pcMORInfoList; }
            set
            {
                _pcMORInfoList = value;
            }
        }

		/// <summary>
		/// 機器種別プロパティ
		/// </summary>
		public EquipmentSettingType EquipmentType
		{
			get
			{
				return this._equipmentType;
			}
			set
			{
				// The comparison skips the store when the value is unchanged. Nothing else happens
				// on a change, so the outcome equals a plain assignment.
				if (value != this._equipmentType)
				{
					this._equipmentType = value;
				}
			}
		}

		/// <summary>
		/// 固有設定情報プロパティ
		/// </summary>
		public SortedList<int, Dictionary<string, string>> SetDataList
		{
			get
			{
				// Each key holds its own string-to-string dictionary; values are untyped text, so
				// parsing and defaults are left to whoever reads them.
				return _setDataList;
			}
			set
			{
				_setDataList = value;
			}
		}

        /// <summary>
        /// 暗号パラメータ
        /// </summary>
        public SecureInfoData SecureInfoData
        {
            // This field has no initializer, so it and the cipher parameter below stay null until
            // assigned, unlike the collection fields, which start empty.
            get { return _secureInfoData; }
            set { _secureInfoData = value; }
        }

        /// <summary>
        /// S-Video暗号パラメータ
        /// </summary>
        public CipherInfoData CipherInfoData
        {
            get { return _cipherInfoData; }
            set { _cipherInfoData = value; }
        }

		/// <summary>
		/// NW-MICの設定項目を格納するクラスオブジェクト
		/// </summary>
		public NetworkMicInfoItemData NetworkMicInfoItemData
		{
			// Starts as a new object, so the getter is non-null unless a caller assigns null.
			get { return this._networkMicInfoItemData; }
			set { this._networkMicInfoItemData = value; }
		}
        /// <summary>
        /// 実機からの接続、機器の削除など展開時に選択された機器IDと異なる場合に代替え機器へ対応付けを行うためのフラグ
        /// </summary>
        public int OnLineEquipmentId { get; set; }

        /// <summary>
        /// 機器の更新チェック処理を行わないためのフラグ
        /// </summary>
        public bool IsChangeEquipment { get; set; }

        /// <summary>
        /// 撮影オプション等で使われているカメラが機種変更・削除されるかのフラグ
        /// </summary>
        public bool IsChangeImpactCamera { get; set; }

        /// <summary>
        /// レコーダーがセキュアモード（BINファイルをHTTPSで取得する）か
        /// </summary>
        public bool IsRecorderSecMode { get; set; }
    }
}
