namespace Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel
{
    /// <summary>
    /// Recording event kinds. Values 0 to 15 are set explicitly, so each name keeps its number if
    /// members are reordered; Unk = -1 lies outside that range, so a check for 0-15 excludes it.
    /// </summary>
    public enum EventType
    {
        /// <summary>手動</summary>
        Man = 0,

        /// <summary>スケジュール</summary>
        Sch = 1,

        /// <summary>カメラ</summary>
        Cam = 2,

        /// <summary>通信</summary>
        Com = 3,

        /// <summary>端子（アラームボタン入力）</summary>
        Trm = 4,

        /// <summary>アラーム</summary>
        Emr = 5,

        /// <summary>プリレコーディング</summary>
        Pre = 6,

        /// <summary>ビデオロス</summary>
        Los = 7,

        /// <summary>SD Card</summary>
        Sd = 8,

        /// <summary>VMD</summary>
        Vmd = 9,

        /// <summary>予約イベント</summary>
        Evl = 10,

        /// <summary>カメラタンパー</summary>
        Cmt = 11,

        /// <summary>サーマルカメラ温度アラーム</summary>
        Crm = 12,

        /// <summary>サーマルカメラ異常温度</summary>
        Cst = 13,

        /// <summary>サーマルカメラ電源断</summary>
        Cdr = 14,

        /// <summary>熱画像タンパー</summary>
        Ctr = 15,

        /// <summary>unknown</summary>
        Unk = -1,

        /// <summary>
        /// 端子入力（SW1-S16）
        /// </summary>
        GPIO = 16,

        // Other spellings used by the callers (053 SqlTimeLineInfo).
        MANUAL = Man, SCHEDULED = Sch, CAMERA = Cam, COMMAND = Com, TRANSMISSION = Trm,
        EMERGENCY = Emr, EMRPRE = Pre, CAMLOSS = Los, SDMANAGE = Sd, VMD = Vmd, EVENTLOG = Evl,
        CALLING = Cmt, CALLRESPONSE = Crm, CALLSTART = Cst, CALLEND = Cdr, CALLTRANSMISSION = Ctr,
        NONE = Unk,
    }
}
