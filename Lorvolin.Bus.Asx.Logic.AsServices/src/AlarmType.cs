/*
 * Defines an EventArgs payload that carries one alarm notification as a set of values fixed at
 * construction. It also defines a nested UserAlarm enumeration of numeric codes in two blocks: one
 * counted up from 1000 and one counted up from 2000. An instance is filled entirely through its
 * constructor and read back through getter-only properties. No logic ties the fields to each other
 * or to the enumeration.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.Logic.AsServices
{
    /// <summary>
    /// アラーム管理クラス
    /// </summary>
    public class AlarmType : EventArgs
    {
        /// <summary>
        /// ユーザーアラーム
        /// </summary>
        public enum UserAlarm : int
        {
            /// <summary>
            /// 機器品番無し
            /// </summary>
            Invalid = 1000,
            /// <summary>
            /// カメラ発見
            /// </summary>
            Discover,
            /// <summary>
            /// ログイン
            /// </summary>
            Login,
            /// <summary>
            /// 設定
            /// </summary>
            Config,
            /// <summary>
            /// 状態
            /// </summary>
            Status,
            /// <summary>
            /// 映像断
            /// </summary>
            Loss,
            /// <summary>
            /// モーション検知
            /// </summary>
            Motion,
            /// <summary>
            /// 接続
            /// </summary>
            Connected,
            /// <summary>
            /// λ帯域不足
            /// </summary>
            Live,
            /// <summary>
            /// 蓄積帯域不足
            /// </summary>
            Stored,
            /// <summary>
            /// ソフトトリガ
            /// </summary>
            SoftTrigger,
            /// <summary>
            /// 入力トリガ
            /// </summary>
            InputTrigger,
            /// <summary>
            /// 画面移動
            /// </summary>
            Display,
            /// <summary>
            /// 蓄積完了
            /// </summary>
            SearchComplete,
            /// <summary>
            /// 温度
            /// </summary>
            Temperature,
            /// <summary>
            /// ライセンス
            /// </summary>
            License,
            /// <summary>
            /// デバイス故障
            /// </summary>
            DeviceFail,
            /// <summary>
            /// ストレージ
            /// </summary>
            StorageAlarm,
            /// <summary>
            /// デバイスボタン
            /// </summary>
            DeviceButton,
            /// <summary>
            /// ライセンスパケット
            /// </summary>
            LicensePacket,

            /// <summary>
            /// These members have no explicit value, so they continue the implicit numbering:
            /// CoreThrottling is 1020, and each following member adds one, up to ArchiveAlarm at
            /// 1027. Inserting a member anywhere above shifts every later value, which matters
            /// wherever these integers are stored or compared as numbers.
            /// </summary>
            CoreThrottling,

            DeviceFanFail,

            SysMgmt,

            UpdateStatus,

            MetaDataSearch,

            SoftTriggerSearch,

            InputTriggerSearch,

            /// <summary>
            /// ArchiveAlarm (1027) ends the first block. The explicit 2000 on StartSearch restarts
            /// numbering, so EndSearch, StartCache and EndCache are 2001, 2002 and 2003 however
            /// many members are added above.
            /// </summary>
            ArchiveAlarm,
            

            /// <summary>
            /// 検索開始(蓄積再応答)
            /// </summary>
            StartSearch = 2000,
            /// <summary>
            /// 検索完了(蓄積再応答)
            /// </summary>
            EndSearch,

            /// <summary>
            /// 検索開始(キャッシュ再応答)
            /// </summary>
            StartCache,
            /// <summary>
            /// 検索完了(キャッシュ再応答)
            /// </summary>
            EndCache,
        }

        #region メンバ変数

        /// <summary>
        /// Every field is set once in the constructor and only read through the properties below,
        /// so the scalar values cannot change after creation.
        /// </summary>
        private int _Param;
        private int _Value;
        private UInt32 _Length;
        private UInt32[] _Camera;
        private int _Time;
        private UInt16 _Ms;
        private byte _Type;
        private byte _Flags;
        private UInt32 _Trigger;
        private int _TimeEnd;
        private UInt16 _MsEnd;
        private int[] _CameraIndex;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AlarmType
        (
            int Param,
            int Value,
            UInt32 Length,
            UInt32[] Camera,
            int Time,
            UInt16 Ms,
            byte Type,
            byte Flags,
            UInt32 Trigger,
            int TimeEnd,
            UInt16 MsEnd,
            int[] CameraIndex
        )
        {
            // Each argument is stored as given, with no validation, so null arrays and any numeric
            // values pass straight through to the properties.
            this._Param = Param;
            this._Value = Value;
            this._Length = Length;
            this._Camera = Camera;
            this._Time = Time;
            this._Ms = Ms;
            this._Type = Type;
            this._Flags = Flags;
            this._Trigger = Trigger;
            this._TimeEnd = TimeEnd;
            this._MsEnd = MsEnd;
            this._CameraIndex = CameraIndex;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// アラーム発生カメラ
        /// </summary>
        public int Param { get { return this._Param; } }

        /// <summary>
        /// アラーム詳細
        /// </summary>
        public int Value { get { return this._Value; } }

        /// <summary>
        /// アラームデータ長
        /// </summary>
        public UInt32 Length { get { return this._Length; } }

        /// <summary>
        /// Camera and CameraIndex return the very array instances passed to the constructor, so
        /// changing an element is seen by every holder of this object.
        /// </summary>
        public UInt32[] Camera { get { return this._Camera; } }

        public int Time { get { return this._Time; } }

        public UInt16 Ms { get { return this._Ms; } }

        public byte Type { get { return this._Type; } }

        public byte Flags { get { return this._Flags; } }

        public UInt32 Trigger { get { return this._Trigger; } }

        /// <summary>
        /// TimeEnd and MsEnd are stored independently of Time and Ms; nothing here checks how the
        /// two pairs relate.
        /// </summary>
        public int TimeEnd { get { return this._TimeEnd; } }

        public UInt16 MsEnd { get { return this._MsEnd; } }
        
        /// <summary>
        /// カメラインデックス
        /// </summary>
        public int[] CameraIndex { get { return this._CameraIndex; } }

        #endregion
    }
}
