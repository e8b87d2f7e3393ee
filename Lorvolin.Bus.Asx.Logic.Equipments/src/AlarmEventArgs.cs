/*
 * Packages one alarm occurrence for event handlers. The constructor turns the GMT time, time zone
 * and summer-time flag into a single AsDateTime. It stores the source equipment and camera IDs,
 * the message text, the three visibility flags for view-only users and an optional face-matching
 * payload. Only Message can change after construction; every other value is read-only. The nested
 * FaceMatchingAlarmData is a separate serializable set of settable values that is carried inside
 * the arguments.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// アラーム発生イベントの引数クラスです。
    /// </summary>
    public class AlarmEventArgs : EventArgs
    {
        /// <summary>
        /// ポップアップメッセージの種別（AlarmMessageForm.AlarmType）: 0 アラーム、1 機器異常、2 通信異常、
        /// 3 ライセンス登録
        /// </summary>
        public enum AlarmCategoryType
        {
            /// <summary>
            /// The explicit numbers fix each member's integer value, so code that stores or
            /// compares the raw number stays in step even if members are reordered.
            /// </summary>
            Alarm = 0,
            HardwareError = 1,
            NetworkError = 2,
            LicenceRegist = 3,
        }

        /// <summary>
        /// The three time inputs are not kept separately; only this combined value is exposed.
        /// </summary>
        private AsDateTime _date;
        private int _equipmentId;
        private int _cameraId;
        private string _message;
        private bool _popup;
        private bool _map;
        private bool _picout;
        private bool _isFourStreamMatch;
        /// <summary>
        /// Held by reference with no null check, so handlers must allow for a missing face-matching
        /// payload.
        /// </summary>
        private FaceMatchingAlarmData _fmAlarmData;

        /// <summary>
        /// イベントの引数オブジェクトを生成します。
        /// </summary>
        /// <param name="gmt">イベント発生日時（GMT）。</param>
        /// <param name="timeZone">イベント発生時刻のタイムゾーン。</param>
        /// <param name="summertime">イベント発生時刻のサマータイム設定状態（true：サマータイム有効、false：サマータイム無効）。</param>
        /// <param name="equipmentId">メッセージ発生元の機器を示す整数ID。</param>
        /// <param name="cameraId">メッセージ発生元の監視・記録素子を示す整数ID。</param>
        /// <param name="message">メッセージ本文を表す文字列</param>
        /// <param name="popup">参照のみの権限しかない場合も表示するか否か</param>
        /// <param name="map">参照のみの権限しかない場合も、マップを表示するか否か。</param>
        /// <param name="picout">参照のみの権限しかない場合も、イベント画像を受け取るか否か。</param>
        /// <param name="isFourStreamMatch">FaceMatching用4ストリームか否かを表すbool型</param>
        /// <param name="fmAlarmData">FaceMatchingのアラームデータ。</param>
        public AlarmEventArgs(DateTime gmt, int timeZone, bool summertime, int equipmentId, int cameraId, string message, bool popup, bool map, bool picout, bool isFourStreamMatch, FaceMatchingAlarmData fmAlarmData)
        {
            // Built once here, so Date reflects the time zone and summer-time state given when the
            // arguments were created.
            _date = new AsDateTime(gmt, timeZone, summertime);
            _equipmentId = equipmentId;
            _cameraId = cameraId;
            _message = message;
            _popup = popup;
            _map = map;
            _picout = picout;
            _isFourStreamMatch = isFourStreamMatch;
            _fmAlarmData = fmAlarmData;
        }

        /// <summary>
        /// イベント発生時刻のプロパティを取得します。
        /// </summary>
        public AsDateTime Date
        {
            get { return _date; }
        }

        /// <summary>
        /// メッセージ発生元の機器を示す整数ID（未来の完全な機器IDとなる）のプロパティを取得します。
        /// </summary>
        public int EquipmentId
        {
            get { return _equipmentId; }
        }

        /// <summary>
        /// メッセージ発生元の監視・記録素子を示す整数ID（未来の完全なカメラIDとなる）のプロパティを取得します。
        /// </summary>
        public int CameraId
        {
            get { return _cameraId; }
        }

        /// <summary>
        /// メッセージ本文を表す文字列を取得・設定します。
        /// </summary>
        public string Message
        {
            get { return _message; }
            // The only setter on the arguments. Every handler of one event shares this instance,
            // so text rewritten by one handler is what later handlers read.
            set { _message = value; }
        }

        /// <summary>
        /// 参照のみの権限しかない場合も表示するか否かを表すbool型のプロパティを取得します。
        /// </summary>
        public bool Popup
        {
            get { return _popup; }
        }

        /// <summary>
        /// 参照のみの権限しかない場合も、イベント図面を表示するか否かを表すbool型のプロパティを取得します。
        /// </summary>
        public bool Map
        {
            get { return _map; }
        }

        /// <summary>
        /// 参照のみの権限しかない場合も、イベント画像を受け取るか否かを表すbool型のプロパティを取得します。
        /// </summary>
        public bool Picout
        {
            get { return _picout; }
        }

        /// <summary>
        /// FaceMatching用の4ストリームか否かを表すbool型のプロパティを取得します。
        /// </summary>
        public bool IsFourStreamMatch
        {
            get { return _isFourStreamMatch; }
        }

        /// <summary>
        /// FaceMatchingのアラームデータのプロパティを取得します。
        /// </summary>
        public FaceMatchingAlarmData FMAlarmData
        {
            get { return _fmAlarmData; }
        }

        /// <summary>
        /// FaceMatchingのアラームデータクラスです。
        /// </summary>
        [Serializable]
        public class FaceMatchingAlarmData
        {
            /// <summary>
            /// Every field starts at its default (null, 0 or 0.0) and is filled only through the
            /// setters, since there is no constructor that takes values. Because the class is
            /// marked Serializable, binary serialization works on these private fields, so renaming
            /// or retyping them changes the serialized form.
            /// </summary>
            private string _guid;
            private int _category;
            private double _score;
            private int _svID;
            private string _dctPath;
            private string _regPath;

            /// <summary>
            /// Guidを取得・設定します。
            /// </summary>
            public string Guid
            {
                get { return _guid; }
                set { _guid = value; }
            }

            /// <summary>
            /// カテゴリーを取得・設定します。
            /// </summary>
            public int Category
            {
                get { return _category; }
                set { _category = value; }
            }

            /// <summary>
            /// スコアーを取得・設定します。
            /// </summary>
            public double Score
            {
                get { return _score; }
                set { _score = value; }
            }

            /// <summary>
            /// SvIDを取得・設定します。
            /// </summary>
            public int SvID
            {
                get { return _svID; }
                set { _svID = value; }
            }

            /// <summary>
            /// The path strings are stored as given; nothing here checks that they exist or are
            /// well formed.
            /// </summary>
            public string DctPath
            {
                get { return _dctPath; }
                set { _dctPath = value; }
            }

            public string RegPath
            {
                get { return _regPath; }
                set { _regPath = value; }
            }
        }
    }
}
