/*
 * Collects recording time ranges into two lists, one for scheduled recording and one for event
 * recording, and merges each incoming range into the last entry of its list when the two meet end
 * to start. Callers create one instance, pass ranges to SetTimpData in time order, then read
 * SchRecTimeList and EveRecTimeList. Only the last entry is ever compared, so ranges passed out of
 * order stay as separate entries even when they touch.
 */
using System;
using System.Collections.Generic;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public class ConvertScheduleFromND4
    {
        #region プロパティ

        /// <summary>
        /// スケジュール-録画 向け変換後時刻情報リスト
        /// </summary>
        public List<TimeRangeDataModel> SchRecTimeList { get; set; }

        /// <summary>
        /// 事象発生録画 向け変換後時刻情報リスト
        /// </summary>
        public List<TimeRangeDataModel> EveRecTimeList { get; set; }

        #endregion

        #region コンストラクター

        /// <summary>
        /// コンストラクター
        /// </summary>
        public ConvertScheduleFromND4()
        {
            // Both lists start empty, so the first range passed to SetTimpData for each list is
            // always appended rather than merged.
            SchRecTimeList = new List<TimeRangeDataModel>();
            EveRecTimeList = new List<TimeRangeDataModel>();
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// 時刻情報のセット
        /// </summary>
        /// <param name="timeRenge">時刻情報(nd4基準)</param>
        /// <param name="prgNo">処理対象(0:スケジュール-録画, 1:事象発生録画, 2:0→1変換)</param>
        public void SetTimpData(TimeRangeDataModel timeRenge, int prgNo)
        {
            // スケジュール-録画(ND4)00:00～00:00時刻情報は無視
            if (timeRenge.Equals(TimeRangeDataModel.GetClearRange()))
            {
                return;
            }

            // 0:スケジュール-録画(ASM300)文字列作成
            if (1 != prgNo)
            {
                // Any prgNo other than 1 reaches here, including 0, 2 and out-of-range values, so
                // mode 2 fills this list and the event list below.
                Int32 actCnt = SchRecTimeList.Count;
                if (actCnt <= 0)
                {
                    // レコード無し
                    SchRecTimeList.Add(timeRenge);
                }
                else
                {
                    TimeRangeDataModel wkTime = SchRecTimeList[(actCnt - 1)];
                    // Example: if the last entry is 08:00–10:00 and the new range is 10:00–12:00,
                    // they merge to 08:00–12:00. A new range of 10:30–12:00 is appended as its own
                    // entry, because only an exact end-to-start match merges and overlaps do not.
                    if (wkTime.EdTime == timeRenge.StTime)
                    {
                        // 区間がつながった場合
                        wkTime.EdTime = timeRenge.EdTime;
                        // The extended range is written back into the last slot so that the list
                        // holds the merged result.
                        SchRecTimeList[(actCnt - 1)] = wkTime;
                    }
                    else
                    {
                        // つながっていない場合
                        SchRecTimeList.Add(timeRenge);
                    }
                }
            }

            // 1:事象発生録画(ASM300)文字列作成
            if (0 != prgNo)
            {
                // Any prgNo other than 0 reaches here, so mode 2 also adds the same range to this
                // list.
                Int32 actCnt = EveRecTimeList.Count;
                if (actCnt <= 0)
                {
                    // レコード無し
                    EveRecTimeList.Add(timeRenge);
                }
                else
                {
                    TimeRangeDataModel wkTime = EveRecTimeList[(actCnt - 1)];
                    if (wkTime.EdTime == timeRenge.StTime)
                    {
                        // 区間がつながった場合
                        wkTime.EdTime = timeRenge.EdTime;
                        EveRecTimeList[(actCnt - 1)] = wkTime;
                    }
                    else
                    {
                        // つながっていない場合
                        EveRecTimeList.Add(timeRenge);
                    }
                }
            }
        }

        #endregion
    }
}
