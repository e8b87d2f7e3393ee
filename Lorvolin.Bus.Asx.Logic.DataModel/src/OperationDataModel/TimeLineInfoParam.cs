namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    using System;
    using System.Collections.Generic;


    /// <summary>
    /// タイムライン情報取得パラメータクラス
    /// </summary>
    public class TimeLineInfoParam
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        private string _ipAddress;

        /// <summary>
        /// ポート番号
        /// </summary>
        private int _port;

        /// <summary>
        /// CH
        /// </summary>
        private List<int> _chList;

        /// <summary>
        /// 機器ID
        /// </summary>
        private int _equipmentId;

        /// <summary>
        /// CameraID
        /// </summary>
        private int _cameraId;

        /// <summary>
        /// 開始日時（最も過去の日時）
        /// </summary>
        private DateTime _start;

        /// <summary>
        /// 終了日時
        /// </summary>
        private DateTime _fin;

        /// <summary>
        /// TimeZone名
        /// </summary>
        private string _tzn;

        /// <summary>
        /// Interval
        /// </summary>
        private int _interval;

        /// <summary>
        /// デイライト名
        /// </summary>
        private string _dst;

        /// <summary>
        /// イベントタイプ
        /// </summary>
        private string _event;

        /// <summary>
        /// Format
        /// </summary>
        private string _format;

        /// <summary>
        /// Quality
        /// </summary>
        private int _quality;

        /// <summary>
        /// Rate
        /// </summary>
        private string _rate;

        /// <summary>  
        /// 文字列送り状態
        /// none:文字列無し
        /// h:文字列有り 画面左方向に文字列送り(横書文字)
        /// v:文字列有り 画面下方向に文字列送り(縦書文字)
        /// </summary>
        private int _ftext;

        /// <summary>
        /// ALE情報
        /// </summary>
        private string _alm;

        /// <summary>
        /// AV 録画情報
        /// </summary>
        private string _av;

        /// <summary>
        /// Gets or sets IPアドレス
        /// </summary>
        public string IpAddress
        {
            // The address is stored as an unvalidated string and is null until set.
            get
            {
                return this._ipAddress;
            }

            set
            {
                this._ipAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets ポート番号
        /// </summary>
        public int Port
        {
            // The port is not range checked and defaults to 0.
            get
            {
                return this._port;
            }

            set
            {
                this._port = value;
            }
        }

        /// <summary>
        /// Gets or sets Channel
        /// </summary>
        public List<int> ChList
        {
            // ChList has no initializer and stays null until it is assigned. Callers must set a
            // list before adding channels, unlike TimeLineInfoModel, which holds a single channel
            // int.
            get
            {
                return this._chList;
            }

            set
            {
                this._chList = value;
            }
        }

        /// <summary>
        /// Gets or sets 機器ID
        /// </summary>
        public int EquipmentId
        {
            get
            {
                return this._equipmentId;
            }

            set
            {
                this._equipmentId = value;
            }
        }

        /// <summary>
        /// Gets or sets CameraId
        /// </summary>
        public int CameraId
        {
            get
            {
                return this._cameraId;
            }

            set
            {
                this._cameraId = value;
            }
        }

        /// <summary>
        /// Gets or sets 開始日時（最も過去の日時）
        /// </summary>
        public DateTime Start
        {
            // No ordering between Start and Fin is enforced. An unset value stays at
            // DateTime.MinValue.
            get
            {
                return this._start;
            }

            set
            {
                this._start = value;
            }
        }

        /// <summary>
        /// Gets or sets 終了日時
        /// </summary>
        public DateTime Fin
        {
            // Fin may be earlier than Start, because nothing here compares the two.
            get
            {
                return this._fin;
            }

            set
            {
                this._fin = value;
            }
        }

        /// <summary>
        /// Gets or sets TimeZone名
        /// </summary>
        public string Tzn
        {
            // The time zone is carried as a name string, while TimeLineInfoResult carries an int
            // for the same field.
            get
            {
                return this._tzn;
            }

            set
            {
                this._tzn = value;
            }
        }

        /// <summary>
        /// Gets or sets Interval
        /// </summary>
        public int Interval
        {
            get
            {
                return this._interval;
            }

            set
            {
                this._interval = value;
            }
        }

        /// <summary>
        /// Gets or sets デイライト名
        /// </summary>
        public string Dst
        {
            get
            {
                return this._dst;
            }

            // The daylight-saving value is a string here and a bool in TimeLineInfoResult.
            set
            {
                this._dst = value;
            }
        }

        /// <summary>
        /// Gets or sets イベントタイプ
        /// </summary>
        public string Event
        {
            // The event type is a string here and an EventType in TimeLineInfoResult.
            get
            {
                return this._event;
            }

            set
            {
                this._event = value;
            }
        }

        /// <summary>
        /// Gets or sets Format
        /// </summary>
        public string Format
        {
            get
            {
                return this._format;
            }

            set
            {
                this._format = value;
            }
        }

        /// <summary>
        /// Gets or sets Quality
        /// </summary>
        public int Quality
        {
            get
            {
                return this._quality;
            }

            set
            {
                this._quality = value;
            }
        }

        /// <summary>
        /// Gets or sets Rate
        /// </summary>
        public string Rate
        {
            get
            {
                return this._rate;
            }

            set
            {
                this._rate = value;
            }
        }

        /// <summary> 
        /// Gets or sets 文字列送り状態
        /// none:文字列無し
        /// h:文字列有り 画面左方向に文字列送り(横書文字)
        /// v:文字列有り 画面下方向に文字列送り(縦書文字)
        /// </summary>
        public int Ftext
        {
            // This is stored as an int. Nothing here converts it to the text states listed in the
            // summary.
            get
            {
                return this._ftext;
            }

            set
            {
                this._ftext = value;
            }
        }

        /// <summary>
        /// Gets or sets ALE情報
        /// </summary>
        public string Alm
        {
            // Alm and Av are passed through as strings without parsing.
            get
            {
                return this._alm;
            }

            set
            {
                this._alm = value;
            }
        }

        /// <summary>
        /// Gets or sets AV 録画情報
        /// </summary>
        public string Av
        {
            get
            {
                return this._av;
            }

            set
            {
                this._av = value;
            }
        }
    }
}
