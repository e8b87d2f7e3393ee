/*
 * Shows and saves the system display and decoding settings. Every value lives as an integer under
 * the "ASM300_Setting" registry section. The constructor fills the controls from the registry
 * through InitializeSetting and disables saving for non-admin users. SaveBtn_Click shows its
 * warnings and then, for most keys, reads the stored value, writes the control's value and
 * compares the two. It saves the section, raises a System settings notification, and raises a
 * RebootChild notification if any compared value changed. PcCheckBtn_Click runs hardware checks
 * and sets _diagnosisResult, which is only stored when Save is next pressed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using OperationDataModel = Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// Interaction logic for SystemInnerDrawing.xaml
    /// </summary>
    public partial class SystemInnerDrawing : Grid
    {
        /// <summary>
        /// ドローモード用 old変数
        /// </summary>
        private bool oldDrawMode;

        /// <summary>
        /// デコードモード診断結果
        /// </summary>
        private int _diagnosisResult;

        // 機能カテゴリタイプ定義
        private const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";

        /// <summary>
        /// SystemInnerDrawing
        /// </summary>
        public SystemInnerDrawing()
        {
            //Initialize
            InitializeComponent();
            // Must follow InitializeComponent, because InitializeSetting reads and writes the
            // named XAML controls, which are only created by that call.
            InitializeSetting();

            // The logged-on user's record is looked up by its sequence number and returned through
            // the ref parameter.
            OperationDataModel.UserDataModel _userInfo = null;
            var _err = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref _userInfo);

            // 管理者権限チェック
            if(_userInfo.AdminFlag != 1)
            {
                // Saving stays available only when AdminFlag is exactly 1; any other value
                // disables the button.
                this.SaveBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// Runs the admin gate first, then shows warnings that never stop the save, then writes
        /// each setting in turn, collecting in restartCheck whether any compared value differs from
        /// what was stored.
        /// </summary>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            // HierarchyMode and CameraSelectDisplay are written without a comparison, so changing
            // only those never sets this flag.
            var restartCheck = false;

            OperationDataModel.UserDataModel _userInfo = null;
            var _err = ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref _userInfo);

            // 管理者権限チェック
            if(_userInfo.AdminFlag == 0)
            {
                // A user whose AdminFlag is 0 gets the message and the method returns before any
                // registry key is written.
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK, MessageBoxOptions.None);
                return;
            }

            //drawModeRadiobutton
            if(this.RadioButtonCheck(this.radioDirect2D) == 1)
            {
                // oldDrawMode is true when GDI was the mode at load or at the last save, so this
                // notice appears only when switching from GDI to Direct2D; the save then
                // continues.
                if(this.oldDrawMode)
                {
                    MessageBox.Show(Properties.Resources.TAB_SET_0002_0002_001, Properties.Resources.COMMON_0005, MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK, MessageBoxOptions.None);
                }
            }

            // オプション機能「G729アクセラレータ」有りの場合
            if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.G729Accelerator))
            {
                // オプション、PCMOR機能使用状態チェック
                var settingFlg = false;

                // 魚眼画像表示モード
                var settingFunc = string.Empty;
                // The combo's SelectedValue is the int from the "Value" column set up in
                // SettingComboBoxResource; any mode other than Normal counts as an active feature.
                if((int)this.cmbFishEye.SelectedValue != (int)WebMediaControlDS.eFishEyeDecodeMode.Normal)
                {
                    // Builds one bulleted line per active feature from its on-screen label, so
                    // with fish-eye and smooth fast play both active the warning ends with two
                    // bullet lines.
                    settingFunc += "\n・" + this.txtFishEye.Text;
                    settingFlg = true;
                }

                // スムースFastPlay
                if(this.swBtnSmoothFastPlayMode.IsChecked == true)
                {
                    settingFunc += "\n・" + this.txtSmoothFastPlayMode.Text;
                    settingFlg = true;
                }

                // The equipment list is loaded only when at least one of the two features above is
                // active.
                if(settingFlg == true)
                {
                    // 全カメラ設定を取得する
                    System.Collections.ObjectModel.Collection<OperationDataModel.EquipmentModel> processEquipmentList = new System.Collections.ObjectModel.Collection<OperationDataModel.EquipmentModel>();
                    // Fills the collection with every device and its camera list; a non-zero
                    // return skips the camera check without any message.
                    var err = ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList(ref processEquipmentList);

                    if(err == 0)
                    {
                        // Lets the outer loop stop as soon as the inner loop finds a camera, so
                        // the warning is shown at most once per save.
                        var execFlg = false;

                        // 機器リストループ
                        foreach(var equipmentInfo in processEquipmentList)
                        {
                            // カメラリストループ
                            foreach(var cameraInfo in equipmentInfo.CameraList)
                            {
                                // PCMOR機能「使用する」場合
                                if(cameraInfo.Value.PCMOREnableFlag == true)
                                {
                                    // エラーメッセージ設定
                                    MessageBox.Show(
                                        SettingMessageResource.COM_MSG_WARNING_PCMOR_FUNCTION + settingFunc,
                                        Properties.Resources.COMMON_0009,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Exclamation,
                                        MessageBoxResult.OK);

                                    // The warning only informs; after the loops the save carries
                                    // on regardless.
                                    execFlg = true;
                                    break;
                                }
                            }

                            // break only leaves the inner loop, so this flag is needed to leave
                            // the device loop as well.
                            if(execFlg == true)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            // 変更前ハーフトーン情報を取得
            var halftoneOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Halftone");
            // The switch is mapped to 1 for on and 0 for off or unset, the same encoding
            // InitializeSetting reads back (0 off, any other value on).
            var halftoneNew = this.SwitchButtonCheck(this.swBtnHalftone);

            // ハーフトーン情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "Halftone", halftoneNew);

            // The old value must be read before the write above; reversing the order would make
            // the comparison always equal and hide the need to restart.
            if(halftoneOld != halftoneNew)
            {
                restartCheck = true;
            }

            // 変更前フルレンジ情報を取得
            var fullrangeOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Fullrange");
            var fullrangeNew = this.SwitchButtonCheck(this.swBtnFullrange);

            // フルレンジ情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "Fullrange", fullrangeNew);

            if(fullrangeOld != fullrangeNew)
            {
                restartCheck = true;
            }

            //drawMode変更前・変更の比較
            var drawmodeOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Drawmode");
            // Drawmode is stored as 1 for Direct2D and 0 for GDI, matching the branch in
            // InitializeSetting.
            var drawmodeNew = this.RadioButtonCheck(this.radioDirect2D);
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "Drawmode", drawmodeNew);

            if(drawmodeOld != drawmodeNew)
            {
                restartCheck = true;
            }

            // 変更前マイク音量情報を取得
            var micVolumeOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "MicVolume");
            // The stored value is the enum int held in the mic volume combo's "Value" column.
            var micVolumeNew = (int)this.cmbMicVolume.SelectedValue;

            // マイク音量情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                "ASM300_Setting", "MicVolume", micVolumeNew);

            if(micVolumeOld != micVolumeNew)
            {
                restartCheck = true;
            }

            // 変更前デコードモード情報を取得
            var decodeModeOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DecodeMode");
            // Stored as 1 when radio4K is checked and 0 otherwise.
            var decodeModeNew = this.RadioButtonCheck(this.radio4K);

            // デコードモード情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "DecodeMode", decodeModeNew);

            // 変更前診断結果情報を取得
            var diagnosisResultOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DiagnosisResult");

            // 診断結果情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "DiagnosisResult", this._diagnosisResult);

            // _diagnosisResult changes only on load or in PcCheckBtn_Click, so running the PC
            // check since the last save can require a restart even when the decode mode radio is
            // unchanged.
            if( (decodeModeOld != decodeModeNew) || (diagnosisResultOld != this._diagnosisResult) )
            {
                restartCheck = true;
            }

            // 階層モード情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "HierarchyMode", this.RadioButtonCheck(this.radioHierarchyTree));

            //変更前・変更後の比較
            var audioOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay");
            // Audio live play uses the same 0/1 switch encoding.
            var audioNew = this.SwitchButtonCheck(this.swBtnAudio);
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "AudioLivePlay", audioNew);

            if(audioOld != audioNew)
            {
                restartCheck = true;
            }


            // 変更前ローカル表示方法情報を取得
            var imageDisplayMethodOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageDisplayMethodSetting");
            // The int from the "Value" column of the local display method combo.
            var imageDisplayMethodNew = (int)this.cmbImageDisplayMethod.SelectedValue;

            // ローカル表示方法情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                "ASM300_Setting",
                "ImageDisplayMethodSetting",
                imageDisplayMethodNew);

            if(imageDisplayMethodOld != imageDisplayMethodNew)
            {
                restartCheck = true;
            }

            // 変更前スムースFastPlay情報を取得
            var smoothFastPlayModeold = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothFastPlay");
            // Smooth fast play is the same switch whose state decided the PCMOR warning earlier in
            // this method.
            var smoothFastPlayModeNew = this.SwitchButtonCheck(this.swBtnSmoothFastPlayMode);

            // スムースFastPlay情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "SmoothFastPlay", smoothFastPlayModeNew);

            if(smoothFastPlayModeold != smoothFastPlayModeNew)
            {
                restartCheck = true;
            }

            // FishEyeDecodeMode
            var fishEyeModeOld = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "FishEyeDecodeMode");
            // The fish-eye mode is the enum int from the fish-eye combo, the same value that the
            // warning check tested.
            var fishEyeModeNew = (int)this.cmbFishEye.SelectedValue;

            // FishEyeDecodeMode情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "FishEyeDecodeMode", fishEyeModeNew);

            // Reads SelectedValue again instead of using fishEyeModeNew; both come from the same
            // selection here.
            if(fishEyeModeOld != (int)this.cmbFishEye.SelectedValue)
            {
                restartCheck = true;
            }

            // スムースビューモード
            var smoothViewModeold = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothView");
            // Smooth view uses the same 0/1 switch encoding.
            var smoothViewModeNew = this.SwitchButtonCheck(this.swBtnSmoothView);

            // スムースビューモード情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "SmoothView", smoothViewModeNew);

            if(smoothViewModeold != smoothViewModeNew)
            {
                restartCheck = true;
            }

            // カメラ選択モード情報登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                "ASM300_Setting",
                "CameraSelectDisplay",
                this.RadioButtonCheck(this.radioSelectArea));

            // スナップショット保存情報登録
            var snapshotSaveMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageSave");
            // ImageSave is 1 when the original-image radio is checked; InitializeSetting treats 0
            // as the display-image choice.
            var snapshotSaveModeNew = this.RadioButtonCheck(this.radioOriginal);

            // スナップショット保存情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "ImageSave", snapshotSaveModeNew);

            if(snapshotSaveMode != snapshotSaveModeNew)
            {
                restartCheck = true;
            }

            // マルチ画面ビュー表示ストリーム区分情報
            var playStreamMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PlayStreamMode");
            // The enum int from the "Value" column of the multi-screen stream combo.
            var playStreamModeNew = (int)this.cmbMultiScreenPlayStream.SelectedValue;

            // マルチ画面ビュー表示ストリーム区分情報を登録
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "PlayStreamMode", playStreamModeNew);

            // Compared against the combo's current selection, which is the value just written.
            if(playStreamMode != (int)this.cmbMultiScreenPlayStream.SelectedValue)
            {
                restartCheck = true;
            }

            //save to registry and refresh main settings
            RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");
            // Updated after the save so that the Direct2D notice on the next save depends on what
            // was saved now: true means GDI is now stored.
            this.oldDrawMode = this.RadioButtonCheck(this.radioDirect2D) == 1 ? false : true;

            //update registry
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);

            // The restart notification comes after the general System notification, so listeners
            // get the new values before the reboot request.
            if(restartCheck)
            {
                //カーソル変更
                this.Cursor = System.Windows.Input.Cursors.Wait;

                // The wait cursor is set before this call and the arrow after it, so it covers
                // only the time spent inside this notification.
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.RebootChild);

                //カーソル変更
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        /// <summary>
        /// Runs four independent checks without stopping at the first failure, so the message lists
        /// every failing requirement. qsv is 0 only if all checks pass.
        /// </summary>
        private void PcCheckBtn_Click(object sender, RoutedEventArgs e)
        {
            var qsv = 0;
            // Starts as null; adding null to a string gives an empty string, so two failures
            // produce "\n" + first reason + "\n" + second reason.
            string failureReson = null;

            // OSバージョンのチェック
            if(ConstantManager.Instance.CheckOSVersion(
                    ConstantManager.Instance.GetAsString("QSVEnableVersion")) <= 0)
            {
                // A result of zero or below from the OS version check, against the configured
                // "QSVEnableVersion" value, counts as a failure.
                qsv = 1;
                failureReson = failureReson + "\n" + Properties.Resources.TAB_SET_0002_0002_004;
            }

            // OSがx64アーキテクチャ
            if(!Environment.Is64BitOperatingSystem)
            {
                qsv = 1;
                failureReson = failureReson + "\n" + Properties.Resources.TAB_SET_0002_0002_005;
            }

            // 物理メモリー量のチェック
            if(ConstantManager.Instance.CheckTotalVisibleMemorySize(
                    ConstantManager.Instance.GetAsString("EnhancedModeEnableMemory")) <= 0)
            {
                // The installed physical memory is checked against the configured
                // "EnhancedModeEnableMemory" value, and a result of zero or below counts as a
                // failure.
                qsv = 1;
                failureReson = failureReson + "\n" + Properties.Resources.TAB_SET_0002_0002_006;
            }

            // ビデオグラフィックス アダプタのチェック
            if(!DecodeSizeCalculation.CheckUseActiveXApiEnableQsv())
            {
                qsv = 1;
                failureReson = failureReson + "\n" + Properties.Resources.TAB_SET_0002_0002_007;
            }

            // Every check passed.
            if(qsv == 0)
            {
                MessageBox.Show(
                    Properties.Resources.TAB_SET_0002_0002_008,
                    Properties.Resources.TAB_SET_0002_0002_009,
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk,
                    MessageBoxResult.OK);
                // The result stays in the field until Save writes DiagnosisResult, so closing the
                // screen without saving discards it.
                this._diagnosisResult = (int)FW.CommonAS.eDiagnosisResult.DR_Invalid;
                radio4K.IsChecked = true;
                radioNormal.IsChecked = false;
                this.radio4K.IsEnabled = true;
                this.radioNormal.IsEnabled = true;
            }
            else
            {
                MessageBox.Show(
                    Properties.Resources.TAB_SET_0002_0002_010 + failureReson,
                    Properties.Resources.TAB_SET_0002_0002_009,
                    MessageBoxButton.OK,
                    MessageBoxImage.Asterisk,
                    MessageBoxResult.OK);
                // When a check fails, Normal is forced and both radios are locked, so the next
                // Save stores DecodeMode 0 along with DR_Disable.
                this._diagnosisResult = (int)FW.CommonAS.eDiagnosisResult.DR_Disable;
                radio4K.IsChecked = false;
                radioNormal.IsChecked = true;
                this.radio4K.IsEnabled = false;
                this.radioNormal.IsEnabled = false;
            }
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void InitializeSetting()
        {
            // ライセンスラインをチェックする
            switch(ConstantManager.Lineup)
            {
                // The 290 lineup hides six areas; their controls are still loaded from the
                // registry below and written back by Save.
                case ConstantManager.LineupValue.Lineup290 :// ライセンスラインが290の場合
                    SmoothFastPlayModeArea.Visibility = Visibility.Collapsed;        // スムースFastPlay
                    MicVolumeArea.Visibility = Visibility.Collapsed;                 // マイク音量
                    HierarchyArea.Visibility = Visibility.Collapsed;                 // 階層ツリー表示
                    CamSelectModeArea.Visibility = Visibility.Collapsed;             // カメラを選択して表示するモード表示
                    SnapshotArea.Visibility = Visibility.Collapsed;                  // スナップショット画像保存
                    MultiScreenPlayStreamArea.Visibility = Visibility.Collapsed;     // マルチ画面ビュー表示ストリーム区分情報

                    break;

                default:
                    break;
            }

            // G726S対応テンプレート用
            switch(ConstantManager.Edition)
            {
                // Both editions hide the decode mode and hierarchy areas; as with the lineup,
                // their values are still loaded and saved.
                case ConstantManager.EditionType.TemplateASPG726S:         // ASPG726Sエディション
                case ConstantManager.EditionType.TemplateSimpleONG726S:         // SimpleONG726Sエディション
                    DecodeModeArea.Visibility = Visibility.Collapsed;       // デコードモード
                    HierarchyArea.Visibility = Visibility.Collapsed;        // 階層ツリー表示
                    break;

                default:
                    break;
            }

            // Runs after the lineup and edition switches, so the areas they collapse are left out
            // of the alternating background.
            this.SetBackground();

            // ComboBoxにコンボリソースを設定
            this.SettingComboBoxResource();

            // オプション機能「魚眼補正」無し場合、魚眼補正エリアを非表示
            if(ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.FishEyeCorrection) == false)
            {
                // オプション機能「魚眼補正」エリア
                FishEyeArea.Visibility = Visibility.Collapsed;
            }

            // HS情報が階層モードの場合
            if(ConstantManager.Instance.GetAsInt("HSMode") == 1)
            {
                // With HSMode 1 the hierarchy choice is shown but locked; Save still writes
                // whatever the radios were loaded with.
                textHierarchy.IsEnabled = false;
                radioEquipmentTree.IsEnabled = false;
                radioHierarchyTree.IsEnabled = false;
            }

            //ハーフトーン取得
            var halftone = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Halftone");
            //ハーフトーンスイッチ
            if(halftone == 0)
            {
                // A stored 0 means off; any other value turns the switch on.
                swBtnHalftone.IsChecked = false;
            }
            else
            {
                swBtnHalftone.IsChecked = true;
            }

            //RGB
            var fullrange = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Fullrange");
            //RGBスイッチ
            if(fullrange == 0)
            {
                swBtnFullrange.IsChecked = false;
            }
            else
            {
                swBtnFullrange.IsChecked = true;
            }

            //描画モード
            var drawMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "Drawmode");
            // The OS version decides whether the drawing mode can be chosen.
            var osInfo = Environment.OSVersion;
            // The choice is locked when the major version is below 6, or when it is 6 and the
            // minor version equals the configured "NoDirect2DforWIN7" value.
            if(osInfo.Version.Major < 6 || (osInfo.Version.Major == 6 && osInfo.Version.Minor == ConstantManager.Instance.GetAsInt("NoDirect2DforWIN7")))
            {
                if(drawMode == 1)
                {
                    // A stored Direct2D setting is forced to GDI and saved at once, so the next
                    // Save compares against 0 and does not ask for a restart because of this
                    // forced change.
                    drawMode = 0;
                    RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "Drawmode", drawMode);
                    RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");
                }
                // Both radios are disabled, which keeps GDI (0) as the value Save writes.
                this.radioDirect2D.IsEnabled = false;
                this.radioGDI.IsEnabled = false;
            }
            // 0 selects GDI; any other stored value selects Direct2D. oldDrawMode records GDI as
            // true for the notice in SaveBtn_Click.
            if(drawMode == 0)
            {
                radioDirect2D.IsChecked = false;
                radioGDI.IsChecked = true;
                oldDrawMode = true;
            }
            else
            {
                radioDirect2D.IsChecked = true;
                radioGDI.IsChecked = false;
                oldDrawMode = false;
            }

            // マイク音量を設定
            var micVolume = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "MicVolume");
            // Matches against the "Value" column, so SettingComboBoxResource must already have set
            // the combo's source.
            cmbMicVolume.SelectedValue = micVolume;

            //デコードモードのボタン初期位置
            var decodeMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DecodeMode");

            //デコードモード診断結果取得
            this._diagnosisResult = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DiagnosisResult");

            // 4K is shown only when the stored mode equals DM_Max and the stored diagnosis is
            // DR_Invalid; every other combination shows Normal.
            if(decodeMode == (int)WebMediaControlDS.eDecodeMode.DM_Max)
            {
                if(this._diagnosisResult == (int)FW.CommonAS.eDiagnosisResult.DR_Invalid)
                {
                    radio4K.IsChecked = true;
                    radioNormal.IsChecked = false;
                }
                else
                {
                    radio4K.IsChecked = false;
                    radioNormal.IsChecked = true;
                }
            }
            else
            {
                radio4K.IsChecked = false;
                radioNormal.IsChecked = true;
            }

            // Only DR_Invalid unlocks the decode mode radios; any other stored diagnosis value
            // keeps both disabled.
            if(this._diagnosisResult == (int)FW.CommonAS.eDiagnosisResult.DR_Invalid)  //DR_Invalid:有効
            {
                this.radio4K.IsEnabled = true;
                this.radioNormal.IsEnabled = true;
            }
            else   //DR_Disable:無効
            {
                this.radio4K.IsEnabled = false;
                this.radioNormal.IsEnabled = false;
            }

            //階層モードのボタン初期位置
            var hierarchyMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "HierarchyMode");

            //階層モードの情報を用いて、初期化
            if(hierarchyMode == (int)FW.CommonAS.eHierarchyMode.EquipmentMode)
            {
                // EquipmentMode selects the equipment tree; any other value selects the hierarchy
                // tree, and Save writes 1 when the hierarchy tree is checked.
                radioEquipmentTree.IsChecked = true;
                radioHierarchyTree.IsChecked = false;
            }
            else
            {
                radioEquipmentTree.IsChecked = false;
                radioHierarchyTree.IsChecked = true;
            }

            // ローカル表示方法
            var imageDisplayMethod = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageDisplayMethodSetting");
            // Selected by its "Value" column, like the other combos.
            cmbImageDisplayMethod.SelectedValue = imageDisplayMethod;

            // 音声リアルタイム再生
            var audio = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay");

            //音声ON/OFFスイッチ
            if(audio == 0)
            {
                // Audio live play: 0 is off, any other value is on.
                swBtnAudio.IsChecked = false;
            }
            else
            {
                swBtnAudio.IsChecked = true;
            }

            // スムースFastPlay
            var smoothFastPlayMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothFastPlay");

            //スムースFastPlayスイッチ
            if(smoothFastPlayMode == 0)
            {
                // Smooth fast play: 0 is off, any other value is on.
                swBtnSmoothFastPlayMode.IsChecked = false;
            }
            else
            {
                swBtnSmoothFastPlayMode.IsChecked = true;
            }

            // 魚眼画像表示モード
            var fishEye = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "FishEyeDecodeMode");
            // Uses the fish-eye combo's "Value" column; it is set even when the fish-eye area is
            // hidden, and Save reads it back.
            cmbFishEye.SelectedValue = fishEye;

            // スムースビュー
            var smoothViewMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "SmoothView");

            //スムースビュースイッチ
            if(smoothViewMode == 0)
            {
                // Smooth view: 0 is off, any other value is on.
                swBtnSmoothView.IsChecked = false;
            }
            else
            {
                swBtnSmoothView.IsChecked = true;
            }

            // カメラ選択モード
            var cameraSelectMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "CameraSelectDisplay");

            // カメラ選択モードスイッチ
            if(cameraSelectMode == (int)FW.CommonAS.eCameraSelectDisplay.SelectedCameraDisplay)
            {
                // SelectedCameraDisplay checks the one-screen radio; Save writes 1 only when
                // radioSelectArea is checked.
                radioOneScreen.IsChecked = true;
                radioSelectArea.IsChecked = false;
            }
            else
            {
                radioOneScreen.IsChecked = false;
                radioSelectArea.IsChecked = true;
            }

            // 画像保存モード
            var imageSaveMode = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "ImageSave");

            // スナップショット保存モードスイッチ
            if(imageSaveMode == 0)
            {
                // 0 checks the display-image radio; any other value checks the original-image
                // radio.
                radioDisplay.IsChecked = true;
                radioOriginal.IsChecked = false;
            }
            else
            {
                radioDisplay.IsChecked = false;
                radioOriginal.IsChecked = true;
            }

            // マルチ画面ビュー表示ストリーム区分情報
            this.cmbMultiScreenPlayStream.SelectedValue = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                "ASM300_Setting",
                "PlayStreamMode");
        }

        /// <summary>
        /// SwitchButtonのチェック状態を取得
        /// </summary>
        /// <param name="switchButton">対象SwitchButton</param>
        /// <returns></returns>
        private int SwitchButtonCheck(SwitchButton switchButton)
        {
            // IsChecked is nullable, so both false and null give 0; only true gives 1.
            var checkResult = 0;

            // Enable
            if(switchButton.IsChecked == true)
            {
                checkResult = 1;
            }

            return checkResult;
        }

        /// <summary>
        /// RadioButtonのチェック状態を取得
        /// </summary>
        /// <param name="radioButton">対象RadioButton</param>
        /// <returns></returns>
        private int RadioButtonCheck(RadioButton radioButton)
        {
            // Same mapping as SwitchButtonCheck: only a definite true gives 1.
            var checkResult = 0;

            // Enable
            if(radioButton.IsChecked == true)
            {
                checkResult = 1;
            }

            return checkResult;
        }

        /// <summary>
        /// リソースディクショナリーよりリソースを取得
        /// </summary>
        private void SettingComboBoxResource()
        {
            // ローカル表示方法コンボリソース作成
            var cmbImageDisplayMethodSource = new DataTable("cmbImageDisplayMethod");
            // Each combo gets a two-column table: "Text" holds the label and "Value" holds the
            // enum int, so SelectedValue yields the int that Save casts and stores.
            cmbImageDisplayMethodSource.Columns.Add("Text", typeof(string));
            cmbImageDisplayMethodSource.Columns.Add("Value", typeof(int));
            cmbImageDisplayMethodSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0001, (int)WebMediaControlDS.eImageDisplayMethodType.ImageFitToScreen);
            cmbImageDisplayMethodSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0002, (int)WebMediaControlDS.eImageDisplayMethodType.ClippingOriginalSize);
            cmbImageDisplayMethodSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0003, (int)WebMediaControlDS.eImageDisplayMethodType.ImageFitToScreenExceptImageWithPixelMoreThanOriginalSize);
            cmbImageDisplayMethodSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0004, (int)WebMediaControlDS.eImageDisplayMethodType.ClippingShortage);

            // コンボボックスにソースを適用
            this.cmbImageDisplayMethod.ItemsSource = ((IListSource)cmbImageDisplayMethodSource).GetList();
            // DisplayMemberPath and SelectedValuePath name the table's columns; the list from
            // GetList is a view over the rows, so the paths resolve against each row.
            this.cmbImageDisplayMethod.DisplayMemberPath = "Text";
            this.cmbImageDisplayMethod.SelectedValuePath = "Value";

            // 魚眼画像表示モードコンボリソース作成
            var cmbFishEyeSource = new DataTable("cmbFishEye");
            cmbFishEyeSource.Columns.Add("Text", typeof(string));
            cmbFishEyeSource.Columns.Add("Value", typeof(int));
            // The order of the rows sets the order of the dropdown entries; SaveBtn_Click compares
            // the stored int with Normal, not with a position in the list.
            cmbFishEyeSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0005, (int)WebMediaControlDS.eFishEyeDecodeMode.Normal);
            cmbFishEyeSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0006, (int)WebMediaControlDS.eFishEyeDecodeMode.FishEye);
            cmbFishEyeSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0007, (int)WebMediaControlDS.eFishEyeDecodeMode.PanoramaFishEye);

            // コンボボックスにソースを適用
            this.cmbFishEye.ItemsSource = ((IListSource)cmbFishEyeSource).GetList();
            this.cmbFishEye.DisplayMemberPath = "Text";
            this.cmbFishEye.SelectedValuePath = "Value";

            // マイク音量
            var cmbMicVolumeSource = new DataTable("cmbMicVolume");
            cmbMicVolumeSource.Columns.Add("Text", typeof(string));
            cmbMicVolumeSource.Columns.Add("Value", typeof(int));
            // The low, mid and high entries store the int of their enum member, which is what the
            // registry holds for MicVolume.
            cmbMicVolumeSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0008, (int)FW.CommonAS.eMicVolumeValue.Low);
            cmbMicVolumeSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0009, (int)FW.CommonAS.eMicVolumeValue.Mid);
            cmbMicVolumeSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0010, (int)FW.CommonAS.eMicVolumeValue.Hight);

            // コンボボックスにソースを適用
            this.cmbMicVolume.ItemsSource = ((IListSource)cmbMicVolumeSource).GetList();
            this.cmbMicVolume.DisplayMemberPath = "Text";
            this.cmbMicVolume.SelectedValuePath = "Value";

            // マルチ画面ビュー表示ストリーム区分情報
            var cmbMultiScreenPlayStreamSource = new DataTable("cmbMultiScreenPlayStream");
            cmbMultiScreenPlayStreamSource.Columns.Add("Text", typeof(string));
            cmbMultiScreenPlayStreamSource.Columns.Add("Value", typeof(int));
            // Only two stream modes are offered; any other stored value leaves the combo without a
            // matching row.
            cmbMultiScreenPlayStreamSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0011, (int)FW.CommonAS.ePlayStreamMode.Aspect);
            cmbMultiScreenPlayStreamSource.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0002_0012, (int)FW.CommonAS.ePlayStreamMode.Hd);

            // コンボボックスにソースを適用
            this.cmbMultiScreenPlayStream.ItemsSource = ((IListSource)cmbMultiScreenPlayStreamSource).GetList();
            this.cmbMultiScreenPlayStream.DisplayMemberPath = "Text";
            this.cmbMultiScreenPlayStream.SelectedValuePath = "Value";
        }

        /// <summary>
        /// 背景色をリソースディクショナリーより取得して設定
        /// </summary>
        private void SetBackground()
        {
            // Counts only visible Grid children, so with grids A, B (collapsed), C and D, A stays
            // transparent, C gets the brush and D is transparent again.
            var count = 0;    //色付きの設定した数をカウントする
            // Children that are not Grids are skipped and do not advance the count.
            foreach(var item in this.BaseArea.Children)
            {
                //Gridか
                if(item is System.Windows.Controls.Grid)
                {
                    //画面上に表示されているか
                    if(((Grid)item).Visibility == Visibility.Visible)
                    {
                        //色付きか
                        if(count % 2 == 0)
                        {
                            ((Grid)item).Background = System.Windows.Media.Brushes.Transparent;
                        }
                        else
                        {
                            ((Grid)item).Background = ResourceAssistant.GetResources("ASMAreaBackgroundBrush") as System.Windows.Media.Brush;
                        }

                        // The count only advances for grids that are visible, which keeps the
                        // stripes alternating across hidden areas.
                        count++;
                    }
                }
            }
        }
    }
}
