/*
 * Wraps an equipment tree node for the advanced settings tree, adding a check box whose state
 * spreads to parents and children, a way to hide children without losing them, and
 * secure-connection settings. Checking a node checks every ancestor. Unchecking it clears the
 * parent only when no sibling is still checked. Either way, a direct assignment then pushes the
 * value down through all descendants. SetParentCheckState raises the parent's IsEdit around its
 * write, so the parent updates upward but leaves its other children alone. GetCopy rebuilds the
 * whole subtree, visible and hidden children alike, and links each copied child to its new parent.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.ObjectModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel {
    /// <summary>
    /// TreeView用のViewModel
    /// </summary>
    public class AdvancedSettingTreeNodeViewModel : EquipmentSettingTreeNodeViewModel {
        #region private member
        /// <summary>
        /// Used only by the IsChecked propagation. No constructor sets it, so a node is a root
        /// until Parent is assigned, as GetCopy does for copied children. It is separate from the
        /// base class's Parent.
        /// </summary>
        private AdvancedSettingTreeNodeViewModel _parent;
        /// <summary>
        /// Visible children returned by Nodes. This list is separate from the base class's child
        /// collection, so the constructor's baseViewModel.Nodes does not show up here and Nodes
        /// starts empty.
        /// </summary>
        ObservableCollection<AdvancedSettingTreeNodeViewModel> _srcNodes = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();
        /// <summary>
        /// Holds the children while IsChildVisible is false, so Nodes shows an empty list without
        /// losing them.
        /// </summary>
        ObservableCollection<AdvancedSettingTreeNodeViewModel> _dummyNodes = new ObservableCollection<AdvancedSettingTreeNodeViewModel>();
        private AdvancedSettingViewModel _vm;
        /// <summary>
        /// Starts false in every constructor, because the base constructors write the data model's
        /// own IsChecked rather than this field.
        /// </summary>
        private bool _isChecked;
        private bool _isChildVisible = true;
        #endregion

        #region property

        /// <summary>
        /// 親要素
        /// </summary>
        public AdvancedSettingTreeNodeViewModel Parent {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// 子要素
        /// </summary>
        public ObservableCollection<AdvancedSettingTreeNodeViewModel> Nodes {
            get { return _srcNodes; }
            set {
                _srcNodes = value;
                OnPropertyChanged("Nodes");
            }
        }

        /// <summary>
        /// 詳細設定ViewModel
        /// </summary>
        public AdvancedSettingViewModel AdvancedViewModel {
            get { return _vm; }
            set {
                _vm = value;
                OnPropertyChanged("AdvancedViewModel");
            }
        }

        /// <summary>
        /// チェック状態
        /// </summary>
        public Boolean IsChecked {
            get {
                return _isChecked;
            }
            set {
                // There is no equality check, so assigning the current value still walks parents
                // and children and raises the notification.
                _isChecked = value;
                
                //親チェック
                if (_parent != null) {
                    // Example: parent P has children A and B, with only A checked. Unchecking A
                    // scans P.Nodes, finds nothing checked (A already holds false) and clears P.
                    // Had B been checked, P would stay checked. P's own setter repeats this one
                    // level up.
                    if (_isChecked) {
                        SetParentCheckState(true);
                    }
                    else {
                        Boolean check = false;
                        foreach (AdvancedSettingTreeNodeViewModel item in _parent.Nodes) {
                            if (item.IsChecked == true) {
                                check = true;
                            }
                        }
                        if (check == false) {
                            SetParentCheckState(false);
                        }
                    }
                }

                //子チェック
                if (!IsEdit) {
                    // IsEdit is true only while a child updates this node through
                    // SetParentCheckState, and skipping here stops that change from overwriting
                    // the siblings. A direct assignment cascades to every descendant.
                    foreach (AdvancedSettingTreeNodeViewModel child in _srcNodes) {
                        child.IsChecked = value;
                    }
                }
                OnPropertyChanged("IsChecked");
            }
        }
        
        /// <summary>
        /// 配下に存在するか
        /// </summary>
        public bool IsChildVisible {
            get {
                return _isChildVisible;
            }
            set {
                // Acts only on a change and raises no PropertyChanged of its own; views see it
                // through the collection events of Nodes. Children added to Nodes while the node
                // is hidden end up in front of the restored ones.
                if (_isChildVisible != value) {
                    _isChildVisible = value;
                    if (_isChildVisible == false) {
                        //子ノード移し替え
                        foreach (AdvancedSettingTreeNodeViewModel child in _srcNodes) {
                            _dummyNodes.Add(child);
                        }
                        _srcNodes.Clear();
                    }
                    else {
                        foreach (AdvancedSettingTreeNodeViewModel dummy in _dummyNodes) {
                            _srcNodes.Add(dummy);
                        }
                        _dummyNodes.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// チェック状態の編集中フラグ
        /// </summary>
        private bool IsEdit { get; set;}
        #endregion

        #region SettingWindow用

        /// <summary>
        /// カメラのセキュア通信有効判断情報
        /// </summary>
        /// <returns>カメラのセキュア通信有効判断情報</returns>
        /// <remarks>true:カメラがセキュア通信有効化;false:カメラがセキュア通信無効化</remarks>
        public bool IsSecureActivate { get; set; }
        /// <summary>
        /// セキュア通信情報
        /// </summary>
        /// <returns>セキュア通信情報</returns>
        /// <remarks>true:セキュア通信;false:非セキュア通信</remarks>
        public bool IsSecure { get; set; }

        /// <summary>
        /// セキュアポート番号
        /// </summary>
        public int securePort { get; set; }
        #endregion
        #region constructor
        /// <summary>
        /// The base constructor copies the display values and data model fields, and NodeID and
        /// IsDBRegistered (from IsRegistered) are copied here. Secure settings start off, with port
        /// 443.
        /// </summary>
        public AdvancedSettingTreeNodeViewModel(EquipmentSettingTreeNodeViewModel baseViewModel) :
            base(baseViewModel.Icon, baseViewModel.IconSelected, baseViewModel.Text, baseViewModel.IsRegisted, baseViewModel.Nodes, baseViewModel, baseViewModel.EquipmentType, baseViewModel.CamModel, baseViewModel.SetDataDic) {
            NodeID = baseViewModel.NodeID;
            IsDBRegistered = baseViewModel.IsRegistered;
            IsSecureActivate =false;
            IsSecure = false;
            securePort = 443;
        }
        public AdvancedSettingTreeNodeViewModel(EquipmentSettingDataModel eqSettingInfo)
            : base(eqSettingInfo) {
            // Activation follows the license count: a TotalLicenses of 3 gives true, while 0 or
            // less gives false. Without SecureInfoData the usual defaults apply.
            if (eqSettingInfo.SecureInfoData != null) {
                if (eqSettingInfo.SecureInfoData.TotalLicenses > 0) {
                    IsSecureActivate = true;
                }
                else {
                    IsSecureActivate = false;
                }
                IsSecure = eqSettingInfo.SecureInfoData.SecConnectionBool;
                securePort = eqSettingInfo.SecureInfoData.SecHttpsPort;
            }
            else {
                IsSecureActivate = false;
                IsSecure = false;
                securePort = 443;
            }
        }

        /// <summary>
        /// GetCopy uses this constructor and fills every other value through its object
        /// initializer.
        /// </summary>
        public AdvancedSettingTreeNodeViewModel()
        {
            IsSecureActivate = false;
            IsSecure = false;
            securePort = 443;
        }
        #endregion

        #region public method
        /// <summary>
        /// オブジェクトのディープコピーします。
        /// </summary>
        /// <returns></returns>
        public AdvancedSettingTreeNodeViewModel GetCopy() {
            // The initializer runs the setters on a node that has no Parent and no children yet.
            // IsChecked therefore only stores the value and IsChildVisible moves nothing, and
            // children added afterwards keep a hidden subtree hidden. AdvancedViewModel, CamModel
            // and EquipmentInfo are cloned, while SetDataDic and Cgis share the source's
            // dictionaries.
            AdvancedSettingTreeNodeViewModel copyObj = new AdvancedSettingTreeNodeViewModel() {
                Icon = base.Icon,
                IconSelected = base.IconSelected,
                Text = base.Text,
                IsRegisted = base.IsRegisted,
                AdvancedViewModel = (AdvancedViewModel != null) ? AdvancedViewModel.GetCopy() : null,
                BtnSyncSetting = base.BtnSyncSetting,
                CameraName = base.CameraName,
                CamModel = (CamModel != null) ? CamModel.Clone() as CameraModel : null,
                ChkSyncTime = base.ChkSyncTime,
                Cipher = base.Cipher,
                DefaultIPFlg = base.DefaultIPFlg,
                DeviceData = base.DeviceData,
                DicChMicModel = base.DicChMicModel,
                DicMicChannelCh = base.DicMicChannelCh,
                EquipmentInfo = (base.EquipmentInfo != null) ? base.EquipmentInfo.Clone() as EquipmentModel : null,
                EquipmentType = base.EquipmentType,
                ErrorColor = base.ErrorColor,
                FtpPort = base.FtpPort,
                HttpPort = base.HttpPort,
                InterNetMode = base.InterNetMode,
                SslFlag = base.SslFlag,
                IpAddress = base.IpAddress,
                IsChecked = IsChecked,
                IsChildVisible = this.IsChildVisible,
                IsSelected = base.IsSelected,
                MacAddress = base.MacAddress,
                MaxCh = base.MaxCh,
                ModelName = base.ModelName,
                No = base.No,
                NoUserRegist = base.NoUserRegist,
                OffLineFlag = base.OffLineFlag,
                Password = base.Password,
                PcMORInfoList = base.PcMORInfoList,
                ProxyFlag = base.ProxyFlag,
                RecorderInfo = base.RecorderInfo,
                Result = base.Result,
                SchView = base.SchView,
                SerialNo = base.SerialNo,
                SetDataList = base.SetDataList,
                Ssl = base.Ssl,
                TimeSync = base.TimeSync,
                TimeSyncSettingInfo = base.TimeSyncSettingInfo,
                UserName = base.UserName,
                Version = base.Version,
                SetDataDic = this.SetDataDic,
                Cgis = this.Cgis,
                ParentNodeID = base.ParentNodeID,
                NodeID = base.NodeID,
                IsDBRegistered = base.IsDBRegistered,
                SecureInfoData = base.SecureInfoData,
                CipherInfoData = base.CipherInfoData,
                IsSecureActivate = this.IsSecureActivate,
                IsSecure = this.IsSecure,
                securePort = this.securePort,
            };

            // Each child is copied recursively before it gets Parent. Because of that order, the
            // child's own IsChecked assignment in its GetCopy never reaches the new parent.
            foreach (AdvancedSettingTreeNodeViewModel asViewModel in this._srcNodes) {
                AdvancedSettingTreeNodeViewModel copyTreeNode = asViewModel.GetCopy();
                copyTreeNode.Parent = copyObj;
                copyObj._srcNodes.Add(copyTreeNode);
            }
            // Hidden children go into the copy's hidden list, which preserves the source's
            // visibility state and child order.
            foreach (AdvancedSettingTreeNodeViewModel asViewModel in this._dummyNodes) {
                AdvancedSettingTreeNodeViewModel copyTreeNode = asViewModel.GetCopy();
                copyTreeNode.Parent = copyObj;
                copyObj._dummyNodes.Add(copyTreeNode);
            }
            // This method hides the base GetCopy instead of overriding it. A call through an
            // EquipmentSettingTreeNodeViewModel reference therefore makes a base-class copy
            // without these fields.
            return copyObj;
        }
        #endregion
        #region private mehtod

        /// <summary>
        /// Example: checking child A of P sets P through here with IsEdit true, so P becomes
        /// checked but its other children keep their values. IsEdit is cleared right after so that
        /// a later direct change to P cascades again.
        /// </summary>
        private void SetParentCheckState(Boolean isChecked) {
            _parent.IsEdit = true;
            _parent.IsChecked = isChecked;
            _parent.IsEdit = false;
        }
        #endregion
    }
}
