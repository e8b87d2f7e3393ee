/*
 * Represents a row of the controller group list. GroupID, DispGroupNum, GroupName and IsNotEdit
 * raise PropertyChanged when set. GroupNum and GroupData are plain properties, so bound views do
 * not see them change.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel {
    /// <summary>
    /// ControllerGroupListViewModel
    /// </summary>
    public class ControllerGroupListViewModel : INotifyPropertyChanged {
        #region Private Members

        private int _groupID;
        /// <summary>
        /// The text fields start as empty strings rather than null.
        /// </summary>
        private string _dispGroupNum = string.Empty;
        private string _groupName = string.Empty;
        private bool _isNotEdit;

        #endregion

        #region property

        /// <summary>
        /// グループID
        /// </summary>
        public int GroupID {
            get { return _groupID; }
            // The notifying setters raise PropertyChanged on every assignment, even when the value
            // is unchanged.
            set {
                _groupID = value;
                OnPropertyChanged("GroupID");
            }
        }

        /// <summary>
        /// グループ番号
        /// </summary>
        public int GroupNum { get; set; }

        /// <summary>
        /// グループ番号
        /// </summary>
        public string DispGroupNum {
            // This display text is held apart from the numeric GroupNum, and setting one does not
            // update the other, so callers assign both.
            get { return _dispGroupNum; }
            set {
                _dispGroupNum = value;
                OnPropertyChanged("DispGroupNum");
            }
        }

        /// <summary>
        /// グループ名
        /// </summary>
        public string GroupName {
            get { return _groupName; }
            set {
                _groupName = value;
                OnPropertyChanged("GroupName");
            }
        }

        /// <summary>
        /// グループデータ
        /// </summary>
        public ControllerGroupNumberSettingModel GroupData { get; set; }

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
        /// ControllerGroupListViewModelコンストラクタ
        /// </summary>
        public ControllerGroupListViewModel() {
            // Writes the field directly, so construction raises no PropertyChanged.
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
            // Nothing is raised without a handler, and every caller passes the property name
            // explicitly.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }        
}
