using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace CALRIVEX.Lib.VIApi
{
    /// <summary>
    /// Recording search and download for the control, the same steps LibVIAPILight takes: the
    /// per-minute map of each server-local day, refined by file and motion data, filtered to the
    /// request and returned in UTC.
    /// </summary>
    public partial class UserVIAPI : UserControl
    {
        private DateTime String2DateTimeUTC(String datetimestring)
        {
            bool isUTC = false;

            if ((datetimestring.IndexOf("U")) >= 0)
            {
                isUTC = true;
                datetimestring = datetimestring.Replace("U", " ");
            }

            DateTime dt = DateTime.Parse(datetimestring);
            if (isUTC == false)
                return (dt.ToUniversalTime());
            else
                return (dt);
        }

        private double GetServerTimeZone()
        {
            double Offset = TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes;

            try
            {
                if (viServerInfo != null)
                {
                    string[] strtz = viServerInfo.TimeZoneInfo.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                    if (strtz != null)
                    {
                        if (strtz.Length >= 2)
                        {
                            double tz = 0.0;
                            if (double.TryParse(strtz[1], out tz))
                            {
                                Offset = tz;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }

            return Offset;
        }

        private int search(int CameraID, DateTime StartDT, DateTime EndDT, List<MetaData> ResultList)
        {
            int ret = 0;
            int rtopgDayRet = 0;

            double Offset = GetServerTimeZone();
            StartDT = StartDT.AddMinutes(Offset);
            EndDT = EndDT.AddMinutes(Offset);

            DateTime fst = StartDT;

            List<StartEndDateTimeAndRecType> sedtList = GetRecordingInfoPerDay(CameraID, fst);
            if (sedtList != null)
            {
                while (fst < EndDT)
                {
                    if (fst.Year == EndDT.Year && fst.Month == EndDT.Month && fst.Day == EndDT.Day)
                    {
                        break;
                    }

                    fst = fst.AddDays(1);

                    List<StartEndDateTimeAndRecType> tmpList = GetRecordingInfoPerDay(CameraID, fst);
                    if (tmpList != null)
                    {
                        sedtList.AddRange(tmpList);
                    }
                    else
                    {
                        rtopgDayRet = (int)ErrorType.ServerDisconnect;
                        break;
                    }
                }
            }
            else
            {
                sedtList = new List<StartEndDateTimeAndRecType>();
                rtopgDayRet = (int)ErrorType.ServerDisconnect;
            }

            List<StartEndDateTimeAndRecType> sedtList2 = sedtList;
            sedtList = new List<StartEndDateTimeAndRecType>();

            StartEndDateTimeAndRecType tmpSeDT = null;
            foreach (StartEndDateTimeAndRecType sedt in sedtList2)
            {
                if (tmpSeDT != null)
                {
                    if (tmpSeDT.end.AddMilliseconds(1) == sedt.start)
                    {
                        tmpSeDT.end = sedt.end;
                    }
                    else
                    {
                        sedtList.Add(sedt);
                    }
                }
                else
                {
                    sedtList.Add(sedt);
                }

                tmpSeDT = sedt;
            }

            ResultList.Clear();
            foreach (StartEndDateTimeAndRecType sedt in sedtList)
            {
                MetaData wrk = new MetaData();
                wrk.CameraID = CameraID;
                wrk.StartTime = sedt.start; ;
                wrk.EndTime = sedt.end; ;
                wrk.RecordingType = sedt.rectype;
                wrk.ServerID = 0;
                wrk.FileID = 0;
                wrk.TotalFrames = 0;
                wrk.Flag = false;
                wrk.FileManipulationStatus = 0;
                ResultList.Add(wrk);
            }

            if (rtopgDayRet == 0)
            {
                ret = ResultList.Count;
            }
            else
            {
                ret = rtopgDayRet;
            }
            return ret;
        }

        private int searchForSearch(uint[] CameraIDs, DateTime SearchStartDT, DateTime SearchEndDT
            , List<MetaData> list, List<MetaData> list_noendcut)
        {
            int ret = 0;

            list.Clear();
            foreach (uint cid in CameraIDs)
            {
                if (MyState == MyStateType.SEARCH_SEARCHING)
                {
                    List<MetaData> tmplist = new List<MetaData>();
                    ret = search((int)cid, SearchStartDT, SearchEndDT, tmplist);

                    if (ret < 0)
                    {
                        break;
                    }

                    list.AddRange(tmplist);
                }
                else
                {
                    break;
                }
            }
            FilteringSearchResult(list, list_noendcut);

            if (MyState == MyStateType.SEARCH_SEARCHING)
            {
                SearchResult = ConvertResultString(list);
            }
            else
            {
                if (this.EnableCancelSearchResult == (int)EventEnable.Enable)
                {
                    SearchResult = String.Empty;
                }
                else
                {
                    SearchResult = ConvertResultString(list);
                }
            }

            return ret;
        }

        private int FilteringSearchResult(List<MetaData> list, List<MetaData> listBeforeCuttingEnd = null)
        {
            DateTime ReqStartDT = MetaDataSearchInfo.startTime;
            DateTime ReqEndDT = MetaDataSearchInfo.endTime;

            DateTime metaStartDT = DateTime.MinValue;
            DateTime metaEndDT = DateTime.MinValue;
            for (int ch1 = list.Count - 1; 0 <= ch1; ch1--)
            {
                metaStartDT = list[ch1].StartTime;
                metaEndDT = list[ch1].EndTime;

                if (metaStartDT < ReqStartDT && metaEndDT < ReqStartDT)
                {
                    list.Remove(list[ch1]);
                }
                else if (ReqEndDT < metaStartDT && ReqEndDT < metaEndDT)
                {
                    list.Remove(list[ch1]);
                }
                else
                {
                }
            }

            for (int ch1 = list.Count - 1; 0 <= ch1; ch1--)
            {
                bool bFlag = false;

                if ((MetaDataSearchInfo.type & (uint)SearchType.VMD) != 0x00)
                {
                    if (list[ch1].RecordingType == 1)
                        bFlag = true;
                }
                if ((MetaDataSearchInfo.type & (uint)SearchType.SCH) != 0x00)
                {
                    if (list[ch1].RecordingType == 0)
                        bFlag = true;
                }

                if (bFlag == false)
                {
                    list.Remove(list[ch1]);
                }
            }

            if (listBeforeCuttingEnd != null)
            {
                listBeforeCuttingEnd.Clear();
                listBeforeCuttingEnd.AddRange(list);
            }

            if (list.Count > 0)
            {
                DateTime tmpEndDT = list[list.Count - 1].EndTime;

                int tmpSearchResultFilterEndTime = (this._SearchResultFilterEndTime * -1);
                tmpEndDT = tmpEndDT.AddSeconds(tmpSearchResultFilterEndTime);

                for (int ch1 = list.Count - 1; 0 <= ch1; ch1--)
                {
                    if (tmpEndDT < list[ch1].StartTime)
                    {
                        list.RemoveAt(ch1);
                    }
                    else if (tmpEndDT < list[ch1].EndTime)
                    {
                        MetaData tmp = list[ch1];
                        tmp.EndTime = tmpEndDT;
                        list[ch1] = tmp;

                        if (tmp.StartTime < ReqStartDT && tmp.EndTime < ReqStartDT)
                        {
                            list.RemoveAt(ch1);
                        }
                        else if (ReqEndDT < tmp.StartTime && ReqEndDT < tmp.EndTime)
                        {
                            list.RemoveAt(ch1);
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return 0;
        }

        private string ConvertResultString(List<MetaData> list)
        {
            try
            {
                string results = String.Empty;
                foreach (MetaData meta in list)
                {
                    results += meta.CameraID.ToString();
                    results += ",";
                    results += meta.StartTime.ToString(YYYYMMDDHHMMSS);
                    results += ",";
                    results += meta.EndTime.ToString(YYYYMMDDHHMMSS);
                    results += ",";

                    if (meta.RecordingType == 1 && ((MetaDataSearchInfo.type & (uint)SearchType.VMD) != 0x00))
                        results += "VMD"; // モーション検索指定時のモーション録画はVMDを表示する
                    else
                        results += "SCH";
                    results += ",";

                    results += "0"; // Audio 

                    results += ",";

                    try
                    {
                        TimeSpan ts = new TimeSpan(0, Convert.ToInt32(GetServerTimeZone()), 0);
                        results += ts.ToString(@"hh\:mm");
                    }
                    catch (Exception e)
                    {
                        results += "00:00";
                    }

                    results += ",";
                    results += "0"; // CameraHour
                    results += "\r\n";
                }

                return results;
            }
            catch (Exception e)
            {
                setEventError(ErrorType.Exception, e.ToString(), EventTargetCameraID.ToArray());
                return null;
            }
        }

        private List<StartEndDateTimeAndRecType> GetRecordingInfoPerDay(int CameraID, DateTime dt)
        {
            List<StartEndDateTimeAndRecType> tmpResultArray = new List<StartEndDateTimeAndRecType>();
            List<StartEndDateTimeAndRecType> resultArray = new List<StartEndDateTimeAndRecType>();

            DataSet dsRecInfo = null;
            DataSet dsMotionInfo = null;

            try
            {
                string date = dt.Month.ToString() + "." + dt.Day.ToString() + "." + dt.Year.ToString();

                VISvr.VideoPerMinute avms = viServer.GetDateTimeTracker(CameraID, date);
                if (avms == null)
                {
                    return null;
                }

                if (avms != null)
                {
                    try
                    {
                        StartEndDateTimeAndRecType sEDTime = null;
                        bool bStarting = false;

                        for (int i = 0; i < 1440; i++)
                        {
                            bool bFlag = avms.DoesVideoExist(i);

                            if (bStarting == false)
                            {
                                if (bFlag == true)
                                {
                                    sEDTime = new StartEndDateTimeAndRecType();
                                    sEDTime.start = new DateTime(dt.Year, dt.Month, dt.Day, i / 60, i % 60, 0, 0);
                                    sEDTime.rectype = 0;
                                }
                            }
                            else
                            {
                                if (bFlag == false)
                                {
                                    sEDTime.end = new DateTime(dt.Year, dt.Month, dt.Day, (i - 1) / 60, (i - 1) % 60, 59, 999);
                                    tmpResultArray.Add(sEDTime);
                                    sEDTime = null;
                                }
                            }

                            bStarting = bFlag;
                        }

                        if (bStarting == true)
                        {
                            if (sEDTime != null)
                            {
                                sEDTime.end = new DateTime(dt.Year, dt.Month, dt.Day, 23, 59, 59, 999);
                                tmpResultArray.Add(sEDTime);
                                sEDTime = null;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        e.ToString();
                    }
                }

                DateTime day = new DateTime(dt.Year, dt.Month, dt.Day, 0, 0, 0, 0);
                DateTime nextday = day.AddDays(1);
                String timeExpressStr = day.ToString();
                String nextDayExpressStr = nextday.ToString();
                dsRecInfo = viServer.GetRecordingInfo(CameraID, timeExpressStr, nextDayExpressStr);
                if (dsRecInfo == null)
                {
                    return null;
                }

                dsMotionInfo = viServer.GetMotionDetectInfo(CameraID, timeExpressStr, nextDayExpressStr);
                if (dsMotionInfo == null)
                {
                    return null;
                }

                MergeInfo(ref tmpResultArray, ref dsRecInfo, ref dsMotionInfo, ref resultArray);
            }
            catch (Exception e)
            {
                e.ToString();
            }

            double Offset = GetServerTimeZone();
            foreach (StartEndDateTimeAndRecType sedt in resultArray)
            {
                sedt.start = sedt.start.AddMinutes(-Offset);
                sedt.end = sedt.end.AddMinutes(-Offset);
            }

            return resultArray;
        }

        private void MergeInfo(ref List<StartEndDateTimeAndRecType> minuteList, ref DataSet dsRecInfo, ref DataSet dsMotionInfo, ref List<StartEndDateTimeAndRecType> resultList)
        {
            if (minuteList.Count <= 0)
                return;

            List<StartEndDateTimeAndRecType> recFileList = new List<StartEndDateTimeAndRecType>();
            if (dsRecInfo != null)
            {
                if (dsRecInfo.Tables.Count > 0)
                {
                    foreach (DataRow row in dsRecInfo.Tables[0].Rows)
                    {
                        DateTime? dtStart = row.Field<DateTime?>("StartTime");
                        DateTime? dtEnd = row.Field<DateTime?>("EndTime");

                        if (dtStart.HasValue == true && dtEnd.HasValue == true)
                        {
                            try
                            {
                                StartEndDateTimeAndRecType wrk = new StartEndDateTimeAndRecType();
                                wrk.start = dtStart.Value;
                                wrk.end = dtEnd.Value;
                                recFileList.Add(wrk);
                                wrk = null;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            List<StartEndDateTimeAndRecType> motionList = new List<StartEndDateTimeAndRecType>();
            if (dsMotionInfo != null)
            {
                if (dsMotionInfo.Tables.Count > 0)
                {
                    foreach (DataRow row in dsMotionInfo.Tables[0].Rows)
                    {
                        DateTime? dtStart = row.Field<DateTime?>("StartTime");
                        DateTime? dtEnd = row.Field<DateTime?>("EndTime");

                        if (dtStart.HasValue == true && dtEnd.HasValue == true)
                        {
                            try
                            {
                                StartEndDateTimeAndRecType wrk = new StartEndDateTimeAndRecType();
                                wrk.start = dtStart.Value;
                                wrk.end = dtEnd.Value;
                                motionList.Add(wrk);
                                wrk = null;
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }

            DateTime? membPrev = null;
            foreach (StartEndDateTimeAndRecType enty in recFileList)
            {
                if (membPrev.HasValue == false || (membPrev.HasValue == true && GetDiffSec(enty.start, membPrev) > 1))
                {
                    AdjustStartEndTime(enty.start, ref minuteList, (int)DirectionType.Normal);
                }

                membPrev = enty.end;
            }

            DateTime? memaPrev = null;
            recFileList.Reverse();
            foreach (StartEndDateTimeAndRecType enty in recFileList)
            {
                if (enty.start == enty.end)
                {
                    int maxIndex = minuteList.Count - 1;
                    minuteList[maxIndex].end = DateTime.Now;
                    minuteList[maxIndex].fAdjustEnd = true;
                }
                else
                {
                    if (memaPrev.HasValue == false || (memaPrev.HasValue == true && GetDiffSec(memaPrev, enty.end) > 1))
                    {
                        AdjustStartEndTime(enty.end, ref minuteList, (int)DirectionType.Reverse);
                    }
                }

                memaPrev = enty.start;
            }
            recFileList.Reverse();

            memaPrev = null;
            foreach (StartEndDateTimeAndRecType enty in recFileList)
            {
                if (memaPrev.HasValue == true)
                {
                    if (minuteList.Count > 0)
                    {
                        for (int ch1 = minuteList.Count - 1; 0 <= ch1; ch1--)
                        {
                            if (memaPrev <= minuteList[ch1].start && minuteList[ch1].end <= enty.start)
                            {
                                minuteList.Remove(minuteList[ch1]);
                            }
                        }
                    }
                }

                memaPrev = enty.end;
            }

            bool bFlag = false;
            int index1 = 0;
            if (0 < motionList.Count)
            {
                foreach (StartEndDateTimeAndRecType mentry in motionList)
                {
                    int index1Start = -1;
                    int index1End = -1;
                    index1Start = GetIncludedIndex(mentry.start, ref minuteList);
                    index1End = GetIncludedIndex(mentry.end, ref minuteList);
                    if (index1Start < 0 && 0 <= index1End)
                        index1Start = index1End;
                    else if (0 <= index1Start && index1End < 0)
                        index1End = index1Start;

                    if (0 <= index1Start && 0 <= index1End)
                    {
                        for (int index0 = 0; index0 < minuteList.Count; index0++)
                        {
                            if (index1Start == index0)
                                break;

                            if (index0 >= index1 && index0 < index1Start)
                            {
                                bFlag = true;
                                StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();
                                addEntry.start = minuteList[index0].start;
                                addEntry.end = minuteList[index0].end;
                                addEntry.rectype = 1;
                                addEntry.fAdjustStart = minuteList[index0].fAdjustStart;
                                addEntry.fAdjustEnd = minuteList[index0].fAdjustEnd;

                                resultList.Add(addEntry);
                                addEntry = null;
                            }
                        }

                        if (index1Start == index1End)
                        {
                            bFlag = true;
                            StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();
                            addEntry.fAdjustStart = false;
                            addEntry.fAdjustEnd = false;
                            DateTime toStart = mentry.start;
                            DateTime toEnd = mentry.end;

                            if (mentry.start < minuteList[index1Start].start)
                            {
                                toStart = minuteList[index1Start].start;
                                addEntry.fAdjustStart = true;
                            }
                            else if (mentry.end > minuteList[index1Start].end)
                            {
                                toEnd = minuteList[index1Start].end;
                                addEntry.fAdjustEnd = true;
                            }

                            addEntry.start = toStart;
                            addEntry.end = toEnd;
                            addEntry.rectype = 1;

                            resultList.Add(addEntry);
                            addEntry = null;
                        }
                        else
                        {
                            for (int index2 = index1Start; index2 <= index1End; index2++)
                            {
                                bFlag = true;
                                StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();

                                if (index2 == index1Start)
                                {
                                    addEntry.start = mentry.start;
                                    addEntry.end = minuteList[index2].end;
                                }
                                else if (index2 == index1End)
                                {
                                    addEntry.start = minuteList[index2].start;
                                    addEntry.end = mentry.end;
                                }
                                else
                                {
                                    addEntry.start = minuteList[index2].start;
                                    addEntry.end = minuteList[index2].end;
                                }

                                addEntry.rectype = 1;
                                addEntry.fAdjustStart = false;
                                addEntry.fAdjustEnd = false;

                                resultList.Add(addEntry);
                                addEntry = null;
                            }
                        }
                    }

                    index1 = index1End + 1;
                }

                if (bFlag == true && index1 <= minuteList.Count - 1)
                {
                    for (int index2 = index1; index2 < minuteList.Count; index2++)
                    {
                        StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();

                        addEntry.start = minuteList[index2].start;
                        addEntry.end = minuteList[index2].end;
                        addEntry.rectype = minuteList[index2].rectype;
                        addEntry.fAdjustStart = false;
                        addEntry.fAdjustEnd = false;

                        resultList.Add(addEntry);
                        addEntry = null;
                    }
                }
            }

            if (bFlag == false)
            {
                for (int index2 = 0; index2 < minuteList.Count; index2++)
                {
                    StartEndDateTimeAndRecType addEntry = new StartEndDateTimeAndRecType();

                    addEntry.start = minuteList[index2].start;
                    addEntry.end = minuteList[index2].end;
                    addEntry.rectype = minuteList[index2].rectype;
                    addEntry.fAdjustStart = false;
                    addEntry.fAdjustEnd = false;

                    resultList.Add(addEntry);
                    addEntry = null;
                }
            }

        }

        private int GetIncludedIndex(DateTime sDttm, ref List<StartEndDateTimeAndRecType> minuteList)
        {
            int IncludedIndex = -1;
            for (int i = 0; i < minuteList.Count; i++)
            {
                if (minuteList[i].start <= sDttm && sDttm <= minuteList[i].end)
                {
                    IncludedIndex = i;
                    break;
                }
            }

            return IncludedIndex;
        }

        private void AdjustStartEndTime(DateTime adjustDttm, ref List<StartEndDateTimeAndRecType> minuteList, int kind)
        {
            bool bFind = false;

            if (minuteList.Count <= 0)
                return;

            foreach (StartEndDateTimeAndRecType enty in minuteList)
            {
                if (kind == (int)DirectionType.Normal)
                {
                    if (enty.start <= adjustDttm && enty.end >= adjustDttm)
                    {
                        if (enty.fAdjustStart == false)
                        {
                            enty.start = adjustDttm;
                            enty.fAdjustStart = true;
                        }
                        bFind = true;
                        break;
                    }
                }
                else
                {
                    if (enty.start <= adjustDttm && enty.end >= adjustDttm)
                    {
                        if (enty.fAdjustEnd == false)
                        {
                            enty.end = adjustDttm;
                            enty.fAdjustEnd = true;
                        }
                        bFind = true;
                        break;
                    }
                }
            }

            if (bFind == false)
            {
                if (kind == (int)DirectionType.Normal)
                {
                    StartEndDateTimeAndRecType hajimaru = minuteList[0];
                    if (hajimaru.start > adjustDttm)
                    {
                        if (hajimaru.fAdjustStart == false)
                        {
                            hajimaru.start = adjustDttm;
                            hajimaru.fAdjustStart = true;
                        }
                    }
                }
                else
                {
                    StartEndDateTimeAndRecType owaru = minuteList[minuteList.Count - 1];
                    if (owaru.end < adjustDttm)
                    {
                        if (owaru.fAdjustEnd == false)
                        {
                            owaru.end = adjustDttm;
                            owaru.fAdjustEnd = true;
                        }
                    }
                }
            }
        }

        private int GetDiffSec(DateTime? dtLarge, DateTime? dtSmall)
        {
            int diff = 0;

            try
            {
                if (dtLarge.HasValue == false || dtSmall.HasValue == false)
                    return 0;

                TimeSpan ts = dtLarge.Value - dtSmall.Value;
                diff = ts.Seconds;
                if (diff == 0)
                {
                    if (ts.Milliseconds > 0)
                        diff = 1;
                }
            }
            catch
            {
            }

            return diff;
        }

        private int download(int camera, DateTime start, DateTime end, String filepath)
        {
            int err = 0;

            double Offset = GetServerTimeZone();

            start = start.AddMinutes(Offset);
            end = end.AddMinutes(Offset);

            bool brtl = viServer.StartDownload(camera, UserName, Password, IPAddr, Port, start, end, filepath, 0, false, false);

            if (brtl == false)
            {
                err = setEventError(ErrorType.DownloadError, "[VISvr.StartDownload]");
            }
            return err;
        }

        private bool GetDownloadSpan(List<MetaData> list, ref DateTime StartTime, ref DateTime EndTime, uint flag)
        {
            if (list.Count > 0)
            {
                DateTime SearchStartTime = DateTime.MinValue;
                DateTime SearchEndTime = DateTime.MinValue;

                foreach (MetaData data in list)
                {
                    bool inKind = false;
                    if ((flag & ((uint)SearchType.VMD)) != 0x00)
                    {
                        if (data.RecordingType == 1)
                            inKind = true;
                    }
                    if ((flag & ((uint)SearchType.SCH)) != 0x00)
                    {
                        if (data.RecordingType == 0)
                            inKind = true;
                    }

                    if (inKind == false)
                    {
                        if (SearchStartTime != DateTime.MinValue && SearchEndTime != DateTime.MinValue)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if ((data.StartTime < StartTime) && (data.EndTime < StartTime))
                        {
                            continue;
                        }
                        else if ((EndTime < data.StartTime) && (EndTime < data.EndTime))
                        {
                            continue;
                        }

                        if (SearchStartTime == DateTime.MinValue)
                            SearchStartTime = data.StartTime;

                        SearchEndTime = data.EndTime;
                    }
                }

                if (SearchStartTime == DateTime.MinValue || SearchEndTime == DateTime.MinValue)
                {
                    return false;
                }

                if (StartTime < SearchStartTime)
                {
                    StartTime = SearchStartTime;
                }
                if (SearchEndTime < EndTime)
                {
                    EndTime = SearchEndTime;
                }

                return true;
            }

            return false;
        }

    }
}
