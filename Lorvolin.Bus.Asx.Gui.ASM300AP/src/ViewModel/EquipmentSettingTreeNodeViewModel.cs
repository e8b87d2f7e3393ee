/*
 * Adds tree-node state to an equipment setting data model. It holds a parent link, an observable
 * child collection, selection and display flags, and the dictionaries and IDs that tie a node to
 * stored settings. The three value-taking constructors take icons plus a full data model, icons
 * alone, or a data model alone, and each fills a different subset of values. GetCopy rebuilds a
 * node and its whole subtree, cloning the camera and equipment models and linking copied children
 * to their new parent. Text, IsRegisted, IsSet, IsSelected and Nodes notify only on change, while
 * the other properties notify on every set or not at all.
 */
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.ViewModel {
    /// <summary>
    /// TreeView用のViewModel
    /// </summary>
    public class EquipmentSettingTreeNodeViewModel :EquipmentSettingDataModel {
        #region private members
        /// <summary>
        /// Set by callers and by GetCopy for copied children. No constructor sets it, so a new node
        /// is a root.
        /// </summary>
        private EquipmentSettingTreeNodeViewModel _parent;
        /// <summary>
        /// The two icon-taking constructors store the caller's collection itself, so later changes
        /// to that collection appear here. The other constructors keep a new empty collection.
        /// </summary>
        ObservableCollection<EquipmentSettingTreeNodeViewModel> _srcNodes = new ObservableCollection<EquipmentSettingTreeNodeViewModel>();
        private Brush _iconSelected;
        private String _text ="";
        private Boolean _isRegisted;
        private Boolean _isSet;
        private Boolean _isSelected;
        private EquipmentSettingType _equipmentType;
        /// <summary>
        /// Set by the two icon-taking constructors and by GetCopy. The data-model constructor
        /// leaves it null.
        /// </summary>
        private Logic.DataModel.OperationDataModel.CameraModel _camModel;
        /// <summary>
        /// GetCopy hands these same dictionary instances to the copy, so an edit made through
        /// either node affects both.
        /// </summary>
        private Dictionary<String, Dictionary<String, String>> _cgis;
        private Dictionary<String, String> _setDataDic;
        private int _parentNodeId;
        private int _nodeId;
        private Boolean _isDBRegistered;
        /// <summary>
        /// Starts as Visibility.Visible, the enum's default value.
        /// </summary>
        private Visibility _visibility;
        private bool _isExpanded;
        #endregion

        #region property

        /// <summary>
        /// 親要素
        /// </summary>
        public EquipmentSettingTreeNodeViewModel Parent {
            get { return _parent; }
            set { _parent = value; }
        }

        /// <summary>
        /// 子要素
        /// </summary>
        public ObservableCollection<EquipmentSettingTreeNodeViewModel> Nodes {
            get { return _srcNodes; }
            set {
                // Replacing the collection notifies only when it is a different instance. Changes
                // inside the same collection are reported by the collection itself.
                if (value != _srcNodes) {
                    _srcNodes = value;
                    OnPropertyChanged("Nodes");
                }
            }
        }

        /// <summary>
        /// 選択状態のツリーアイコン表示プロパティ
        /// </summary>
        public Brush IconSelected {
            get { return _iconSelected; }
            set {
                _iconSelected = value;
                OnPropertyChanged("IconSelected");
            }
        }

        /// <summary>
        /// 表示テキスト
        /// </summary>
        public String Text {
            get { return _text; }
            set {
                // Compares before writing, so assigning the same text raises nothing. IsRegisted,
                // IsSet and IsSelected follow the same pattern.
                if (value != _text) {
                    _text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        /// <summary>
        /// 登録状態
        /// </summary>
        public Boolean IsRegisted {
            get { return _isRegisted; }
            set {
                if (value != _isRegisted) {
                    _isRegisted = value;
                    OnPropertyChanged("IsRegisted");
                }
            }
        }

        /// <summary>
        /// 設定状態
        /// </summary>
        public Boolean IsSet {
            get { return _isSet; }
            set {
                if (value != _isSet) {
                    _isSet = value;
                    OnPropertyChanged("IsSet");
                }
            }
        }

        /// <summary>
        /// 選択状態
        /// </summary>
        public Boolean IsSelected {
            get { return _isSelected; }
            set {
                if (_isSelected != value) {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                }
            }
        }
        
        public Logic.DataModel.OperationDataModel.CameraModel CamModel {
            get { return _camModel; }
            set {
                // Updates without raising PropertyChanged, so views bound to CamModel do not
                // refresh when it is replaced.
                if (value != _camModel) {
                    _camModel = value;
                }
            }
        }

        public Dictionary<String, Dictionary<String, String>> Cgis {
            get { return _cgis; }
            set { _cgis = value; }
        }

        public Dictionary<String, String> SetDataDic {
            get { return _setDataDic; }
            set { _setDataDic = value; }
        }

        /// <summary>
        /// 親ノードID
        /// </summary>
        public int ParentNodeID {
            // These IDs raise no notification. GetCopy carries ParentNodeID and NodeID over
            // unchanged, so a copy keeps its source's IDs.
            get { return _parentNodeId; }
            set { _parentNodeId = value; }
        }

        /// <summary>
        /// ノードID
        /// </summary>
        public int NodeID {
            get { return _nodeId; }
            set { _nodeId = value; }
        }

        /// <summary>
        /// DB登録状態
        /// </summary>
        public Boolean IsDBRegistered {
            get { return _isDBRegistered; }
            set { _isDBRegistered = value; }
        }
        /// <summary>
        /// 表示プロパティ
        /// </summary>
        public Visibility Visibility { 
            get { return _visibility; }
            // Unlike the guarded setters above, Visibility and IsExpanded notify on every
            // assignment.
            set {
                _visibility = value;
                OnPropertyChanged("Visibility");
            }
        }

        /// <summary>
        /// IsExpanded表示プロパティ
        /// </summary>
        public bool IsExpanded {
            get { return _isExpanded; }
            set {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="icon"></param>
        /// <param name="iconSelected"></param>
        /// <param name="text"></param>
        /// <param name="isRegisted"></param>
        /// <param name="nodes"></param>
        /// <param name="eqSettingInfo"></param>
        /// <param name="equipmentType"></param>
        /// <param name="camModel"></param>
        public EquipmentSettingTreeNodeViewModel(Brush icon, Brush iconSelected,
                                                 string text, bool isRegisted, ObservableCollection<EquipmentSettingTreeNodeViewModel> nodes,
                                                 EquipmentSettingDataModel eqSettingInfo, EquipmentSettingType equipmentType, CameraModel camModel,
                                                 Dictionary<String, String> setDataDic) {
            // Icon comes from the base class, while the other display values go straight to
            // fields, so no notifications fire here. EquipmentInfo and RecorderInfo are cloned
            // when present; the remaining data model values are assigned without a Clone call.
            Icon = icon;
            _iconSelected = iconSelected;
            _text = text;
            _isRegisted = isRegisted;
            // A null nodes argument leaves Nodes null, but GetCopy's child loop needs a non-null
            // collection.
            _srcNodes = nodes;
            // The equipmentType argument is kept in this field, apart from base.EquipmentType,
            // which is taken from eqSettingInfo below.
            _equipmentType = equipmentType;
            _camModel = camModel;
            _setDataDic = setDataDic;
            base.BtnSyncSetting = eqSettingInfo.BtnSyncSetting;
            base.CameraName = eqSettingInfo.CameraName;
            base.ChkSyncTime = eqSettingInfo.ChkSyncTime;
            base.DefaultIPFlg = eqSettingInfo.DefaultIPFlg;
            base.DeviceData = eqSettingInfo.DeviceData;
            base.DicChMicModel = eqSettingInfo.DicChMicModel;
            base.DicMicChannelCh = eqSettingInfo.DicMicChannelCh;
            base.EquipmentInfo = eqSettingInfo.EquipmentInfo != null ? eqSettingInfo.EquipmentInfo.Clone() as EquipmentModel : null;
            base.EquipmentType = eqSettingInfo.EquipmentType;
            base.ErrorColor = eqSettingInfo.ErrorColor;
            base.FtpPort = eqSettingInfo.FtpPort;
            base.HttpPort = eqSettingInfo.HttpPort;
            base.InterNetMode = eqSettingInfo.InterNetMode;
            base.SslFlag = eqSettingInfo.SslFlag;
            base.IpAddress = eqSettingInfo.IpAddress;
            base.IsChecked = eqSettingInfo.IsChecked;
            base.MacAddress = eqSettingInfo.MacAddress;
            base.MaxCh = eqSettingInfo.MaxCh;
            base.ModelName = eqSettingInfo.ModelName;
            base.No = eqSettingInfo.No;
            base.NoUserRegist = eqSettingInfo.NoUserRegist;
            base.OffLineFlag = eqSettingInfo.OffLineFlag;
            base.Password = eqSettingInfo.Password;
            base.PcMORInfoList = eqSettingInfo.PcMORInfoList;
            base.ProxyFlag = eqSettingInfo.ProxyFlag;
            base.RecorderInfo = eqSettingInfo.RecorderInfo != null ? eqSettingInfo.RecorderInfo.Clone() as EquipmentModel : null;
            base.Result = eqSettingInfo.Result;
            base.SchView = eqSettingInfo.SchView;
            base.SerialNo = eqSettingInfo.SerialNo;
            base.SetDataList = eqSettingInfo.SetDataList;
            base.TimeSync = eqSettingInfo.TimeSync;
            base.TimeSyncSettingInfo = eqSettingInfo.TimeSyncSettingInfo;
            base.UserName = eqSettingInfo.UserName;
            base.Version = eqSettingInfo.Version;
            base.SecureInfoData = eqSettingInfo.SecureInfoData;
            base.CipherInfoData = eqSettingInfo.CipherInfoData;
        }
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="icon"></param>
        /// <param name="iconSelected"></param>
        /// <param name="text"></param>
        /// <param name="isRegisted"></param>
        public EquipmentSettingTreeNodeViewModel(Brush icon, Brush iconSelected,
                                                string text, bool isRegisted, ObservableCollection<EquipmentSettingTreeNodeViewModel> nodes,
                                                CameraModel camModel, EquipmentSettingType equipmentType,
                                                Dictionary<String, String> setDataDic) {
            // Sets only the display values and references, so every data model value and
            // IsDBRegistered keeps its default.
            Icon = icon;
            _iconSelected = iconSelected;
            _text = text;
            _isRegisted = isRegisted;
            _srcNodes = nodes;
            _camModel = camModel;
            _equipmentType = equipmentType;
            _setDataDic = setDataDic;
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="eqSettingInfo"></param>
        public EquipmentSettingTreeNodeViewModel(EquipmentSettingDataModel eqSettingInfo) {
            // Copies the data model without any display values. Unlike the first constructor,
            // RecorderInfo is assigned without cloning.
            base.BtnSyncSetting = eqSettingInfo.BtnSyncSetting;
            base.CameraName = eqSettingInfo.CameraName;
            base.ChkSyncTime = eqSettingInfo.ChkSyncTime;
            base.DefaultIPFlg = eqSettingInfo.DefaultIPFlg;
            base.DeviceData = eqSettingInfo.DeviceData;
            base.DicChMicModel = eqSettingInfo.DicChMicModel;
            base.DicMicChannelCh = eqSettingInfo.DicMicChannelCh;
            base.EquipmentInfo = eqSettingInfo.EquipmentInfo != null ? eqSettingInfo.EquipmentInfo.Clone() as EquipmentModel : null;
            base.EquipmentType = eqSettingInfo.EquipmentType;
            base.ErrorColor = eqSettingInfo.ErrorColor;
            base.FtpPort = eqSettingInfo.FtpPort;
            base.HttpPort = eqSettingInfo.HttpPort;
            base.InterNetMode = eqSettingInfo.InterNetMode;
            base.SslFlag = eqSettingInfo.SslFlag;
            base.IpAddress = eqSettingInfo.IpAddress;
            base.IsChecked = eqSettingInfo.IsChecked;
            base.MacAddress = eqSettingInfo.MacAddress;
            base.MaxCh = eqSettingInfo.MaxCh;
            base.ModelName = eqSettingInfo.ModelName;
            base.No = eqSettingInfo.No;
            base.NoUserRegist = eqSettingInfo.NoUserRegist;
            base.OffLineFlag = eqSettingInfo.OffLineFlag;
            base.Password = eqSettingInfo.Password;
            base.PcMORInfoList = eqSettingInfo.PcMORInfoList;
            base.ProxyFlag = eqSettingInfo.ProxyFlag;
            base.RecorderInfo = eqSettingInfo.RecorderInfo;
            base.Result = eqSettingInfo.Result;
            base.SchView = eqSettingInfo.SchView;
            base.SerialNo = eqSettingInfo.SerialNo;
            base.SetDataList = eqSettingInfo.SetDataList;
            base.TimeSync = eqSettingInfo.TimeSync;
            base.TimeSyncSettingInfo = eqSettingInfo.TimeSyncSettingInfo;
            base.UserName = eqSettingInfo.UserName;
            base.Version = eqSettingInfo.Version;
            base.SecureInfoData = eqSettingInfo.SecureInfoData;
            base.CipherInfoData = eqSettingInfo.CipherInfoData;
            // The source's IsRegistered becomes IsDBRegistered. The first constructor does not set
            // it, so it stays false there.
            IsDBRegistered = eqSettingInfo.IsRegistered;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public EquipmentSettingTreeNodeViewModel() {
        }

        #endregion

        #region public method

        /// <summary>
        /// オブジェクトのディープコピーします。
        /// </summary>
        /// <returns></returns>
        public EquipmentSettingTreeNodeViewModel GetCopy() {
            // The blank node is filled through the property setters. Parent, IsSet, Visibility and
            // IsExpanded are not carried over, so the top copy is a root with those values at
            // their defaults. CamModel and EquipmentInfo are cloned, while SetDataDic and Cgis are
            // shared with the source.
            EquipmentSettingTreeNodeViewModel copyObj = new EquipmentSettingTreeNodeViewModel() {
                Icon = base.Icon,
                IconSelected = IconSelected,
                Text = Text,
                IsRegisted = IsRegisted,
                IsSelected = IsSelected,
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
                IsChecked = base.IsChecked,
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
                _equipmentType = base.EquipmentType,
                _camModel = (CamModel != null) ? CamModel.Clone() as CameraModel : null,
                SetDataDic = SetDataDic,
                Cgis = this.Cgis,
                ParentNodeID = ParentNodeID,
                NodeID = NodeID,
                IsDBRegistered = IsDBRegistered,
                SecureInfoData = base.SecureInfoData,
                CipherInfoData = base.CipherInfoData,
            };

            // Recursion is depth-first: each child copies its own subtree before it is linked. For
            // example, a root with two children that each have one child yields five new nodes.
            // Only the copied children get Parent set.
            foreach (EquipmentSettingTreeNodeViewModel eqTreeNodeViewModel in this._srcNodes) {
                EquipmentSettingTreeNodeViewModel copyEQTreeNode = eqTreeNodeViewModel.GetCopy();
                copyEQTreeNode.Parent = copyObj;
                copyObj._srcNodes.Add(copyEQTreeNode);
            }
            return copyObj;
        }

        #endregion
    }
}
