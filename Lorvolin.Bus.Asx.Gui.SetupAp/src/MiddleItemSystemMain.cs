/*
 * Edits the system-wide display settings and the maximum screen counts for the operation monitor
 * and up to four live monitors. The constructor trims rows and combo lists by product lineup and
 * licence options. The Load handler fills the lists through GetResources, then selects entries
 * from registry values and the stored monitor limits. The Set click turns combo indexes back into
 * counts, checks them, may warn, then writes the registry key and the limits. GetResources fills
 * static arrays that the language helpers read, so it must run before them.
 */
namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using Lorvolin.Bus.Asx.Gui.SetupAp;
    using Lorvolin.Bus.Asx.Gui.SetupAp.SelectedItemClass;
    using Lorvolin.Bus.Asx.Logic.AsDB;
    using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.Setting;
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.FW.Equipments;
    using Lorvolin.Bus.Asx.FW.RegistryLib;

    /// <summary>
    /// One settings page derived from MiddleItemBase. Its work happens in the constructor, the Load
    /// handler and the Set click, and no control value is written anywhere until Set is pressed.
    /// </summary>
    public class MiddleItemSystemMain : MiddleItemBase
    {
        /// <summary>
        /// The string table is shared by this page's messages and list texts.
        /// </summary>
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", System.Reflection.Assembly.GetExecutingAssembly());

        /// <summary>
        /// Reads the designer's per-control strings, so the constructor can rebuild the screen
        /// count lists from the same item texts the designer used.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(MiddleItemSystemMain));

        /// <summary>
        /// The three color entries are created on load. Saving reads only the last one.
        /// </summary>
        private SelectedItemClass.ColorFormatItem[] _dispColorFormats = new SelectedItemClass.ColorFormatItem[3];

        /// <summary>
        /// These arrays are static and shared by every instance. Each load replaces them.
        /// </summary>
        private static string[] _languages;

        /// <summary>
        /// Display names for the language combo, in the same order as _languages. ASM190 gets one
        /// entry and other lineups get nine.
        /// </summary>
        private static string[] _dispLanguages;

        /// <summary>
        /// Five date format names. The combo index itself is what the registry stores, so
        /// reordering these changes what saved values select.
        /// </summary>
        private static string[] _dispDateFormat;

        /// <summary>
        /// Unlike the other arrays, this one is allocated once with two slots, and GetResources
        /// overwrites the slots instead of creating a new array.
        /// </summary>
        private static string[] _dispTimeFormat = new string[2];

        /// <summary>
        /// Three fish eye names. At save time the selected item's text is compared with entry 0,
        /// and any other entry adds the fish eye line to the PCMOR warning.
        /// </summary>
        private static string[] _dispFishEye;

        /// <summary>
        /// Four image display names. Their order is tied to the swapped index-to-value mapping in
        /// the save and load switches.
        /// </summary>
        private static string[] _dispImageDisplay;

        /// <summary>
        /// Load reads the stored monitor limits through this object, and the Set click writes them
        /// back through it.
        /// </summary>
        private MaxMonitorSetting _maxMonitorSetting = new MaxMonitorSetting();

        /// <summary>
        /// Replaced by the model that GetMaxMonitorSetting returns on load. At save, its five limit
        /// fields are overwritten and the same object is passed back, so its other members keep
        /// their loaded values.
        /// </summary>
        private MaxMonitorSettingModel _maxMonitorSettingModel = new MaxMonitorSettingModel();

        /// <summary>
        /// 初期表示の画面数
        /// </summary>
        private const int NO_SCREEN = 0;
        /// <summary>
        /// These are screen counts, not combo indexes.
        /// </summary>
        private const int ONE_SCREEN = 1;
        private const int FOUR_SCREEN = 4;
        private const int SIX_SCREEN = 6;
        private const int NINE_SCREEN = 9;
        private const int SIXTEEN_SCREEN = 16;
        private const int TWENTYFIVE_SCREEN = 25;
        private const int THRTYSIX_SCREEN = 36;
        private const int FORTYNINE_SCREEN = 49;
        private const int SIXTY_FOUR_SCREEN = 64;
        /// <summary>
        /// The list order mixes these with the square counts: 1, 3, 4, 6, 7, 9, 10, 13, 16, then
        /// 25, 36, 49 and 64 with Panorama. Both conversion tables follow that order.
        /// </summary>
        private const int THREE_SCREEN = 3;
        private const int SEVEN_SCREEN = 7;
        private const int TEN_SCREEN = 10;
        private const int THIRTEEN_SCREEN = 13;

        /// <summary>
        /// 画面数変更関連
        /// </summary>
        private const int CHANGE_SCREEN = 0;
        /// <summary>
        /// CHANGE_INDEX converts a screen count to a combo index. CHANGE_SCREEN converts the other
        /// way.
        /// </summary>
        private const int CHANGE_INDEX = 1;

        /// <summary>
        /// MAX_SCREEN_MINI is the operation plus main live limit without Panorama, and it is also
        /// the gap above the set button.
        /// </summary>
        private const int MAX_SCREEN_MINI = 20;
        /// <summary>
        /// MAX_SCREEN is the limit for the sum of all five monitors with Panorama.
        /// </summary>
        private const int MAX_SCREEN = 68;

        /// <summary>
        /// E2の場合ライブは4画面指定しない
        /// </summary>
        private const int LIVE_MONITOR_MAX_E2 = 0;

        /// <summary>
        /// ウインドウなし
        /// </summary>
        private const int NO_WINDOW = 0;

        /// <summary>
        /// ウインドウ１つ
        /// </summary>
        private const int ONE_WINDOW = 1;

        /// <summary>
        /// ウインドウ２つ
        /// </summary>
        private const int TWO_WINDOW = 2;

        /// <summary>
        /// ウインドウ３つ
        /// </summary>
        private const int THREE_WINDOW = 3;

        /// <summary>
        /// Sets up the controls for the current lineup. Heights and list items changed here
        /// persist, so Load only selects entries and never re-adds the screen count items.
        /// </summary>
        public MiddleItemSystemMain()
        {
            // Must come first, because every control touched below is created here together with
            // its designer item list.
            InitializeComponent();

            // The tab caption comes from the shared string table, not from the designer resources.
            this.TabName = this._resourceManager.GetString("SYS_CTL_MIDDLE_TITLE_SYSTEMMAIN");

            // Only ASM200 and ASM190 change anything. For any other lineup the designer layout and
            // lists are kept as they are.
            switch (ConstantManager.Lineup)
            {
                case ConstantManager.LineupValue.ASM200:
                    {
                        // 【操作】【ライブ】運用画面数
                        const int operationScreenLength = 9;
                        const int liveScreenLength = 10;
                        // Despite the local names, this array of 9 fills the operation list,
                        // covering 1 to 16 screens. The 10-item array fills the live lists, with
                        // "--" first.
                        string[] liveScreenListItem = new string[operationScreenLength]
                        {
                            this.resources.GetString("cboOperationMaxScreenNumber.Items"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items1"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items2"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items3"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items4"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items5"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items6"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items7"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items8"),
                        };

                        // The designer already loaded 13 operation items. Clearing first leaves
                        // only these nine until Panorama adds the rest.
                        this.cboOperationMaxScreenNumber.Items.Clear();
                        this.cboOperationMaxScreenNumber.Items.AddRange(liveScreenListItem);

                        string[] operationScreenListItem = new string[liveScreenLength]
                        {
                            "--",
                            this.resources.GetString("cboLiveMaxScreenNumber.Items1"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items2"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items3"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items4"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items5"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items6"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items7"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items8"),
                            this.resources.GetString("cboLiveMaxScreenNumber.Items9")
                        };

                        // All four live combos share one item array, so their indexes mean the
                        // same counts and one conversion table serves them all. Index 0 here is
                        // the "--" entry, which LiveScreenChangeIndex maps to 0 screens.
                        this.cboLiveMaxScreenNumber.Items.Clear();
                        this.cboLive1MaxScreenNumber.Items.Clear();
                        this.cboLive2MaxScreenNumber.Items.Clear();
                        this.cboLive3MaxScreenNumber.Items.Clear();
                        this.cboLiveMaxScreenNumber.Items.AddRange(operationScreenListItem);
                        this.cboLive1MaxScreenNumber.Items.AddRange(operationScreenListItem);
                        this.cboLive2MaxScreenNumber.Items.AddRange(operationScreenListItem);
                        this.cboLive3MaxScreenNumber.Items.AddRange(operationScreenListItem);

                        // Without Multi, rows 4 to 7, holding all live monitor rows, are hidden.
                        // Without only Panorama, rows 5 to 7, holding the extra live monitors, are
                        // hidden.
                        if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Multi))
                        {
                            // Row heights are subtracted from the table before they are zeroed.
                            // Doing it the other way round would subtract 0 and leave a gap.
                            this.tblMain.Height -= (int)this.tblMain.RowStyles[4].Height +
                                                  (int)this.tblMain.RowStyles[5].Height +
                                                  (int)this.tblMain.RowStyles[6].Height +
                                                  (int)this.tblMain.RowStyles[7].Height;
                            this.tblMain.RowStyles[4].Height = 0;
                            this.tblMain.RowStyles[5].Height = 0;
                            this.tblMain.RowStyles[6].Height = 0;
                            this.tblMain.RowStyles[7].Height = 0;

                            // The page height is the table bottom plus 70. The button goes 20
                            // below the table, reusing MAX_SCREEN_MINI as the margin. This must be
                            // redone after every row change.
                            this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                            this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + MAX_SCREEN_MINI;

                            // A disabled combo keeps the selection made on load, and the Set click
                            // still reads and saves it.
                            this.cboLiveMaxScreenNumber.Enabled = false;
                            this.cboLive1MaxScreenNumber.Enabled = false;
                            this.cboLive2MaxScreenNumber.Enabled = false;
                            this.cboLive3MaxScreenNumber.Enabled = false;
                        }
                        else if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama))
                        {
                            // With Multi but not Panorama, the main live row stays and only the
                            // three extra live rows go.
                            this.tblMain.Height -= (int)this.tblMain.RowStyles[5].Height +
                                                  (int)this.tblMain.RowStyles[6].Height +
                                                  (int)this.tblMain.RowStyles[7].Height;
                            this.tblMain.RowStyles[5].Height = 0;
                            this.tblMain.RowStyles[6].Height = 0;
                            this.tblMain.RowStyles[7].Height = 0;

                            this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                            this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + MAX_SCREEN_MINI;

                            this.cboLive1MaxScreenNumber.Enabled = false;
                            this.cboLive2MaxScreenNumber.Enabled = false;
                            this.cboLive3MaxScreenNumber.Enabled = false;
                        }
                        // With Panorama, four more entries are appended to every screen list. The
                        // index tables above give 25, 36, 49 and 64 screens for them.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama))
                        {
                            // These are the operation list's texts, appended to the live lists
                            // too. The operation list then has 13 entries and each live list has
                            // 14, because of the leading "--". For example, operation index 9 and
                            // live index 10 both mean 25 screens.
                            string[] pinPBitemList = new string[4] {
                            this.resources.GetString("cboOperationMaxScreenNumber.Items9"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items10"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items11"),
                            this.resources.GetString("cboOperationMaxScreenNumber.Items12")
                        };
                            this.cboOperationMaxScreenNumber.Items.AddRange(pinPBitemList);
                            // The entries are added to all four live combos even when their rows
                            // were hidden above.
                            this.cboLiveMaxScreenNumber.Items.AddRange(pinPBitemList);
                            this.cboLive1MaxScreenNumber.Items.AddRange(pinPBitemList);
                            this.cboLive2MaxScreenNumber.Items.AddRange(pinPBitemList);
                            this.cboLive3MaxScreenNumber.Items.AddRange(pinPBitemList);
                        }
                        // Without PCMOR, the fish eye row (11) is hidden and its combo is
                        // disabled. The combo still has a selection, which is saved.
                        if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
                        {
                            // Only the fish eye row is removed here, so this can combine with
                            // either live row removal above.
                            this.tblMain.Height -= (int)this.tblMain.RowStyles[11].Height;
                            this.tblMain.RowStyles[11].Height = 0;

                            this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                            this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + MAX_SCREEN_MINI;

                            this.cboFishEye.Enabled = false;
                        }
                        break;
                    }
                case ConstantManager.LineupValue.ASM190:
                    {
                        // ASM190 hides the screen count, operation monitor and smooth fast play
                        // rows. The extra 3 is taken off the table height as well.
                        this.tblMain.Height -= (int)this.tblMain.RowStyles[3].Height +
                                              (int)this.tblMain.RowStyles[4].Height +
                                              (int)this.tblMain.RowStyles[5].Height +
                                              (int)this.tblMain.RowStyles[6].Height +
                                              (int)this.tblMain.RowStyles[7].Height +
                                              (int)this.tblMain.RowStyles[9].Height +
                                              (int)this.tblMain.RowStyles[12].Height + 3;
                        this.tblMain.RowStyles[3].Height = 0;
                        this.tblMain.RowStyles[4].Height = 0;
                        this.tblMain.RowStyles[5].Height = 0;
                        this.tblMain.RowStyles[6].Height = 0;
                        this.tblMain.RowStyles[7].Height = 0;
                        this.tblMain.RowStyles[9].Height = 0;
                        this.tblMain.RowStyles[12].Height = 0;

                        this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                        this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + MAX_SCREEN_MINI;

                        // The list texts are not rebuilt for ASM190, so the designer lists stay,
                        // and these disabled combos still go through the conversion tables on load
                        // and save.
                        this.cboOperationMaxScreenNumber.Enabled = false;
                        this.cboLiveMaxScreenNumber.Enabled = false;
                        this.rdoOperationMonitorModeOn.Enabled = false;
                        this.rdoOperationMonitorModeOff.Enabled = false;
                        this.rdoSmoothFastPlayModeOn.Enabled = false;
                        this.rdoSmoothFastPlayModeOff.Enabled = false;
                        // Here the fish eye combo stays enabled even when its row is hidden.
                        if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.PCMOR))
                        {
                            this.tblMain.Height -= (int)this.tblMain.RowStyles[11].Height;
                            this.tblMain.RowStyles[11].Height = 0;

                            this.Height = this.tblMain.Height + this.tblMain.Top + 70;
                            this.btnSet.Top = this.tblMain.Height + this.tblMain.Top + MAX_SCREEN_MINI;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Validates the chosen screen counts and then saves. Every refusal returns before the
        /// cursor changes and before anything is written. The two silent adjustments lower the live
        /// counts and carry on instead. The PCMOR checks further down only show messages.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // Each combo index is turned back into a screen count before any check. An empty
            // selection gives -1, which matches no case in either table, so it counts as 0
            // screens. For example, operation index 5 gives 9 screens while live index 5 gives 7,
            // because the live lists start with a zero entry.
            int operationMax = OperationScreenChangeIndex(this.cboOperationMaxScreenNumber.SelectedIndex, CHANGE_SCREEN);
            int liveMax = LiveScreenChangeIndex(this.cboLiveMaxScreenNumber.SelectedIndex, CHANGE_SCREEN);
            int live1Max = LiveScreenChangeIndex(this.cboLive1MaxScreenNumber.SelectedIndex, CHANGE_SCREEN);
            int live2Max = LiveScreenChangeIndex(this.cboLive2MaxScreenNumber.SelectedIndex, CHANGE_SCREEN);
            int live3Max = LiveScreenChangeIndex(this.cboLive3MaxScreenNumber.SelectedIndex, CHANGE_SCREEN);
            // Holds the sum that is checked against MAX_SCREEN or MAX_SCREEN_MINI, depending on
            // Panorama.
            int screenTotal = 0;
            // Stays false unless AccountDefine is present, and it only decides whether the caution
            // message is shown.
            bool OptionShowMultiScreen = false;

            // The per-user comparison needs the AccountDefine option. Without it, user limits are
            // not compared at all.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AccountDefine))
            {
                // The user list is read up to the MaxUser count from the constant table.
                UserSetting userSetting = new UserSetting();
                Collection<UserSettingDataModel> userInfoList = new Collection<UserSettingDataModel>();
                // Users are checked only when the list is read with result 0. On any other result,
                // this check is skipped and saving continues.
                if (userSetting.GetUserList(out userInfoList, ConstantManager.Instance.GetAsInt("MaxUser")) == 0)
                {
                    foreach (UserSettingDataModel user in userInfoList)
                    {
                        if (user.AdminFlag != (int)AdminType.Admin)
                        {
                            // Each field is compared separately with the new system value, and a
                            // tie passes. For example, a system live value of 9 against a user
                            // live value of 9 passes, but 6 against 9 stops the save.
                            MaxMonitorSettingModel maxMonitorInfo = user.MaxMonitorInfo;
                            int operationScreenMax = maxMonitorInfo.OpeMonitorMax;
                            int liveScreenMax = maxMonitorInfo.LiveMonitorMax;
                            int live1ScreenMax = maxMonitorInfo.Live1MonitorMax;
                            int live2ScreenMax = maxMonitorInfo.Live2MonitorMax;
                            int live3ScreenMax = maxMonitorInfo.Live3MonitorMax;
                            // The new system limits must be at least every non-admin user's own
                            // limits. If one user's limit is larger, the click stops here before
                            // the cursor changes and before anything is saved. Admin accounts are
                            // not checked.
                            if (operationMax < operationScreenMax ||
                                liveMax < liveScreenMax ||
                                live1Max < live1ScreenMax ||
                                live2Max < live2ScreenMax ||
                                live3Max < live3ScreenMax)
                            {
                                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_SYSTEM_MAX_SCREEN"), this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                // The first user with a larger limit ends the click, so any later
                                // users are not looked at.
                                return;
                            }
                        }
                    }
                }
            }
            // Panorama decides which ceiling applies and whether the extra live monitors count
            // toward it.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama))
            {
                screenTotal = operationMax + liveMax + live1Max + live2Max + live3Max;
                // With the Panorama option, extra live monitors 1 to 3 may be set only when the
                // main live monitor has screens. A main value of 0 with any extra monitor above 0
                // is refused, and nothing is saved.
                if (liveMax == LIVE_MONITOR_MAX_E2 && (live1Max != LIVE_MONITOR_MAX_E2 || live2Max != LIVE_MONITOR_MAX_E2 || live3Max != LIVE_MONITOR_MAX_E2))
                {
                    MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_MULTI_SCREEN"), this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // MAX_SCREEN (68) is the ceiling for operation plus all four live monitors when
                // the Panorama option is present. For example, 64 + 4 + 0 + 0 + 0 = 68 passes,
                // while 64 + 9 = 73 does not.
                if (screenTotal > MAX_SCREEN)
                {
                    // With Multi, the oversized total is refused with a message.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Multi))
                    {
                        MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN"), this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }

                    // Without the Multi option, an oversized Panorama total is not refused. All
                    // live monitors are set to 0 and only the operation count is kept.
                    liveMax = LIVE_MONITOR_MAX_E2;
                    live1Max = LIVE_MONITOR_MAX_E2;
                    live2Max = LIVE_MONITOR_MAX_E2;
                    live3Max = LIVE_MONITOR_MAX_E2;
                }
            }
                else
                {
                    // Without Panorama, only the operation and main live monitors count, and the
                    // total must stay within MAX_SCREEN_MINI (20). For example, 16 + 4 = 20
                    // passes.
                    screenTotal = operationMax + liveMax;
                    if (screenTotal > MAX_SCREEN_MINI)
                    {
                        // With Multi, the oversized total is refused here instead of reduced.
                        if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Multi))
                        {
                            MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_MINI"), this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        // Without the Multi option, an oversized total is cut down rather than
                        // refused. The live count starts at 20 minus the operation count and steps
                        // down until the value has its own entry in the live table, so only a
                        // selectable value is stored. For example, operation 9 gives 11, which has
                        // no entry, so it steps to 10. Operation 16 gives 4, which is kept. If no
                        // value fits, the loop ends at 0.
                        int liveScreen = MAX_SCREEN_MINI - operationMax;
                        for (; liveScreen > 0; liveScreen--)
                        {
                            if (LiveScreenChangeIndex(liveScreen, CHANGE_INDEX) != NO_SCREEN)
                            {
                                break;
                            }
                        }
                        // The loop never tests 0 itself, so liveScreen is either a listed count or
                        // 0. Operation 13 leaves 7, which has an entry and is kept. Operation 6
                        // leaves 14, which steps down to 13.
                        liveMax = liveScreen;
                        // The extra live monitors are forced to 0 because the non-Panorama total
                        // does not count them.
                        live1Max = LIVE_MONITOR_MAX_E2;
                        live2Max = LIVE_MONITOR_MAX_E2;
                        live3Max = LIVE_MONITOR_MAX_E2;
                    }
                }

            // The previous cursor is kept so it can be put back at the end, whichever branch runs.
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // Non-admin users see a notice and nothing is stored. The wait cursor is still put
            // back at the end of the method.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"), this._resourceManager.GetString("COM_MSG_CAPTION_SET"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // The PCMOR camera warning and the screen caution are both produced only inside
                // this AccountDefine block.
                if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AccountDefine))
                {
                    // Set when fish eye or smooth fast play is chosen. The equipment list is read
                    // only in that case.
                    bool camraWarningFlag = false;
                    string pcmorMessage = null;
                    // pcmorMessage starts as null. In C#, appending to null gives just the
                    // appended text, so the list builds up with no special case.
                    if (this.cboFishEye.SelectedItem.ToString() != this._resourceManager.GetString("SYS_CTL_BASIC_FISH_EYE_0"))
                    {
                        // Each chosen feature adds one bullet line holding its row label, so the
                        // warning names just the features that triggered it. With both chosen, the
                        // fish eye line comes before the smooth fast play line.
                        pcmorMessage += "\n・" + this.lblFishEye.Text;
                        camraWarningFlag = true;
                    }
                    if (this.rdoSmoothFastPlayModeOn.Checked)
                    {
                        pcmorMessage += "\n・" + this.lblSmoothFastPlayMode.Text;
                        camraWarningFlag = true;
                    }

                    if (camraWarningFlag)
                    {
                        EquipmentSetting equipmentSetting = new EquipmentSetting();
                        Collection<EquipmentModel> equipmentInfoList = new Collection<EquipmentModel>();
                        // If the equipment list does not load with RetValue.OK, no warning is
                        // shown and saving continues.
                        if (equipmentSetting.GetEquipmentInfoList(out equipmentInfoList) == RetValue.OK)
                        {
                            bool PcMorWarning = false;
                            // The warning is shown at most once. Both loops stop at the first
                            // camera with PCMOR enabled, and it is shown only when the equipment
                            // list loads OK.
                            foreach (EquipmentModel equipment in equipmentInfoList)
                            {
                                foreach (KeyValuePair<int, CameraModel> camera in equipment.CameraList)
                                {
                                    // One camera with PCMOREnableFlag set is enough to show the
                                    // warning.
                                    if (camera.Value.PCMOREnableFlag)
                                    {
                                        MessageBox.Show(this._resourceManager.GetString("COM_MSG_WARNING_PCMOR_FUNCTION") + pcmorMessage, this._resourceManager.GetString("COM_MSG_WARNING_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                                        PcMorWarning = true;
                                        break;
                                    }
                                }
                                if (PcMorWarning)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // The PCMOR limits only decide whether a caution is shown. Saving below goes
                    // ahead either way.
                    int pcMorScreen = PcMorInfoManager.Instance.GetValueToInt("PCMORMaxScreen");
                    // Here pcMorMonitor is used as the number of live monitors allowed, and
                    // pcMorScreen as the screen ceiling for each single monitor.
                    int pcMorMonitor = PcMorInfoManager.Instance.GetValueToInt("PCMORMaxMonitor");
                    // Starts true. Each failed limit below sets it false, and nothing sets it back
                    // to true.
                    OptionShowMultiScreen = true;
                    // With Multi, the main live count is checked and, with Panorama, the extra
                    // monitors are checked as well.
                    if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Multi))
                    {
                        // When PCMOR allows 0 monitors, any main live value above 0 breaks the
                        // limit.
                        if (pcMorMonitor == 0 && liveMax > 0)
                        {
                            // PCMOR使用モニタ数 = 0で、IPモニタの指定あり場合
                            OptionShowMultiScreen = false;
                        }
                        else if (operationMax > pcMorScreen || liveMax > pcMorScreen)
                        {
                            // PCMOR最大同時モニタ数を超えている場合
                            OptionShowMultiScreen = false;
                        }
                        else if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama))
                        {
                            // PCMOR使用モニタ数を含むモニタ数チェック
                            switch (pcMorMonitor)
                            {
                                // pcMorMonitor is how many live monitors may be used. Monitors
                                // past that count must be 0. For example, with 2, live2Max and
                                // live3Max must be 0, while liveMax and live1Max may be set. A
                                // value outside 0 to 3 matches no case and adds no restriction
                                // here.
                                case NO_WINDOW:
                                    {
                                        // This case is reached only with liveMax at 0, because the
                                        // first test above already caught a main live value above
                                        // 0. In effect it checks the three extra monitors.
                                        if ((liveMax + live1Max + live2Max + live3Max) > NO_WINDOW)
                                        {
                                            OptionShowMultiScreen = false;
                                        }
                                        break;
                                    }
                                case ONE_WINDOW:
                                    {
                                        if ((live1Max + live2Max + live3Max) > NO_WINDOW)
                                        {
                                            OptionShowMultiScreen = false;
                                        }
                                        break;
                                    }
                                case TWO_WINDOW:
                                    {
                                        // For example, with two monitors allowed, live2Max 4 and
                                        // live3Max 0 add up to 4, which fails.
                                        if ((live2Max + live3Max) > NO_WINDOW)
                                        {
                                            OptionShowMultiScreen = false;
                                        }
                                        break;
                                    }
                                case THREE_WINDOW:
                                    {
                                        if (live3Max > NO_WINDOW)
                                        {
                                            OptionShowMultiScreen = false;
                                        }
                                        break;
                                    }
                            }
                            // PCMOR最大同時モニタ数を超えている場合
                            if (OptionShowMultiScreen && (live1Max > pcMorScreen || live2Max > pcMorScreen || live3Max > pcMorScreen))
                            {
                                // Each extra monitor is compared alone with pcMorScreen, so the
                                // limit applies per monitor and not to a total. With pcMorScreen
                                // 16 and three monitors allowed, 16 on each passes, while 25 on
                                // any one fails.
                                OptionShowMultiScreen = false;
                            }
                        }
                    }
                    else
                    {
                        // マルチ画面なしのため、運用画面数で判定する
                        if (operationMax > pcMorScreen)
                        {
                            // Only the operation count is compared here. The live values play no
                            // part.
                            OptionShowMultiScreen = false;
                        }
                    }

                    // The caution is only a message, and the code goes on to the registry writes.
                    if (!OptionShowMultiScreen)
                    {
                        MessageBox.Show(this._resourceManager.GetString("COM_MSG_TEXT_CAUTION_MAX_SCREEN"), this._resourceManager.GetString("COM_MSG_TEXT_MAX_SCREEN_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }

                #region レジストリ設定
                // All registry values go to the one key, and are written together by Save below.
                // The monitor limits are stored separately, after the registry.
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetStringValue("LanguageSetting", GetLanguageValue(this.cboLanguage.SelectedIndex));
                // Date and time formats are stored as raw combo indexes, which Load uses directly
                // as SelectedIndex.
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("DateFormatSetting", this.cboDateFormat.SelectedIndex);
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("TimeFormatSetting", this.cboTimeFormat.SelectedIndex);
                // The color type saved is always the third entry's value, whatever else is on the
                // page.
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("ColorTypeSetting", this._dispColorFormats[2].ItemValue);
                // Audio and operation monitor start are stored as 1 or 0 from the On buttons
                // alone. Load treats any nonzero value as On.
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("AudioLivePlay", this.RadioButtonCheck(this.rdoAudioOn));
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("OpeStartMonitor", this.RadioButtonCheck(this.rdoOperationMonitorModeOn));
                int imageDisplayMethodSetting;
                // Combo index and stored value are not the same for the first two entries. Index 0
                // stores 1 and index 1 stores 0, while 2 and 3 store themselves. The load switch
                // does the reverse mapping, so both switches must change together.
                switch (this.cboImageDisplayMethod.SelectedIndex)
                {
                    case 0:
                        imageDisplayMethodSetting = 1;
                        break;
                    case 1:
                        imageDisplayMethodSetting = 0;
                        break;
                    case 2:
                        imageDisplayMethodSetting = 2;
                        break;
                    case 3:
                        imageDisplayMethodSetting = 3;
                        break;
                    // An empty selection (-1) stores 0, which Load maps back to item 1.
                    default:
                        imageDisplayMethodSetting = 0;
                        break;
                }

                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("ImageDisplayMethodSetting", imageDisplayMethodSetting);
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("SmoothFastPlay", this.RadioButtonCheck(this.rdoSmoothFastPlayModeOn));
                // The fish eye index is saved even when its combo was disabled or its row hidden.
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("FishEyeDecodeMode", this.cboFishEye.SelectedIndex);
                RegistryFolder.Instance.GetKey("ASM200_Setting").SetIntValue("SmoothView", this.RadioButtonCheck(this.rdoSmoothViewingOn));
                // Save is called after all the Set calls. The monitor limits below are written
                // only after it.
                RegistryFolder.Instance.GetKey("ASM200_Setting").Save();
                // These may be the adjusted values from the limit checks above, not what the
                // combos show.
                this._maxMonitorSettingModel.LiveMonitorMax = liveMax;
                this._maxMonitorSettingModel.Live1MonitorMax = live1Max;
                this._maxMonitorSettingModel.Live2MonitorMax = live2Max;
                this._maxMonitorSettingModel.Live3MonitorMax = live3Max;

                this._maxMonitorSettingModel.OpeMonitorMax = operationMax;
                // The return value of the update is not read, so the cursor is restored whatever
                // the result.
                this._maxMonitorSetting.UpdateMaxMonitorSetting(this._maxMonitorSettingModel);
                #endregion
            }
            // Restores the cursor on both the admin path and the general-user path. The early
            // returns above leave before the cursor was changed.
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Fills each list and selects its entry. The list loops and the language helpers read the
        /// static arrays, so GetResources runs first. The screen combos use the items the
        /// constructor left.
        /// </summary>
        private void MiddleItemSystemBase_Load(object sender, EventArgs e)
        {
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            this.GetResources();

            // 言語リスト
            for (int i = 0; i < _dispLanguages.Length; i++)
            {
                this.cboLanguage.Items.Add(_dispLanguages[i]);
            }

            // The stored value is a language code such as "ja", matched against _languages, not a
            // display name.
            string language = RegistryFolder.Instance.GetKey("ASM200_Setting").GetStringValue("LanguageSetting");
            // An unknown or missing language value selects entry 0.
            this.cboLanguage.SelectedIndex = GetLanguageIndex(language);

            // 日付書式リスト
            this.cboDateFormat.Items.Clear();
            for (int i = 0; i < _dispDateFormat.Length; i++)
            {
                this.cboDateFormat.Items.Add(_dispDateFormat[i]);
            }
            // The stored index is used as it stands. It must be within the list count, or setting
            // SelectedIndex throws.
            this.cboDateFormat.SelectedIndex = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("DateFormatSetting");

            // 時刻書式リスト
            this.cboTimeFormat.Items.Clear();
            for (int i = 0; i < _dispTimeFormat.Length; i++)
            {
                this.cboTimeFormat.Items.Add(_dispTimeFormat[i]);
            }
            // Only 0 and 1 can be selected, because the time list has two entries.
            this.cboTimeFormat.SelectedIndex = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("TimeFormatSetting");
            // ※ カラー種類リスト
            this._dispColorFormats[0] = new SelectedItemClass.ColorFormatItem(0);
            this._dispColorFormats[1] = new SelectedItemClass.ColorFormatItem(1);
            this._dispColorFormats[2] = new SelectedItemClass.ColorFormatItem(2);

            // 画像表示方法リスト追加
            this.cboImageDisplayMethod.Items.Clear();
            for (int i = 0; i < _dispImageDisplay.Length; i++)
            {
                this.cboImageDisplayMethod.Items.Add(_dispImageDisplay[i]);
            }
            int imageDisplayMethodReg;
            int itemDisplayIndex;
            // This is a stored value, not an index. The switch below converts it.
            imageDisplayMethodReg = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("ImageDisplayMethodSetting");

            // This is the reverse of the save mapping. Stored 0 selects item 1 and stored 1
            // selects item 0. An unknown stored value falls back to item 0.
            switch (imageDisplayMethodReg)
            {
                case 0:
                    itemDisplayIndex = 1;
                    break;
                case 1:
                    itemDisplayIndex = 0;
                    break;
                case 2:
                    itemDisplayIndex = 2;
                    break;
                case 3:
                    itemDisplayIndex = 3;
                    break;
                default:
                    itemDisplayIndex = 0;
                    break;
            }

            this.cboImageDisplayMethod.SelectedIndex = itemDisplayIndex;

            // The screen combos are set from the monitor settings store, not the registry.
            this._maxMonitorSetting.GetMaxMonitorSetting(out this._maxMonitorSettingModel);
            int operationMax = this._maxMonitorSettingModel.OpeMonitorMax;
            int liveMax = this._maxMonitorSettingModel.LiveMonitorMax;
            int live1Max = this._maxMonitorSettingModel.Live1MonitorMax;
            int live2Max = this._maxMonitorSettingModel.Live2MonitorMax;
            int live3Max = this._maxMonitorSettingModel.Live3MonitorMax;

            // For example, a stored operation count of 9 selects index 5. A stored count with no
            // entry, such as 0 or 5, selects index 0.
            this.cboOperationMaxScreenNumber.SelectedIndex = OperationScreenChangeIndex(operationMax, CHANGE_INDEX);
            // Without Panorama, the main live label gets a different text.
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama))
            {
                this.lblLiveMaxScreenNumber.Text = this._resourceManager.GetString("SYS_CTL_MIDDLE_LIVE_MONITOR");
            }
            // A stored 0 selects index 0, the entry with no screens, and a stored 16 selects index
            // 9.
            this.cboLiveMaxScreenNumber.SelectedIndex = LiveScreenChangeIndex(liveMax, CHANGE_INDEX);
            this.cboLive1MaxScreenNumber.SelectedIndex = LiveScreenChangeIndex(live1Max, CHANGE_INDEX);
            this.cboLive2MaxScreenNumber.SelectedIndex = LiveScreenChangeIndex(live2Max, CHANGE_INDEX);
            this.cboLive3MaxScreenNumber.SelectedIndex = LiveScreenChangeIndex(live3Max, CHANGE_INDEX);

            int liveAudio = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("AudioLivePlay");
            // Any nonzero stored value turns the On button on. Only 0 means Off.
            if (liveAudio == 0) { this.rdoAudioOn.Checked = false; this.rdoAudioOff.Checked = true; } else { this.rdoAudioOn.Checked = true; this.rdoAudioOff.Checked = false; }
            // Follows the same on/off rule as the audio flag.
            int opeStartMonitor = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("OpeStartMonitor");
            if (opeStartMonitor == 0) { this.rdoOperationMonitorModeOn.Checked = false; this.rdoOperationMonitorModeOff.Checked = true; } else { this.rdoOperationMonitorModeOn.Checked = true; this.rdoOperationMonitorModeOff.Checked = false; }
            int smoothFastPlay = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("SmoothFastPlay");
            if (smoothFastPlay == 0) { this.rdoSmoothFastPlayModeOn.Checked = false; this.rdoSmoothFastPlayModeOff.Checked = true; } else { this.rdoSmoothFastPlayModeOn.Checked = true; this.rdoSmoothFastPlayModeOff.Checked = false; }

            // FishEye実行・停止リスト
            this.cboFishEye.Items.Clear();
            for (int i = 0; i < _dispFishEye.Length; i++)
            {
                this.cboFishEye.Items.Add(_dispFishEye[i]);
            }
            // The stored fish eye mode is also used as a raw index into the three entries.
            this.cboFishEye.SelectedIndex = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("FishEyeDecodeMode");
            // Smooth viewing follows the same rule and is stored from its On button only.
            int smoothView = RegistryFolder.Instance.GetKey("ASM200_Setting").GetIntValue("SmoothView");
            if (smoothView == 0) { this.rdoSmoothViewingOn.Checked = false; this.rdoSmoothViewingOff.Checked = true; } else { this.rdoSmoothViewingOn.Checked = true; this.rdoSmoothViewingOff.Checked = false; }
            // The cursor is restored last, after every list has its selection.
            Cursor.Current = currentCursor;
        }

        // 運用画面数とコンボボックスの選択インデクスから変換テーブルで値を取得
        private static int OperationScreenChangeIndex(int number, int changeMode)
        {
            // Starts at 0, which is returned for any input that matches no case, in either
            // direction. In count-to-index mode 0 is the 1-screen entry. In index-to-count mode it
            // means no screens, as it does for an empty selection of -1.
            int screenValue = 0;
            // The operation list has no entry for zero screens, so its index for a count is one
            // lower than the live list's: 9 screens is index 5 here but 6 in the live table.
            if (changeMode == CHANGE_INDEX)
            {
                // A count that has no case here, including 0, gives index 0 (1 screen).
                switch (number)
                {
                    case ONE_SCREEN:
                        screenValue = 0;
                        break;
                    case THREE_SCREEN:
                        screenValue = 1;
                        break;
                    case FOUR_SCREEN:
                        screenValue = 2;
                        break;
                    case SIX_SCREEN:
                        screenValue = 3;
                        break;
                    case SEVEN_SCREEN:
                        screenValue = 4;
                        break;
                    case NINE_SCREEN:
                        screenValue = 5;
                        break;
                    case TEN_SCREEN:
                        screenValue = 6;
                        break;
                    case THIRTEEN_SCREEN:
                        screenValue = 7;
                        break;
                    case SIXTEEN_SCREEN:
                        screenValue = 8;
                        break;
                    case TWENTYFIVE_SCREEN:
                        // Without Panorama, the list ends at 16 screens (index 8). A stored count
                        // of 25 or more then selects that last entry.
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 9 : 8;
                        break;
                    case THRTYSIX_SCREEN:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 10 : 8;
                        break;
                    case FORTYNINE_SCREEN:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 11 : 8;
                        break;
                    case SIXTY_FOUR_SCREEN:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 12 : 8;
                        break;
                }
            }
            else
            {
                switch (number)
                {
                    case NO_SCREEN:
                        screenValue = ONE_SCREEN;
                        break;
                    case ONE_SCREEN:
                        screenValue = THREE_SCREEN;
                        break;
                    // From here the indexes are written as literals. Index 2 is the third entry, 4
                    // screens, and index 8 is 16.
                    case 2:
                        screenValue = FOUR_SCREEN;
                        break;
                    case 3:
                        screenValue = SIX_SCREEN;
                        break;
                    case 4:
                        screenValue = SEVEN_SCREEN;
                        break;
                    case 5:
                        screenValue = NINE_SCREEN;
                        break;
                    case 6:
                        screenValue = TEN_SCREEN;
                        break;
                    case 7:
                        screenValue = THIRTEEN_SCREEN;
                        break;
                    case 8:
                        screenValue = SIXTEEN_SCREEN;
                        break;
                    case 9:
                        // Without Panorama, indexes 9 to 12 are not in the list. They are mapped
                        // to 16 so a count is still produced.
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? TWENTYFIVE_SCREEN : 16;
                        break;
                    case 10:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? THRTYSIX_SCREEN : 16;
                        break;
                    case 11:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? FORTYNINE_SCREEN : 16;
                        break;
                    case 12:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? SIXTY_FOUR_SCREEN : 16;
                        break;
                }
            }
            return screenValue;
        }

        // 監視画面数とコンボボックスの選択インデクスから変換テーブルで値を取得
        private static int LiveScreenChangeIndex(int number, int changeMode)
        {
            // Same fallback as the operation table: 0 for any input that matches no case.
            int screenValue = 0;
            if (changeMode == CHANGE_INDEX)
            {
                // A count with no case here gives index 0. The reduction loop above relies on that
                // to skip counts that cannot be selected.
                switch (number)
                {
                    // A count of 0 and an unlisted count both give index 0. The reduction loop in
                    // the Set click stops before reaching 0, so it never has to tell them apart.
                    case NO_SCREEN:
                        screenValue = 0;
                        break;
                    case ONE_SCREEN:
                        screenValue = 1;
                        break;
                    case THREE_SCREEN:
                        screenValue = 2;
                        break;
                    case FOUR_SCREEN:
                        screenValue = 3;
                        break;
                    case SIX_SCREEN:
                        screenValue = 4;
                        break;
                    case SEVEN_SCREEN:
                        screenValue = 5;
                        break;
                    case NINE_SCREEN:
                        screenValue = 6;
                        break;
                    case TEN_SCREEN:
                        screenValue = 7;
                        break;
                    case THIRTEEN_SCREEN:
                        screenValue = 8;
                        break;
                    case SIXTEEN_SCREEN:
                        screenValue = 9;
                        break;
                    // Without Panorama the live list ends at 16 screens, index 9, so larger stored
                    // counts select that entry.
                    case TWENTYFIVE_SCREEN:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 10 : 9;
                        break;
                    case THRTYSIX_SCREEN:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 11 : 9;
                        break;
                    case FORTYNINE_SCREEN:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 12 : 9;
                        break;
                    case SIXTY_FOUR_SCREEN:
                        screenValue = ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.Panorama) ? 13 : 9;
                        break;
                }
            }
            else
            {
                // No Panorama test is made here. Indexes 10 to 13 exist in the list only when
                // Panorama has added them.
                switch (number)
                {
                    case 0:
                        screenValue = NO_SCREEN;
                        break;
                    case 1:
                        screenValue = ONE_SCREEN;
                        break;
                    case 2:
                        screenValue = THREE_SCREEN;
                        break;
                    case 3:
                        screenValue = FOUR_SCREEN;
                        break;
                    case 4:
                        screenValue = SIX_SCREEN;
                        break;
                    case 5:
                        screenValue = SEVEN_SCREEN;
                        break;
                    case 6:
                        screenValue = NINE_SCREEN;
                        break;
                    case 7:
                        screenValue = TEN_SCREEN;
                        break;
                     case 8:
                        screenValue = THIRTEEN_SCREEN;
                        break;
                    case 9:
                        screenValue = SIXTEEN_SCREEN;
                        break;
                    // Index 13 exists only in a live list, because the operation list has one
                    // entry fewer.
                    case 10:
                        screenValue = TWENTYFIVE_SCREEN;
                        break;
                    case 11:
                        screenValue = THRTYSIX_SCREEN;
                        break;
                    case 12:
                        screenValue = FORTYNINE_SCREEN;
                        break;
                    case 13:
                        screenValue = SIXTY_FOUR_SCREEN;
                        break;
                }
            }
            return screenValue;
        }

        /// <summary>
        /// レジストリの言語値に対応する索引を取得する
        /// </summary>
        /// <param name="language">レジストリより取得したstring値</param>
        /// <returns>言語の索引（未登録の場合は0）</returns>
        private static int GetLanguageIndex(string language)
        {
            // Linear search with string.Equals, which is ordinal and case-sensitive. A null
            // language matches nothing and falls through to 0.
            for (int i = 0; i < _languages.Length; i++)
            {
                if (_languages[i].Equals(language))
                {
                    return i;
                }
            }
            // 未登録の場合は日本語を返却
            return 0;
        }

        /// <summary>
        /// 索引に対応する言語値を取得する
        /// </summary>
        private static string GetLanguageValue(int index)
        {
            // An index outside the list, such as -1 when nothing is selected, stores the first
            // language code.
            if ((0 <= index) && (index < _languages.Length))
            {
                // The returned code is what the registry stores and what GetLanguageIndex looks up
                // on the next load.
                return _languages[index];
            }

            return _languages[0];
        }

        /// <summary>
        /// Turns a radio button into the registry flag: 1 when checked, 0 otherwise.
        /// </summary>
        private int RadioButtonCheck(RadioButton radioButton)
        {
            // Only the given button is read. Its partner button in the same panel is not looked
            // at.
            int value = 0;

            if (radioButton.Checked)
            {
                value = 1;
            }

            return value;
        }

        /// <summary>
        /// This rebuilds the static display arrays on each load. ASM190 offers only the first
        /// language. The order of _languages must match the order of the display strings, because
        /// the same index is used for both.
        /// </summary>
        private void GetResources()
        {
            // On ASM190 the list holds only the first code, so any other stored code loads as
            // index 0 and is saved back as "ja".
            if (ConstantManager.Lineup == ConstantManager.LineupValue.ASM190)
            {
                _dispLanguages = new string[1] { this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_0") };
                _languages = new string[1] { "ja" };
            }
            else
            {
                _dispLanguages = new string[9]
                        {
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_0"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_1"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_2"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_3"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_4"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_5"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_6"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_7"),
                            this._resourceManager.GetString("SYS_CTL_BASIC_LANGUAGE_8")
                        };
                _languages = new string[9] {
                    "ja",
                    "en",
                    "fr",
                    "es",
                    "de",
                    "it",
                    "ru",
                    "zh-CN",
                    "th"};
            }

            // Five entries, so stored date format values 0 to 4 are selectable.
            _dispDateFormat = new string[5]
            {
                this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_0"),
                this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_1"),
                this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_2"),
                this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_3"),
                this._resourceManager.GetString("SYS_CTL_BASIC_DATE_FORMAT_4")
            };

            _dispTimeFormat[0] = this._resourceManager.GetString("SYS_CTL_BASIC_TIME_FORMAT_0");
            _dispTimeFormat[1] = this._resourceManager.GetString("SYS_CTL_BASIC_TIME_FORMAT_1");

            // FishEye
            _dispFishEye = new string[3]{
                                _resourceManager.GetString("SYS_CTL_BASIC_FISH_EYE_0"),
                                _resourceManager.GetString("SYS_CTL_BASIC_FISH_EYE_1"),
                                _resourceManager.GetString("SYS_CTL_BASIC_FISH_EYE_2")};

            // 画像表示方法
            _dispImageDisplay = new string[4]{
                                _resourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_0"),
                                _resourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_1"),
                                _resourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_2"),
                                _resourceManager.GetString("SYS_CTL_BASIC_IMAGEDISPLAY_3")
            };        
        }

        /// <summary>
        /// The monitor settings object is disposed only together with the components container, so
        /// only when components is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
                this._maxMonitorSetting.Dispose();
            }
            // The base class is disposed in every case, after this page's own objects.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and places each in tblMain by column and row, with labels in column
        /// 0 and editing panels in column 1. Rows are 0 language, 1 date, 2 time, 3 operation
        /// count, 4 main live, 5 to 7 extra live, 8 audio, 9 operation monitor start, 10 image
        /// display, 11 fish eye, 12 smooth fast play and 13 smooth viewing. These are the row
        /// indexes the constructor zeroes. It also wires the Set click and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            Panel pnlOperationMonitorMode;
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemMain));
            this.rdoOperationMonitorModeOff = new System.Windows.Forms.RadioButton();
            this.rdoOperationMonitorModeOn = new System.Windows.Forms.RadioButton();
            this.rdoSmoothFastPlayModeOff = new System.Windows.Forms.RadioButton();
            this.rdoSmoothFastPlayModeOn = new System.Windows.Forms.RadioButton();
            this.rdoSmoothViewingOff = new System.Windows.Forms.RadioButton();
            this.rdoSmoothViewingOn = new System.Windows.Forms.RadioButton();
            this.tblMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblSmoothViewing = new System.Windows.Forms.Label();
            this.lblOperationMonitorMode = new System.Windows.Forms.Label();
            this.lblLiveMaxScreenNumber = new System.Windows.Forms.Label();
            this.lblOperationMaxScreenNumber = new System.Windows.Forms.Label();
            this.lblTimeFormat = new System.Windows.Forms.Label();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.pnlCell12 = new System.Windows.Forms.Panel();
            this.cboTimeFormat = new System.Windows.Forms.ComboBox();
            this.pnlCell11 = new System.Windows.Forms.Panel();
            this.cboDateFormat = new System.Windows.Forms.ComboBox();
            this.pnlCell10 = new System.Windows.Forms.Panel();
            this.cboLanguage = new System.Windows.Forms.ComboBox();
            this.lblDateFormat = new System.Windows.Forms.Label();
            this.lblAudio = new System.Windows.Forms.Label();
            this.pnlAudio = new System.Windows.Forms.Panel();
            this.rdoAudioOff = new System.Windows.Forms.RadioButton();
            this.rdoAudioOn = new System.Windows.Forms.RadioButton();
            this.pnlOperationMaxScreenNumber = new System.Windows.Forms.Panel();
            this.cboOperationMaxScreenNumber = new System.Windows.Forms.ComboBox();
            this.pnlLiveMaxScreenNumber = new System.Windows.Forms.Panel();
            this.cboLiveMaxScreenNumber = new System.Windows.Forms.ComboBox();
            this.lblImageDisplayMethod = new System.Windows.Forms.Label();
            this.pnlImageDisplayMethod = new System.Windows.Forms.Panel();
            this.cboImageDisplayMethod = new System.Windows.Forms.ComboBox();
            this.rdoImageDisplayMethodScaling = new System.Windows.Forms.RadioButton();
            this.rdoImageDisplayMethodAspectRatio = new System.Windows.Forms.RadioButton();
            this.lblSmoothFastPlayMode = new System.Windows.Forms.Label();
            this.lblLiveMaxScreenNumber1 = new System.Windows.Forms.Label();
            this.lblLiveMaxScreenNumber2 = new System.Windows.Forms.Label();
            this.lblLiveMaxScreenNumber3 = new System.Windows.Forms.Label();
            this.pnlLive1MaxScreenNumber = new System.Windows.Forms.Panel();
            this.cboLive1MaxScreenNumber = new System.Windows.Forms.ComboBox();
            this.pnlLive2MaxScreenNumber = new System.Windows.Forms.Panel();
            this.cboLive2MaxScreenNumber = new System.Windows.Forms.ComboBox();
            this.pnlLive3MaxScreenNumber = new System.Windows.Forms.Panel();
            this.cboLive3MaxScreenNumber = new System.Windows.Forms.ComboBox();
            this.pnlFishEye = new System.Windows.Forms.Panel();
            this.cboFishEye = new System.Windows.Forms.ComboBox();
            this.lblFishEye = new System.Windows.Forms.Label();
            this.btnSet = new System.Windows.Forms.Button();
            pnlOperationMonitorMode = new System.Windows.Forms.Panel();
            Panel pnlSmoothFastPlayMode = new System.Windows.Forms.Panel();
            Panel pnlSmoothViewingMode = new System.Windows.Forms.Panel();
            pnlOperationMonitorMode.SuspendLayout();
            pnlSmoothFastPlayMode.SuspendLayout();
            pnlSmoothViewingMode.SuspendLayout();
            this.tblMain.SuspendLayout();
            this.pnlCell12.SuspendLayout();
            this.pnlCell11.SuspendLayout();
            this.pnlCell10.SuspendLayout();
            this.pnlAudio.SuspendLayout();
            this.pnlOperationMaxScreenNumber.SuspendLayout();
            this.pnlLiveMaxScreenNumber.SuspendLayout();
            this.pnlImageDisplayMethod.SuspendLayout();
            this.pnlLive1MaxScreenNumber.SuspendLayout();
            this.pnlLive2MaxScreenNumber.SuspendLayout();
            this.pnlLive3MaxScreenNumber.SuspendLayout();
            this.pnlFishEye.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlOperationMonitorMode
            // 
            pnlOperationMonitorMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            pnlOperationMonitorMode.Controls.Add(this.rdoOperationMonitorModeOff);
            pnlOperationMonitorMode.Controls.Add(this.rdoOperationMonitorModeOn);
            resources.ApplyResources(pnlOperationMonitorMode, "pnlOperationMonitorMode");
            pnlOperationMonitorMode.Name = "pnlOperationMonitorMode";
            // 
            // rdoOperationMonitorModeOff
            // 
            resources.ApplyResources(this.rdoOperationMonitorModeOff, "rdoOperationMonitorModeOff");
            this.rdoOperationMonitorModeOff.Name = "rdoOperationMonitorModeOff";
            this.rdoOperationMonitorModeOff.TabStop = true;
            this.rdoOperationMonitorModeOff.UseVisualStyleBackColor = true;
            // 
            // rdoOperationMonitorModeOn
            // 
            resources.ApplyResources(this.rdoOperationMonitorModeOn, "rdoOperationMonitorModeOn");
            this.rdoOperationMonitorModeOn.Name = "rdoOperationMonitorModeOn";
            this.rdoOperationMonitorModeOn.TabStop = true;
            this.rdoOperationMonitorModeOn.UseVisualStyleBackColor = true;
            // 
            // pnlSmoothFastPlayMode
            // 
            pnlSmoothFastPlayMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            pnlSmoothFastPlayMode.Controls.Add(this.rdoSmoothFastPlayModeOff);
            pnlSmoothFastPlayMode.Controls.Add(this.rdoSmoothFastPlayModeOn);
            resources.ApplyResources(pnlSmoothFastPlayMode, "pnlSmoothFastPlayMode");
            pnlSmoothFastPlayMode.Name = "pnlSmoothFastPlayMode";
            // 
            // rdoSmoothFastPlayModeOff
            // 
            resources.ApplyResources(this.rdoSmoothFastPlayModeOff, "rdoSmoothFastPlayModeOff");
            this.rdoSmoothFastPlayModeOff.Name = "rdoSmoothFastPlayModeOff";
            this.rdoSmoothFastPlayModeOff.TabStop = true;
            this.rdoSmoothFastPlayModeOff.UseVisualStyleBackColor = true;
            // 
            // rdoSmoothFastPlayModeOn
            // 
            resources.ApplyResources(this.rdoSmoothFastPlayModeOn, "rdoSmoothFastPlayModeOn");
            this.rdoSmoothFastPlayModeOn.Name = "rdoSmoothFastPlayModeOn";
            this.rdoSmoothFastPlayModeOn.TabStop = true;
            this.rdoSmoothFastPlayModeOn.UseVisualStyleBackColor = true;
            // 
            // pnlSmoothViewingMode
            // 
            pnlSmoothViewingMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            pnlSmoothViewingMode.Controls.Add(this.rdoSmoothViewingOff);
            pnlSmoothViewingMode.Controls.Add(this.rdoSmoothViewingOn);
            resources.ApplyResources(pnlSmoothViewingMode, "panel1");
            pnlSmoothViewingMode.Name = "panel1";
            // 
            // rdoSmoothViewingOff
            // 
            resources.ApplyResources(this.rdoSmoothViewingOff, "rdoSmoothViewingOff");
            this.rdoSmoothViewingOff.Name = "rdoSmoothViewingOff";
            this.rdoSmoothViewingOff.TabStop = true;
            this.rdoSmoothViewingOff.UseVisualStyleBackColor = true;
            // 
            // rdoSmoothViewingOn
            // 
            resources.ApplyResources(this.rdoSmoothViewingOn, "rdoSmoothViewingOn");
            this.rdoSmoothViewingOn.Name = "rdoSmoothViewingOn";
            this.rdoSmoothViewingOn.TabStop = true;
            this.rdoSmoothViewingOn.UseVisualStyleBackColor = true;
            // 
            // tblMain
            // 
            resources.ApplyResources(this.tblMain, "tblMain");
            this.tblMain.Controls.Add(pnlSmoothViewingMode, 1, 13);
            this.tblMain.Controls.Add(this.lblSmoothViewing, 0, 13);
            this.tblMain.Controls.Add(pnlOperationMonitorMode, 1, 9);
            this.tblMain.Controls.Add(this.lblOperationMonitorMode, 0, 9);
            this.tblMain.Controls.Add(this.lblLiveMaxScreenNumber, 0, 4);
            this.tblMain.Controls.Add(this.lblOperationMaxScreenNumber, 0, 3);
            this.tblMain.Controls.Add(this.lblTimeFormat, 0, 2);
            this.tblMain.Controls.Add(this.lblLanguage, 0, 0);
            this.tblMain.Controls.Add(this.pnlCell12, 1, 2);
            this.tblMain.Controls.Add(this.pnlCell11, 1, 1);
            this.tblMain.Controls.Add(this.pnlCell10, 1, 0);
            this.tblMain.Controls.Add(this.lblDateFormat, 0, 1);
            this.tblMain.Controls.Add(this.lblAudio, 0, 8);
            this.tblMain.Controls.Add(this.pnlAudio, 1, 8);
            this.tblMain.Controls.Add(this.pnlOperationMaxScreenNumber, 1, 3);
            this.tblMain.Controls.Add(this.pnlLiveMaxScreenNumber, 1, 4);
            this.tblMain.Controls.Add(this.lblImageDisplayMethod, 0, 10);
            this.tblMain.Controls.Add(this.pnlImageDisplayMethod, 1, 10);
            this.tblMain.Controls.Add(this.lblSmoothFastPlayMode, 0, 12);
            this.tblMain.Controls.Add(pnlSmoothFastPlayMode, 1, 12);
            this.tblMain.Controls.Add(this.lblLiveMaxScreenNumber1, 0, 5);
            this.tblMain.Controls.Add(this.lblLiveMaxScreenNumber2, 0, 6);
            this.tblMain.Controls.Add(this.lblLiveMaxScreenNumber3, 0, 7);
            this.tblMain.Controls.Add(this.pnlLive1MaxScreenNumber, 1, 5);
            this.tblMain.Controls.Add(this.pnlLive2MaxScreenNumber, 1, 6);
            this.tblMain.Controls.Add(this.pnlLive3MaxScreenNumber, 1, 7);
            this.tblMain.Controls.Add(this.pnlFishEye, 1, 11);
            this.tblMain.Controls.Add(this.lblFishEye, 0, 11);
            this.tblMain.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tblMain.Name = "tblMain";
            // 
            // lblSmoothViewing
            // 
            this.lblSmoothViewing.AutoEllipsis = true;
            this.lblSmoothViewing.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblSmoothViewing, "lblSmoothViewing");
            this.lblSmoothViewing.ForeColor = System.Drawing.Color.White;
            this.lblSmoothViewing.Name = "lblSmoothViewing";
            // 
            // lblOperationMonitorMode
            // 
            this.lblOperationMonitorMode.AutoEllipsis = true;
            this.lblOperationMonitorMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblOperationMonitorMode, "lblOperationMonitorMode");
            this.lblOperationMonitorMode.ForeColor = System.Drawing.Color.White;
            this.lblOperationMonitorMode.Name = "lblOperationMonitorMode";
            // 
            // lblLiveMaxScreenNumber
            // 
            this.lblLiveMaxScreenNumber.AutoEllipsis = true;
            this.lblLiveMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblLiveMaxScreenNumber, "lblLiveMaxScreenNumber");
            this.lblLiveMaxScreenNumber.ForeColor = System.Drawing.Color.White;
            this.lblLiveMaxScreenNumber.Name = "lblLiveMaxScreenNumber";
            // 
            // lblOperationMaxScreenNumber
            // 
            this.lblOperationMaxScreenNumber.AutoEllipsis = true;
            this.lblOperationMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblOperationMaxScreenNumber, "lblOperationMaxScreenNumber");
            this.lblOperationMaxScreenNumber.ForeColor = System.Drawing.Color.White;
            this.lblOperationMaxScreenNumber.Name = "lblOperationMaxScreenNumber";
            // 
            // lblTimeFormat
            // 
            this.lblTimeFormat.AutoEllipsis = true;
            this.lblTimeFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblTimeFormat, "lblTimeFormat");
            this.lblTimeFormat.ForeColor = System.Drawing.Color.White;
            this.lblTimeFormat.Name = "lblTimeFormat";
            // 
            // lblLanguage
            // 
            this.lblLanguage.AutoEllipsis = true;
            this.lblLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.ForeColor = System.Drawing.Color.White;
            this.lblLanguage.Name = "lblLanguage";
            // 
            // pnlCell12
            // 
            this.pnlCell12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCell12.Controls.Add(this.cboTimeFormat);
            resources.ApplyResources(this.pnlCell12, "pnlCell12");
            this.pnlCell12.Name = "pnlCell12";
            // 
            // cboTimeFormat
            // 
            this.cboTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboTimeFormat, "cboTimeFormat");
            this.cboTimeFormat.FormattingEnabled = true;
            this.cboTimeFormat.Name = "cboTimeFormat";
            // 
            // pnlCell11
            // 
            this.pnlCell11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCell11.Controls.Add(this.cboDateFormat);
            resources.ApplyResources(this.pnlCell11, "pnlCell11");
            this.pnlCell11.Name = "pnlCell11";
            // 
            // cboDateFormat
            // 
            this.cboDateFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDateFormat, "cboDateFormat");
            this.cboDateFormat.FormattingEnabled = true;
            this.cboDateFormat.Name = "cboDateFormat";
            // 
            // pnlCell10
            // 
            this.pnlCell10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlCell10.Controls.Add(this.cboLanguage);
            resources.ApplyResources(this.pnlCell10, "pnlCell10");
            this.pnlCell10.Name = "pnlCell10";
            // 
            // cboLanguage
            // 
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLanguage, "cboLanguage");
            this.cboLanguage.FormattingEnabled = true;
            this.cboLanguage.Name = "cboLanguage";
            // 
            // lblDateFormat
            // 
            this.lblDateFormat.AutoEllipsis = true;
            this.lblDateFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblDateFormat, "lblDateFormat");
            this.lblDateFormat.ForeColor = System.Drawing.Color.White;
            this.lblDateFormat.Name = "lblDateFormat";
            // 
            // lblAudio
            // 
            this.lblAudio.AutoEllipsis = true;
            this.lblAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblAudio, "lblAudio");
            this.lblAudio.ForeColor = System.Drawing.Color.White;
            this.lblAudio.Name = "lblAudio";
            // 
            // pnlAudio
            // 
            this.pnlAudio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlAudio.Controls.Add(this.rdoAudioOff);
            this.pnlAudio.Controls.Add(this.rdoAudioOn);
            resources.ApplyResources(this.pnlAudio, "pnlAudio");
            this.pnlAudio.Name = "pnlAudio";
            // 
            // rdoAudioOff
            // 
            resources.ApplyResources(this.rdoAudioOff, "rdoAudioOff");
            this.rdoAudioOff.Name = "rdoAudioOff";
            this.rdoAudioOff.TabStop = true;
            this.rdoAudioOff.UseVisualStyleBackColor = true;
            // 
            // rdoAudioOn
            // 
            resources.ApplyResources(this.rdoAudioOn, "rdoAudioOn");
            this.rdoAudioOn.Name = "rdoAudioOn";
            this.rdoAudioOn.TabStop = true;
            this.rdoAudioOn.UseVisualStyleBackColor = true;
            // 
            // pnlOperationMaxScreenNumber
            // 
            this.pnlOperationMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlOperationMaxScreenNumber.Controls.Add(this.cboOperationMaxScreenNumber);
            resources.ApplyResources(this.pnlOperationMaxScreenNumber, "pnlOperationMaxScreenNumber");
            this.pnlOperationMaxScreenNumber.Name = "pnlOperationMaxScreenNumber";
            // 
            // cboOperationMaxScreenNumber
            // 
            this.cboOperationMaxScreenNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboOperationMaxScreenNumber, "cboOperationMaxScreenNumber");
            this.cboOperationMaxScreenNumber.FormattingEnabled = true;
            this.cboOperationMaxScreenNumber.Items.AddRange(new object[] {
            resources.GetString("cboOperationMaxScreenNumber.Items"),
            resources.GetString("cboOperationMaxScreenNumber.Items1"),
            resources.GetString("cboOperationMaxScreenNumber.Items2"),
            resources.GetString("cboOperationMaxScreenNumber.Items3"),
            resources.GetString("cboOperationMaxScreenNumber.Items4"),
            resources.GetString("cboOperationMaxScreenNumber.Items5"),
            resources.GetString("cboOperationMaxScreenNumber.Items6"),
            resources.GetString("cboOperationMaxScreenNumber.Items7"),
            resources.GetString("cboOperationMaxScreenNumber.Items8"),
            resources.GetString("cboOperationMaxScreenNumber.Items9"),
            resources.GetString("cboOperationMaxScreenNumber.Items10"),
            resources.GetString("cboOperationMaxScreenNumber.Items11"),
            resources.GetString("cboOperationMaxScreenNumber.Items12")});
            this.cboOperationMaxScreenNumber.Name = "cboOperationMaxScreenNumber";
            // 
            // pnlLiveMaxScreenNumber
            // 
            this.pnlLiveMaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLiveMaxScreenNumber.Controls.Add(this.cboLiveMaxScreenNumber);
            resources.ApplyResources(this.pnlLiveMaxScreenNumber, "pnlLiveMaxScreenNumber");
            this.pnlLiveMaxScreenNumber.Name = "pnlLiveMaxScreenNumber";
            // 
            // cboLiveMaxScreenNumber
            // 
            this.cboLiveMaxScreenNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLiveMaxScreenNumber, "cboLiveMaxScreenNumber");
            this.cboLiveMaxScreenNumber.FormattingEnabled = true;
            this.cboLiveMaxScreenNumber.Items.AddRange(new object[] {
            resources.GetString("cboLiveMaxScreenNumber.Items"),
            resources.GetString("cboLiveMaxScreenNumber.Items1"),
            resources.GetString("cboLiveMaxScreenNumber.Items2"),
            resources.GetString("cboLiveMaxScreenNumber.Items3"),
            resources.GetString("cboLiveMaxScreenNumber.Items4"),
            resources.GetString("cboLiveMaxScreenNumber.Items5"),
            resources.GetString("cboLiveMaxScreenNumber.Items6"),
            resources.GetString("cboLiveMaxScreenNumber.Items7"),
            resources.GetString("cboLiveMaxScreenNumber.Items8")});
            this.cboLiveMaxScreenNumber.Name = "cboLiveMaxScreenNumber";
            // 
            // lblImageDisplayMethod
            // 
            this.lblImageDisplayMethod.AutoEllipsis = true;
            this.lblImageDisplayMethod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblImageDisplayMethod, "lblImageDisplayMethod");
            this.lblImageDisplayMethod.ForeColor = System.Drawing.Color.White;
            this.lblImageDisplayMethod.Name = "lblImageDisplayMethod";
            // 
            // pnlImageDisplayMethod
            // 
            this.pnlImageDisplayMethod.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlImageDisplayMethod.Controls.Add(this.cboImageDisplayMethod);
            this.pnlImageDisplayMethod.Controls.Add(this.rdoImageDisplayMethodScaling);
            this.pnlImageDisplayMethod.Controls.Add(this.rdoImageDisplayMethodAspectRatio);
            resources.ApplyResources(this.pnlImageDisplayMethod, "pnlImageDisplayMethod");
            this.pnlImageDisplayMethod.Name = "pnlImageDisplayMethod";
            // 
            // cboImageDisplayMethod
            // 
            this.cboImageDisplayMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboImageDisplayMethod, "cboImageDisplayMethod");
            this.cboImageDisplayMethod.FormattingEnabled = true;
            this.cboImageDisplayMethod.Name = "cboImageDisplayMethod";
            // 
            // rdoImageDisplayMethodScaling
            // 
            resources.ApplyResources(this.rdoImageDisplayMethodScaling, "rdoImageDisplayMethodScaling");
            this.rdoImageDisplayMethodScaling.Name = "rdoImageDisplayMethodScaling";
            this.rdoImageDisplayMethodScaling.UseVisualStyleBackColor = true;
            // 
            // rdoImageDisplayMethodAspectRatio
            // 
            resources.ApplyResources(this.rdoImageDisplayMethodAspectRatio, "rdoImageDisplayMethodAspectRatio");
            this.rdoImageDisplayMethodAspectRatio.Name = "rdoImageDisplayMethodAspectRatio";
            this.rdoImageDisplayMethodAspectRatio.UseVisualStyleBackColor = true;
            // 
            // lblSmoothFastPlayMode
            // 
            this.lblSmoothFastPlayMode.AutoEllipsis = true;
            this.lblSmoothFastPlayMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblSmoothFastPlayMode, "lblSmoothFastPlayMode");
            this.lblSmoothFastPlayMode.ForeColor = System.Drawing.Color.White;
            this.lblSmoothFastPlayMode.Name = "lblSmoothFastPlayMode";
            // 
            // lblLiveMaxScreenNumber1
            // 
            resources.ApplyResources(this.lblLiveMaxScreenNumber1, "lblLiveMaxScreenNumber1");
            this.lblLiveMaxScreenNumber1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLiveMaxScreenNumber1.ForeColor = System.Drawing.Color.White;
            this.lblLiveMaxScreenNumber1.Name = "lblLiveMaxScreenNumber1";
            // 
            // lblLiveMaxScreenNumber2
            // 
            resources.ApplyResources(this.lblLiveMaxScreenNumber2, "lblLiveMaxScreenNumber2");
            this.lblLiveMaxScreenNumber2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLiveMaxScreenNumber2.ForeColor = System.Drawing.Color.White;
            this.lblLiveMaxScreenNumber2.Name = "lblLiveMaxScreenNumber2";
            // 
            // lblLiveMaxScreenNumber3
            // 
            resources.ApplyResources(this.lblLiveMaxScreenNumber3, "lblLiveMaxScreenNumber3");
            this.lblLiveMaxScreenNumber3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            this.lblLiveMaxScreenNumber3.ForeColor = System.Drawing.Color.White;
            this.lblLiveMaxScreenNumber3.Name = "lblLiveMaxScreenNumber3";
            // 
            // pnlLive1MaxScreenNumber
            // 
            this.pnlLive1MaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLive1MaxScreenNumber.Controls.Add(this.cboLive1MaxScreenNumber);
            resources.ApplyResources(this.pnlLive1MaxScreenNumber, "pnlLive1MaxScreenNumber");
            this.pnlLive1MaxScreenNumber.Name = "pnlLive1MaxScreenNumber";
            // 
            // cboLive1MaxScreenNumber
            // 
            this.cboLive1MaxScreenNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLive1MaxScreenNumber, "cboLive1MaxScreenNumber");
            this.cboLive1MaxScreenNumber.FormattingEnabled = true;
            this.cboLive1MaxScreenNumber.Items.AddRange(new object[] {
            resources.GetString("cboLive1MaxScreenNumber.Items"),
            resources.GetString("cboLive1MaxScreenNumber.Items1"),
            resources.GetString("cboLive1MaxScreenNumber.Items2"),
            resources.GetString("cboLive1MaxScreenNumber.Items3"),
            resources.GetString("cboLive1MaxScreenNumber.Items4"),
            resources.GetString("cboLive1MaxScreenNumber.Items5"),
            resources.GetString("cboLive1MaxScreenNumber.Items6"),
            resources.GetString("cboLive1MaxScreenNumber.Items7"),
            resources.GetString("cboLive1MaxScreenNumber.Items8")});
            this.cboLive1MaxScreenNumber.Name = "cboLive1MaxScreenNumber";
            // 
            // pnlLive2MaxScreenNumber
            // 
            this.pnlLive2MaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLive2MaxScreenNumber.Controls.Add(this.cboLive2MaxScreenNumber);
            resources.ApplyResources(this.pnlLive2MaxScreenNumber, "pnlLive2MaxScreenNumber");
            this.pnlLive2MaxScreenNumber.Name = "pnlLive2MaxScreenNumber";
            // 
            // cboLive2MaxScreenNumber
            // 
            this.cboLive2MaxScreenNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLive2MaxScreenNumber, "cboLive2MaxScreenNumber");
            this.cboLive2MaxScreenNumber.FormattingEnabled = true;
            this.cboLive2MaxScreenNumber.Items.AddRange(new object[] {
            resources.GetString("cboLive2MaxScreenNumber.Items"),
            resources.GetString("cboLive2MaxScreenNumber.Items1"),
            resources.GetString("cboLive2MaxScreenNumber.Items2"),
            resources.GetString("cboLive2MaxScreenNumber.Items3"),
            resources.GetString("cboLive2MaxScreenNumber.Items4"),
            resources.GetString("cboLive2MaxScreenNumber.Items5"),
            resources.GetString("cboLive2MaxScreenNumber.Items6"),
            resources.GetString("cboLive2MaxScreenNumber.Items7"),
            resources.GetString("cboLive2MaxScreenNumber.Items8")});
            this.cboLive2MaxScreenNumber.Name = "cboLive2MaxScreenNumber";
            // 
            // pnlLive3MaxScreenNumber
            // 
            this.pnlLive3MaxScreenNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlLive3MaxScreenNumber.Controls.Add(this.cboLive3MaxScreenNumber);
            resources.ApplyResources(this.pnlLive3MaxScreenNumber, "pnlLive3MaxScreenNumber");
            this.pnlLive3MaxScreenNumber.Name = "pnlLive3MaxScreenNumber";
            // 
            // cboLive3MaxScreenNumber
            // 
            this.cboLive3MaxScreenNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLive3MaxScreenNumber, "cboLive3MaxScreenNumber");
            this.cboLive3MaxScreenNumber.FormattingEnabled = true;
            this.cboLive3MaxScreenNumber.Items.AddRange(new object[] {
            resources.GetString("cboLive3MaxScreenNumber.Items"),
            resources.GetString("cboLive3MaxScreenNumber.Items1"),
            resources.GetString("cboLive3MaxScreenNumber.Items2"),
            resources.GetString("cboLive3MaxScreenNumber.Items3"),
            resources.GetString("cboLive3MaxScreenNumber.Items4"),
            resources.GetString("cboLive3MaxScreenNumber.Items5"),
            resources.GetString("cboLive3MaxScreenNumber.Items6"),
            resources.GetString("cboLive3MaxScreenNumber.Items7"),
            resources.GetString("cboLive3MaxScreenNumber.Items8")});
            this.cboLive3MaxScreenNumber.Name = "cboLive3MaxScreenNumber";
            // 
            // pnlFishEye
            // 
            this.pnlFishEye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(212)))), ((int)(((byte)(235)))));
            this.pnlFishEye.Controls.Add(this.cboFishEye);
            resources.ApplyResources(this.pnlFishEye, "pnlFishEye");
            this.pnlFishEye.Name = "pnlFishEye";
            // 
            // cboFishEye
            // 
            this.cboFishEye.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboFishEye, "cboFishEye");
            this.cboFishEye.FormattingEnabled = true;
            this.cboFishEye.Name = "cboFishEye";
            // 
            // lblFishEye
            // 
            this.lblFishEye.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(63)))), ((int)(((byte)(95)))));
            resources.ApplyResources(this.lblFishEye, "lblFishEye");
            this.lblFishEye.ForeColor = System.Drawing.Color.White;
            this.lblFishEye.Name = "lblFishEye";
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnSet.FlatAppearance.BorderSize = 2;
            resources.ApplyResources(this.btnSet, "btnSet");
            this.btnSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSet.Name = "btnSet";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // MiddleItemSystemMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(84)))), ((int)(((byte)(120)))));
            this.Controls.Add(this.tblMain);
            this.Controls.Add(this.btnSet);
            this.Name = "MiddleItemSystemMain";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.MiddleItemSystemBase_Load);
            pnlOperationMonitorMode.ResumeLayout(false);
            pnlOperationMonitorMode.PerformLayout();
            pnlSmoothFastPlayMode.ResumeLayout(false);
            pnlSmoothFastPlayMode.PerformLayout();
            pnlSmoothViewingMode.ResumeLayout(false);
            pnlSmoothViewingMode.PerformLayout();
            this.tblMain.ResumeLayout(false);
            this.tblMain.PerformLayout();
            this.pnlCell12.ResumeLayout(false);
            this.pnlCell11.ResumeLayout(false);
            this.pnlCell10.ResumeLayout(false);
            this.pnlAudio.ResumeLayout(false);
            this.pnlAudio.PerformLayout();
            this.pnlOperationMaxScreenNumber.ResumeLayout(false);
            this.pnlLiveMaxScreenNumber.ResumeLayout(false);
            this.pnlImageDisplayMethod.ResumeLayout(false);
            this.pnlImageDisplayMethod.PerformLayout();
            this.pnlLive1MaxScreenNumber.ResumeLayout(false);
            this.pnlLive2MaxScreenNumber.ResumeLayout(false);
            this.pnlLive3MaxScreenNumber.ResumeLayout(false);
            this.pnlFishEye.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Label lblLanguage;

        private Label lblDateFormat;

        private Label lblTimeFormat;

        private Label lblAudio;

        /// <summary>
        /// Its Click handler is the only place where settings are written.
        /// </summary>
        private Button btnSet;

        /// <summary>
        /// Rows are hidden by setting their height to 0 instead of removing controls, so every
        /// control below still exists and is read on save.
        /// </summary>
        private TableLayoutPanel tblMain;

        /// <summary>
        /// Holds the time format combo. pnlCell11 and pnlCell10 hold the date and language combos.
        /// </summary>
        private Panel pnlCell12;

        private Panel pnlCell11;

        private Panel pnlCell10;

        private Panel pnlAudio;

        private IContainer components;

        private ComboBox cboTimeFormat;

        private ComboBox cboDateFormat;

        /// <summary>
        /// Its index maps one to one onto _languages.
        /// </summary>
        private ComboBox cboLanguage;

        private RadioButton rdoAudioOff;

        private RadioButton rdoAudioOn;

        private Panel pnlOperationMaxScreenNumber;

        /// <summary>
        /// Its index is converted by OperationScreenChangeIndex. On ASM200 it holds 9 entries, or
        /// 13 with Panorama.
        /// </summary>
        private ComboBox cboOperationMaxScreenNumber;

        private Panel pnlLiveMaxScreenNumber;

        /// <summary>
        /// The main live combo. Its index, like those of the three extra live combos, is converted
        /// by LiveScreenChangeIndex.
        /// </summary>
        private ComboBox cboLiveMaxScreenNumber;

        /// <summary>
        /// Its text is replaced on load when Panorama is absent.
        /// </summary>
        private Label lblLiveMaxScreenNumber;

        private Label lblOperationMaxScreenNumber;

        private RadioButton rdoOperationMonitorModeOff;

        /// <summary>
        /// Read through RadioButtonCheck and stored as OpeStartMonitor.
        /// </summary>
        private RadioButton rdoOperationMonitorModeOn;

        private Label lblOperationMonitorMode;

        private Label lblImageDisplayMethod;

        private Panel pnlImageDisplayMethod;

        private RadioButton rdoImageDisplayMethodScaling;

        private RadioButton rdoImageDisplayMethodAspectRatio;

        /// <summary>
        /// Its text is copied into the PCMOR warning.
        /// </summary>
        private Label lblSmoothFastPlayMode;

        private RadioButton rdoSmoothFastPlayModeOff;

        /// <summary>
        /// When it is checked and AccountDefine is present, the cameras are checked for PCMOR
        /// before saving.
        /// </summary>
        private RadioButton rdoSmoothFastPlayModeOn;

        private Label lblLiveMaxScreenNumber1;

        private Label lblLiveMaxScreenNumber2;

        private Label lblLiveMaxScreenNumber3;

        private Panel pnlLive1MaxScreenNumber;

        private Panel pnlLive2MaxScreenNumber;

        private Panel pnlLive3MaxScreenNumber;

        /// <summary>
        /// Extra live monitors 1 to 3. They count only in the Panorama total and the Panorama PCMOR
        /// checks.
        /// </summary>
        private ComboBox cboLive1MaxScreenNumber;

        private ComboBox cboLive2MaxScreenNumber;

        private ComboBox cboLive3MaxScreenNumber;

        private Panel pnlFishEye;

        private Label lblFishEye;

        /// <summary>
        /// Its selected text is compared with the first fish eye name, and its index is stored as
        /// FishEyeDecodeMode.
        /// </summary>
        private ComboBox cboFishEye;

        private RadioButton rdoSmoothViewingOff;

        /// <summary>
        /// Stored as SmoothView through RadioButtonCheck.
        /// </summary>
        private RadioButton rdoSmoothViewingOn;

        private Label lblSmoothViewing;

        /// <summary>
        /// Its index goes through the swapped mapping before it is stored.
        /// </summary>
        private ComboBox cboImageDisplayMethod;
    }
}
