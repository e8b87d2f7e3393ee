using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CALRIVEX.Lib.VIApi
{
    /// <summary>
    /// Recording search and download for the control are LibVIAPILight's steps, run on this
    /// control's server connection, log-on, search request and state; their errors are raised as
    /// this control's. MetaData lists are copied between the two classes' MetaData.
    /// </summary>
    public partial class UserVIAPI : UserControl
    {
        private LibVIAPILight lib;

        private LibVIAPILight Lib
        {
            get
            {
                if (lib == null)
                {
                    lib = new LibVIAPILight();
                    lib.ErrorEnable = (int)EventEnable.Enable;
                    lib.evError += (s, e) => { if (evError != null && _ErrorEnable == (int)EventEnable.Enable) evError(this, e); };
                }
                lib.viServer = viServer;
                lib.viServerInfo = viServerInfo;
                lib.IPAddr = _IPAddr;
                lib.Port = _Port;
                lib._UserName = _UserName;
                lib._Password = _Password;
                lib.EventTargetCameraID = EventTargetCameraID;
                lib.MetaDataSearchInfo.startTime = MetaDataSearchInfo.startTime;
                lib.MetaDataSearchInfo.endTime = MetaDataSearchInfo.endTime;
                lib.MetaDataSearchInfo.type = MetaDataSearchInfo.type;
                lib.SearchResultFilterEndTime = _SearchResultFilterEndTime;
                lib.EnableCancelSearchResult = _EnableCancelSearchResult;
                return lib;
            }
        }

        private static LibVIAPILight.MetaData ToLib(MetaData m)
        {
            return new LibVIAPILight.MetaData { CameraID = m.CameraID, ServerID = m.ServerID, FileID = m.FileID, TotalFrames = m.TotalFrames,
                StartTime = m.StartTime, EndTime = m.EndTime, RecordingType = m.RecordingType, Flag = m.Flag, FileManipulationStatus = m.FileManipulationStatus };
        }

        private static void CopyBack(List<LibVIAPILight.MetaData> from, List<MetaData> to)
        {
            to.Clear();
            foreach (LibVIAPILight.MetaData m in from)
            {
                to.Add(new MetaData { CameraID = m.CameraID, ServerID = m.ServerID, FileID = m.FileID, TotalFrames = m.TotalFrames,
                    StartTime = m.StartTime, EndTime = m.EndTime, RecordingType = m.RecordingType, Flag = m.Flag, FileManipulationStatus = m.FileManipulationStatus });
            }
        }

        private DateTime String2DateTimeUTC(String datetimestring)
        {
            return LibVIAPILight.String2DateTimeUTC(datetimestring);
        }

        private double GetServerTimeZone()
        {
            return Lib.GetServerTimeZone();
        }

        private int search(int CameraID, DateTime StartDT, DateTime EndDT, List<MetaData> ResultList)
        {
            List<LibVIAPILight.MetaData> found = new List<LibVIAPILight.MetaData>();
            int ret = Lib.search(CameraID, StartDT, EndDT, found);
            CopyBack(found, ResultList);
            return ret;
        }

        private int searchForSearch(uint[] CameraIDs, DateTime SearchStartDT, DateTime SearchEndDT
            , List<MetaData> list, List<MetaData> list_noendcut)
        {
            List<LibVIAPILight.MetaData> cut = new List<LibVIAPILight.MetaData>(), uncut = new List<LibVIAPILight.MetaData>();
            int ret = Lib.searchForSearch(CameraIDs, SearchStartDT, SearchEndDT, cut, uncut);
            CopyBack(cut, list);
            CopyBack(uncut, list_noendcut);
            SearchResult = lib.SearchResult;
            return ret;
        }

        private int FilteringSearchResult(List<MetaData> list, List<MetaData> listBeforeCuttingEnd)
        {
            List<LibVIAPILight.MetaData> cut = list.ConvertAll(ToLib), uncut = new List<LibVIAPILight.MetaData>();
            int ret = Lib.FilteringSearchResult(cut, uncut);
            CopyBack(cut, list);
            CopyBack(uncut, listBeforeCuttingEnd);
            return ret;
        }

        private int download(int camera, DateTime start, DateTime end, String filepath)
        {
            return Lib.download(camera, start, end, filepath);
        }

        private bool GetDownloadSpan(List<MetaData> list, ref DateTime StartTime, ref DateTime EndTime, uint flag)
        {
            return Lib.GetDownloadSpan(list.ConvertAll(ToLib), ref StartTime, ref EndTime, flag);
        }
    }
}
