/*
 * Keeps one process-wide instance that holds the SD-card recording times found by a search and
 * builds SD playback control notifications. SDDataList stores a sorted copy, and GetNextDateTime
 * and GetPrevDateTime scan it to find the neighbouring recording for skip operations.
 * GetCameraSDPlayControlMessage2 fills an SvEdgeRecordingCtlNtyData from the operation, speed,
 * jump interval and optional play time. GetCameraSDPlayControlMessage flattens that same object
 * into the comma-separated string, so both forms always carry the same values. The list must be
 * set before the next/previous lookups are used, or they find nothing.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// カメラのSDカード（エッジ）録画再生の共通処理です。
    /// 再生操作をライブIPへ送る再生制御通知（SvEdgeRecordingCtlNtyData）を作り、
    /// 検索で得たSD録画日時リストから前後の録画日時を求めます。
    /// </summary>
    public class EdgeCommonManager
    {
        /// <summary>
        /// SD再生の操作種別です。値はライブIP（ImageAreaUC.PlayControlForEdge）の制御種別 ctrlType：
        /// 0 停止（ライブへ戻す）, 1 再生, 2 一時停止, 3 早送り（directStep の速度、-1 は一段速く）,
        /// 4 ジャンプ（addSeconds 秒進む）, 5 ジャンプ戻し（addSeconds 秒戻る）,
        /// 6/7 指定日時（playTime）から再生（次／前の録画へのスキップ）。
        /// </summary>
        public enum CameraSDPalyModeType
        {
            /// <summary>
            /// The aliases below reuse these eight values, so the ctrlType sent depends only on the
            /// numeric value, not on which name the caller used.
            /// </summary>
            STOP = 0,
            PLAY = 1,
            TMP_STOP = 2,
            HIGHSPEED = 3,
            JUMP = 4,
            JUMP_REVERSE = 5,
            SKIP = 6,
            SKIP_REVERSE = 7,

            // 呼出し元ごとの名前
            SD_Stop = STOP,
            ExitPlayback = STOP,
            SD_Play = PLAY,
            FastForward = HIGHSPEED,
            SD_Seek = JUMP,
            SD_ReverseSeek = JUMP_REVERSE,
            SD_PlaySkip = SKIP,
            SD_ReversePlay = SKIP_REVERSE,

            // The main operation application's (009) names, by what its playback buttons do: back to live,
            // play, pause, the speed steps, the interval jumps, and the move to the next / previous recording.
            Stop = STOP, PlayStop = STOP, CAMERA_STOP = STOP, ToLive = STOP, CAMERA_CONTROL_PLAY_PAUSE = STOP,
            NormalPlayStop = STOP, Standard = STOP, SearchJumpOneFrame = STOP, PlaybackControl_Close = STOP,
            Play = PLAY, ExecutePlay = PLAY, CAMERA_CONTROL_PLAYMODE_SD = PLAY,
            Pause = TMP_STOP, PlayPause = TMP_STOP, TEMPORARYSTOP = TMP_STOP, ExecutePause = TMP_STOP, CAMERA_CONTROL_REWIND = TMP_STOP,
            FAST_PLAY = HIGHSPEED, FastPlaySpeed = HIGHSPEED, HighSpeedPlay = HIGHSPEED, DIRECT_FASTPLAY = HIGHSPEED, EdgeSDPlayback = HIGHSPEED,
            ExecuteReverse = HIGHSPEED, CAMERA_CONTROL_ADVANCE = HIGHSPEED,
            Jump = JUMP, JumpToInterval = JUMP, IntervalForward = JUMP, CAMERA_CONTROL_PLAY_RS = JUMP,
            ReverseJump = JUMP_REVERSE, REVERSE_JUMP = JUMP_REVERSE, ReverseJumpToInterval = JUMP_REVERSE, IntervalReverse = JUMP_REVERSE, CAMERA_CONTROL_PLAY_LS = JUMP_REVERSE,
            Skip = SKIP, POS_SKIP = SKIP, SkipPlayTime = SKIP, ExecuteFrameForward = SKIP, CAMERA_CONTROL_SECOND_ADVANCE = SKIP,
            ReverseSkip = SKIP_REVERSE, POS_REVERSE_SKIP = SKIP_REVERSE, JumpPlayTime = SKIP_REVERSE, ExecuteFrameBack = SKIP_REVERSE, CAMERA_CONTROL_SECOND_RETURN = SKIP_REVERSE,
        }

        /// <summary>
        /// Used only for the lazy creation in Instance; the list and the lookups take no lock.
        /// </summary>
        private static readonly object _syncRoot = new object();
        private static EdgeCommonManager _instance;

        /// <summary>ジャンプ間隔の選択番号ごとの秒数（30秒, 1分, 5分, 10分, 30分, 60分）</summary>
        private static readonly int[] JumpIntervalSeconds = { 30, 60, 300, 600, 1800, 3600 };

        private List<DateTime> _sdDataList = new List<DateTime>();

        private EdgeCommonManager()
        {
        }

        /// <summary>
        /// プロセスで唯一のインスタンスを取得します。
        /// </summary>
        public static EdgeCommonManager Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists; the inner check stops
                // two threads that both passed the outer check from creating two instances.
                if (_instance == null)
                {
                    lock (_syncRoot)
                    {
                        if (_instance == null)
                        {
                            _instance = new EdgeCommonManager();
                        }
                    }
                }
                return _instance;
            }
        }

        /// <summary>
        /// SDカードの録画日時リスト（GMT）。検索結果を再生開始前に設定します。
        /// </summary>
        public List<DateTime> SDDataList
        {
            // Returns the stored list itself, not a copy.
            get { return _sdDataList; }
            set
            {
                // Copying detaches the stored list from the caller's, so later changes to the
                // caller's list cannot undo the sort; null becomes an empty list.
                List<DateTime> list = value == null ? new List<DateTime>() : new List<DateTime>(value);
                list.Sort();
                _sdDataList = list;
            }
        }

        /// <summary>
        /// 再生日時より後の最初の録画日時を取得します。
        /// </summary>
        /// <returns>あれば true</returns>
        public bool GetNextDateTime(DateTime playTime, out DateTime nextDateTime)
        {
            // This relies on the ascending order that SDDataList sets up, so the first entry later
            // than playTime is the nearest one. With times 10:00, 10:30 and 11:00 and playTime
            // 10:30, the result is 11:00, because an equal time is not "after".
            foreach (DateTime dt in _sdDataList)
            {
                if (dt > playTime)
                {
                    nextDateTime = dt;
                    return true;
                }
            }
            // MinValue is only a placeholder; callers should go by the false return.
            nextDateTime = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// 再生日時より前の最後の録画日時を取得します。
        /// </summary>
        /// <returns>あれば true</returns>
        public bool GetPrevDateTime(DateTime playTime, out DateTime prevDateTime)
        {
            // The field is read once, so a list swapped in by the setter during the loop does not
            // affect this scan.
            List<DateTime> list = _sdDataList;
            // Scanning backward from the latest time returns the nearest earlier one; with the
            // same times and playTime 10:30, the result is 10:00.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] < playTime)
                {
                    prevDateTime = list[i];
                    return true;
                }
            }
            prevDateTime = DateTime.MinValue;
            return false;
        }

        /// <summary>
        /// SD再生制御通知データを作成します。
        /// </summary>
        /// <param name="areaNo">エリアNO</param>
        /// <param name="modeType">操作種別</param>
        /// <param name="directStep">早送り速度（-1:指定なし）</param>
        /// <param name="jumpIntervalIndex">ジャンプ間隔の選択番号（-1:指定なし）</param>
        /// <param name="playTime">再生日時（null:指定なし）</param>
        public SvEdgeRecordingCtlNtyData GetCameraSDPlayControlMessage2(int areaNo, CameraSDPalyModeType modeType, int directStep,
                                                                     int jumpIntervalIndex = -1, AsDateTime playTime = null)
        {
            SvEdgeRecordingCtlNtyData data = new SvEdgeRecordingCtlNtyData();
            data.areaNo = areaNo;
            data.ctrlType = (int)modeType;
            data.directStep = directStep;
            // Out-of-range indexes, including the default -1, leave addSeconds unset here; index 1
            // gives 60 seconds and index 5 gives 3600.
            if (jumpIntervalIndex >= 0 && jumpIntervalIndex < JumpIntervalSeconds.Length)
            {
                data.addSeconds = JumpIntervalSeconds[jumpIntervalIndex];
            }
            if (playTime != null)
            {
                // The Gmt value goes out with the time zone and the summertime flag beside it,
                // with summertime encoded as 1 or 0.
                data.playTime = playTime.Gmt;
                data.TimeZone = playTime.TimeZone;
                data.summertime = playTime.Summertime ? 1 : 0;
            }
            return data;
        }

        /// <summary>
        /// SD再生制御通知を、主監視画面（009）がライブIPへ文字列メッセージで送る形で作成します：
        /// 「エリアNO,制御種別,早送り速度,ジャンプ秒数」に、再生日時があれば
        /// 「年,月,日,時,分,秒,ミリ秒,タイムゾーン,サマータイム(1/0)」（GMT）を続けます。
        /// 再生日時がなければ空の項目を一つ付けます（受け側は4項目以下を捨て、13項目のときだけ日時を読みます）。
        /// </summary>
        public string GetCameraSDPlayControlMessage(int areaNo, CameraSDPalyModeType modeType, int directStep = -1,
                                                    int jumpIntervalIndex = -1, AsDateTime playTime = null)
        {
            SvEdgeRecordingCtlNtyData data = GetCameraSDPlayControlMessage2(areaNo, modeType, directStep, jumpIntervalIndex, playTime);
            // Every field ends with a comma, so with no play time the string for area 2, SKIP, no
            // speed and interval index 1 is "2,6,-1,60,".
            string message = data.areaNo + "," + data.ctrlType + "," + data.directStep + "," + data.addSeconds + ",";
            if (playTime == null)
            {
                return message;
            }
            // The nine date fields come from the GMT value in data, not from the local time of
            // playTime.
            DateTime t = data.playTime;
            return message + t.Year + "," + t.Month + "," + t.Day + "," + t.Hour + "," + t.Minute + "," + t.Second + ","
                   + t.Millisecond + "," + data.TimeZone + "," + data.summertime;
        }
    }
}
