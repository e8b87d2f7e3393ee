/*
 * Handles the settings panel. On first load it gets the app instance, shows the stored data hold
 * period, and works out a file retention length in days that it gives to both the heatmap and
 * user-count operations. The hold type seen at load is kept as a baseline. The reflect button
 * saves the chosen period, sets the retention days again, and runs the save-interval check when
 * the period differs from that baseline. The other buttons open modal dialogs for preset area
 * layout, data deletion and colour settings, and one text box clamps an upper limit value.
 */
using Heatmap.Data;
using Heatmap.Manager;
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Heatmap.Common;
using XMLManager = Lorvolin.Bus.Asx.FW.Common.ConstantManager;

namespace Heatmap.UI.SettingControl
{
    [ComVisible(false)]
    public partial class SettingMainUserControl : UserControl
    {
        /// <summary>
        /// アプリケーション操作クラス
        /// </summary>
        private AppManager app;

        /// <summary>
        /// プリセット設定値1
        /// </summary>
        private PresetSetting preset1 = new PresetSetting();

        /// <summary>
        /// プリセット設定値2
        /// </summary>
        private PresetSetting preset2 = new PresetSetting();

        /// <summary>
        /// プリセット設定値3
        /// </summary>
        private PresetSetting preset3 = new PresetSetting();

        /// <summary>
        /// プリセット設定値4
        /// </summary>
        private PresetSetting preset4 = new PresetSetting();

        /// <summary>
        /// 「設定項目のデータ保持期間」の以前のデータ保持期間情報
        /// </summary>
        private SystemEnum.DataHoldDateType backupHoldDateType = SystemEnum.DataHoldDateType.day_92;

        /// <summary>
        /// 各設定押下時のログ出力用引数
        /// </summary>
        private const string LOG_RELECT_BTN = "設定反映ボタン押下";
        /// <summary>
        /// This text is logged when the colour settings button is pressed.
        /// </summary>
        private const string LOG_COLOR_BTN = "色設定ボタン押下";
        /// <summary>
        /// This text is logged each time retention days are sent to the operations.
        /// </summary>
        private const string LOG_PSAPI_CONFIG = "PSAPI設定送信";

        /// <summary>
        /// 設定メイン画面クラス
        /// </summary>
        public SettingMainUserControl()
        {
            InitializeComponent();
        }

        #region メソッド

        /// <summary>
        /// 設定項目初期化
        /// </summary>
        private void LoadSettingItem()
        {
            // The enum value is used as the combo index, so the combo items must be in the same
            // order as DataHoldDateType.
            this.CommonDataHoldDateComboBox.SelectedIndex = (int)app.Setting.common.dataHoldDateType;
        }

        /// <summary>
        /// PSAPI連携
        /// </summary>
        private void SetPsAPISetting()
        {
            if (app == null) { return; } // チェック

            this.app.Log.Write(LOG_PSAPI_CONFIG);

            // The 31 here is only a starting value; every branch below sets days again.
            long days = 31;

            // XML設定で保存モードが1の場合は設定日数を参照
            int dataSaveMode = 0;
            try
            {
                // A missing or unreadable key falls back to mode 0, so the hold period from the
                // combo decides.
                dataSaveMode = XMLManager.Instance.GetAsInt("HeatmapDataSaveMode");
            }
            catch
            {
                dataSaveMode = 0;
            }
            if (dataSaveMode == 1)
            {
                try
                {
                    // In mode 1 the XML day count is used. A read failure gives 366, and values
                    // below 1 or above 3660 are replaced by 366: 0 → 366, 4000 → 366, 500 stays
                    // 500.
                    days = XMLManager.Instance.GetAsInt("HeatmapDataSaveDate");
                }
                catch
                {
                    days = 366;
                }
                days = (days < 1 ? 366 : days);
                days = (days > 3660 ? 366 : days);
            }
            else if (this.app.Setting.common.dataHoldDateType == 0)
            {
                days = 31;
            }
            else if (this.app.Setting.common.dataHoldDateType == SystemEnum.DataHoldDateType.day_92)
            {
                days = 92;
            }
            else if (this.app.Setting.common.dataHoldDateType == SystemEnum.DataHoldDateType.day_184)
            {
                days = 184;
            }
            else
            {
                days = 366;
            }
            // PSAPIログ設定
            app.HeatmapOperation.file_period = days;
            // 人流ログ設定
            app.UsercountOperation.file_period = days;
        }

        #endregion

        #region Xamlイベント

        /// <summary>
        /// ユーザーコントロールロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // The settings are loaded and pushed only on the first load. Later loads only
                // refresh the baseline hold type below.
                if (app == null)
                {
                    app = new AppManager().Instance;
                    if (app != null && app.Data != null)
                    {
                        this.LoadSettingItem();
                        this.SetPsAPISetting();
                    }
                }
                if (app != null && app.Setting != null)
                {
                    // This baseline is compared against the saved value when the settings are
                    // applied.
                    this.backupHoldDateType = app.Setting.common.dataHoldDateType;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from loading settings are logged here.
                app.Log.Write(string.Format("設定項目初期設定エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 設定反映ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SettingReflectionButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var result = MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_034, Heatmap.Properties.Resources.STR_MSG_033
                                                                                , MessageBoxButton.OKCancel, System.Windows.MessageBoxImage.Exclamation, MessageBoxResult.OK);
                // Cancel leaves every setting unchanged.
                if(result != MessageBoxResult.OK) { return; }
                this.app.Log.Write(LOG_RELECT_BTN);
                // The combo index is cast back to the hold enum, the reverse of LoadSettingItem.
                app.Setting.common.dataHoldDateType = (SystemEnum.DataHoldDateType)this.CommonDataHoldDateComboBox.SelectedIndex;

                // Applying settings also turns selectedDisplay off before the save.
                app.Setting.display.selectedDisplay = SystemEnum.OnOff.Off;

                // 設定保存
                app.SettingSave();

                // 取得日数によってPSAPIローテート設定
                this.SetPsAPISetting();

                //保持日数が変更された場合はInterval状態をチェック
                if (this.backupHoldDateType != this.app.Setting.common.dataHoldDateType)
                {
                    // The baseline is set only in UserControl_Loaded, so this check compares
                    // against the value seen at load.
                    app.SaveIntervalCheck();
                }

                MessageBox.Show(Heatmap.Properties.Resources.STR_MSG_035, Heatmap.Properties.Resources.STR_MSG_033
                                                                        , MessageBoxButton.OK, System.Windows.MessageBoxImage.Asterisk, MessageBoxResult.OK);
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("設定反映エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// ヒートマップ画面のエリア配置設定ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeatmapDiffAreaSetButton_Click(object sender, RoutedEventArgs e)
        {
            Button myButton = sender as Button;

            if (myButton == null) { return; }

            try
            {
                PresetSetting dispAreaWin;
                int presetNo = 1;
                // The preset is chosen by button name; any name not listed falls through to preset
                // 1.
                switch (myButton.Name)
                {
                    case "HeatmapDiffArea2SetButton":
                        // An empty stored preset name is shown as that preset's default resource
                        // string.
                        this.preset2.Name = (app.Setting.heatmap.preset2.Name == string.Empty) ? Heatmap.Properties.Resources.STR_DISP_008 : app.Setting.heatmap.preset2.Name;
                        // The stored data is copied into this control's own preset object, which
                        // then feeds the window.
                        this.preset2.SetDataArray(app.Setting.heatmap.preset2.GetDataArray());
                        dispAreaWin = this.preset2;
                        presetNo = 2;
                        break;
                    case "HeatmapDiffArea3SetButton":
                        this.preset3.Name = (app.Setting.heatmap.preset3.Name == string.Empty) ? Heatmap.Properties.Resources.STR_DISP_009 : app.Setting.heatmap.preset3.Name;
                        this.preset3.SetDataArray(app.Setting.heatmap.preset3.GetDataArray());
                        dispAreaWin = this.preset3;
                        presetNo = 3;
                        break;
                    case "HeatmapDiffArea4SetButton":
                        this.preset4.Name = (app.Setting.heatmap.preset4.Name == string.Empty) ? Heatmap.Properties.Resources.STR_DISP_010 : app.Setting.heatmap.preset4.Name;
                        this.preset4.SetDataArray(app.Setting.heatmap.preset4.GetDataArray());
                        dispAreaWin = this.preset4;
                        presetNo = 4;
                        break;
                    default:
                        this.preset1.Name = (app.Setting.heatmap.preset1.Name == string.Empty) ? Heatmap.Properties.Resources.STR_DISP_007 : app.Setting.heatmap.preset1.Name;
                        this.preset1.SetDataArray(app.Setting.heatmap.preset1.GetDataArray());
                        dispAreaWin = this.preset1;
                        presetNo = 1;
                        break;
                }

                // The object initializer runs after the window's constructor, so the
                // AreaDisplayList setter fills rows that already hold their category numbers.
                AreaSettingWindow settingWindow = new AreaSettingWindow()
                {
                    Owner = Window.GetWindow(this),
                    AreaName = dispAreaWin.Name,
                    AreaDisplayList = dispAreaWin.GetDataArray(),
                    PresetNumber = presetNo,
                };

                this.app.Log.Write(string.Format("プリセット設定ボタン押下 {0}", dispAreaWin.Name)); //ログ出力
                // The dialog result is not read; both log lines are written whether the user
                // confirms or cancels.
                settingWindow.ShowDialog();

                this.app.Log.Write(string.Format("プリセット設定保存")); //ログ出力
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("プリセット設定エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// データ削除ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataDeleteButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                DataDeleteSelectWindow win = new DataDeleteSelectWindow();
                win.Owner = Window.GetWindow(this);
                win.ShowDialog();
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("データ削除エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// ヒートマップ色設定上限値テキストボックス内容変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HeatmapColorValueTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (app == null) { return; }
            var textBox = sender as TextBox;
            if (textBox == null) { return; }

            try
            {
                int value = 0;
                // Only text that parses as a whole number is clamped to the range from 1 to the
                // limit; text that does not parse is left as typed.
                if(int.TryParse(textBox.Text, out value))
                {
                    int minimum = 1;
                    // The upper limit is 65535 when limit-over is on and 9999 otherwise. For
                    // example, 70000 becomes 65535 with it on, and 12000 becomes 9999 with it off.
                    int maximun = (app.Setting.heatmap.limitOverEnable == SystemEnum.OnOff.On) ? 65535 : 9999;
                    // Writing Text runs this handler again with the clamped value, which is then
                    // in range, so it stops there: 0 becomes "1".
                    if(value < minimum) { textBox.Text = minimum.ToString(); }
                    if(value > maximun) { textBox.Text = maximun.ToString(); }
                }
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("上限値変換エラー\n{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 色設定ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetColerButton_Click(object sender, RoutedEventArgs e)
        {
            // The button press is logged before the colour settings dialog opens.
            this.app.Log.Write(LOG_COLOR_BTN);
            try
            {
                GraphDisplaySettingWindow window = new GraphDisplaySettingWindow()
                {
                    Owner = Window.GetWindow(this)
                };
                window.ShowDialog();
            }
            catch (Exception ex)
            {
                app.Log.Write(string.Format("色設定エラー\n{0}", ex.ToString()));
            }
        }

        #endregion
    }
}
