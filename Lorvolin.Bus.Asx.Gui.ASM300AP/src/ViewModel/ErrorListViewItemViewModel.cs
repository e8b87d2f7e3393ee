/*
 * Represents a row of the error list. It holds an event's time in three forms, its event and
 * source names, its camera, and the IDs that locate the log entry. The constructor writes every
 * field directly, so no notification fires while the row is built. Later assignments to the
 * displayed properties raise PropertyChanged, while AsDateTime, EquipmentID, CameraID and LogSeq
 * change silently.
 */
using Lorvolin.Bus.Asx.FW.DateLib;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel {
    /// <summary>
    /// エラー一覧項目用のViewModel
    /// </summary>
    public class ErrorListViewItemViewModel : INotifyPropertyChanged {
        #region private member
        private AsDateTime _asDateTime;
        /// <summary>
        /// This default, like the -1 on _logSeq, is replaced by the only constructor, so every row
        /// carries the caller's values.
        /// </summary>
        private DateTime _dateTime = DateTime.MinValue;
        private String _dateTimeDisplay = String.Empty;
        private String _srcName = String.Empty;
        private String _cameraName = String.Empty;
        private String _eventName = String.Empty;
        private bool _iconVisible;
        private int _logSeq = -1;
        #endregion

        #region property
        /// <summary>
        /// AsDateTime
        /// </summary>
        public AsDateTime AsDateTime {
            // Raises no notification, so bindings to AsDateTime do not refresh when it is
            // replaced.
            get { return _asDateTime; }
            set { _asDateTime = value; }
        }

        /// <summary>
        /// 日時
        /// </summary>
        public DateTime DateTime {
            get { return _dateTime; }
            // Changing DateTime does not update DateTimeDisplay, so callers must keep the two in
            // step.
            set {
                _dateTime = value;
                OnPropertyChanged("DateTime");
            }
        }

        /// <summary>
        /// 表示用日時
        /// </summary>
        public String DateTimeDisplay {
            get { return _dateTimeDisplay; }
            set {
                _dateTimeDisplay = value;
                OnPropertyChanged("DateTimeDisplay");
            }
        }

        /// <summary>
        /// 機器イベント名
        /// </summary>
        public String EventName {
            get { return _eventName; }
            set {
                _eventName = value;
                OnPropertyChanged("EventName");
            }
        }
        /// <summary>
        /// 発生元名
        /// </summary>
        public String SourceName {
            get { return _srcName; }
            set {
                _srcName = value;
                OnPropertyChanged("SourceName");
            }
        }

        /// <summary>
        /// カメラ名
        /// </summary>
        public String CameraName {
            get { return _cameraName; }
            set {
                _cameraName = value;
                OnPropertyChanged("CameraName");
            }
        }

        /// <summary>
        /// アイコン表示フラグ
        /// </summary>
        public bool IconVisible {
            get { return _iconVisible; }
            set {
                _iconVisible = value;
                OnPropertyChanged("IconVisible");
            }
        }

        /// <summary>
        /// 機器ID
        /// </summary>
        public int EquipmentID { get; set; }

        /// <summary>
        /// カメラID
        /// </summary>
        public int CameraID { get; set; }

        /// <summary>
        /// 履歴SEQ
        /// </summary>
        public int LogSeq {
            get { return _logSeq; }
            set {
                _logSeq = value;
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorListViewItemViewModel(AsDateTime asDateTime, DateTime dateTime,
                                          string dateTimeDisplay, string eventName, string srcName,
                                          string camName, int eqID, int camID, int logSeq,
                                          bool iconVisible = false) {
            // Assigns fields rather than properties, so construction raises no PropertyChanged. In
            // the argument list, eventName comes before srcName, which is not the order of the
            // fields.
            _dateTime = dateTime;
            _dateTimeDisplay = dateTimeDisplay;
            _srcName = srcName;
            _cameraName = camName;
            _eventName = eventName;
            // When the caller omits the optional iconVisible argument, the icon starts hidden as
            // false.
            _iconVisible = iconVisible;
            _asDateTime = asDateTime;
            EquipmentID = eqID;
            CameraID = camID;
            _logSeq = logSeq;
        }
        #endregion

        /// <summary>
        /// 値変更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 値変更
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null) {
            // Nothing is raised when no handler is attached. Each setter passes its own property
            // name.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
