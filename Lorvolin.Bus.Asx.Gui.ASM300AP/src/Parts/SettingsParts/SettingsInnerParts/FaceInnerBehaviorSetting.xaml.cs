/*
 * Lets an administrator set face search behaviour: four toggles stored in the database, and the
 * first monitor shown, stored as FaceSearchMonitorStarter in the "ASM300_Setting" registry
 * section. TglInitialize reads the toggles through GetAutoFSMonitor before cboInitialize builds
 * the monitor combo. The combo's choices depend on the age/gender toggle and on whether any face
 * matching module reports a particular person server. Changing the age/gender toggle rebuilds the
 * combo and carries the selection over. btnSet_Click writes the registry value and the toggles and
 * raises a FaceSearch settings-changed notice; UpdateInformation refreshes only the combo.
 */
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Windows;
using System.Windows.Controls;

using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    public partial class FaceInnerBehaviorSetting : UserControl
    {
        #region "private変数"
        /// <summary>monitor選択項目名(アラームビュー)</summary>
        private readonly string COMBO_ALARM_VIEW = SettingMessageResource.MONITOR_ALARM_VIEW;

        /// <summary>monitor選択項目名(顔検索)</summary>
        private readonly string COMBO_FACE_SEARCH = SettingMessageResource.MONITOR_FACE_SEARCH;
        
        /// <summary>monitor選択項目名(アラーム検索)</summary>
        private readonly string COMBO_ALARM_SEARCH = SettingMessageResource.MONITOR_ALARM_SEARCH;
        
        /// <summary>monitor選択項目名(年齢性別)</summary>
        private readonly string COMBO_AGE_GENDER = SettingMessageResource.MONITOR_AGE_GENDER;

        /// <summary>Monitor選択項目名(該当者検索)</summary>
        private readonly string COMBO_PARTICULAR_PERSON_SEARCH = SettingMessageResource.MONITOR_PARTICULAR_PERSON_SEARCH;

        /// <summary>
        /// 初期表示モニターとして選択可能な機能
        /// </summary>
        private enum FaceSearchStarterType
        {
            /// <summary>アラームビュー</summary>
            AlarmView = 0x00,

            /// <summary>アラーム検索</summary>
            AlarmSearch = 0x01,

            /// <summary>顔検索</summary>
            FaceSearch = 0x02,

            /// <summary>年齢・性別分類</summary>
            AgeGender = 0x03,

            /// <summary>該当者検索</summary>
            ParticularPersonSearch = 0x04
        }

        #endregion

        #region "初期化"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FaceInnerBehaviorSetting()
        {
            InitializeComponent();

            //初期値表示
            InitializeSetting();

            //権限情報取得
            PermissionController pc = PermissionController.Instance;

            //権限取得
            Logic.DataModel.OperationDataModel.UserDataModel userInfo = null;
            // Settings are shown first; after that, a user whose AdminFlag is not 1 gets the save
            // button disabled, and btnSet_Click repeats the same check.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                pc.LogOnUserInfo.UserSeq, ref userInfo);

            // 管理者権限でなければ設定ボタンを無効にする
            if (userInfo.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }
        }
        #endregion

        #region 初期設定処理

        /// <summary>
        /// 初期設定値の表示を行う。
        /// </summary>
        private void InitializeSetting()
        {
            // トグルボタンを初期化
            TglInitialize();

            // 初期表示モニターのコンボボックスを初期化
            cboInitialize();
        }
        #endregion

        #region ボタンイベント処理
        /// <summary>
        ///OKボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            //権限情報取得
            PermissionController pc = PermissionController.Instance;

            //権限取得
            Logic.DataModel.OperationDataModel.UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(
                pc.LogOnUserInfo.UserSeq, ref userInfo);

            //管理者権限でない場合、処理しない
            if (userInfo.AdminFlag != 1)
            {
                // A non-admin click returns silently, with no message and nothing written.
                return;
            }

            // GetSystemInfo fills this model only so that its ManagementSeq can key the
            // UpdateAutoFSMonitor call below.
            BasicSettingModel BasicSetting = new BasicSettingModel();

            // 共通設定を取得する
            ASDBRemoteObjectManager.Instance.ASDB.GetSystemInfo(
                ref BasicSetting);

            // トグルボタンで「表示する」の設定を更新する
            int iSecretInfoFlag = 0;
            // The local names do not follow the toggles; what counts is argument position, and the
            // update receives AutoStartupTgl, AgeGenderTgl, CautionFaceTgl and AlarmDeleteTgl in
            // the same order TglInitialize reads them, each as 1 when checked and 0 otherwise.
            int iAgeGenderAvailable = 0;
            int iAlartGenderAvailable = 0;
            int iSearchGenderAvailable = 0;

            if (AutoStartupTgl.IsChecked)
            {
                iSecretInfoFlag = 1;
            }
            else
            {
                iSecretInfoFlag = 0;
            }

            // 年齢属性送信可能かをチェック
            if (AgeGenderTgl.IsChecked)
            {
                iAlartGenderAvailable = 1;
            }
            else
            {
                iAlartGenderAvailable = 0;
            }

            // 属性要注意サーバ向け顔画像登録可能かをチェック
            if (CautionFaceTgl.IsChecked)
            {
                iSearchGenderAvailable = 1;
            }
            else
            {
                iSearchGenderAvailable = 0;
            }

            // 該当者検索の要注意グループのアラーム記録自動削除をチェック
            if (AlarmDeleteTgl.IsChecked)
            {
                iAgeGenderAvailable = 1;
            }
            else
            {
                iAgeGenderAvailable = 0;
            }

            // コンボボックスで「初期表示」モニターアプリの設定を保存する
            int wkIndex = (int)InitalMonitorCmb.SelectedValue;

            // SelectedValue is the Value column of the chosen row, so the registry gets the
            // starter code, not the list position. For example, with three rows plus the
            // particular person row, picking the last row stores 4. The registry is saved before
            // the database update, and the notice comes last.
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                "ASM300_Setting",
                "FaceSearchMonitorStarter",
                wkIndex);
            
            // レジストリの保存
            RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry
                ("ASM300_Setting");

            //既存情報更新
            ASDBRemoteObjectManager.Instance.ASDB.UpdateAutoFSMonitor
                (BasicSetting.ManagementSeq,iSecretInfoFlag,iAlartGenderAvailable,iSearchGenderAvailable,iAgeGenderAvailable);

            //設定値変更通知
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.FaceSearch);
        }

        /// <summary>
        /// コンボボックスを作成する
        /// </summary>
        /// <param name="isAgeGenderEnable">年齢性別の有効可否フラグ</param>
        private void CreateSelectItems(bool isAgeGenderEnable)
        {
            // Clearing ItemsSource drops the old rows along with the selection; callers therefore
            // save SelectedValue before this call and set it again afterwards.
            InitalMonitorCmb.ItemsSource = null;
            // Text holds the display string and Value holds the FaceSearchStarterType code; the
            // two are bound below through DisplayMemberPath and SelectedValuePath.
            DataTable table = new DataTable();
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Value", typeof(int));

            // Rows follow enum order. The age/gender row is added only while the toggle is on, and
            // the particular person row only when CheckParticularPersonServer finds a server. For
            // example, toggle off and no server give three rows with values 0, 1 and 2.
            if (isAgeGenderEnable)
            {
                // Display strings come from the readonly COMBO_ fields, which are read from
                // SettingMessageResource.
                table.Rows.Add(COMBO_ALARM_VIEW, (int)FaceSearchStarterType.AlarmView);
                table.Rows.Add(COMBO_ALARM_SEARCH, (int)FaceSearchStarterType.AlarmSearch);
                table.Rows.Add(COMBO_FACE_SEARCH, (int)FaceSearchStarterType.FaceSearch);
                table.Rows.Add(COMBO_AGE_GENDER, (int)FaceSearchStarterType.AgeGender);

                // CheckParticularPersonServer queries the database again each time the list is
                // rebuilt.
                if (this.CheckParticularPersonServer())
                {
                    table.Rows.Add(COMBO_PARTICULAR_PERSON_SEARCH, (int)FaceSearchStarterType.ParticularPersonSearch);
                }
            }
            else
            {
                table.Rows.Add(COMBO_ALARM_VIEW, (int)FaceSearchStarterType.AlarmView);
                table.Rows.Add(COMBO_ALARM_SEARCH, (int)FaceSearchStarterType.AlarmSearch);
                table.Rows.Add(COMBO_FACE_SEARCH, (int)FaceSearchStarterType.FaceSearch);

                if (this.CheckParticularPersonServer())
                {
                    table.Rows.Add(COMBO_PARTICULAR_PERSON_SEARCH, (int)FaceSearchStarterType.ParticularPersonSearch);
                }
            }

            InitalMonitorCmb.DisplayMemberPath = "Text";
            InitalMonitorCmb.SelectedValuePath = "Value";
            InitalMonitorCmb.ItemsSource = table.DefaultView;            
        }

        /// <summary>
        /// 年齢性別ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AgeGenderTgl_CheckChanged(object sender, EventArgs e)
        {
            // インデックスを退避する
            int index = (int)InitalMonitorCmb.SelectedValue;

            // Turning the toggle off removes the age/gender row, so a selected AgeGender (3)
            // cannot be restored and moves to AlarmSearch (1); any other value is kept. Turning
            // the toggle on keeps the current value.
            if (!AgeGenderTgl.IsChecked)
            {
                // コンボボックスを再生成する
                CreateSelectItems(AgeGenderTgl.IsChecked);

                // OFF項目が選択されていた場合は、アラーム検索を設定する
                if (index == (int)FaceSearchStarterType.AgeGender)
                {
                    InitalMonitorCmb.SelectedValue = (int)FaceSearchStarterType.AlarmSearch;
                }
                else
                {
                    // 選択状態を元に戻す
                    InitalMonitorCmb.SelectedValue = index;
                }
            }
            else
            {
                // コンボボックスを再生成する
                CreateSelectItems(AgeGenderTgl.IsChecked);

                // 選択状態を元に戻す
                InitalMonitorCmb.SelectedValue = index;
            }
        }

        /// <summary>
        /// 初期表示モニターの初期化を行う
        /// </summary>
        private void cboInitialize()
        {
            // インデックスを退避する
            object preIndex = InitalMonitorCmb.SelectedValue;

            // コンボボックスを再生成
            CreateSelectItems(AgeGenderTgl.IsChecked);

            // レジストリから値を取得する
            int iStarter = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                "ASM300_Setting", "FaceSearchMonitorStarter");

            // 保存されている値が表示項目ではない場合
            if (((iStarter == (int)FaceSearchStarterType.AgeGender) && !AgeGenderTgl.IsChecked)
                || ((iStarter == (int)FaceSearchStarterType.ParticularPersonSearch) && !this.CheckParticularPersonServer()))
            {
                // レジストリの値を「アラーム検索」に書き換え、保存する
                InitalMonitorCmb.SelectedValue = (int)FaceSearchStarterType.AlarmSearch;
                // When the stored starter is not offered (AgeGender with the toggle off, or
                // ParticularPersonSearch with no server), the fallback is written back and saved
                // at once, without the save button being pressed.
                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                "ASM300_Setting", "FaceSearchMonitorStarter", (int)FaceSearchStarterType.AlarmSearch);
                RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");
            }
            else
            {
                // 退避した選択値が無い場合はレジストリの値を設定する
                if (preIndex == null)
                {
                    // On first load nothing is selected yet, so the registry value is used; on
                    // later refreshes the user's current choice is kept while it is still offered.
                    InitalMonitorCmb.SelectedValue = iStarter;
                }
                else
                {
                    // Restoring a value that the rebuilt list no longer holds leaves SelectedValue
                    // null, for example an unsaved choice of 4 after the particular person server
                    // is gone; the stored registry value is then used instead.
                    InitalMonitorCmb.SelectedValue = preIndex;
                    if (InitalMonitorCmb.SelectedValue == null)
                    {
                        InitalMonitorCmb.SelectedValue = iStarter;
                    }
                }
            }
        }

        /// <summary>
        /// トグルの初期化を行う
        /// </summary>
        private void TglInitialize()
        {
            // 情報秘匿対応で追加された項目のデータを初期化する
            // DBから値取得
            int valueSecretInfoFlag = 0;
            int ageGenderAvailable = 0;
            int alartGenderAvailable = 0;
            int searchGenderAvailable = 0;

            // GetAutoFSMonitor fills the four values through ref arguments in this order, and each
            // toggle is turned on only for a value of 1.
            ASDBRemoteObjectManager.Instance.ASDB.GetAutoFSMonitor(
                ref valueSecretInfoFlag, ref ageGenderAvailable, ref alartGenderAvailable, ref searchGenderAvailable);

            // 値が1の場合
            if (valueSecretInfoFlag == 1)
            {
                AutoStartupTgl.IsChecked = true;
            }
            else  // 値が0の場合
            {
                AutoStartupTgl.IsChecked = false;
            }

            // 値が1の場合
            AgeGenderTgl.CheckChanged -= AgeGenderTgl_CheckChanged;
            // The handler was detached just above so that setting the toggle here cannot run
            // AgeGenderTgl_CheckChanged. That handler casts the combo's SelectedValue, and
            // cboInitialize has not built the combo yet.
            if (ageGenderAvailable == 1)
            {
                AgeGenderTgl.IsChecked = true;
            }
            else  // 値が0の場合
            {
                AgeGenderTgl.IsChecked = false;
            }
            // Reattached so that later changes made by the user rebuild the combo.
            AgeGenderTgl.CheckChanged += AgeGenderTgl_CheckChanged;

            // 値が1の場合
            if (alartGenderAvailable == 1)
            {
                CautionFaceTgl.IsChecked = true;
            }
            else  // 値が0の場合
            {
                CautionFaceTgl.IsChecked = false;
            }

            // 値が1の場合
            if (searchGenderAvailable == 1)
            {
                AlarmDeleteTgl.IsChecked = true;
            }
            else  // 値が0の場合
            {
                AlarmDeleteTgl.IsChecked = false;
            }
        }

        /// <summary>
        /// 該当者検索サーバの有無を確認する
        /// </summary>
        /// <returns>true:該当者検索あり/サーバ有り、false:該当者検索なし/サーバ無し</returns>
        private bool CheckParticularPersonServer()
        {
            // Returns false when the equipment query is not Successful or lists no modules;
            // otherwise it returns true at the first module whose ParticularPersonServerInfo is
            // nonzero and stops looking.
            bool ret = false;
            int getEquResult = 0;
            Collection<EquipmentModel> modelList = new Collection<EquipmentModel>();
            ASDBRemoteObjectManager asdb = ASDBRemoteObjectManager.Instance;
            
            ServerNodeInfoData dispData = null;

            getEquResult = asdb.ASDB.GetEquipmentInfoList(
                    (short)ConstantManager.DeviceCategory.FaceMatchingModule, ref modelList);
            
            if (getEquResult == (int)ConstantManager.ProcTransaction.Successful)
            {
                foreach (EquipmentModel model in modelList)
                {
                    // A foreach iteration variable cannot be passed by ref, so the model is first
                    // copied to a local.
                    EquipmentModel checkModel = model;
                    asdb.ASDB.GetFMServerCameraInfo(ref checkModel, ref dispData);

                    if (dispData.ParticularPersonServerInfo != 0)
                    {
                        ret = true;
                        break;
                    }
                }
            }

            return ret;

        }
        #endregion

        /// <summary>
        /// 設定ファイルの更新処理
        /// </summary>
        public void UpdateInformation()
        {
            // Logs a trace entry and then refreshes only the monitor combo: the toggles keep their
            // current state, and the current selection is kept while it is still offered.
            APLog.Print(
                "SetupAp",
                APLog.LogLevel.Trace,
                "MiddleItemFaceMatchingSetting.UpdateInformation()");

            cboInitialize();
        }
    }
}
