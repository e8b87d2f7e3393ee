/*
 * Timeline data for one camera: its ID, name, icon brush and the list of RecordTimeLineDataModel
 * spans for that camera. Properties are unchecked getters and setters. Dispose empties the span
 * list and drops it, so after disposal TimeLineDataList returns null. TimeLineControlEventArgs
 * carries this object to event handlers.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.TimeLineControl
{
    /// <summary>
    /// タイムラインデータ情報
    /// </summary>
    public class TimeLineDataModel : IDisposable
    {
        private int _cameraID;                                                  //カメラID
        private string _cameraName;                                             //カメラ名称
        private Brush _cameraIcon;                                              //カメラアイコン
        /// <summary>
        /// Null until a caller assigns a collection. The setter stores the caller's reference
        /// without copying it.
        /// </summary>
        private Collection<RecordTimeLineDataModel> _tlDataList;                //録画データ情報リスト

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID
        {
            get
            {
                return _cameraID;
            }
            set
            {
                _cameraID = value;
            }
        }

        /// <summary>
        /// カメラ名
        /// </summary>
        public string CameraName
        {
            get
            {
                return _cameraName;
            }
            set
            {
                _cameraName = value;
            }
        }

        /// <summary>
        /// カメラアイコン
        /// </summary>
        public Brush CameraIcon
        {
            get
            {
                return _cameraIcon;
            }
            set
            {
                _cameraIcon = value;
            }
        }

        /// <summary>
        /// 録画データ情報リスト
        /// </summary>
        public Collection<RecordTimeLineDataModel> TimeLineDataList
        {
            get
            {
                return _tlDataList;
            }
            set
            {
                _tlDataList = value;
            }
        }

        /// <summary>
        /// Disposeインタフェースの実装
        /// </summary>
        public void Dispose()
        {
            // Runs the cleanup with disposing set to true, then suppresses finalization. This
            // class declares no finalizer, so that call matters only to subclasses that add one.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposeパターン
        /// </summary>
        /// <param name="disposing">Managed</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                //リソースの開放を行う
                if (_tlDataList != null)
                {
                    // Clearing empties the very collection passed to the setter, so any outside
                    // code still holding it sees it empty too.
                    _tlDataList.Clear();
                }
                // Setting the field to null makes a second Dispose skip Clear, so repeated calls
                // do no further work.
                _tlDataList = null;
            }
        }
    }
}
