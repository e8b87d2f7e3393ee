/*
 * Defines two view models for camera selection. CameraSettingViewModel is a flat row of camera
 * values whose setters each raise PropertyChanged, with a fixed list of display-message choices.
 * CheckTreeViewItemViewModel is a checkable tree item whose IsChecked spreads up through
 * ParentItem and down through Children. It uses an IsEdit guard so that a child updating its
 * parent does not overwrite its siblings. It raises CheckChanged only when its own value actually
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel {
    /// <summary>
    /// CameraSettingViewModel
    /// </summary>
    public class CameraSettingViewModel :INotifyPropertyChanged {
        #region Private Members

        /// <summary>
        /// The text fields start as empty strings, so bindings do not read null until a caller
        /// assigns one.
        /// </summary>
        private string _ipAddress = "";
        private string _cameraModel = "";
        private string _cameraTitle = "";
        private string _displayMessage = "";

        private bool _isChecked;
        private List<string> _displayMessageFlags;
        /// <summary>
        /// Holds the selected entry of DisplayMessageFlags. It starts null, matching none of the
        /// three choices until it is set.
        /// </summary>
        private string _displayMessageFlag;

        #endregion

        #region constructor

        /// <summary>
        /// The choices are fixed here, in this order. Because the list is a plain List, changing
        /// its contents later raises nothing; only replacing it through the setter notifies.
        /// </summary>
        public CameraSettingViewModel() {
            _displayMessageFlags = new List<string>();
            _displayMessageFlags.Add("On");
            _displayMessageFlags.Add("Off");
            _displayMessageFlags.Add("--");
        }

        #endregion

        #region property

        /// <summary>
        /// Checkプロパティ
        /// </summary>
        public bool IsChecked {
            get {
                return _isChecked;
            }
            set {
                _isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// IPAddressプロパティ
        /// </summary>
        public string IPAddress {
            get {
                return _ipAddress;
            }
            set {
                _ipAddress = value;
                OnPropertyChanged("IPAddress");
            }
        }

        /// <summary>
        /// カメラモデル名
        /// </summary>
        public string CameraModel {
            get {
                return _cameraModel;
            }
            set {
                _cameraModel = value;
                OnPropertyChanged("CameraModel");
            }
        }

        /// <summary>
        /// カメラタイトル
        /// </summary>
        public string CameraTitle {
            get {
                return _cameraTitle;
            }
            set {
                _cameraTitle = value;
                OnPropertyChanged("CameraTitle");
            }
        }

        /// <summary>
        /// 表示メッセージON,OFFのコレクション
        /// </summary>
        public List<string> DisplayMessageFlags {
            get {
                return _displayMessageFlags;
            }
            set {
                _displayMessageFlags = value;
                OnPropertyChanged("DisplayMessageFlags");
            }
        }

        /// <summary>
        /// 表示メッセージON,OFFのタグ
        /// </summary>
        public string DisplayMessageFlag {
            get {
                return _displayMessageFlag;
            }
            set {
                _displayMessageFlag = value;
                OnPropertyChanged("DisplayMessageFlag");
            }
        }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string DisplayMessage {
            get {
                return _displayMessage;
            }
            set {
                _displayMessage = value;
                OnPropertyChanged("DisplayMessage");
            }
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
            // Nothing is raised when no handler is attached. Every setter passes its property name
            // explicitly.
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }

    #region CheckTreeViewItemViewModel

    /// <summary>
    /// TreeViewCheckItemViewModel
    /// </summary>
    public class CheckTreeViewItemViewModel : TreeViewItemViewModel {
        #region Private Members

        private bool _isChecked;
        private CheckTreeViewItemViewModel _parentItem;
        private List<CheckTreeViewItemViewModel> _children = new List<CheckTreeViewItemViewModel>();

        #endregion

        #region event

        /// <summary>
        /// The custom accessors keep handlers in the private CheckChangeEvent delegate, so the
        /// setter can test it for null and invoke it directly.
        /// </summary>
        public event System.Windows.RoutedEventHandler 	CheckChanged
        {
            add { CheckChangeEvent += value; }
            remove { CheckChangeEvent -= value; }
        }

        private System.Windows.RoutedEventHandler CheckChangeEvent;

        #endregion

        #region property

        /// <summary>
        /// チェック状態
        /// </summary>
        public bool IsChecked {
            get {
                return _isChecked;
            }
            set {
                // CheckChanged fires only on a real change, and before parents and children are
                // updated. A handler therefore sees this item's new value but its relatives' old
                // state. The rest of the setter runs even when the value is unchanged.
                if (_isChecked != value) {
                    _isChecked = value;
                    if (CheckChangeEvent != null) {
                        CheckChangeEvent(this, new System.Windows.RoutedEventArgs());
                    }
                }
                if (_parentItem != null) {
                    if (_isChecked) {
                        SetParentCheckState(true);
                    }
                    else {
                        // The scan includes this item, which already holds false. The parent is
                        // cleared only when nothing in its Children list is checked.
                        Boolean check = false;
                        foreach(CheckTreeViewItemViewModel item in _parentItem.Children) {
                            if(item.IsChecked == true) {
                                check = true;
                            }
                        }
                        if (check == false) {
                            SetParentCheckState(false);
                        }
                    }
                }
                // Skipped while a child updates this item through SetParentCheckState, so one
                // child's change does not spread to its siblings.
                if (!IsEdit) {
                    foreach (CheckTreeViewItemViewModel child in _children) {
                        child.IsChecked = value;
                    }
                }

                OnPropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// 親要素
        /// </summary>
        public CheckTreeViewItemViewModel ParentItem {
            get {
                return _parentItem;
            }
            // Adding an item to Children does not set this link; the caller must set both sides.
            // IsChecked reaches a parent only through this property.
            set {
                _parentItem = value;
            }
        }

        /// <summary>
        /// 子要素
        /// </summary>
        public List<CheckTreeViewItemViewModel> Children {
            // Returns a fixed list reference whose contents callers can change. A check is pushed
            // to whatever items the list holds at the moment of assignment.
            get {
                return _children;
            }
        }

        private bool IsEdit { get; set; }
        #endregion




        #region constructor

        public CheckTreeViewItemViewModel() {

        }
        #endregion

        #region private mehtod

        /// <summary>
        /// Example: checking child A of P sets P here with IsEdit true, so P becomes checked while
        /// sibling B keeps its value. IsEdit is reset afterwards so that a direct change to P
        /// cascades again.
        /// </summary>
        private void SetParentCheckState(Boolean isChecked) {
            _parentItem.IsEdit = true;
            _parentItem.IsChecked = isChecked;
            _parentItem.IsEdit = false;
        }
        #endregion
    }
    #endregion
}
