/*
 * Shows a user group's function permissions as a grid of checkboxes and converts between their
 * states and the category strings of a LevelSettingModel. The constructor first hides rows whose
 * licence option, configuration value or server is absent, and only then shades the remaining
 * visible rows alternately, since the shading counts visible rows. While the user edits, the
 * check-change handler keeps dependent permissions consistent with their prerequisites.
 * SetUserLevel and SetUserLevelZero raise _levelInitSettingFlag so that this cascading is skipped
 * while boxes are set in code. GetUserLevel reads the boxes back into a new model, always starting
 * with the default category.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts
{
    /// <summary>ユーザーレベルコントロール(ユーザグループ権限のCheckboxs)</summary>
    public partial class UserLevelControl : Grid
    {
        #region const
        /// <summary>機能権限タイプ</summary>
        public const string CATEGORY_TYPE_DEFAULT = "default";  //初期設定
        /// <summary>
        /// These strings are both written by GetUserLevel and matched by SetUserLevel, so changing
        /// a value breaks reloading of category lists that were saved with the old value.
        /// </summary>
        public const string CATEGORY_TYPE_SETTING_REF = "referSetting";   //操作制限 設定の参照
        public const string CATEGORY_TYPE_CONTROL = "control";  //制御
        public const string CATEGORY_TYPE_DOWNLOAD = "download";  //ダウンロード
        public const string CATEGORY_TYPE_PLAY = "play";    //再生
        public const string CATEGORY_TYPE_FILE_CONV = "fileconversion";    //ファイル変換
        public const string CATEGORY_TYPE_ALARMLOG = "alarmLog";   //アラームログ参照
        public const string CATEGORY_TYPE_ALARMLOG_DEL = "alarmLogDelete";  //アラームログ削除
        public const string CATEGORY_TYPE_HARDWAREERRORLOG = "hardwareErrorLog";   //ハードウェアエラーログ参照
        public const string CATEGORY_TYPE_NETWORKERRORLOG = "networkErrorLog";   //ネットワークエラーログ参照
        public const string CATEGORY_TYPE_ALARMRESET = "alarmReset";   //アラームリセット
        public const string CATEGORY_TYPE_MANUALRECORDING = "manualRecording";   //手動録画
        public const string CATEGORY_TYPE_PRINT = "print";   //印刷および静止画保存
        public const string CATEGORY_TYPE_PRESET = "preset";   //プリセット登録
        public const string CATEGORY_TYPE_AUDIO = "audio";  //音声制御
        public const string CATEGORY_TYPE_SD = "sdMemoryCardOperation";  //SDメモリーカード操作
        public const string CATEGORY_TYPE_FACEOPERATION = "faceOperation";  //顔照合アラームと顔照合検索
        public const string CATEGORY_TYPE_FACE_REG = "faceRegistration";  //顔情報登録
        public const string CATEGORY_TYPE_FACE_ALARM_DEL = "faceAlarmDelete";  //顔照合アラーム削除
        public const string CATEGORY_TYPE_FACE_ALARM_OUTPUT = "faceAlarmFileOutput";  //顔照合アラームファイル変換
        public const string CATEGORY_TYPE_FACE_ALARM_MAIL = "faceAlarmSendMail"; //顔照合アラームメール送信
        public const string CATEGORY_TYPE_EXTRACTIONAUDIO = "extractionAudio"; //音声取り出し
        public const string CATEGORY_TYPE_VISIBILITY_ENHANCEMENT = "visibilityEnhancement";  //再生画面の見やすくする設定
        public const string CATEGORY_TYPE_POS = "posSearch"; //POS検索機能
        public const string CATEGORY_TYPE_PC_MOR = "pcMor";
        public const string CATEGORY_TYPE_KNOWWHO = "particularPersonSearch";  //スマート検索
        public const string CATEGORY_TYPE_KNOWWHO_HTML = "particularPersonOutputHTML";//スマート検索結果出力
        #endregion


        #region DependencyProperty
        /// <summary>使用レベル</summary>
        public static readonly DependencyProperty LevelProperty =
            DependencyProperty.Register("Level", typeof (Level), typeof (UserLevelControl), new PropertyMetadata(Level.LV0));

        public Level Level
        {
            get { return (Level) GetValue(LevelProperty); }
            set { SetValue(LevelProperty, value); }
        }

        /// <summary>テキスト用列の幅</summary>
        public static readonly DependencyProperty TextColumnWidthProperty =
            DependencyProperty.Register("TextColumnWidth", typeof (GridLength), typeof (UserLevelControl),
                new PropertyMetadata(default(GridLength)));

        public GridLength TextColumnWidth
        {
            get { return (GridLength) GetValue(TextColumnWidthProperty); }
            set { SetValue(TextColumnWidthProperty, value); }
        }

        #endregion
		/// <summary>
		/// Registered under the name "SettingReferenceVisibility" with Visible as the default; no
		/// method here reads it, so it only has an effect where markup binds to it.
		/// </summary>
		public static readonly DependencyProperty SettingReferenceVisibilityProperty =
		    DependencyProperty.Register(
		        "SettingReferenceVisibility", typeof (Visibility), typeof(UserLevelControl),
		        new PropertyMetadata(Visibility.Visible));

		public Visibility SettingReferenceVisibility
		{
			get { return (Visibility) GetValue(SettingReferenceVisibilityProperty); }
			set { SetValue(SettingReferenceVisibilityProperty, value); }
		}
		
        /// <summary>
        /// True only while SetUserLevel or SetUserLevelZero is assigning checkboxes;
        /// LevelSetting_CheckChanged returns at once while it is set.
        /// </summary>
        bool _levelInitSettingFlag;
        #region constrouctor

        /// <summary>ユーザーレベルコントロールコンストラクタ</summary>
        public UserLevelControl()
        {
            // Must run first, because it creates the named checkboxes and areas that
            // SetLicenceState and SetBackground use.
            InitializeComponent();
            //ライセンスにより表示するか否かを変更
            SetLicenceState();
            //背景設定
            SetBackground();
        }

        #endregion

        #region event handler

        /// <summary>レベル設定のチェック変更時イベントハンドラ</summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント発生情報</param>
        private void LevelSetting_CheckChanged(object sender, RoutedEventArgs e)
        {
            // Skipping the cascade here means a loaded state is shown exactly as stored: a model
            // holding "manualRecording" but not "play" leaves ManualRec checked and
            // RecorderControl unchecked, instead of RecorderControl being checked as a user click
            // would do.
            if (_levelInitSettingFlag)
                return;
            // A sender that is not a CheckBox falls through and nothing changes.
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                // IsChecked is a nullable bool, so the indeterminate null state matches neither
                // branch and triggers no cascade.
                if (chk.IsChecked == true)
                {
                    // When a dependent function is checked, its prerequisites are checked too; for
                    // example, checking POS checks RecorderControl, Download and PrintAndOneShot.
                    if (chk == ManualRec)
                    {
                        RecorderControl.IsChecked = true;
                    }
                    else if (chk == FileConversion)
                    {
                        Download.IsChecked = true;
                    }
                    else if (chk == PresetRegist)
                    {
                        CameraControl.IsChecked = true;
                    }
                    else if (chk == SDMemoryControl)
                    {
                        CameraControl.IsChecked = true;
                    }
                    else if (chk == ExtractionAudioSetting)
                    {
                        // Audio extraction needs both playback and camera control, so both
                        // prerequisites are switched on.
                        RecorderControl.IsChecked = true;
                        CameraControl.IsChecked = true;
                    }
                    else if (chk == AlarmLogDelete)
                    {
                        AlarmLogRefernce.IsChecked = true;
                    }
                    else if (chk == FaceInformationRegist)
                    {
                        FaceAlarmAndFaceSearch.IsChecked = true;
                    }
                    else if (chk == FaceAlarmResultOutput)
                    {
                        FaceAlarmAndFaceSearch.IsChecked = true;
                    }
                    else if (chk == POS)
                    {
                        RecorderControl.IsChecked = true;
                        Download.IsChecked = true;
                        PrintAndOneShot.IsChecked = true;
                    }
                }
                else if (chk.IsChecked == false)
                {
                    // When a prerequisite is unchecked, every dependent that needs it is
                    // unchecked; this mirrors the checked-branch rules, so the two branches must
                    // be edited together.
                    if (chk == RecorderControl)
                    {
                        ManualRec.IsChecked = false;
                        // ExtractionAudioSetting is cleared both here and under CameraControl,
                        // because it depends on both boxes.
                        ExtractionAudioSetting.IsChecked = false;
                        POS.IsChecked = false;
                    }
                    else if (chk == Download)
                    {
                        FileConversion.IsChecked = false;
                    }
                    else if (chk == CameraControl)
                    {
                        PresetRegist.IsChecked = false;
                        SDMemoryControl.IsChecked = false;
                        ExtractionAudioSetting.IsChecked = false;
                    }
                    else if (chk == AlarmLogRefernce)
                    {
                        AlarmLogDelete.IsChecked = false;
                    }
                    else if (chk == FaceAlarmAndFaceSearch)
                    {
                        FaceInformationRegist.IsChecked = false;
                        FaceAlarmResultOutput.IsChecked = false;
                    }
                    else if (chk == PrintAndOneShot)
                    {
                        // Unchecking PrintAndOneShot clears POS, but RecorderControl and Download,
                        // which POS also checked, stay as they are.
                        POS.IsChecked = false;
                    }
                }
            }
        }

        #endregion

        #region public method

        /// <summary>画面のユーザーレベル情報を取得する</summary>
        public LevelSettingModel GetUserLevel()
        {
            // Builds a new model on each call; the categories are added in the fixed order of the
            // checks below.
            LevelSettingModel resultModel = new LevelSettingModel();

            // The default category is added even when no box is checked, so the collection is
            // never empty; SetUserLevel ignores it when reloading.
            resultModel.CategoryCollection.Add(CATEGORY_TYPE_DEFAULT);

            //設定の参照
            if (ReferenceSetting.IsChecked == true)
            {
                // Boxes are read whatever their Visibility, so a box in a collapsed row that is
                // still checked is reported as well.
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_SETTING_REF);
            }

            //制御
            if (CameraControl.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_CONTROL);
            }

            //ダウンロード
            if (Download.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_DOWNLOAD);
            }

            //再生
            if (RecorderControl.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_PLAY);
            }

            //ファイル変換
            if (FileConversion.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_FILE_CONV);
            }
            //アラームログ参照
            if (AlarmLogRefernce.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_ALARMLOG);
            }
            //アラームログ削除
            if (AlarmLogDelete.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_ALARMLOG_DEL);
            }
            //ハードウェアエラーログ参照
            if (HardwareErrorLogRefernce.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_HARDWAREERRORLOG);
            }
            //ネットワークエラーログ参照
            if (NetwokErrorLogReference.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_NETWORKERRORLOG);
            }
            //アラームリセット
            if (AlarmReset.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_ALARMRESET);
            }
            //手動録画
            if (ManualRec.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_MANUALRECORDING);
            }
            //印刷および静止画保存
            if (PrintAndOneShot.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_PRINT);
            }
            //プリセット登録
            if (PresetRegist.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_PRESET);
            }

            //音声制御
            if (Audio.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_AUDIO);
            }

            //SDメモリーカード操作
            if (SDMemoryControl.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_SD);
            }

            //顔照合アラーム/顔照合検索
            if (FaceAlarmAndFaceSearch.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_FACEOPERATION);
            }

            //顔情報登録
            if (FaceInformationRegist.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_FACE_REG);
            }

            //顔照合アラーム削除
            if (FaceAlarmDelete.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_FACE_ALARM_DEL);
            }

            //顔照合アラームファイル変換
            if (FaceAlarmResultOutput.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_FACE_ALARM_OUTPUT);
            }

            //顔照合アラームメール送信
            if (FaceAlarmMail.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_FACE_ALARM_MAIL);
            }

            //音声取り出し
            if(ExtractionAudioSetting.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_EXTRACTIONAUDIO);
            }

            //再生画面の見やすくする設定
            if (VisibilityEnhancementSetting.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_VISIBILITY_ENHANCEMENT);
            }

            //POS機能
            if (POS.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_POS);
            }

            // The MOR box maps to the pcMor category.
            if (MOR.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_PC_MOR);
            }

            //スマート検索
            if (KnowWhoSearch.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_KNOWWHO);
            }

            // Smart-search HTML output is reported on its own; this method does not check whether
            // KnowWhoSearch is also checked.
            if (KnowWhoSearchOutput.IsChecked == true)
            {
                resultModel.CategoryCollection.Add(CATEGORY_TYPE_KNOWWHO_HTML);
            }

            return resultModel;
        }

        /// <summary>登録されているユーザーレベルを画面に設定する</summary>
        public void SetUserLevel(LevelSettingModel levelInfo)
        {
            // The flag stops LevelSetting_CheckChanged from cascading while the boxes are set
            // below, so prerequisites missing from the stored list are not filled in.
            _levelInitSettingFlag = true;

            // Boxes are only ever set to true here, so any box whose category is absent from
            // levelInfo keeps its current state; a null levelInfo or collection throws a
            // NullReferenceException.
            foreach (string resultModel in levelInfo.CategoryCollection)
            {
                // Strings that match no constant fall through the switch and are ignored, and a
                // repeated category just sets the same box again.
                switch (resultModel)
                {
                    case CATEGORY_TYPE_SETTING_REF:
                        ReferenceSetting.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_CONTROL:
                        CameraControl.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_DOWNLOAD:
                        Download.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_PLAY:
                        RecorderControl.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_FILE_CONV:
                        FileConversion.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_ALARMLOG:
                        AlarmLogRefernce.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_ALARMLOG_DEL:
                        AlarmLogDelete.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_HARDWAREERRORLOG:
                        HardwareErrorLogRefernce.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_NETWORKERRORLOG:
                        NetwokErrorLogReference.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_ALARMRESET:
                        AlarmReset.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_MANUALRECORDING:
                        ManualRec.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_PRINT:
                        PrintAndOneShot.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_PRESET:
                        PresetRegist.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_AUDIO:
                        Audio.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_SD:
                        SDMemoryControl.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_FACEOPERATION:
                        FaceAlarmAndFaceSearch.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_FACE_REG:
                        FaceInformationRegist.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_FACE_ALARM_DEL:
                        FaceAlarmDelete.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_FACE_ALARM_OUTPUT:
                        FaceAlarmResultOutput.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_FACE_ALARM_MAIL:
                        FaceAlarmMail.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_EXTRACTIONAUDIO:
                        ExtractionAudioSetting.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_VISIBILITY_ENHANCEMENT:
                        VisibilityEnhancementSetting.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_POS:
                        POS.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_PC_MOR:
                        MOR.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_KNOWWHO:
                        KnowWhoSearch.IsChecked = true;
                        break;
                    case CATEGORY_TYPE_KNOWWHO_HTML:
                        KnowWhoSearchOutput.IsChecked = true;
                        break;
                    // The default category has no checkbox and is accepted without any effect.
                    case CATEGORY_TYPE_DEFAULT:
                        break;
                }
            }

            // Cleared again so that later user clicks cascade normally.
            _levelInitSettingFlag = false;
        }

        /// <summary>全レベル</summary>
        public void SetUserLevelZero()
        {
            // With the flag set, checking every box below raises no cascading; all boxes end up
            // checked anyway, including those in rows hidden by SetLicenceState.
            _levelInitSettingFlag = true;
            ReferenceSetting.IsChecked = true;
            CameraControl.IsChecked = true;
            Download.IsChecked = true;
            RecorderControl.IsChecked = true;
            FileConversion.IsChecked = true;
            AlarmLogRefernce.IsChecked = true;
            AlarmLogDelete.IsChecked = true;
            HardwareErrorLogRefernce.IsChecked = true;
            NetwokErrorLogReference.IsChecked = true;
            AlarmReset.IsChecked = true;
            ManualRec.IsChecked = true;
            PrintAndOneShot.IsChecked = true;
            PresetRegist.IsChecked = true;
            Audio.IsChecked = true;
            SDMemoryControl.IsChecked = true;
            FaceAlarmAndFaceSearch.IsChecked = true;
            FaceInformationRegist.IsChecked = true;
            FaceAlarmDelete.IsChecked = true;
            FaceAlarmResultOutput.IsChecked = true;
            FaceAlarmMail.IsChecked = true;
            ExtractionAudioSetting.IsChecked = true;
            VisibilityEnhancementSetting.IsChecked = true;
            POS.IsChecked = true;
            MOR.IsChecked = true;
            KnowWhoSearch.IsChecked = true;
            KnowWhoSearchOutput.IsChecked = true;
            _levelInitSettingFlag = false;
        }

        #endregion

        #region Private Method

        /// <summary>ライセンス情報を元に表示設定を行う</summary>
        private void SetLicenceState()
        {
            // The alarm log delete row stays visible if either the starter alarm option is present
            // or the "Reporting" setting equals 1; it is hidden only when both are missing.
            bool stState = ConstantManager.OptionList.Contains(OptionFunction.StarterAlarm);
            int report = ConstantManager.Instance.GetAsInt("Reporting");
            if (!(stState || report == 1)) //スターターアラームと帳票のライセンスが無い
            {
                AlarmLogDeleteArea.Visibility = Visibility.Collapsed;
            }

            // Without face matching, the four face-related rows are collapsed; their checkboxes
            // still exist and are still read by GetUserLevel.
            if (!ConstantManager.OptionList.Contains(OptionFunction.FaceMatching))  //顔照合のライセンスが無い
            {
                FaceInformationRegistArea.Visibility = Visibility.Collapsed;
                FaceAlarmAndFaceSearchArea.Visibility = Visibility.Collapsed;
                FaceAlarmDeleteArea.Visibility = Visibility.Collapsed;
                FaceAlarmResultOutputArea.Visibility = Visibility.Collapsed;
            }
            // The mail row needs face matching and a non-zero "FaceAlarmSendMail" setting; if
            // either check fails, the row is hidden.
            if (!ConstantManager.OptionList.Contains(OptionFunction.FaceMatching) || ConstantManager.Instance.GetAsInt("FaceAlarmSendMail") == 0)  //顔照合のライセンス or 設定により送信なし
            {
                FaceAlarmMailArea.Visibility = Visibility.Collapsed;
            }
            if (!ConstantManager.OptionList.Contains(OptionFunction.VisibilityEnhancement)) //見やすくする画質の制御のライセンスが無い
            {
                VisibilityEnhancementSettingArea.Visibility = Visibility.Collapsed;
            }
            if (!ConstantManager.OptionList.Contains(OptionFunction.POS)) //POS機能のライセンスが無い
            {
                POSArea.Visibility = Visibility.Collapsed;
            }
            // スマート検索(特定人物検索)の可否
            bool isParticularPersonServer = this.CheckParticularPersonServer();
            // Both smart-search rows need face matching and at least one camera reporting a
            // smart-search server; if either is missing, both rows are hidden.
            if(!isParticularPersonServer || !ConstantManager.OptionList.Contains(OptionFunction.FaceMatching))
            {
                KnowWhoSearchArea.Visibility = Visibility.Collapsed;
                KnowWhoSearchOutputArea.Visibility = Visibility.Collapsed;
            }

			// ASM290では音声取り出しはない
            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM290)
            {
                ExtractionAudioSettingArea.Visibility = Visibility.Collapsed;
            }
			// MORが表示できる条件に当てはまらない場合
            if (!ConstantManager.OptionList.Contains(OptionFunction.PcMor) || ConstantManager.Lineup == ConstantManager.LineupValue.ASM290)
            {
                MORArea.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>表示しているレベル欄の1つおきに網掛けをつける</summary>
        private void SetBackground()
        {
            // Counts only the rows that get shaded, so collapsed rows do not break the
            // alternation; the constructor therefore calls this after SetLicenceState.
            int i = 0;
            // Children that are not Grid instances are skipped and do not advance the counter.
            foreach (var child in this.Children)
            {
                    var childGrid = child as Grid;
                    
                    // LevelTextArea and collapsed grids are left out; for example, visible rows A,
                    // C and D with B collapsed get Transparent, the shared brush and Transparent.
                    if (childGrid != null && LevelTextArea != childGrid && childGrid.Visibility == Visibility.Visible)
                    {
                        if (i%2 ==0) 
                        {
                            childGrid.Background = Brushes.Transparent;
                        }
                        else
                        {
                            // Fetches the brush by the resource key "ASMAreaBackgroundBrush"; if
                            // the lookup result is not a Brush, the cast gives null and the row
                            // has no background.
                            childGrid.Background = ResourceAssistant.GetResources("ASMAreaBackgroundBrush") as Brush;
                        }
                        i++;
                    }
            }
        }

        /// <summary>スマート検索サーバを持っているかカメラから情報を検索する</summary>
        private bool CheckParticularPersonServer()
        {
            // Stays false unless some camera reports a smart-search server, so an empty camera
            // list gives false.
            bool isParticularPersonServer = false;
            // Filled through the ref argument of GetEquipmentInfoList with the cameras of type
            // Camera.
            Collection<EquipmentModel> cameras = new Collection<EquipmentModel>();
            ServerNodeInfoData serverData = null;

            // カメラ情報を取得
            ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfoList((short)Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType.Camera, ref cameras);
            // With no cameras the loop is skipped and false is returned.
            if (cameras.Count > 0)
            {
                // ループで各カメラを調査
                foreach (EquipmentModel camera in cameras)
                {
                    // The foreach variable is read-only and cannot be passed by ref, so it is
                    // copied into a local before the call.
                    EquipmentModel tmpCamera = camera;
                    // カメラ情報からFMサーバ情報を取得
                    ASDBRemoteObjectManager.Instance.ASDB.GetFMServerCameraInfo(ref tmpCamera, ref serverData);
                    // The same serverData variable is filled again on each pass, and the check
                    // reads the value written by the call just above.
                    if (serverData.ParticularPersonServerInfo != 0)
                    {
                        // スマート検索サーバを持っている場合
                        isParticularPersonServer = true;
                        // The loop stops at the first camera with a non-zero server value, so no
                        // further cameras are queried.
                        break;
                    }
                }
            }
            return isParticularPersonServer;
        }
        #endregion
    }
}
