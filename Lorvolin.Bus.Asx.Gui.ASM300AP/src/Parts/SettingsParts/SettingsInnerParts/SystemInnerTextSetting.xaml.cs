/*
 * Edits the display-text settings held in a DispTextSettingModel: a visibility toggle, a font
 * size, and one of six positions. Values are read with GetDispTextSetting and written back with
 * UpdateDispTextSetting. The layout depends on whether ConstantManager.OptionList contains
 * VGAModel. Without it, the font-size area is shown and validated on save. With it, that area is
 * collapsed and the check is skipped. SetBackground stripes only the visible child grids, so it
 * runs after those visibility changes. After a successful save, listeners get a System settings
 * notification.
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
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// SystemInnerTextSetting.xaml の相互作用ロジック
    /// </summary>
    public partial class SystemInnerTextSetting : Grid
    {
        /// <summary>
        /// システムインナーテキスト表示設定
        /// </summary>
        public SystemInnerTextSetting()
        {
            // InitializeComponent must run before InitializeSetting, which touches the
            // XAML-created controls.
            InitializeComponent();

            //初期表示
            this.InitializeSetting();

            //権限確認
            UserDataModel userInfo = null;
            // The Save button stays enabled only for AdminFlag 1.
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref userInfo);
            if (userInfo.AdminFlag != 1)
            {
                SaveBtn.IsEnabled = false;
            }

        }


        /// <summary>
        /// 保存ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveBtn_Click(object sender, RoutedEventArgs e)
        {
            //設定保存値インスタンス生成
            DispTextSettingModel model = new DispTextSettingModel();

            //権限確認
            UserDataModel userInfo = null;
            ASDBRemoteObjectManager.Instance.ASDB.GetUserInfo(PermissionController.Instance.LogOnUserInfo.UserSeq,
                ref userInfo);

            // Any nonzero AdminFlag continues. Zero shows the permission message and saves
            // nothing.
            if (userInfo.AdminFlag != 0)
            {
                //リアルタイム表示設定がVGAであるか
                if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VGAModel))
                {
                    //入力チェック
                    if (!this.CheckSystemDispTextInfo())
                    {
                        // Shown when the font size fails validation. The box has already been
                        // given the NG background.
                        MessageBox.Show(Properties.Resources.TAB_SET_0002_0005_001, Properties.Resources.COMMON_0007,
                        MessageBoxButton.OK, MessageBoxImage.Exclamation, MessageBoxResult.OK);

                        // Returning here leaves the stored setting untouched and skips the
                        // notification.
                        return;
                    }
                }

                //画面の値から設定保存値インスタンスに設定
                int result_parse;
                // The TryParse result is ignored, so unparsable text stores 0. When the font-size
                // area is collapsed, the text loaded at start-up is written back unchanged; for
                // example, 24 is saved as 24.
                int.TryParse(FontSizeText.Text, out result_parse);
                model.DispTextFontSize = result_parse;
                // The toggle state is copied as is into DispTextFlag.
                model.DispTextFlag = TextVisibilityTgl.IsChecked;

                // SelectedValue comes from the int Value column that SettingComboBoxResource
                // binds, so the stored position is 0 to 5.
                model.DispTextPosition = (int)DispPosition.SelectedValue;

                //DBに自身の設定を保存
                ASDBRemoteObjectManager.Instance.ASDB.UpdateDispTextSetting(model);

                //最新化処理
                NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.System);
            }
            else
            {
                MessageBox.Show(Properties.Resources.COMMON_0008, Properties.Resources.COMMON_0006,
                    MessageBoxButton.OK, MessageBoxImage.Asterisk, MessageBoxResult.OK);
            }
        }


        /// <summary>
        /// 初期表示設定処理
        /// </summary>
        private void InitializeSetting()
        {
            //回線別フォントサイズ設定権限がない場合
            if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.VGAModel))
            {
                //レイアウトVGAのみの場合非表示にする
                VisibilityTextBlock.Visibility = Visibility.Collapsed;
                //システムインナーテキスト表示設定画面の回線別フォントサイズ設定権限がない場合のUI変更を行う
                TextVisibilityTextBlock.Text =
                    SettingMessageResource.SYSTEM_SETTING_0008_0001;
            }
            else
            {
                //レイアウトVGAのみの場合非表示にする
                FontSizeArea.Visibility = Visibility.Collapsed;
            }

            //背景色の設定
            SetBackground();

            //設定保存値インスタンス生成
            DispTextSettingModel model = new DispTextSettingModel();

            //設定保存値をDBから取得
            ASDBRemoteObjectManager.Instance.ASDB.GetDispTextSetting(ref model);

            //テキスト表示するかのComboBox用choice生成
            this.SettingComboBoxResource();

            //設定保存値から画面の値に設定
            if (model.DispTextFlag)
            {
                // The toggle is set explicitly from the stored flag in both branches.
                TextVisibilityTgl.IsChecked = true;
            }
            else
            {
                TextVisibilityTgl.IsChecked = false;
            }

            // The "d" format writes the integer as plain decimal digits, so 12 becomes "12".
            FontSizeText.Text = model.DispTextFontSize.ToString("d");
            // This works only because SettingComboBoxResource has already bound the items with
            // SelectedValuePath "Value". Before that, no item could match the stored position.
            DispPosition.SelectedValue = model.DispTextPosition;
        }


        /// <summary>
        /// ComboBox用ResourceDictionary設定
        /// </summary>
        private void SettingComboBoxResource()
        {
            //テキスト表示するかのComboBox用choice
            System.Data.DataTable dt = new System.Data.DataTable("DispPositionTable");
            // The table maps six resource labels to position codes 0 to 5.
            dt.Columns.Add("Text", typeof(string));
            dt.Columns.Add("Value", typeof(int));
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0002, 0);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0003, 1);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0004, 2);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0005, 3);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0006, 4);
            dt.Rows.Add(SettingMessageResource.SYSTEM_SETTING_0008_0007, 5);
            // The combo box shows Text and reports Value through SelectedValue, which both
            // InitializeSetting and SaveBtn_Click rely on.
            DispPosition.ItemsSource = dt.DefaultView;
            DispPosition.DisplayMemberPath = "Text";
            DispPosition.SelectedValuePath = "Value";
        }


        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckSystemDispTextInfo()
        {
            // The two brushes switch FontSizeText between its normal and error backgrounds.
            var background = ResourceAssistant.GetResources("ASMControlBackgroundBrush") as Brush;
            var ngBackground = ResourceAssistant.GetResources("ASMStatusNGControlBackgroundBrush") as Brush;
            // 表示テキスト
            var check1 = new CheckFontSize(FontSizeText.Text, 1, 3);
            // On success the NG brush is removed only if it is currently applied.
            if (check1.CheckInputData())
            {
                if (FontSizeText.Background.Equals(ngBackground))
                {
                    FontSizeText.Background = background;
                }
            }
            else
            {
                // Marks the box and reports failure, so SaveBtn_Click stops before writing.
                FontSizeText.Background = ngBackground;
                return false;
            }
            return true;
        }


        /// <summary>
        /// 背景色の設定
        /// </summary>
        private void SetBackground()
        {
            // Counts only visible Grid children, so collapsed rows do not break the alternation.
            // For example, visible A, collapsed B and visible C give A transparent and C the area
            // brush.
            int count = 0;//カウンター用
            foreach (var child in BaseArea.Children)
            {
                var grid = child as Grid;//該当Gridコントロール
                // Children that are not Grid controls are skipped and never recoloured.
                if (grid == null) continue;
                if (grid.Visibility == Visibility.Visible)
                {
                    // Even positions among visible grids are transparent and odd ones get
                    // ASMAreaBackgroundBrush.
                    if (count % 2 == 0)
                        grid.Background = Brushes.Transparent;
                    else
                        grid.Background = ResourceAssistant.GetResources("ASMAreaBackgroundBrush") as Brush;
                    //インクリメント
                    count++;
                }
            }
        }
    }
}
