/*
 * Settings panel where the user picks up to five screen-split layouts from a set of checkboxes,
 * each box standing for a numeric layout code. LoadDataBase reads the operation monitor maximum
 * and, when it differs from the value the panel was last built with, InitializeSetting rebuilds
 * the panel: it shows everything, clears every box, hides layouts above the maximum (and the large
 * ones when the MultiSplit option is absent), then checks the boxes for the stored codes. On save,
 * checkLayout turns the checked boxes into a numbered list, which is rejected unless it holds 1 to
 * 5 entries, padded to five entries with code 0, written back, and announced as a System settings
 * change. Saving depends on the logged-on user's AdminFlag, checked both at construction and at
 * click time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// SystemInnerLayout.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemInnerLayout : Grid
    {
        #region 定数

        /// <summary>
        /// Thresholds that collapsedLayout compares the operation monitor maximum against; a layout
        /// group stays visible only when the maximum is at least its threshold. Their values match
        /// the cases in setInitLayoutDisplay, so adding a threshold means adding a case there too.
        /// </summary>
        private const int ONE_MAX_SCREEN = 1;
        private const int TWO_MAX_SCREEN = 2;
        private const int THREE_MAX_SCREEN = 3;
        private const int FOUR_MAX_SCREEN = 4;
        private const int FIVE_MAX_SCREEN = 5;
        private const int SIX_MAX_SCREEN = 6;
        private const int SEVEN_MAX_SCREEN = 7;
        private const int NINE_MAX_SCREEN = 9;
        private const int TEN_MAX_SCREEN = 10;
        private const int THIRTEEN_MAX_SCREEN = 13;
        private const int SIXTEEN_MAX_SCREEN = 16;
        private const int TWENTYFIVE_MAX_SCREEN = 25;
        private const int THRTYSIX_MAX_SCREEN = 36;
        private const int FORTYNINE_MAX_SCREEN = 49;
        private const int SIXTY_FOUR_MAX_SCREEN = 64;

        /// <summary>
        /// Upper bound on saved layouts. SaveBtn_Click rejects more than this, and its padding loop
        /// writes the same bound as the literals 5 and 6, so changing the count means changing both
        /// places.
        /// </summary>
        private const int  Layout_Check_MAX_COUNT = 5;

        #endregion

        #region プロパティ

        /// <summary>
        /// Operation monitor maximum the panel was last built for. It starts at 0 and is compared
        /// in LoadDataBase to decide whether the panel must be rebuilt.
        /// </summary>
        private int _initOpeMaxMonitor;

        /// <summary>
        /// Filled by ref on every GetMaxMonitorSetting call; only OpeMonitorMax is read from it
        /// here.
        /// </summary>
        private MaxMonitorSettingModel _maxMonitorSettingModel = new MaxMonitorSettingModel();

        private LayoutSetting _layoutSetting = new LayoutSetting();

        /// <summary>
        /// After InitializeSetting it holds the stored layouts. On save, checkLayout replaces it
        /// with a new list built from the checkboxes, and SaveBtn_Click pads and sends that list.
        /// </summary>
        private List<LayoutSettingModel> _layoutSettingModel = new List<LayoutSettingModel>();

        private bool _isMultiPicture = true;

        #endregion

        #region メソッド

        public SystemInnerLayout()
        {
            InitializeComponent();
            UserDataModel wUserDataModel = null;
            // Looks up the logged-on user by its sequence number; the model is filled through the
            // ref argument.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref wUserDataModel);
            // Any AdminFlag value other than 1 disables Save here. SaveBtn_Click checks again at
            // click time, but there it only refuses a flag of 0.
            if (wUserDataModel.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }
        }

        /// <summary>
        /// 設定情報を取得
        /// </summary>
        public void LoadDataBase()
        {
            // Re-reads the monitor setting on every call so that a maximum changed elsewhere is
            // noticed.
            ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref _maxMonitorSettingModel);
            int operationScreenNumber = _maxMonitorSettingModel.OpeMonitorMax;

           
            // Rebuilds only when the maximum has changed since the last build. Because the field
            // starts at 0, the first call rebuilds unless the stored maximum is itself 0. When
            // nothing changed, the current box states, including unsaved edits, are kept.
            if (this._initOpeMaxMonitor != operationScreenNumber)
            {
                InitializeSetting();
            }
        }
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            UserDataModel wUserDataModel = null;
            // The user is read again at click time, so rights that changed after the panel was
            // constructed still apply.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq, ref wUserDataModel);
            // Only a flag of exactly 0 is refused here. It shows an information box and returns
            // before anything is read from the checkboxes.
            if (wUserDataModel.AdminFlag == 0)
            {
                MessageBox.Show(ASM300AP.Properties.Resources.COMMON_0008, ASM300AP.Properties.Resources.COMMON_0006, MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref _maxMonitorSettingModel);
            int operationScreenNumber = _maxMonitorSettingModel.OpeMonitorMax;


            // checkLayout discards the list loaded by InitializeSetting and rebuilds it from the
            // current IsChecked states.
            checkLayout();

            int layoutNum = this._layoutSettingModel.Count;

            // More than five checked layouts: the warning is shown and nothing is written.
            if (layoutNum > Layout_Check_MAX_COUNT)
            {
                MessageBox.Show(ASM300AP.Properties.Resources.TAB_SET_0002_0004_001, ASM300AP.Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }
            // No layout checked: the same warning text is shown and nothing is written.
            if (layoutNum == 0)
            {
                MessageBox.Show(ASM300AP.Properties.Resources.TAB_SET_0002_0004_001, ASM300AP.Properties.Resources.COMMON_0007, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;

            }
            // Pads the list to exactly five rows. Example: with three boxes checked, checkLayout
            // yields LayoutSeq 1–3, and the loop adds LayoutSeq 4 and 5 with ScreenCount 0, so
            // UpdateLayoutSetting always receives five rows.
            if (layoutNum < 5)
            {
                LayoutSettingModel layoutsettingmodel = new LayoutSettingModel();
                for (int i = layoutNum + 1; i < 6; i++)
                {

                    layoutsettingmodel = new LayoutSettingModel();
                    layoutsettingmodel.LayoutSeq = i;
                    // Code 0 matches no case in setRadioCheck, so padding rows check no box when
                    // the settings are loaded again.
                    layoutsettingmodel.ScreenCount = 0;
                    this._layoutSettingModel.Add(layoutsettingmodel);


                }

            }
            ASDBRemoteObjectManager.Instance.ASDB.UpdateLayoutSetting(this._layoutSettingModel);

            // Raised only after the database write, so listeners that reload System settings see
            // the new layouts.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);
        }

        #region レイアウト設定情報を表示設定する
        /// <summary>
        /// Rebuilds the whole panel from the database. The order of the steps matters because the
        /// later steps only hide, disable or check, and never undo the earlier ones.
        /// </summary>
        private void InitializeSetting()
        {
            ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref _maxMonitorSettingModel);
            int operationScreenNumber = _maxMonitorSettingModel.OpeMonitorMax;
            // Recording the maximum here is what stops LoadDataBase from rebuilding again until
            // the maximum changes.
            this._initOpeMaxMonitor = operationScreenNumber;


            // Replaces _layoutSettingModel with the stored rows, possibly including code-0 padding
            // rows.
            ASDBRemoteObjectManager.Instance.ASDB.GetLayoutSetting(ref _layoutSettingModel);
            #region　非表示処理全解除
            // Must run first. collapsedLayout and setInitLayoutDisplay only ever collapse or
            // disable, so without this reset, panels hidden for a smaller earlier maximum would
            // stay hidden after the maximum grows, and 4A–4D would stay disabled.
            SetLayoutAllVisible();
            #endregion


            #region チェックボックスチェック初期化
            // setRadioCheck only ever sets boxes to true, so boxes left checked by an earlier load
            // or by unsaved edits must be cleared first.
            setCheckOFF();
            #endregion

            #region　非表示処理(運用モニター画面数に従う)
            setInitLayoutDisplay(operationScreenNumber);
            #endregion


            #region チェックを入れる
            // Each stored code checks its box. Checking happens after collapsing and ignores
            // visibility, so a stored layout above the current maximum can leave a hidden box
            // checked, and checkLayout would include it on the next save.
            foreach (LayoutSettingModel lsm in _layoutSettingModel)
            {
                int screenNo = lsm.ScreenCount;
                setRadioCheck(screenNo);
            }
            #endregion

        }
        #endregion

        #region
        /// <summary>
        /// Builds the save list from the checkboxes in this fixed order. LayoutSeq counts only the
        /// checked boxes, starting at 1, so the order of the blocks below, not the order of
        /// clicking, sets the saved order. Example: with boxes 1, 4 and 9 checked the list is
        /// (1,1), (2,4), (3,9). Only IsChecked is consulted; visibility and IsEnabled are not.
        /// </summary>
        private void checkLayout()
        {
            int LayoutNo = 1;
            this._layoutSettingModel = new List<LayoutSettingModel>();
            LayoutSettingModel lsm = new LayoutSettingModel();
            // IsChecked is a nullable bool, so comparing it with true treats both null and false
            // as unchecked.
            if (true == chkBoxDisplaySplit_1.IsChecked)
            {
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 1;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_2A.IsChecked)
            {
                // A new model is made for each checked box so every list entry is a separate
                // object.
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                // Each code written here must match a case in setRadioCheck, otherwise a saved
                // layout would not re-check its box on reload.
                lsm.ScreenCount = 201;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_2B.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 202;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_3A.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 301;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_3B.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 302;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_3C.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 303;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_4.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 4;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_4A.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 401;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_4B.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 402;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_4C.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 403;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_4D.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 404;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_4E.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 405;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_5.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 5;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_6.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 6;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_6A.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 603;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_7.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 7;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_7A.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 701;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_9.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 9;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_10.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 10;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_13.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 13;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_16.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 16;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_25.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 25;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_36.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 36;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_49.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 49;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }
            if (true == chkBoxDisplaySplit_64.IsChecked)
            {
                lsm = new LayoutSettingModel();
                lsm.LayoutSeq = LayoutNo;
                lsm.ScreenCount = 64;
                this._layoutSettingModel.Add(lsm);
                LayoutNo += 1;
            }

        }
        #endregion
        #region チェックチェック
        /// <summary>
        /// Maps a stored layout code back to its checkbox, the reverse of checkLayout. Codes with
        /// no case, including the 0 used for padding, leave every box as it is; no box is ever
        /// unchecked here.
        /// </summary>
        private void setRadioCheck(int screenCount)
        {
            switch (screenCount)
            {
                case 1:
                    chkBoxDisplaySplit_1.IsChecked = true;
                    break;
                case 4:
                    chkBoxDisplaySplit_4.IsChecked = true;
                    break;
                case 201:
                    chkBoxDisplaySplit_2A.IsChecked = true;
                    break;
                case 202:
                    chkBoxDisplaySplit_2B.IsChecked = true;
                    break;
                case 301:
                    chkBoxDisplaySplit_3A.IsChecked = true;
                    break;
                case 302:
                    chkBoxDisplaySplit_3B.IsChecked = true;
                    break;
                case 303:
                    chkBoxDisplaySplit_3C.IsChecked = true;
                    break;
                case 401:
                    chkBoxDisplaySplit_4A.IsChecked = true;
                    break;
                case 402:
                    chkBoxDisplaySplit_4B.IsChecked = true;
                    break;
                case 403:
                    chkBoxDisplaySplit_4C.IsChecked = true;
                    break;
                case 404:
                    chkBoxDisplaySplit_4D.IsChecked = true;
                    break;
                case 405:
                    chkBoxDisplaySplit_4E.IsChecked = true;
                    break;
                case 5:
                    chkBoxDisplaySplit_5.IsChecked = true;
                    break;
                case 6:
                    chkBoxDisplaySplit_6.IsChecked = true;
                    break;
                case 603:
                    chkBoxDisplaySplit_6A.IsChecked = true;
                    break;
                case 7:
                    chkBoxDisplaySplit_7.IsChecked = true;
                    break;
                case 701:
                    chkBoxDisplaySplit_7A.IsChecked = true;
                    break;
                case 9:
                    chkBoxDisplaySplit_9.IsChecked = true;
                    break;
                case 10:
                    chkBoxDisplaySplit_10.IsChecked = true;
                    break;
                case 13:
                    chkBoxDisplaySplit_13.IsChecked = true;
                    break;
                case 16:
                    chkBoxDisplaySplit_16.IsChecked = true;
                    break;
                case 25:
                    chkBoxDisplaySplit_25.IsChecked = true;
                    break;
                case 36:
                    chkBoxDisplaySplit_36.IsChecked = true;
                    break;
                case 49:
                    chkBoxDisplaySplit_49.IsChecked = true;
                    break;
                case 64:
                    chkBoxDisplaySplit_64.IsChecked = true;
                    break;

            }

        }
        #endregion
        #region チェックを入れない
        /// <summary>
        /// Applies the operation monitor maximum to the panel. For maxima 4 through 13 it also
        /// disables 4A–4D while leaving them visible; 4E stays enabled. For 16 and above all four
        /// stay enabled. For 1 to 3 no disabling is needed because collapsedLayout hides every
        /// 4-series panel. A value with no case, such as 0 or 8, collapses nothing, so every layout
        /// stays visible and enabled.
        /// </summary>
        private void setInitLayoutDisplay(int operationScreenNumber)
        {
            switch (operationScreenNumber)
            {
                case 1:
                    collapsedLayout(ONE_MAX_SCREEN);
                    break;
                case 2:
                    collapsedLayout(TWO_MAX_SCREEN);
                    break;
                case 3:
                    collapsedLayout(THREE_MAX_SCREEN);
                    break;
                case 4:
                    // Disabled boxes keep their checked state, so a stored 4A–4D layout still
                    // shows as checked and is still included by checkLayout.
                    chkBoxDisplaySplit_4A.IsEnabled = false;
                    chkBoxDisplaySplit_4B.IsEnabled = false;
                    chkBoxDisplaySplit_4C.IsEnabled = false;
                    chkBoxDisplaySplit_4D.IsEnabled = false;
                    collapsedLayout(FOUR_MAX_SCREEN);
                    break;
                case 5:
                    chkBoxDisplaySplit_4A.IsEnabled = false;
                    chkBoxDisplaySplit_4B.IsEnabled = false;
                    chkBoxDisplaySplit_4C.IsEnabled = false;
                    chkBoxDisplaySplit_4D.IsEnabled = false;
                    collapsedLayout(FIVE_MAX_SCREEN);
                    break;
                case 6:
                    chkBoxDisplaySplit_4A.IsEnabled = false;
                    chkBoxDisplaySplit_4B.IsEnabled = false;
                    chkBoxDisplaySplit_4C.IsEnabled = false;
                    chkBoxDisplaySplit_4D.IsEnabled = false;
                    collapsedLayout(SIX_MAX_SCREEN);
                    break;
                case 7:
                    chkBoxDisplaySplit_4A.IsEnabled = false;
                    chkBoxDisplaySplit_4B.IsEnabled = false;
                    chkBoxDisplaySplit_4C.IsEnabled = false;
                    chkBoxDisplaySplit_4D.IsEnabled = false;
                    collapsedLayout(SEVEN_MAX_SCREEN);
                    break;
                case 9:
                    chkBoxDisplaySplit_4A.IsEnabled = false;
                    chkBoxDisplaySplit_4B.IsEnabled = false;
                    chkBoxDisplaySplit_4C.IsEnabled = false;
                    chkBoxDisplaySplit_4D.IsEnabled = false;
                    collapsedLayout(NINE_MAX_SCREEN);
                    break;
                case 10:
                    chkBoxDisplaySplit_4A.IsEnabled = false;
                    chkBoxDisplaySplit_4B.IsEnabled = false;
                    chkBoxDisplaySplit_4C.IsEnabled = false;
                    chkBoxDisplaySplit_4D.IsEnabled = false;
                    collapsedLayout(TEN_MAX_SCREEN);
                    break;
                case 13:
                    chkBoxDisplaySplit_4A.IsEnabled = false;
                    chkBoxDisplaySplit_4B.IsEnabled = false;
                    chkBoxDisplaySplit_4C.IsEnabled = false;
                    chkBoxDisplaySplit_4D.IsEnabled = false;
                    collapsedLayout(THIRTEEN_MAX_SCREEN);
                    break;
                case 16:
                    collapsedLayout(SIXTEEN_MAX_SCREEN);
                    break;
                case 25:
                    collapsedLayout(TWENTYFIVE_MAX_SCREEN);
                    break;
                case 36:
                    collapsedLayout(THRTYSIX_MAX_SCREEN);
                    break;
                case 49:
                    collapsedLayout(FORTYNINE_MAX_SCREEN);
                    break;
                case 64:
                    collapsedLayout(SIXTY_FOUR_MAX_SCREEN);
                    break;
            }


        }
        #endregion
        #region チェックボックスチェック初期化
        /// <summary>
        /// Clears every layout box so that only the stored codes are checked after
        /// InitializeSetting.
        /// </summary>
        private void setCheckOFF()
        {
            chkBoxDisplaySplit_1.IsChecked = false;
            chkBoxDisplaySplit_2A.IsChecked = false;
            chkBoxDisplaySplit_2B.IsChecked = false;
            chkBoxDisplaySplit_3A.IsChecked = false;
            chkBoxDisplaySplit_3B.IsChecked = false;
            chkBoxDisplaySplit_3C.IsChecked = false;
            chkBoxDisplaySplit_4.IsChecked = false;
            chkBoxDisplaySplit_4A.IsChecked = false;
            chkBoxDisplaySplit_4B.IsChecked = false;
            chkBoxDisplaySplit_4C.IsChecked = false;
            chkBoxDisplaySplit_4D.IsChecked = false;
            chkBoxDisplaySplit_4E.IsChecked = false;
            chkBoxDisplaySplit_5.IsChecked = false;
            chkBoxDisplaySplit_6.IsChecked = false;
            chkBoxDisplaySplit_6A.IsChecked = false;
            chkBoxDisplaySplit_7.IsChecked = false;
            chkBoxDisplaySplit_7A.IsChecked = false;
            chkBoxDisplaySplit_9.IsChecked = false;
            chkBoxDisplaySplit_10.IsChecked = false;
            chkBoxDisplaySplit_13.IsChecked = false;
            chkBoxDisplaySplit_16.IsChecked = false;
            chkBoxDisplaySplit_25.IsChecked = false;
            chkBoxDisplaySplit_36.IsChecked = false;
            chkBoxDisplaySplit_49.IsChecked = false;
            chkBoxDisplaySplit_64.IsChecked = false;
        }
        #endregion
        #region cllapsedHide
        /// <summary>
        /// Hides each layout group whose threshold is above MaxScreen; panel 1 is never hidden.
        /// Example: MaxScreen 6 keeps 1 through 6 and 6A visible and collapses 7, 7A, 9, 10, 13,
        /// 16, 25, 36, 49 and 64. MaxScreen 1 leaves only panel 1. Nothing here makes a panel
        /// visible again, so SetLayoutAllVisible must run beforehand.
        /// </summary>
        private void collapsedLayout(int MaxScreen)
        {
            if (MaxScreen < TWO_MAX_SCREEN)
            {
                stackDisplaySplit_2A.Visibility = Visibility.Collapsed;
                stackDisplaySplit_2B.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < THREE_MAX_SCREEN)
            {
                stackDisplaySplit_3A.Visibility = Visibility.Collapsed;
                stackDisplaySplit_3B.Visibility = Visibility.Collapsed;
                stackDisplaySplit_3C.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < FOUR_MAX_SCREEN)
            {
                stackDisplaySplit_4.Visibility = Visibility.Collapsed;
                stackDisplaySplit_4A.Visibility = Visibility.Collapsed;
                stackDisplaySplit_4B.Visibility = Visibility.Collapsed;
                stackDisplaySplit_4C.Visibility = Visibility.Collapsed;
                stackDisplaySplit_4D.Visibility = Visibility.Collapsed;
                stackDisplaySplit_4E.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < FIVE_MAX_SCREEN)
            {
                stackDisplaySplit_5.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < SIX_MAX_SCREEN)
            {
                stackDisplaySplit_6.Visibility = Visibility.Collapsed;
                stackDisplaySplit_6A.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < SEVEN_MAX_SCREEN)
            {
                stackDisplaySplit_7.Visibility = Visibility.Collapsed;
                stackDisplaySplit_7A.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < NINE_MAX_SCREEN)
            {
                stackDisplaySplit_9.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < TEN_MAX_SCREEN)
            {
                stackDisplaySplit_10.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < THIRTEEN_MAX_SCREEN)
            {
                stackDisplaySplit_13.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < SIXTEEN_MAX_SCREEN)
            {
                stackDisplaySplit_16.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < TWENTYFIVE_MAX_SCREEN)
            {
                stackDisplaySplit_25.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < THRTYSIX_MAX_SCREEN)
            {
                stackDisplaySplit_36.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < FORTYNINE_MAX_SCREEN)
            {
                stackDisplaySplit_49.Visibility = Visibility.Collapsed;
            }
            if (MaxScreen < SIXTY_FOUR_MAX_SCREEN)
            {
                stackDisplaySplit_64.Visibility = Visibility.Collapsed;
            }

            // ライセンス無し処理
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.MultiSplit))
            {
                // Runs after the threshold checks, so without the MultiSplit option in
                // ConstantManager.OptionList the 25, 36, 49 and 64 panels are hidden even when the
                // maximum is 64.
                stackDisplaySplit_25.Visibility = Visibility.Collapsed;
                stackDisplaySplit_36.Visibility = Visibility.Collapsed;
                stackDisplaySplit_49.Visibility = Visibility.Collapsed;
                stackDisplaySplit_64.Visibility = Visibility.Collapsed;
            }

        }
        #endregion
        #region SetLayoutAllVisible
        /// <summary>
        /// Undoes everything collapsedLayout and setInitLayoutDisplay can change: it shows all 25
        /// panels and re-enables 4A–4D. Checked states are left as they are; setCheckOFF clears
        /// those separately.
        /// </summary>
        private void SetLayoutAllVisible()
        {
            stackDisplaySplit_1.Visibility = Visibility.Visible;
            stackDisplaySplit_2A.Visibility = Visibility.Visible;
            stackDisplaySplit_2B.Visibility = Visibility.Visible;
            stackDisplaySplit_3A.Visibility = Visibility.Visible;
            stackDisplaySplit_3B.Visibility = Visibility.Visible;
            stackDisplaySplit_3C.Visibility = Visibility.Visible;
            stackDisplaySplit_4.Visibility = Visibility.Visible;
            stackDisplaySplit_4A.Visibility = Visibility.Visible;
            stackDisplaySplit_4B.Visibility = Visibility.Visible;
            stackDisplaySplit_4C.Visibility = Visibility.Visible;
            stackDisplaySplit_4D.Visibility = Visibility.Visible;
            stackDisplaySplit_4E.Visibility = Visibility.Visible;
            stackDisplaySplit_5.Visibility = Visibility.Visible;
            stackDisplaySplit_6.Visibility = Visibility.Visible;
            stackDisplaySplit_6A.Visibility = Visibility.Visible;
            stackDisplaySplit_7.Visibility = Visibility.Visible;
            stackDisplaySplit_7A.Visibility = Visibility.Visible;
            stackDisplaySplit_9.Visibility = Visibility.Visible;
            stackDisplaySplit_10.Visibility = Visibility.Visible;
            stackDisplaySplit_13.Visibility = Visibility.Visible;
            stackDisplaySplit_16.Visibility = Visibility.Visible;
            stackDisplaySplit_25.Visibility = Visibility.Visible;
            stackDisplaySplit_36.Visibility = Visibility.Visible;
            stackDisplaySplit_49.Visibility = Visibility.Visible;
            stackDisplaySplit_64.Visibility = Visibility.Visible;

            chkBoxDisplaySplit_4A.IsEnabled = true;
            chkBoxDisplaySplit_4B.IsEnabled = true;
            chkBoxDisplaySplit_4C.IsEnabled = true;
            chkBoxDisplaySplit_4D.IsEnabled = true;
        }
        #endregion
        #endregion
    }
}
