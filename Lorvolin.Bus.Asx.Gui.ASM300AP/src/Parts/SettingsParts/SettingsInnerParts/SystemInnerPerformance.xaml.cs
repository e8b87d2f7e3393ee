/*
 * Shows two performance values and saves them: the reception frame rate comes from the ASDB remote
 * object, and HD300RefreshRate comes from the ASM300_Setting registry section. On save, both text
 * boxes are validated, the frame rate is written through UpdatePerformanceInfo, and the refresh
 * rate is written to the registry and the section is persisted. Listeners then get a System
 * settings notification. If either value differs from what was stored, a RebootChild notification
 * follows. The _performanceInfo field is filled once in InitializeSetting, and the save path reads
 * its ManagementSeq and its loaded ReceptionFrameRate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// SystemInnerPerformance.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemInnerPerformance : Grid
    {
        /// <summary>
        /// 性能情報データ
        /// </summary>
        private PerformanceSettingModel _performanceInfo = new PerformanceSettingModel();

        /// <summary>
        /// システムインナー性能
        /// </summary>
        public SystemInnerPerformance()
        {
            // InitializeComponent has to run first because InitializeSetting writes into
            // textJpegVga and textHD300, which the XAML creates.
            InitializeComponent();

            // 初期表示設定処理
            this.InitializeSetting();

            //権限確認
            UserDataModel userInfo = null;
            // Looks up the logged-on user's record by UserSeq. The Save button stays enabled only
            // when AdminFlag is exactly 1.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref userInfo);

            if (userInfo.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }

        }


        /// <summary>
        /// 保存ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            // Set when either the frame rate or the refresh rate changes. It decides whether the
            // reboot notification is raised after saving.
            bool rebootFlag = false;
            //権限確認
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref userInfo);

            // Any nonzero AdminFlag lets the save go ahead. Zero shows the permission message in
            // the else branch and writes nothing.
            if (userInfo.AdminFlag != 0)
            {
                // 入力チェック
                if (this.CheckSystemPerformanceInfo())
                {
                    // プロパティに設定
                    var nowSetting = _performanceInfo.ReceptionFrameRate;
                    // Builds the model from the screen. Its Int32.Parse depends on
                    // CheckSystemPerformanceInfo having accepted the text just above.
                    PerformanceSettingModel aftSetting = this.SetSystemPerformanceInfo();

                    ASDBRemoteObjectManager.Instance.ASDB.UpdatePerformanceInfo(aftSetting);

                    // The comparison is against the value loaded when the panel was built, because
                    // _performanceInfo is not refreshed here. For example, loaded 15 and entered
                    // 10 sets rebootFlag.
                    if (nowSetting != aftSetting.ReceptionFrameRate) rebootFlag = true;

                    // The stored refresh rate is read before SetIntRegistry overwrites it, so the
                    // two can be compared afterwards.
                    int currentHD300RefreshRate = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                        "ASM300_Setting", "HD300RefreshRate");
                    // Parsed without Trim, unlike the frame rate, and only after the HD300 check
                    // has passed.
                    int hD300RefreshRate = Int32.Parse(textHD300.Text);
                    RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry(
                        "ASM300_Setting", "HD300RefreshRate", hD300RefreshRate);
                    if (currentHD300RefreshRate != hD300RefreshRate) rebootFlag = true;
                    // SetIntRegistry only changes the value; SaveRegistry then persists the
                    // ASM300_Setting section.
                    RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");

                    //最新化処理
                    NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.System);
                    // The reboot request is raised only after the System notification, so
                    // listeners see the new settings first.
                    if (rebootFlag)
                    {
                        // The wait cursor covers just the RebootChild notification call and is set
                        // back to Arrow after it returns.
                        Cursor = System.Windows.Input.Cursors.Wait;
                        NotifySettingsAssistant.OnNotifySettingsChanged(TabItems.SettingsType.RebootChild);
                        Cursor = System.Windows.Input.Cursors.Arrow;
                    };
                }
                else
                {
                    // Reached when validation fails. The offending text box has already been given
                    // the NG background.
                    MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001, Properties.Resources.COMMON_0007, MessageBoxButton.OK,
                        MessageBoxImage.Exclamation, MessageBoxResult.OK);
                }
            }
            else
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006, MessageBoxButton.OK,
                    MessageBoxImage.Asterisk, MessageBoxResult.OK);
            }
        }


        /// <summary>
        /// 初期表示設定処理
        /// </summary>
        private void InitializeSetting()
        {
            //性能情報を制御から取得
            ASDBRemoteObjectManager.Instance.ASDB.GetPerformanceInfo(ref this._performanceInfo);
            // The frame rate loaded here is the baseline that SaveBtn_Click compares against.
            this.textJpegVga.Text = this._performanceInfo.ReceptionFrameRate.ToString();

            // Read from the registry rather than from the ASDB performance model, matching where
            // SaveBtn_Click writes it.
            int hD300RefreshRate = RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "HD300RefreshRate");
            this.textHD300.Text = hD300RefreshRate.ToString();
        }


        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckSystemPerformanceInfo()
        {
            // Both brushes are looked up by resource key. They are used to swap a text box between
            // its normal and error backgrounds.
            var background = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
            var ngBackground = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;
            // ＯＫフラグ
            bool okflag = false;

            // JPEG/VGA処理FPS
            var check = new CheckFrameRate(textJpegVga.Text, 1, 3,
                ConstantManager.Instance.GetAsInt("MinAllFrameRate"),
                ConstantManager.Instance.GetAsInt("MaxAllFrameRate"));

            // The frame-rate box is checked first. The HD300 box is checked only if it passes, so
            // one call marks at most one box as NG.
            if (check.CheckInputData())
            {
                // The normal background is restored only when the box currently carries the NG
                // brush, which clears an earlier error mark once the input is valid.
                if (textJpegVga.Background.Equals(ngBackground))
                {
                    textJpegVga.Background = background;
                }

                // HD300処理FPS
                check = new CheckFrameRate(textHD300.Text, 1, 2,
                    ConstantManager.Instance.GetAsInt("HD300MinAllFrameRate"),
                    ConstantManager.Instance.GetAsInt("HD300MaxAllFrameRate"));

                // Same check as above, but with the HD300MinAllFrameRate and HD300MaxAllFrameRate
                // constants as bounds.
                if (check.CheckInputData())
                {
                    if (textHD300.Background.Equals(ngBackground))
                    {
                        textHD300.Background = background;
                    }

                    // True only when both checks pass.
                    okflag = true;
                }
                else
                {
                    okflag = false;
                    // Marks the HD300 box. A valid frame-rate box was already reset above.
                    textHD300.Background = ngBackground;

                }
            }
            else
            {
                okflag = false;
                // The HD300 box keeps whatever background it had, because it is not checked on
                // this path.
                textJpegVga.Background = ngBackground;
            }

            return okflag;
        }


        /// <summary>
        /// プロパティに設定
        /// </summary>
        /// <returns></returns>
        private PerformanceSettingModel SetSystemPerformanceInfo()
        {
            // Only ManagementSeq and ReceptionFrameRate are assigned on this fresh model before it
            // is passed to UpdatePerformanceInfo.
            var model = new PerformanceSettingModel();

            // ManagementSeq is carried over from the loaded model so the update addresses the same
            // record.
            model.ManagementSeq = this._performanceInfo.ManagementSeq;
            // The text is trimmed before parsing, so " 12 " becomes 12.
            model.ReceptionFrameRate = Int32.Parse(textJpegVga.Text.Trim());

            return model;
        }
    }
}
