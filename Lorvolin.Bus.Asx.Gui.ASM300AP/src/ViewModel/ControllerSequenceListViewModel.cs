/*
 * Represents a row of the controller sequence list, built the same way as the group row.
 * SequenceID, DispSequenceNum, SequenceName and IsNotEdit notify on every set. SequenceNum and
 * SequenceData are plain properties that bound views do not observe.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel {

    /// <summary>
    /// ControllerSequenceListViewModel
    /// </summary>
    public class ControllerSequenceListViewModel : INotifyPropertyChanged {
        #region Private Members

        private int _sequenceID;
        /// <summary>
        /// The string fields start empty rather than null, so a new row shows blank text.
        /// </summary>
        private string _dispSequenceNum = string.Empty;
        private string _sequenceName = string.Empty;
        private bool _isNotEdit;

        #endregion

        #region property

        /// <summary>
        /// シーケンスID
        /// </summary>
        public int SequenceID {
            get {
                return _sequenceID;
            }
            // There is no equality check, so assigning the current ID still raises
            // PropertyChanged.
            set {
                _sequenceID = value;
                OnPropertyChanged("SequenceID");
            }
        }

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public int SequenceNum { get; set; }

        /// <summary>
        /// シーケンス番号
        /// </summary>
        public string DispSequenceNum {
            // The display text is held apart from the numeric SequenceNum, and neither one updates
            // the other.
            get { return _dispSequenceNum; }
            set {
                _dispSequenceNum = value;
                OnPropertyChanged("DispSequenceNum");
            }
        }

        /// <summary>
        /// シーケンス名
        /// </summary>
        public string SequenceName {
            get { return _sequenceName; }
            set {
                _sequenceName = value;
                OnPropertyChanged("SequenceName");
            }
        }

        /// <summary>
        /// シーケンスデータ
        /// </summary>
        public ControllerSequenceNumberSettingModel SequenceData { get; set; }

        /// <summary>
        /// 編集フラグ
        /// </summary>
        public bool IsNotEdit {
            get { return _isNotEdit; }
            set {
                _isNotEdit = value;
                OnPropertyChanged("IsNotEdit");
            }
        }

        #endregion

        #region constructor

        /// <summary>
        /// ControllerSequenceListViewModelコンストラクタ
        /// </summary>
        public ControllerSequenceListViewModel() {
            // Written to the field, so no notification fires while the row is constructed.
            _isNotEdit = false;
        }

        #endregion

        #region event

        /// <summary>
        /// 値変更通知
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region protected method

        /// <summary>
        /// 値変更
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged([CallerMemberName]string propertyName = null) {
            // Skipped when no handler is attached. Callers always supply the property name
            // themselves.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
