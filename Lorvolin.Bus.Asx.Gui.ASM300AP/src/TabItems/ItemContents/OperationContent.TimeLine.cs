/*
 * Turns the recording periods delivered by the timeline fetch thread into one timeline row per
 * camera shown in the current areas, then hands those rows to the TimeLine control. The work is
 * posted to the UI dispatcher. Inside it, camera rows are built first from the area list. Each
 * result is then attached to its camera's row and colored by event type, and SetTimeLineData
 * redraws the control.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;
using Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class OperationContent
    {
        /// <summary>
        /// タイムラインデータ取得スレッドの取得結果を、表示中エリアのカメラごとにタイムラインへ設定する
        /// </summary>
        /// <param name="tlDataList">取得した録画期間</param>
        private void TimeLineThread_GetDataEvent(Collection<TimeLineInfoResult> tlDataList)
        {
            // The handler is raised on the fetch thread, so building the models and touching the
            // control are queued onto the UI thread instead of running inline.
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                Collection<TimeLineDataModel> cameras = new Collection<TimeLineDataModel>();
                Dictionary<int, TimeLineDataModel> byCamera = new Dictionary<int, TimeLineDataModel>();
                foreach (var area in _commonData._areaInfo)
                {
                    int cameraId = area.imageInfo.cameraID;
                    // Areas without a camera (ID 0 or below) get no row. A camera shown in several
                    // areas keeps only its first area's name and row, so rows follow area order
                    // without repeats.
                    if (cameraId <= 0 || byCamera.ContainsKey(cameraId))
                    {
                        continue;
                    }
                    TimeLineDataModel camera = new TimeLineDataModel { CameraID = cameraId, CameraName = area.imageInfo.cameraName, TimeLineDataList = new Collection<RecordTimeLineDataModel>() };
                    byCamera.Add(cameraId, camera);
                    cameras.Add(camera);
                }

                foreach (TimeLineInfoResult info in tlDataList)
                {
                    TimeLineDataModel camera;
                    // Results for cameras not in any displayed area are dropped, and cameras with
                    // no results still keep an empty row.
                    if (!byCamera.TryGetValue(info.CameraId, out camera))
                    {
                        continue;
                    }
                    // アラーム系の録画（アラーム・端子・カメラ・通信）は手動・スケジュールの上に赤で重ねる
                    bool alarm = info.Event == EventType.Emr || info.Event == EventType.Trm || info.Event == EventType.Cam || info.Event == EventType.Com;
                    // Priority 1 makes Redraw paint the red band after the blue ones, and makes a
                    // click on an overlap resolve to the alarm recording.
                    camera.TimeLineDataList.Add(new RecordTimeLineDataModel
                    {
                        StartDate = info.Start,
                        EndDate = info.Fin,
                        TimeZone = info.Tzn,
                        SummerTime = info.Dst,
                        EventType = (int)info.Event,
                        TimeLineColor = alarm ? Colors.Red : Colors.DodgerBlue,
                        Priority = alarm ? 1 : 0,
                    });
                }
                this.TimeLine.SetTimeLineData(cameras);
            }));
        }
    }
}
