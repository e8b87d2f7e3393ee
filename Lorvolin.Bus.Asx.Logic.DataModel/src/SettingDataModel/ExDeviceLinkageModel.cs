/*
 * Serializable record that describes what happens when an external-terminal linkage fires. It
 * holds the alarm, device and camera the linkage is tied to, the action to take, and that action's
 * parameters: lamp pattern and duration, buzzer patterns and seconds, four thresholds, a PTZ
 * preset number, a sound file path, per-key camera lists, and mail subject, body and recipient
 * settings. Three nested enums define the action, lamp and buzzer choices, and each adds alias
 * names that share a value with an existing member. Most properties are direct field access, but
 * the four threshold setters truncate their input to one decimal place before storing it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 外部端子連動設定モデルクラス
    /// </summary>
    [Serializable]
    public class ExDeviceLinkageModel
    {
        #region Field
        /// <summary>外部端子連動設定ID</summary>
        private int _exDeviceLinkageID;
        /// <summary>アラームタイプ</summary>
        private int _alarmType;
        /// <summary>機器ID</summary>
        private int _equipmentID;
        /// <summary>カメラID</summary>
        private int _cameraID;
        /// <summary>動作選択</summary>
        private ActionType _actionType;
        /// <summary>動作対象ID</summary>
        private int _actionTargetID;
        /// <summary>点灯パターン</summary>
        private LightingPattern _lightingType;
        /// <summary>点灯時間</summary>
        private int _lightingTime;
        /// <summary>ブザー鳴動パターン</summary>
        private BuzzerPattern _buzzerType;
        /// <summary>ブザー鳴動パターン1</summary>
        private BuzzerPattern _buzzerType1;
        /// <summary>ブザー鳴動パターン2</summary>
        private BuzzerPattern _buzzerType2;
        /// <summary>ブザー鳴動パターン3</summary>
        private BuzzerPattern _buzzerType3;
        /// <summary>ブザー鳴動パターン4</summary>
        private BuzzerPattern _buzzerType4;
        /// <summary>ブザー鳴動秒数</summary>
        private int _buzzerTime;
        /// <summary>分類</summary>
        private int _category;
        /// <summary>しきい値1</summary>
        private double _threshold1;
        /// <summary>しきい値2</summary>
        private double _threshold2;
        /// <summary>しきい値3</summary>
        private double _threshold3;
        /// <summary>しきい値4</summary>
        private double _threshold4;
        /// <summary>PTZプリセット番号</summary>
        private int _ptzPreset;
        /// <summary>デフォルトブザー音パス</summary>
        private string _buzzerFilePath;
        /// <summary>カメラID一覧</summary>
        private Dictionary<int, Collection<LinkageCamData>> _camIDList = new Dictionary<int,Collection<LinkageCamData>>();
        /// <summary>メール件名内容</summary>
        private string _title;
        /// <summary>表示メッセージ内容</summary>
        private string _message;
        /// <summary>メール設定一覧</summary>
        private Collection<MailSettingData> _mailSettingList = new Collection<MailSettingData>();

        #endregion 

        #region Struct
        /// <summary>
        /// 動作選択列挙
        /// </summary>
        public enum ActionType
        {
            /// <summary>外部装置装置</summary>
            ExDevice,
            /// <summary>PTZプリセット動作</summary>
            PTZPreset,
            /// <summary>Other spelling used by the callers (051 SqlExDeviceSetting).</summary>
            PTZ = PTZPreset,
            /// <summary>ブザー動作</summary>
            Buzzer,
            /// <summary>メール通報動作</summary>
            Mail,
            /// <summary>グループ動作</summary>
            Group,
            /// <summary>Names the console (017) uses for the same actions.</summary>
            Ptz = PTZPreset, Preset = PTZPreset, SendMail = Mail
        }
        /// <summary>
        /// 点灯パターン動作列挙
        /// </summary>
        public enum LightingPattern
        {
            /// <summary>消灯</summary>
            Off,
            /// <summary>赤</summary>
            Red,
            /// <summary>黄</summary>
            Yellow,
            /// <summary>緑</summary>
            Green,
            /// <summary>青</summary>
            Blue,
            /// <summary>白</summary>
            White,
            /// <summary>全色点灯</summary>
            All,
            /// <summary>Names the console (017) uses for the light off (its LIGHT_OFF row).</summary>
            OFF = Off, LightingNone = Off
        }
        /// <summary>
        /// ブザー鳴動パターン列挙
        /// </summary>
        public enum BuzzerPattern
        {
            /// <summary>消音</summary>
            Off,
            /// <summary>パターン1</summary>
            Pattern1,
            /// <summary>パターン2</summary>
            Pattern2,
            /// <summary>パターン3</summary>
            Pattern3,
            /// <summary>パターン4</summary>
            Pattern4,
            /// <summary>しきい値モード</summary>
            ThresholdMode,
            /// <summary>Names the console (017) uses for the same patterns (BUZZER_OFF, BUZZER_01..04 and THRESHOLD_MODE rows).</summary>
            OFF = Off, Empty = Off,
            /// <summary>
            /// Each alias shares the numeric value of the member it names, so One and Buzzer01 both
            /// equal Pattern1 (1) and compare equal to it. ToString on a value shared by several
            /// names may return any of them, so code that stores names should not depend on which
            /// one comes back.
            /// </summary>
            One = Pattern1, Two = Pattern2, Three = Pattern3, Four = Pattern4,
            /// <summary>
            /// Enum.Parse accepts these names as well, so parsing Buzzer02 gives 2, the same as
            /// parsing Pattern2.
            /// </summary>
            Buzzer01 = Pattern1, Buzzer02 = Pattern2, Buzzer03 = Pattern3, Buzzer04 = Pattern4,
            /// <summary>
            /// ThresholdMode is 5, following Off through Pattern4 at 0 to 4, and both aliases here
            /// also resolve to 5.
            /// </summary>
            Threshold = ThresholdMode, BuzzerSensor = ThresholdMode
        }

        #endregion


        #region Property

        /// <summary>
        /// 外部端子連動設定ID
        /// </summary>
        public int ExDeviceLinkageID
        {
            // Plain integer ID with no uniqueness check in this class.
            get { return _exDeviceLinkageID; }
            set { _exDeviceLinkageID = value; }
        }

        /// <summary>
        /// アラームタイプ
        /// </summary>
        public int AlarmType
        {
            get { return _alarmType; }
            set { _alarmType = value; }
        }

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentID
        {
            // Reads 0 until set, like the other integer IDs here.
            get { return _equipmentID; }
            set { _equipmentID = value; }
        }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get { return _cameraID; }
            set { _cameraID = value; }
        }

        /// <summary>
        /// 動作選択
        /// </summary>
        public ActionType Action
        {
            // The default is ExDevice (0), so an action never assigned reads as the
            // external-device action. The aliases PTZ, Ptz and Preset all equal PTZPreset (1),
            // which puts Buzzer at 2, Mail and SendMail at 3, and Group at 4.
            get { return _actionType; }
            set { _actionType = value; }
        }

        /// <summary>
        /// 動作対象ID
        /// </summary>
        public int ActionTargetID
        {
            get { return _actionTargetID; }
            set { _actionTargetID = value; }
        }

        /// <summary>
        /// 点灯パターン
        /// </summary>
        public LightingPattern LightingType
        {
            // The default is Off (0); OFF and LightingNone are the same value, and All is 6.
            get { return _lightingType; }
            set { _lightingType = value; }
        }

        /// <summary>
        /// 点灯時間
        /// </summary>
        public int LightingTime
        {
            // Lamp duration as an unchecked int, so zero or negative values are stored unchanged.
            get { return _lightingTime; }
            set { _lightingTime = value; }
        }

        /// <summary>
        /// ブザー鳴動パターン
        /// </summary>
        public BuzzerPattern BuzzerType
        {
            // The default is Off (0), the same value as the OFF and Empty aliases.
            get { return _buzzerType; }
            set { _buzzerType = value; }
        }

		/// <summary>
		/// ブザー鳴動パターン1
		/// </summary>
		public BuzzerPattern BuzzerType1
		{
			// The four numbered buzzer patterns are separate from BuzzerType and from each other;
			// nothing in this class links them to Threshold1 through Threshold4.
			get { return _buzzerType1; }
			set { _buzzerType1 = value; }
		}

		/// <summary>
		/// ブザー鳴動パターン2
		/// </summary>
		public BuzzerPattern BuzzerType2
		{
			get { return _buzzerType2; }
			set { _buzzerType2 = value; }
		}

		/// <summary>
		/// ブザー鳴動パターン3
		/// </summary>
		public BuzzerPattern BuzzerType3
		{
			get { return _buzzerType3; }
			set { _buzzerType3 = value; }
		}

		/// <summary>
		/// ブザー鳴動パターン4
		/// </summary>
		public BuzzerPattern BuzzerType4
		{
			get { return _buzzerType4; }
			set { _buzzerType4 = value; }
		}

		/// <summary>
        /// ブザー鳴動秒数
        /// </summary>
        public int BuzzerTime
        {
            // Seconds as an unchecked int.
            get { return _buzzerTime; }
            set { _buzzerTime = value; }
        }

		/// <summary>
		/// 分類
		/// </summary>
		public int Category
		{
			get { return _category; }
			set { _category = value; }
		}

		/// <summary>
		/// しきい値1
		/// </summary>
		public double Threshold1
		{
			// The getter returns the truncated value the setter stored, not the original input.
			get { return _threshold1; }
			set {
				// Truncates to one decimal place toward negative infinity: 2.37 becomes 23.7,
				// floors to 23, and is divided back to 2.3. NaN and infinities pass through
				// unchanged because multiplying, flooring and dividing leave them as they are.
				double wVal = value;
				wVal *= 10;
				wVal = Math.Floor(wVal);
				wVal = wVal / ((double)10); 
				_threshold1 = wVal; 
			}
		}

		/// <summary>
		/// しきい値2
		/// </summary>
		public double Threshold2
		{
			get { return _threshold2; }
			// Same one-decimal floor as Threshold1, so 0.99 becomes 0.9 rather than rounding up to
			// 1.0.
			set {
				double wVal = value;
				wVal *= 10;
				wVal = Math.Floor(wVal);
				wVal = wVal / ((double)10);
				_threshold2 = wVal; 
			}
		}

		/// <summary>
		/// しきい値3
		/// </summary>
		public double Threshold3
		{
			get { return _threshold3; }
			set
			{
				// Negative inputs move away from zero: -0.05 times 10 is about -0.5, which floors
				// to -1 and becomes -0.1.
				double wVal = value;
				wVal *= 10;
				wVal = Math.Floor(wVal);
				wVal = wVal / ((double)10);
				_threshold3 = wVal;
			}
		}

		/// <summary>
		/// しきい値4
		/// </summary>
		public double Threshold4
		{
			get { return _threshold4; }
			// After 4.56 is assigned, reading back gives 4.5 (45.6 floors to 45).
			set
			{
				double wVal = value;
				wVal *= 10;
				wVal = Math.Floor(wVal);
				wVal = wVal / ((double)10);
				_threshold4 = wVal;
			}
		}

        /// <summary>
        /// PTZプリセット番号
        /// </summary>
        public int PTZPreset
        {
            // The name matches ActionType.PTZPreset, but that enum member is always reached
            // through the enum type, so the two do not clash.
            get { return _ptzPreset; }
            set { _ptzPreset = value; }
        }

        /// <summary>
        /// ブザー音ファイルパス
        /// </summary>
        public string BuzzerFilePath
        {
            // The path is kept as text; this class does not check that the file exists.
            get { return _buzzerFilePath; }
            set { _buzzerFilePath = value; }
        }

        /// <summary>
        /// 機器ごとカメラIDリスト
        /// </summary>
        public Dictionary<int, Collection<LinkageCamData>> CamIDList
        {
            // Starts as an empty dictionary with integer keys. Calling Add with an existing key
            // throws, and the setter accepts any replacement, including null.
            get { return _camIDList; }
            set { _camIDList = value; }
        }

        /// <summary>
        /// メール件名内容
        /// </summary>
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        /// <summary>
        /// メール本文内容
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        /// <summary>
        /// メール設定一覧
        /// </summary>
        public Collection<MailSettingData> MailSettingList
        {
            // Starts empty; Collection<T> allows duplicate and null items.
            get { return _mailSettingList; }
            set { _mailSettingList = value; }
        }
        #endregion

        /// <summary>iVMDユーザー定義ID</summary>
        public int IvmdUserDefinedId { get; set; }
    }
}
