/*
 * Loads the general system options of a settings panel from the registry store and the database
 * into combo boxes, a switch and radio buttons, checks the monitor and screen counts the user
 * picks, and writes everything back. The constructor calls InitializeSetting, which hides rows by
 * lineup, license option and edition, fills the monitor combos from Text/Value DataTables,
 * restores the stored values and then stripes the visible rows through SetBackground.
 * SaveBtn_Click reads the combos and runs the blocking checks (per-user limits, the "--" rule and
 * the total screen limits), then the administrator check and a hardware warning that does not stop
 * the save. It then writes the registry values, the monitor and download models and, when the
 * operation count changed, the default layouts built by SetDefaultLayoutInfo. The models loaded by
 * InitializeSetting are the base for the save, and the static _initOpeMaxMonitor carries the last
 * saved operation count between loading and saving.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Controls;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using static Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// SystemInnerBasic.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemInnerBasic : Grid
    {
        #region メソッド

        /// <summary>
        /// SystemInnerBasicクラスの新しいインスタンスを初期化します。
        /// </summary>
        public SystemInnerBasic()
        {
            // InitializeSetting must run first so the button exists before it may be disabled. A
            // non-administrator can still see the values but cannot save them.
            InitializeComponent();
            // InitializeSetting reads every stored value through the remote registry and database
            // objects while the page is being built, so all combos already hold their saved
            // selections when the constructor returns.
            this.InitializeSetting();
            
            //管理者か非管理者かの確認
            UserDataModel logInUserInfo = null;
            // The logged-on user's sequence number is used to read that user's full record, and
            // AdminFlag on the returned model decides whether the save button stays enabled.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref logInUserInfo);
            // Any AdminFlag other than 1 disables saving here, while the save handler itself
            // refuses only AdminFlag 0.
            if (logInUserInfo.AdminFlag != 1)
            {
                // Only the save button is disabled here; every other control stays editable, so a
                // non-administrator can still change values on screen without being able to store
                // them.
                this.SaveBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// 全般設定の保存ボタンをクリック
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">RoutedEventArgsオブジェクト</param>
        private void SaveBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // These casts require every combo to have a selected value, including the ones whose
            // rows are collapsed.
            int opeMax = (int)this.cmbMaxOPEMonitor.SelectedValue;        // OPE最大モニター数    
            // The first live combo is the only live row left visible when SubScreen is licensed
            // without E_And_L, and in that case its label is replaced in InitializeSetting.
            int liveMax = (int)this.cmbMaxLiveMonitor1.SelectedValue;     // ライブ最大モニター数：一括

            // liveMax2 to liveMax4 are stored later in Live1MonitorMax to Live3MonitorMax of the
            // model, one step behind the combo numbering, matching the per-user comparison below.
            int liveMax2 = (int)this.cmbMaxLiveMonitor2.SelectedValue;    // ライブ最大モニター数：ワイド
            int liveMax3 = (int)this.cmbMaxLiveMonitor3.SelectedValue;    // ライブ最大モニター数：トールL
            int liveMax4 = (int)this.cmbMaxLiveMonitor4.SelectedValue;    // ライブ最大モニター数：トールR
            // totalCount stays 0 until one of the two limit branches below sums the chosen counts;
            // it is not used after those branches.
            int totalCount = 0;

            //非管理者ユーザの最大モニター数が設定値を超えていないかチェックする
            if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(OptionFunction.C_And_E_And_L))
            {
                //ユーザ情報を取得
                Collection<UserSettingDataModel> userLDataModelList = null;
                // The per-user check runs only when the user list is read successfully (return 0);
                // on failure it is skipped and saving goes on.
                if (ASDBRemoteObjectManager.Instance.ASDB.GetUserList(ref userLDataModelList) == 0)
                {
                    //ユーザ情報のチェック
                    foreach (UserSettingDataModel settingDataModel in userLDataModelList)
                    {
                        // Only AdminFlag and MaxMonitorInfo of each entry are read, through a
                        // UserDataModel variable.
                        UserDataModel userDataModel = settingDataModel;
                        // Users with AdminFlag 1 are skipped, so their stored limits never block a
                        // save; every other flag value is checked.
                        if (userDataModel.AdminFlag != 1)
                        {
                            // Five stored limits are read per user. For example, a user with 4, 4,
                            // 0, 0, 0 blocks a save that sets the operation maximum to 1, because
                            // 4 > 1 makes the condition below true.
                            int ope = userDataModel.MaxMonitorInfo.OpeMonitorMax;

                            int live = userDataModel.MaxMonitorInfo.LiveMonitorMax;
                            int live1 = userDataModel.MaxMonitorInfo.Live1MonitorMax;
                            int live2 = userDataModel.MaxMonitorInfo.Live2MonitorMax;
                            int live3 = userDataModel.MaxMonitorInfo.Live3MonitorMax;

                            // Stored user limits pair with the combos shifted by one:
                            // LiveMonitorMax goes with the first live combo, Live1MonitorMax with
                            // the second, Live2MonitorMax with the third and Live3MonitorMax with
                            // the fourth. A single non-administrator user above any new maximum
                            // blocks the whole save.
                            if (ope > opeMax || live > liveMax || live1 > liveMax2 || live2 > liveMax3 || live3 > liveMax4)
                            {
                                // The dialog has only an OK button and its result is not
                                // inspected; after it closes the method returns at once.
                                System.Windows.MessageBoxResult button = System.Windows.MessageBox.Show(
                                Properties.Resources.TAB_SET_0002_0001_005,
                                Properties.Resources.COMMON_0007,   //"エラー";
                                System.Windows.MessageBoxButton.OK,
                                System.Windows.MessageBoxImage.Exclamation,
                                System.Windows.MessageBoxResult.OK,
                                System.Windows.MessageBoxOptions.None);

                                // Returning here leaves the registry, the database models and
                                // _initOpeMaxMonitor exactly as they were before the click.
                                return;
                            }
                        }
                    }
                }
            }

            //複数ライブモニターが有効の場合
            if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(OptionFunction.E_And_L))
            {
                // Every screen across the operation monitor and the four live monitors counts
                // toward MAX_SCREEN. For example, 16 + 16 + 16 + 16 + 4 = 68 is allowed, but one
                // more screen is not.
                totalCount = opeMax + liveMax + liveMax2 + liveMax3 + liveMax4;

                //ライブモニター数が[--]の場合、他のライブモニター数も[--]しか選択できない。
                if (liveMax == NO_WINDOW)
                {
                    // When the first live monitor is "--" (0), the other live monitors must also
                    // be "--"; the literal 0 here has the same value as NO_WINDOW.
                    if (liveMax2 != 0 || liveMax3 != 0 || liveMax4 != 0)
                    {
                        // Example: the first live combo set to "--" with the second live combo at
                        // 4 shows this error, and none of the later checks or writes run.
                        System.Windows.MessageBoxResult button = System.Windows.MessageBox.Show(
                        Properties.Resources.TAB_SET_0002_0001_004,
                        Properties.Resources.COMMON_0007,   //"エラー";
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.OK,
                        System.Windows.MessageBoxOptions.None);

                        // This return comes before the total-screen check, so a "--" violation is
                        // reported even when the total would also be over the limit.
                        return;
                    }
                }
                //合計画面数が上限を超えた場合
                if (totalCount > MAX_SCREEN)
                {
                    // With SubScreen an over-limit total is refused. Without it, the live counts
                    // are reset below instead.
                    if (ConstantManager.OptionList.Contains(OptionFunction.SubScreen))
                    { 
                        // With SubScreen present the live rows are visible, so the user is told to
                        // lower the values instead of having them changed silently.
                        System.Windows.MessageBoxResult button = System.Windows.MessageBox.Show(
                        Properties.Resources.TAB_SET_0002_0001_002,
                        Properties.Resources.COMMON_0007,   //"エラー";
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.OK,
                        System.Windows.MessageBoxOptions.None);

                        return;
                    }
                    //ライブモニター数を初期化する。
                    liveMax = 0;
                    // Together with the line above, all four live counts drop to 0 while opeMax is
                    // kept as chosen. For example, operation 64 with a first live monitor of 16
                    // gives 80, which is above 68, and is saved as 64 with every live count 0.
                    liveMax2 = 0;
                    liveMax3 = 0;
                    liveMax4 = 0;
                }
            }
            else
            {
                // Without E_And_L only the operation monitor and the first live monitor count, and
                // the lower MAX_SCREEN_MINI limit applies.
                totalCount = opeMax + liveMax;
                // Example: operation 16 with a first live monitor of 9 gives 25, which is above
                // 20, and enters this branch; 16 with 4 gives exactly 20 and passes.
                if (totalCount > MAX_SCREEN_MINI)
                {
                    // With SubScreen the live row is visible, so an over-limit total is refused
                    // with its own message and nothing is saved.
                    if (ConstantManager.OptionList.Contains(OptionFunction.SubScreen))
                    {
                        System.Windows.MessageBoxResult button = System.Windows.MessageBox.Show(
                            Properties.Resources.TAB_SET_0002_0001_003,
                            Properties.Resources.COMMON_0007,   //"エラー";
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Exclamation,
                            System.Windows.MessageBoxResult.OK,
                            System.Windows.MessageBoxOptions.None);

                        return;
                    }
                    //OPEモニター数を維持して、残りをライブモニター数とする
                    int remainLiveCount = MAX_SCREEN_MINI - opeMax;
                    // Without E_And_L the monitor tables stop at 16, so the remainder is at least
                    // 4. For example, operation 13 leaves 20 - 13 = 7, a value that is not one of
                    // the rows in the live combo list.
                    liveMax = remainLiveCount;
                    // The other three live counts are set to 0 because only the operation and
                    // first live counts take part in this total.
                    liveMax2 = 0;
                    liveMax3 = 0;
                    liveMax4 = 0;
                }
            }
                
            //管理者か非管理者かの確認
            UserDataModel logInUserInfo = null;
            // The user record is read again at save time, so this check uses the AdminFlag stored
            // now, not the one read when the page was built.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref logInUserInfo);
            
            // This second check runs even though the button was disabled in the constructor. A
            // non-administrator never reaches any of the writes below.
            if (logInUserInfo.AdminFlag == 0)
            {
                // This check runs after the value checks, so a non-administrator can first see a
                // value error dialog before this message appears.
                System.Windows.MessageBoxResult button = System.Windows.MessageBox.Show(
                    Properties.Resources.COMMON_0008,                   //"アドミニストレータでログオンしていないため、設定の変更は保存できません。";
                    Properties.Resources.COMMON_0006, //"警告";
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Information,
                    System.Windows.MessageBoxResult.OK,
                    System.Windows.MessageBoxOptions.None);
                return;
            }

            // The hardware comparison runs only when C_And_E_And_L is licensed; without it the
            // chosen values go straight on to the writes below.
            if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(OptionFunction.C_And_E_And_L))
            {
                //マシン情報取得
                int maxScreenPC = PcMorInfoManager.Instance.GetValueToInt("PCMORMaxScreen");
                // Both values are read by key from PcMorInfoManager. maxScreenPC is compared with
                // each single monitor's screen count and maxMonitorPC with the window constants,
                // as the number of monitors.
                int maxMonitorPC = PcMorInfoManager.Instance.GetValueToInt("PCMORMaxMonitor");

                //本体がサポートするモニター数・画面数を超えていないかチェックする。
                bool normalCheck = true;

                // 分割機能がある場合
                if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(OptionFunction.SubScreen))
                {
                    // A PC that reports no monitor cannot take any live screens, even when E_And_L
                    // is absent.
                    if (maxMonitorPC == NO_WINDOW && liveMax > 0)
                    {
                        // With a monitor count of 0 any live screen is out of range, so the later
                        // branches of this chain are not evaluated.
                        normalCheck = false;
                    }
                    //画面数が値をオーバーしていた場合
                    else if (opeMax > maxScreenPC || liveMax > maxScreenPC)
                    {
                        // Only the operation count and the first live count are compared at this
                        // point; the other three live counts are compared after the switch below.
                        normalCheck = false;
                    }
                    //モニター数に応じて、利用できないライブモニターが設定されていないか判断する
                    else if (Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(OptionFunction.E_And_L))
                    {
                        // A PC with N monitors may use only the first N live combos. Each case
                        // rejects any screens set on live combos beyond that count. Four or more
                        // monitors allow all of them.
                        switch (maxMonitorPC)
                        {
                            // This case is reached only when liveMax is already 0, because a
                            // positive liveMax with no monitor failed the first test, so in effect
                            // it checks the other three live counts.
                            case NO_WINDOW:
                                if (liveMax + liveMax2 + liveMax3 + liveMax4 > 0)
                                {
                                    normalCheck = false;
                                }
                                break;
                            // Example: one monitor with live values 4, 4, 0, 0 fails here because
                            // the second live combo is 4.
                            case ONE_WINDOW:
                                if (liveMax2 + liveMax3 + liveMax4 > 0)
                                {
                                    normalCheck = false;
                                }
                                break;
                            // Example: two monitors with live values 4, 4, 1, 0 fail because the
                            // third live combo is 1, while 4, 4, 0, 0 pass.
                            case TWO_WINDOW:
                                if (liveMax3 + liveMax4 > 0)
                                {
                                    normalCheck = false;
                                }
                                break;
                            // With three monitors only the fourth live combo has to be "--".
                            case THREE_WINDOW:
                                if (liveMax4 > 0)
                                {
                                    normalCheck = false;
                                }
                                break;
                            // A monitor count of 4, or any other value with no case above, passes
                            // this step and leaves the per-monitor screen comparison below as the
                            // only test.
                            case 4:
                            default:
                                break;
                        }
                        // Even when the monitor count allows them, each extra live monitor may not
                        // exceed the per-monitor screen count the PC supports.
                        if (normalCheck && (liveMax2 > maxScreenPC || liveMax3 > maxScreenPC || liveMax4 > maxScreenPC))
                        {
                            // Example: a PC reporting 9 screens per monitor fails here when the
                            // third live combo is 16, even with four monitors.
                            normalCheck = false;
                        }
                    }
                }
                else//分割機能がない場合
                {
                    //画面数が値をオーバーしていた場合
                    if (opeMax > maxScreenPC)
                    {
                        // Without SubScreen the live rows are hidden, so only the operation count
                        // is compared with the PC's screen limit.
                        normalCheck = false;
                    }
                }

                //本体のサポート範囲を超える場合には警告ダイアログ表示
                if (!normalCheck)
                {
                    // This dialog only warns; there is no return, so the out-of-range values are
                    // still saved.
                    System.Windows.MessageBoxResult button = System.Windows.MessageBox.Show(
                        Properties.Resources.TAB_SET_0002_0001_001,                         //お使いの本体がサポートしているモニター数以上を設定しようとしています。設定してもソフトの操作に影響が発生する場合があります。
                        Properties.Resources.COMMON_0007, //"エラー";
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Exclamation,
                        System.Windows.MessageBoxResult.OK,
                        System.Windows.MessageBoxOptions.None);
                }
            }

            // 再起動が必要な変更があるかのフラグ
            bool reboot = false;

            // Language
            string language = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting");
            // An unknown combo index falls back to the first language entry. The value is written
            // before the comparison, and a change requests a restart.
            string languageValue = SystemInnerBasic.GetLanguageValue(this.cmbLanguage.SelectedIndex);
            RegistryRemoteObjectManager.Instance.ASDB.SetStringRegistry("ASM300_Setting", "LanguageSetting", languageValue);
            // The comparison is a plain string comparison. A stored code that is not in _languages
            // maps to index 0 on load, so the code written here differs from it and the first save
            // requests a restart even when the combo was not touched.
            if (language != languageValue)
            {
                reboot = true;
            }

            // DateFormat
            int DateFormat = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DateFormatSetting");
            // SelectedIndex is -1 when no item is selected, and that -1 is what gets stored in
            // that case.
            int dateFormatValue = this.cmbDateFormat.SelectedIndex;
            // The combo index itself is stored, so the order of the date format items must match
            // the switch below.
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "DateFormatSetting", dateFormatValue);
            // The comparison is against the registry value read just before the write, not against
            // the value read when the page was opened.
            if (DateFormat != dateFormatValue)
            {
                reboot = true;
                
                //表示系の日付表記の更新
                string tempDateFormat = "";
                // Example: index 3 selects "dd/MM/yyyy", so a date with day 5 and month 3 is shown
                // as 05/03 followed by the year.
                switch (dateFormatValue)
                {
                    case 0:
                        tempDateFormat = "yyyy/MM/dd";
                        break;
                    case 1:
                        tempDateFormat = "MM/dd/yyyy";
                        break;
                    case 2:
                        // MMM is the culture's abbreviated month name, so indexes 2 and 4 show the
                        // month as text rather than as a number.
                        tempDateFormat = "MMM/dd/yyyy";
                        break;
                    case 3:
                        tempDateFormat = "dd/MM/yyyy";
                        break;
                    case 4:
                        tempDateFormat = "dd/MMM/yyyy";
                        break;
                    default:
                        tempDateFormat = "yyyy/MM/dd";
                        break;
                }
                // This changes only the current thread's culture, so other threads keep their
                // pattern until restart. An index outside 0 to 4 falls back to year/month/day.
                System.Threading.Thread.CurrentThread.CurrentCulture.DateTimeFormat.ShortDatePattern = tempDateFormat;
            }

            // TimeFormat
            int TimeFormat = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "TimeFormatSetting");
            // Only the combo index is stored; unlike the date format, no display pattern is
            // changed here.
            int timeFormatValue = this.cmbTimeFormat.SelectedIndex;
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "TimeFormatSetting", timeFormatValue);
            // A changed time format only requests a restart; the running display is not updated.
            if (TimeFormat != timeFormatValue)
            {
                reboot = true;
            }

            // ColorType
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "ColorTypeSetting", _dispColorFormats[2]);

            // PlayContinue
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "PlayContinue", this.SwitchButtonCheck(this.swBtnPlayContinue));

            // AutoLogout
            RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "AutoLogout", (int)this.cmbAutoLogout.SelectedValue);

            // The Set calls above are persisted for the "ASM300_Setting" section here, before the
            // database updates below.
            RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");

            // MaxMonitorSetting
            if (this._maxMonitorSettingModel.LiveMonitorMax != liveMax)
            {
                // The five monitor values are compared with the model as loaded, not with the
                // clamped values shown in the combos. For example, a stored 25 shown as 16 without
                // E_And_L is saved as 16 and counts as a change.
                reboot = true;
            }
            // The model is updated in place, so a second save without reopening the page compares
            // against what the first save wrote.
            this._maxMonitorSettingModel.LiveMonitorMax = liveMax;
            if (this._maxMonitorSettingModel.Live1MonitorMax != liveMax2)
            {
                reboot = true;
            }
            // liveMax2 goes into Live1MonitorMax, keeping the one-step shift used in the per-user
            // check.
            this._maxMonitorSettingModel.Live1MonitorMax = liveMax2;
            if (this._maxMonitorSettingModel.Live2MonitorMax != liveMax3)
            {
                reboot = true;
            }
            this._maxMonitorSettingModel.Live2MonitorMax = liveMax3;
            if (this._maxMonitorSettingModel.Live3MonitorMax != liveMax4)
            {
                reboot = true;
            }
            this._maxMonitorSettingModel.Live3MonitorMax = liveMax4;

            // The operation count has its own restart check, separate from the layout rebuild
            // further down.
            if (this._maxMonitorSettingModel.OpeMonitorMax != opeMax)
            {
                reboot = true;
            }
            this._maxMonitorSettingModel.OpeMonitorMax = opeMax;

            // Only the model fields changed in this method are different from what
            // GetMaxMonitorSetting returned.
            ASDBRemoteObjectManager.Instance.ASDB.UpdateMaxMonitorSetting(this._maxMonitorSettingModel);

            // DownLoadSetting
            this._downLoadSettingModel.QuickDlPreDlTime = (int)this.cmbPreDlTime.SelectedValue;
            // Each download combo returns its row's int from the Value column, and that number is
            // stored as is, for example 300 for the third download-time row.
            this._downLoadSettingModel.QuickDlDlTime = (int)this.cmbDlTime.SelectedValue;
            // The stored format is 0 when N3r is checked and 1 otherwise, matching how the radio
            // buttons are set on load.
            this._downLoadSettingModel.QuickDlFileFormat = this.N3rRadioButtonCheck(this.radioN3r);
            // The download settings are written on every save whether they changed or not, and
            // they never set the restart flag.
            ASDBRemoteObjectManager.Instance.ASDB.UpdateDownLoadSetting(this._downLoadSettingModel);

            // Default layouts are rebuilt only when the operation count differs from the last
            // saved one. The user is informed first, and the rebuilt list is then written to the
            // database.
            if (opeMax != _initOpeMaxMonitor)
            {
                // The dialog offers only OK, so the layout rebuild below follows whenever this
                // branch is entered.
                System.Windows.MessageBoxResult result = System.Windows.MessageBox.Show(
                    Properties.Resources.TAB_SET_0002_0001_006,
                    Properties.Resources.COMMON_0009,
                    System.Windows.MessageBoxButton.OK,
                    System.Windows.MessageBoxImage.Warning,
                    System.Windows.MessageBoxResult.OK,
                    System.Windows.MessageBoxOptions.None);

                // _layoutSettingModel is cleared and refilled for the new count. For example,
                // opeMax 9 yields five entries whose last ScreenCount is 9.
                this.SetDefaultLayoutInfo(opeMax);
                ASDBRemoteObjectManager.Instance.ASDB.UpdateLayoutSetting(this._layoutSettingModel);
            }

            // _initOpeMaxMonitor is static, so this baseline is shared by every instance of this
            // page.
            _initOpeMaxMonitor = opeMax;

            // The System change is always broadcast. The restart notification is sent only when a
            // language, format or monitor value changed.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);
            if (reboot)
            {
                //カーソル変更
                this.Cursor = System.Windows.Input.Cursors.Wait;
                
                // The wait cursor is shown only while this notification call runs on the UI thread
                // and is reset as soon as it returns.
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.RebootChild);

                //カーソルをデフォルトに戻す
                this.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeSetting()
        {
            // Both tables start empty and are replaced only in the ASM_300_AP case, where they are
            // built by GetMaxMonitorTable.
            DataTable operationMonitorTable = new DataTable();
            DataTable liveMonitorTable = new DataTable();

            // Only these two lineups are handled. For any other lineup the monitor combos get no
            // items and stay empty.
            switch (Lorvolin.Bus.Asx.FW.Common.ConstantManager.Lineup)
            {
                // 言語・モニター数・再生継続・自動ログアウト・ダウンロード時間を非表示
                case ConstantManager.LineupValue.ASM_300_AP_EX_Paid:
                    // For this lineup only the date, time and file format rows stay visible.
                    this.LanguageArea.Visibility = System.Windows.Visibility.Collapsed;
                    // Collapsed rows take no space, and SetBackground later skips them when
                    // striping the visible rows.
                    this.MaxOPEMonitorArea.Visibility = System.Windows.Visibility.Collapsed;
                    this.MaxLiveMonitor1Area.Visibility = System.Windows.Visibility.Collapsed;
                    this.MaxLiveMonitor2Area.Visibility = System.Windows.Visibility.Collapsed;
                    this.MaxLiveMonitor3Area.Visibility = System.Windows.Visibility.Collapsed;
                    this.MaxLiveMonitor4Area.Visibility = System.Windows.Visibility.Collapsed;
                    this.PlayContinueArea.Visibility = System.Windows.Visibility.Collapsed;
                    this.AutoLogoutArea.Visibility = System.Windows.Visibility.Collapsed;
                    this.PreDlTimeArea.Visibility = System.Windows.Visibility.Collapsed;
                    this.DlTimeArea.Visibility = System.Windows.Visibility.Collapsed;
                    break;

                case ConstantManager.LineupValue.ASM_300_AP:
                    // E_And_L decides whether the 25 to 64 rows are added. The operation table is
                    // built without the "--" row, so it has no 0 value.
                    operationMonitorTable = this.GetMaxMonitorTable("OpeMonitorTable",
                                                                    ConstantManager.OptionList.Contains(OptionFunction.E_And_L),
                                                                    false);
                    // The live table gets the "--" row with value 0 in first position, followed by
                    // the same screen counts as the operation table.
                    liveMonitorTable = this.GetMaxMonitorTable("LiveMonitorTable",
                                                               ConstantManager.OptionList.Contains(OptionFunction.E_And_L),
                                                               true);

                    //分割機能のライセンスが付いているかどうかの判定
                    if (!ConstantManager.OptionList.Contains(OptionFunction.SubScreen))
                    {
                        //分割機能がない場合はライブモニター数を非表示にし、OPEモニター数のみ設定する
                        this.MaxLiveMonitor1Area.Visibility = System.Windows.Visibility.Collapsed;
                        // Without SubScreen all four live rows are hidden and left without items;
                        // only the operation count can be chosen.
                        this.MaxLiveMonitor2Area.Visibility = System.Windows.Visibility.Collapsed;
                        this.MaxLiveMonitor3Area.Visibility = System.Windows.Visibility.Collapsed;
                        this.MaxLiveMonitor4Area.Visibility = System.Windows.Visibility.Collapsed;
                        // The paths must be Text and Value to match the columns GetMaxMonitorTable
                        // creates.
                        this.cmbMaxOPEMonitor.ItemsSource = operationMonitorTable.DefaultView;
                        this.cmbMaxOPEMonitor.DisplayMemberPath = "Text";
                        this.cmbMaxOPEMonitor.SelectedValuePath = "Value";
                    }
                    else
                    {
                        //「多画面一括」「ワイド」「トールL・R」のライセンスが付いていない場合
                        if (!ConstantManager.OptionList.Contains(OptionFunction.E_And_L))
                        {
                            // With SubScreen but no E_And_L, a single live monitor is offered and
                            // its label is replaced.
                            this.textMaxLiveMonitor1.Text = SettingMessageResource.SYSTEM_SETTING_0001_0001;
                            // The three extra live rows are hidden, leaving only the first live
                            // combo, which is bound further down.
                            this.MaxLiveMonitor2Area.Visibility = System.Windows.Visibility.Collapsed;
                            this.MaxLiveMonitor3Area.Visibility = System.Windows.Visibility.Collapsed;
                            this.MaxLiveMonitor4Area.Visibility = System.Windows.Visibility.Collapsed;
                        }
                        else
                        {
                            // The three extra live combos are bound only in this branch, each to
                            // the live table's DefaultView.
                            this.cmbMaxLiveMonitor2.ItemsSource = liveMonitorTable.DefaultView;
                            this.cmbMaxLiveMonitor2.DisplayMemberPath = "Text";
                            this.cmbMaxLiveMonitor2.SelectedValuePath = "Value";

                            this.cmbMaxLiveMonitor3.ItemsSource = liveMonitorTable.DefaultView;
                            this.cmbMaxLiveMonitor3.DisplayMemberPath = "Text";
                            this.cmbMaxLiveMonitor3.SelectedValuePath = "Value";

                            this.cmbMaxLiveMonitor4.ItemsSource = liveMonitorTable.DefaultView;
                            this.cmbMaxLiveMonitor4.DisplayMemberPath = "Text";
                            this.cmbMaxLiveMonitor4.SelectedValuePath = "Value";
                        }
                        // The operation combo is bound in both SubScreen branches, so for the
                        // ASM_300_AP lineup it always has items.
                        this.cmbMaxOPEMonitor.ItemsSource = operationMonitorTable.DefaultView;
                        this.cmbMaxOPEMonitor.DisplayMemberPath = "Text";
                        this.cmbMaxOPEMonitor.SelectedValuePath = "Value";

                        // The first live combo is bound whether or not E_And_L is present, and the
                        // table it receives decides whether 25 to 64 are offered.
                        this.cmbMaxLiveMonitor1.ItemsSource = liveMonitorTable.DefaultView;
                        this.cmbMaxLiveMonitor1.DisplayMemberPath = "Text";
                        this.cmbMaxLiveMonitor1.SelectedValuePath = "Value";
                    }
                    // Other lineups reach no case here and leave every row visible and every
                    // monitor combo without items.
                    break;
            }

            // Edition rules run after the lineup rules and can hide further rows, but they never
            // show a row again.
            switch (ConstantManager.Edition)
            {
                case ConstantManager.EditionType.Detail_OPE:
                case ConstantManager.EditionType.Watchman:
                    // Detail_OPE and Watchman only hide the play-continue row; the monitor rows
                    // keep what the lineup rules set.
                    this.PlayContinueArea.Visibility = System.Windows.Visibility.Collapsed;
                    break;
                case ConstantManager.EditionType.AM7:
                    // AM7 hides all four live rows, even when the SubScreen branch above bound
                    // them.
                    this.MaxLiveMonitor1Area.Visibility = System.Windows.Visibility.Collapsed;
                    this.MaxLiveMonitor2Area.Visibility = System.Windows.Visibility.Collapsed;
                    this.MaxLiveMonitor3Area.Visibility = System.Windows.Visibility.Collapsed;
                    this.MaxLiveMonitor4Area.Visibility = System.Windows.Visibility.Collapsed;
                    break;
            }
            
            // The stripes depend on which rows are visible, so this must run after every
            // Visibility change above.
            this.SetBackground();

            // Language
            string language = RegistryRemoteObjectManager.Instance.ASDB.GetStringRegistry("ASM300_Setting", "LanguageSetting");
            // _languages is static and rebuilt on every construction, before GetLanguageIndex and
            // GetLanguageValue use it. Index i of this array has to match item i of cmbLanguage,
            // because only the index maps between combo and stored code.
            _languages = new string[] { "ja",
                                        "en",
                                        "fr",
                                        "es", 
                                        "de", 
                                        "it", 
                                        "ru",
                                        "zh-CN",
                                        "th"};
            // A stored language code that is not in the list selects the first entry.
            this.cmbLanguage.SelectedIndex = GetLanguageIndex(language);

            // DateFormat
            this.cmbDateFormat.SelectedIndex = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "DateFormatSetting");

            // TimeFormat            
            this.cmbTimeFormat.SelectedIndex = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "TimeFormatSetting");

            //最大モニタ数の設定値を設定
            ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref this._maxMonitorSettingModel);
            // Without E_And_L the monitor tables stop at 16 screens, so a stored value above 16 is
            // clamped to 16; otherwise SelectedValue would match no row and the combo would show
            // nothing. For example, a stored 25 is shown as 16. This value is also the baseline
            // used on save to decide whether the default layouts are rebuilt.
            _initOpeMaxMonitor = (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(
                                                     OptionFunction.E_And_L) &&
                                        this._maxMonitorSettingModel.OpeMonitorMax > SIXTEEN_SCREEN)
                                    ? SIXTEEN_SCREEN : this._maxMonitorSettingModel.OpeMonitorMax;
            // The four live values are clamped the same way but kept in locals; the model keeps
            // the unclamped stored values, which the save compares against.
            int liveMonitorMax = (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(
                                                    OptionFunction.E_And_L) &&
                                   this._maxMonitorSettingModel.LiveMonitorMax > SIXTEEN_SCREEN)
                                ? SIXTEEN_SCREEN : this._maxMonitorSettingModel.LiveMonitorMax;
            int liveMonitorMax1 = (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(
                                                     OptionFunction.E_And_L) &&
                                     this._maxMonitorSettingModel.Live1MonitorMax > SIXTEEN_SCREEN)
                                  ? SIXTEEN_SCREEN : this._maxMonitorSettingModel.Live1MonitorMax;
            int liveMonitorMax2 = (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(
                                                    OptionFunction.E_And_L) &&
                                     this._maxMonitorSettingModel.Live2MonitorMax > SIXTEEN_SCREEN)
                                   ? SIXTEEN_SCREEN : this._maxMonitorSettingModel.Live2MonitorMax;
            int liveMonitorMax3 = (!Lorvolin.Bus.Asx.FW.Common.ConstantManager.OptionList.Contains(
                                                    OptionFunction.E_And_L) &&
                                     this._maxMonitorSettingModel.Live3MonitorMax > SIXTEEN_SCREEN)
                                  ? SIXTEEN_SCREEN : this._maxMonitorSettingModel.Live3MonitorMax;
            // SelectedValue is matched against the Value column, so 0 selects "--" in the live
            // combos. The operation table has no 0 row, so a stored operation count of 0 selects
            // nothing.
            this.cmbMaxOPEMonitor.SelectedValue = _initOpeMaxMonitor;
            this.cmbMaxLiveMonitor1.SelectedValue = liveMonitorMax;
            this.cmbMaxLiveMonitor2.SelectedValue = liveMonitorMax1;
            this.cmbMaxLiveMonitor3.SelectedValue = liveMonitorMax2;
            this.cmbMaxLiveMonitor4.SelectedValue = liveMonitorMax3;

            // PlayContinue
            if (RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "PlayContinue") == 0)
            {
                // Only a stored 0 turns the switch off and any other value turns it on. Saving
                // then writes 1 through SwitchButtonCheck, so a stored 2 becomes 1.
                this.swBtnPlayContinue.IsChecked = false;
            }
            else
            {
                this.swBtnPlayContinue.IsChecked = true;
            }

            // AutoLogout
            DataTable autoLogoutValue = new DataTable();
            // The columns must be named Text and Value to match the paths set on the combo below.
            autoLogoutValue.Columns.Add("Text", typeof(string));
            autoLogoutValue.Columns.Add("Value", typeof(int));
            // 0, 5, 10, 15, 30 and 60 are the only values a user can pick, and the chosen Value is
            // written to AutoLogout on save.
            autoLogoutValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0002, 0);
            autoLogoutValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0004, 5);
            autoLogoutValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0005, 10);
            autoLogoutValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0006, 15);
            autoLogoutValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0007, 30);
            autoLogoutValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0008, 60);
            // The paths are set before ItemsSource and SelectedValue, so the stored value is
            // matched against the Value column once the items exist.
            this.cmbAutoLogout.DisplayMemberPath = "Text";
            this.cmbAutoLogout.SelectedValuePath = "Value";
            this.cmbAutoLogout.ItemsSource = autoLogoutValue.DefaultView;
            // If the stored value matches none of the listed rows, no item is selected.
            this.cmbAutoLogout.SelectedValue = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AutoLogout");

            // The loaded model stays in the field and is the base for UpdateDownLoadSetting on
            // save, so any field this page does not edit is written back as it was loaded.
            ASDBRemoteObjectManager.Instance.ASDB.GetDownLoadSetting(ref this._downLoadSettingModel);
            int preDlTime = this._downLoadSettingModel.QuickDlPreDlTime;
            int dlTime = this._downLoadSettingModel.QuickDlDlTime;
            int fileFormat = this._downLoadSettingModel.QuickDlFileFormat;

            // PreDlTime
            DataTable preDlTimeValue = new DataTable();
            preDlTimeValue.Columns.Add("Text", typeof(string));
            preDlTimeValue.Columns.Add("Value", typeof(int));
            // The values offered are 0, 5, 10 and 15.
            preDlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0009, 0);
            preDlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0010, 5);
            preDlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0011, 10);
            preDlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0012, 15);
            this.cmbPreDlTime.DisplayMemberPath = "Text";
            this.cmbPreDlTime.SelectedValuePath = "Value";
            this.cmbPreDlTime.ItemsSource = preDlTimeValue.DefaultView;
            // If the stored value matches none of the rows, the combo shows no selection.
            this.cmbPreDlTime.SelectedValue = preDlTime;

            // DlTime
            DataTable dlTimeValue = new DataTable();
            dlTimeValue.Columns.Add("Text", typeof(string));
            dlTimeValue.Columns.Add("Value", typeof(int));
            // The values offered are 30, 60, 300, 600, 900, 1800 and 3600, in that order.
            dlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0034, 30);
            dlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0013, 60);
            dlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0014, 300);
            dlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0015, 600);
            dlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0016, 900);
            dlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0017, 1800);
            dlTimeValue.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0018, 3600);
            this.cmbDlTime.DisplayMemberPath = "Text";
            this.cmbDlTime.SelectedValuePath = "Value";
            this.cmbDlTime.ItemsSource = dlTimeValue.DefaultView;
            // As with the other combos, a stored value that is not in this list leaves the combo
            // with no selection.
            this.cmbDlTime.SelectedValue = dlTime;

            // FileFormat
            if (fileFormat == 0)
            {
                // Only 0 selects N3r, and any other stored format selects MP4. For example, a
                // stored 2 shows MP4 and is saved back as 1.
                this.radioN3r.IsChecked = true;
                this.radioMp4.IsChecked = false;
            }
            else
            {
                this.radioN3r.IsChecked = false;
                this.radioMp4.IsChecked = true;
            }
        }

        /// <summary>
        /// 各モニタ数の最大設定時のDataTableを取得します。
        /// </summary>
        /// <param name="tableName">対象テーブル名</param>
        /// <param name="is64Screen">最大64分割が有効か</param>
        /// <param name="liveMFlg">「--」を追加するか</param>
        /// <returns>生成したDataTable</returns>
        private DataTable GetMaxMonitorTable(string tableName, bool is64Screen, bool liveMFlg)
        {
            // Both Text and Value columns are needed because the combos use them as
            // DisplayMemberPath and SelectedValuePath.
            DataTable dt = new DataTable(tableName);
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));

            // ライブモニター系列のみ「--」追加
            if (liveMFlg)
            {
                // Only live monitor tables get the "--" row with value 0, so the operation monitor
                // can never be set to zero.
                dt.Rows.Add("--", NO_WINDOW);
            }

            // 有効分割数の行を追加する
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0019, ONE_SCREEN);
            // Rows are added in ascending order, which is also the order shown. Counts such as 8,
            // 11, 12, 14 and 15 are never offered.
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0020, TWO_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0021, THREE_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0022, FOUR_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0033, FIVE_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0023, SIX_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0024, SEVEN_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0025, NINE_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0026, TEN_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0027, THIRTEEN_SCREEN);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0028, SIXTEEN_SCREEN);

            // 有効分割数に64分割が含まれるかどうか
            if (is64Screen)
            {
                // With is64Screen true, 25, 36, 49 and 64 follow, so the largest row of a table is
                // 64 with E_And_L and 16 without it.
                dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0029, TWENTYFIVE_SCREEN);
                dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0030, THRTYSIX_SCREEN);
                dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0031, FORTYNINE_SCREEN);
                dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0001_0032, SIXTY_FOUR_SCREEN);
            }

            // A new table is built on every call, so the operation table and the live table
            // returned to InitializeSetting are separate objects.
            return dt;
        }

        #region

        /// <summary>
        /// 言語インデックスを取得します。
        /// </summary>
        /// <param name="language">言語</param>
        /// <returns>言語インデックス</returns>
        private static int GetLanguageIndex(string language)
        {
            // This is a linear search with case-sensitive string Equals, so "EN" does not match
            // "en". A null code matches no entry and gives 0.
            for (int i = 0; i < _languages.Length; i++)
            {
                if (_languages[i].Equals(language))
                {
                    return i;
                }
            }
            // An unknown language returns index 0, the first entry.
            return 0;
        }

        /// <summary>
        /// 自動ログアウトインデックスを取得します。
        /// </summary>
        /// <param name="autoLogout">自動ログアウト</param>
        /// <returns>自動ログアウトインデックス</returns>
        private static int GetAutoLogoutIndex(int autoLogout)
        {
            for (int i = 0; i < _autoLogout.Length; i++)
            {
                if (_autoLogout[i].Equals(autoLogout))
                {
                    return i;
                }
            }
            // A value that is not found returns index 0.
            return 0;
        }

        /// <summary>
        /// 事前ダウンロード時間インデックスを取得します。
        /// </summary>
        /// <param name="preDlTime">事前ダウンロード時間</param>
        /// <returns>事前ダウンロード時間インデックス</returns>
        private static int GetPreDlTimeIndex(int preDlTime)
        {
            for (int i = 0; i < _preDlTime.Length; i++)
            {
                if (_preDlTime[i].Equals(preDlTime))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// ダウンロード時間インデックスを取得します。
        /// </summary>
        /// <param name="dlTime">ダウンロード時間</param>
        /// <returns>ダウンロード時間インデックス</returns>
        private static int GetDlTimeIndex(int dlTime)
        {
            for (int i = 0; i < _dlTime.Length; i++)
            {
                if (_dlTime[i].Equals(dlTime))
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// 言語の値を取得します。
        /// </summary>
        /// <param name="index">言語インデックス</param>
        /// <returns>言語</returns>
        private static string GetLanguageValue(int index)
        {
            // An index outside the array, such as -1 when nothing is selected, returns the first
            // entry.
            if (index >= 0 && index < _languages.Length)
            {
                // Example: index 7 returns "zh-CN", while index 9 or -1 falls back to "ja".
                return _languages[index];
            }
            else
            {
                return _languages[0];
            }
        }

        /// <summary>
        /// 自動ログアウトの値を取得します。
        /// </summary>
        /// <param name="index">自動ログアウトインデックス</param>
        /// <returns>自動ログアウト</returns>
        private static int GetAutoLogoutValue(int index)
        {
            if (index >= 0 && index < _autoLogout.Length)
            {
                return _autoLogout[index];
            }
            else
            {
                return _autoLogout[0];
            }
        }

        /// <summary>
        /// 事前ダウンロード時間の値を取得します。
        /// </summary>
        /// <param name="index">事前ダウンロード時間インデックス</param>
        /// <returns>事前ダウンロード時間</returns>
        private static int GetPreDlTimeValue(int index)
        {
            if (index >= 0 && index < _preDlTime.Length)
            {
                return _preDlTime[index];
            }
            else
            {
                return _preDlTime[0];
            }
        }

        /// <summary>
        /// ダウンロード時間の値を取得します。
        /// </summary>
        /// <param name="index">ダウンロード時間インデックス</param>
        /// <returns>ダウンロード時間の値</returns>
        private static int GetDlTimeValue(int index)
        {
            if (index >= 0 && index < _dlTime.Length)
            {
                return _dlTime[index];
            }
            else
            {
                return _dlTime[0];
            }
        }

        /// <summary>
        /// スイッチボタンのチェックを行います。
        /// </summary>
        /// <param name="switchButton">スイッチボタンオブジェクト</param>
        /// <returns>スイッチボタンチェック値</returns>
        private int SwitchButtonCheck(SwitchButton switchButton)
        {
            // The switch state is stored as 1 for on and 0 for off or an indeterminate state.
            int check = 0;
            if (switchButton.IsChecked == true)
            {
                check = 1;
            }
            return check;
        }

        /// <summary>
        /// ラジオボタンのチェックを行います。
        /// </summary>
        /// <param name="radioButton">ラジオボタンオブジェクトN3r</param>
        /// <returns>有効フォーマットチェック値N3r</returns>
        private int N3rRadioButtonCheck(System.Windows.Controls.RadioButton radioButton)
        {
            // Returns 0 when the N3r button is checked and 1 otherwise, including when it is
            // unchecked or indeterminate.
            int check = 1;
            if (radioButton.IsChecked == true)
            {
                check = 0;
            }
            return check;
        }

        /// <summary>
        /// デフォルトレイアウト情報を設定します。
        /// </summary>
        /// <param name="operationScreenNumber">OPE画像再生モニタ数</param>
        private void SetDefaultLayoutInfo(int operationScreenNumber)
        {
            // Layout sequence numbers start at 1. The list is emptied and each case adds its entries.
            this._layoutSettingModel.Clear();
            // layoutNo is incremented after each added entry, so within a case it names the next
            // free sequence number.
            int layoutNo = 1;
            LayoutSettingModel model = new LayoutSettingModel();

            // An operation count with no case here, such as 8, adds no layouts.
            switch (operationScreenNumber)
            {
                case ONE_SCREEN:
                    // Each entry gets its own new LayoutSettingModel, so the list holds separate
                    // objects.
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    // Sequence 1 has ScreenCount ONE_SCREEN in every case of this switch.
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    // For one screen, only sequence 1 gets a layout; sequences 2 to
                    // Layout_Check_MAX_COUNT (5) are padded with ScreenCount 0.
                    for (int i = layoutNo; i < Layout_Check_MAX_COUNT + 1; i++)
                    {
                        model = new LayoutSettingModel();
                        model.LayoutSeq = i;
                        model.ScreenCount = 0;
                        this._layoutSettingModel.Add(model);
                    }
                    break;

                case TWO_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    // Literal values such as 201 and 202 go into ScreenCount as they stand, beside
                    // plain counts such as ONE_SCREEN and FOUR_SCREEN.
                    model.ScreenCount = 201;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 202;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    // For two screens, sequences 1 to 3 are filled and sequences 4 and 5 get
                    // ScreenCount 0.
                    for (int i = layoutNo; i < Layout_Check_MAX_COUNT + 1; i++)
                    {
                        model = new LayoutSettingModel();
                        model.LayoutSeq = i;
                        model.ScreenCount = 0;
                        this._layoutSettingModel.Add(model);
                    }
                    break;

                // From three screens upward, exactly five layouts are added and no padding is
                // needed.
                case THREE_SCREEN:
                    // For three screens, sequences 1 to 5 get 1, 201, 301, 302 and 303.
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 201;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 301;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 302;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 303;
                    this._layoutSettingModel.Add(model);
                    break;

                // For four screens, sequences 1 to 5 get 1, 201, 202, 4 and 405.
                case FOUR_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 201;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 202;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 405;
                    this._layoutSettingModel.Add(model);
                    break;

                // For five screens, sequences 1 to 5 get 1, 201, 202, 4 and 5, ending with the
                // chosen count.
                case FIVE_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 201;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 202;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FIVE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // For six screens, sequences 1 to 5 get 1, 201, 4, 6 and 603.
                case SIX_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 201;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIX_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 603;
                    this._layoutSettingModel.Add(model);
                    break;

                // Seven screens have no 201 entry; sequences 1 to 5 get 1, 4, 6, 7 and 701.
                case SEVEN_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIX_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SEVEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 701;
                    this._layoutSettingModel.Add(model);
                    break;

                // For nine screens, sequences 1 to 5 get 1, 201, 4, 6 and 9.
                case NINE_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = 201;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIX_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // From ten to sixteen screens the list starts with 1, 4, 6 and 9 and ends with the
                // chosen count, here 10.
                case TEN_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIX_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = TEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // For thirteen screens, sequences 1 to 5 get 1, 4, 6, 9 and 13.
                case THIRTEEN_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIX_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = THIRTEEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // For sixteen screens, sequences 1 to 5 get 1, 4, 6, 9 and 16.
                case SIXTEEN_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIX_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIXTEEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // From 25 screens on, the 6 entry is replaced by 16, giving 1, 4, 9, 16 and 25.
                case TWENTYFIVE_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIXTEEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = TWENTYFIVE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // For 36 screens, sequences 1 to 5 get 1, 4, 9, 16 and 36.
                case THRTYSIX_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIXTEEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = THRTYSIX_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // For 49 screens, sequences 1 to 5 get 1, 4, 9, 16 and 49.
                case FORTYNINE_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIXTEEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FORTYNINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;

                // For 64 screens, sequences 1 to 5 get 1, 4, 9, 16 and 64.
                case SIXTY_FOUR_SCREEN:
                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = ONE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = NINE_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIXTEEN_SCREEN;
                    this._layoutSettingModel.Add(model);
                    layoutNo++;

                    model = new LayoutSettingModel();
                    model.LayoutSeq = layoutNo;
                    model.ScreenCount = SIXTY_FOUR_SCREEN;
                    this._layoutSettingModel.Add(model);
                    break;
            }
        }

        /// <summary>
        /// Setting背景色を設定します.
        /// </summary>
        private void SetBackground()
        {
            // 背景色を設定
            int sameset = 0;

            // Only visible child grids count toward the stripes, so collapsed rows do not break
            // the alternation. The first visible row is transparent.
            foreach (var item in this.BaseArea.Children)
            {
                // A child that is not a Grid gives null from the as-cast and is skipped, just like
                // a grid that is not visible.
                Grid grid = item as Grid;

                // グリッドかつ非表示では無い場合
                if (grid != null && grid.Visibility == System.Windows.Visibility.Visible)
                {
                    // Example: with the first child hidden and the next two visible, the second
                    // child is transparent and the third gets the brush.
                    if (sameset % 2 == 0)
                    {
                        grid.Background = System.Windows.Media.Brushes.Transparent;
                    }
                    else
                    {
                        // A missing resource gives null through the as-cast, which leaves that row
                        // without a background.
                        grid.Background = ResourceAssistant.GetResources("ASMAreaBackgroundBrush") as System.Windows.Media.Brush;
                    }
                    sameset++;
                }
            }
        }

        #endregion

        #endregion

        #region フィールド

        // 画面数上限(分割機能なし)
        private const int MAX_SCREEN_MINI = 20;

        // 画面数上限
        private const int MAX_SCREEN = 68;

        // モニター数
        private const int NO_WINDOW = 0;
        /// <summary>
        /// These are compared with the PC monitor count reported by PcMorInfoManager in the save
        /// switch.
        /// </summary>
        private const int ONE_WINDOW = 1;
        /// <summary>
        /// Only 0 to 3 have cases in the save switch; 4 and any larger count take the branch that
        /// lets every live combo through.
        /// </summary>
        private const int TWO_WINDOW = 2;
        private const int THREE_WINDOW = 3;

        // 画面数
        private const int ONE_SCREEN = 1;
        /// <summary>
        /// These counts are both the Value column of the combo rows and the case labels of
        /// SetDefaultLayoutInfo, so a new count has to be added in both places.
        /// </summary>
        private const int TWO_SCREEN = 2;
        private const int THREE_SCREEN = 3;
        private const int FOUR_SCREEN = 4;
        private const int FIVE_SCREEN = 5;
        private const int SIX_SCREEN = 6;
        private const int SEVEN_SCREEN = 7;
        /// <summary>
        /// There is no eight-screen constant, so 8 is neither offered in a combo nor given default
        /// layouts.
        /// </summary>
        private const int NINE_SCREEN = 9;
        private const int TEN_SCREEN = 10;
        private const int THIRTEEN_SCREEN = 13;
        /// <summary>
        /// SIXTEEN_SCREEN is also the value stored counts are clamped to when E_And_L is absent,
        /// and the largest row of the tables in that case.
        /// </summary>
        private const int SIXTEEN_SCREEN = 16;
        private const int TWENTYFIVE_SCREEN = 25;
        private const int THRTYSIX_SCREEN = 36;
        private const int FORTYNINE_SCREEN = 49;
        /// <summary>
        /// SIXTY_FOUR_SCREEN is the largest count offered; 64 with four live monitors of 1 each
        /// gives exactly MAX_SCREEN, 68, and passes the total check.
        /// </summary>
        private const int SIXTY_FOUR_SCREEN = 64;

        // レイアウト数
        private const int Layout_Check_MAX_COUNT = 5;

        // 言語一覧
        private static string[] _languages;

        // 表示色数
        private static int[] _dispColorFormats = new int[] { 0, 1, 2 };

        // 自動ログアウト一覧
        private static int[] _autoLogout;

        // 自動ログアウト一覧(表示用)
        private static string[] _dispAutoLogout;

        // ダウンロード開始時間
        private static int[] _preDlTime;

        // ダウンロード開始時間(表示用)
        private static string[] _dispPreDlTime;

        // ダウンロード継続時間
        private static int[] _dlTime;

        // ダウンロード継続時間(表示用)
        private static string[] _dispDlTime;

        // 最大モニター数設定
        private MaxMonitorSettingModel _maxMonitorSettingModel = new MaxMonitorSettingModel();

        // ダウンロード設定
        private DownLoadSettingModel _downLoadSettingModel = new DownLoadSettingModel();

        // 保存済みのOPEモニター数
        private static int _initOpeMaxMonitor;

        // レイアウト設定
        private List<LayoutSettingModel> _layoutSettingModel = new List<LayoutSettingModel>();
        #endregion
    }
}
