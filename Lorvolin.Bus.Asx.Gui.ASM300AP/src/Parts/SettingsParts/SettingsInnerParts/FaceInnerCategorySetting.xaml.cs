/*
 * Shows the registered face-search categories in a grid with their colors and a count against the
 * MaxCategory limit, and lets administrators add, edit or delete them. Add and Edit open
 * FaceCategoryRegistWindow modally, scaled to the main window and switched to software rendering;
 * Delete asks for confirmation and then removes the categories and their device linkages through
 * the remote ASDB object. After each action the grid is reloaded, the buttons are recomputed and a
 * FaceSearch settings-changed notification is raised. Button state depends on the row count, the
 * selection size and the logged-on user's AdminFlag, which is fetched again on each check.
 */
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Dialogs;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// FaceInnerCategorySetting.xaml の相互作用ロジック
    /// </summary>
    public partial class FaceInnerCategorySetting : UserControl
    {
        /// <summary>
        /// カテゴリ登録最大数
        /// </summary>
        int _maxRegCount = int.Parse(ConstantManager.Instance.GetAsString("MaxCategory"));

        /// <summary>
        /// アラーム名称リスト
        /// </summary>
        readonly List<string> _alarmList = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FaceInnerCategorySetting()
        {
            InitializeComponent();

            // Fills the grid first, because InitializeButtonEnabled reads its row count and
            // selection to set the buttons.
            InitializeSetting();

            // These three assignments combine what InitializeSetting set with the administrator
            // check, so the buttons also follow the selection and the limit.
            AddBtn.IsEnabled = AddBtn.IsEnabled && UpdateButtonCheck();
            EditBtn.IsEnabled = EditBtn.IsEnabled && UpdateButtonCheck();
            DeleteBtn.IsEnabled = DeleteBtn.IsEnabled && UpdateButtonCheck();

        }


        /// <summary>
        /// アカウント管理の「管理者権限」が有効な場合、trueを返す
        /// </summary>
        private bool UpdateButtonCheck()
        {


            //アカウント管理の「管理者権限」が有効な場合ボタン利用可
            var asdb = ASDBRemoteObjectManager.Instance.ASDB;
            // Looks up the logged-on user's record through the remote ASDB object on every call,
            // so each button check costs a remote query.
            var uini = PermissionController.Instance.LogOnUserInfo.UserSeq;
            UserDataModel user = null;

            asdb.GetUserInfo(uini, ref user);
            // Only an AdminFlag of exactly 1 grants access; user is read straight after
            // GetUserInfo, so that call is expected to fill it.
            if (user.AdminFlag != 1)
            {
                
                return false;
            }

            return true;
        }


        /// <summary>
        /// 初期化
        /// </summary>
        private void InitializeSetting()
        {
            // カテゴリ登録を表示
            DispCategorySettings();

            // ボタンの状態初期化
            InitializeButtonEnabled();
        }


        /// <summary>
        /// 登録ボタンクリック
        /// </summary>
        private void AddBtn_Click(object sender, RoutedEventArgs e)
        {

            // ウィンドウ取得
            var owner = Window.GetWindow(this);

            // カテゴリ登録用の子ウィンドウ表示
            var window = new FaceCategoryRegistWindow();           
            // Attached before ShowDialog so the handler runs when the dialog loads, and detached
            // again after it closes.
            window.Loaded += Window_Loaded;
            window.Owner = owner;
            window.DataContext = owner.DataContext;

            //拡大比対応-start
            AsmWindowViewModel viewModel = owner.DataContext as AsmWindowViewModel;
            // Scales the dialog's design size by the main window's zoom factors; for example, a
            // 400-wide dialog with ScaleX 1.5 opens 600 wide.
            if (viewModel != null)
            {
                window.Width = viewModel.ScaleX * window.Width;
                window.Height = viewModel.ScaleY * window.Height;
            }
            //拡大比対応-end
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowActivated = true;
            // Blocks until the dialog closes; its result is ignored, so the refresh and the
            // notification below run even if nothing was saved.
            window.ShowDialog();

            // カテゴリ登録を再表示
            DispCategorySettings();

            // ボタンの状態更新
            InitializeButtonEnabled();
            window.Loaded -= Window_Loaded;
            window = null;
            // Raised only after the grid and buttons already show the new state.
            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.FaceSearch);
        }
        /// <summary>
        /// Switches the dialog's window to software rendering; by Loaded the window has the
        /// HwndSource that this needs.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Window appWindow = sender as Window;
            if (appWindow == null)
            {
                return;
            }
            var presentationSource = (HwndSource)PresentationSource.FromVisual(appWindow);
            HwndTarget hwndTarget = presentationSource.CompositionTarget;
            if (hwndTarget.RenderMode != RenderMode.SoftwareOnly)
            {
                hwndTarget.RenderMode = RenderMode.SoftwareOnly;
            }
        }

        /// <summary>
        /// 編集ボタンクリック
        /// </summary>
        private void EditBtn_Click(object sender, RoutedEventArgs e)
        {
            // 選択カテゴリ登録取得
            var setting = GetSelectedSettings()[0];

            //カテゴリー色データ取得
            var colorSetting = GetSelectedColorSetting();

            // ウィンドウ取得
            var owner = Window.GetWindow(this);

            // カテゴリ登録用の子ウィンドウ表示
            var window = new FaceCategoryRegistWindow(setting.Key, setting.Value,colorSetting);
            // The dialog was prefilled with the selected row's id, name and RGB array, which
            // relies on Edit being enabled only when exactly one row is selected; the rest of the
            // setup matches AddBtn_Click.
            window.Loaded += Window_Loaded;
            window.Owner = owner;
            window.DataContext = owner.DataContext;

            //拡大比対応-start
            AsmWindowViewModel viewModel = owner.DataContext as AsmWindowViewModel;
            if (viewModel != null)
            {
                window.Width = viewModel.ScaleX * window.Width;
                window.Height = viewModel.ScaleY * window.Height;
            }
            //拡大比対応-end
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowActivated = true;
            window.ShowDialog();

            // カテゴリ登録を再表示
            DispCategorySettings();

            // ボタンの状態更新
            InitializeButtonEnabled();
            window.Loaded -= Window_Loaded;
            window = null;

            // カテゴリ登録を再表示
            DispCategorySettings();

            // ボタンの状態更新
            InitializeButtonEnabled();

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.FaceSearch);
        }


        /// <summary>
        /// 削除ボタンクリック
        /// </summary>
        private void DeleteBtn_Click(object sender, RoutedEventArgs e)
        {
            // Rechecks administrator rights at click time, before reading the selection, and
            // returns without a message for other users.
            var asdb = ASDBRemoteObjectManager.Instance.ASDB;
            var uini = PermissionController.Instance.LogOnUserInfo.UserSeq;
            UserDataModel  user = null;
            asdb.GetUserInfo(uini, ref user);
            if (user.AdminFlag !=1)
            {
                
                return;
            }

            // 選択カテゴリ登録取得
            Collection<KeyValuePair<int, string>> settingList = GetSelectedSettings();

            // カテゴリ登録が1件以上選択されていない場合は処理終了
            if (settingList.Count < 1)
            {
                return;
            }

            // 選択カテゴリ登録削除用
            Collection<int> deleteKeyList = new Collection<int>();
            // Keeps only the category ids, since both delete calls below take the same id list.
            foreach (KeyValuePair<int, string> setting in settingList)
            {
                deleteKeyList.Add(setting.Key);
            }

            // 「このカテゴリを削除しますか？」を表示
            if (MessageBox.Show(
                                SettingMessageResource.COM_MSG_TEXT_DELETE,
                                SettingMessageResource.COM_MSG_CAPTION_CONFIRM, 
                                MessageBoxButton.OKCancel, 
                                MessageBoxImage.Question, 
                                MessageBoxResult.Cancel,
                                MessageBoxOptions.None) 
                                    == MessageBoxResult.Cancel) 
            {
                // Cancel is also the preselected button, so only an explicit OK goes on to delete.
                return;
            }

            // 選択カテゴリ登録削除
            ASDBRemoteObjectManager.Instance.ASDB.DeleteCategorySetting(deleteKeyList);
            // No,Exchange適用設定からカテゴリを削除

            ASDBRemoteObjectManager.Instance.ASDB.DeleteExDeviceLinkageFromCategoryID(deleteKeyList);

            // カテゴリ登録を再表示
            DispCategorySettings();

            // ボタンの状態更新
            InitializeButtonEnabled();

            NotifySettingsAssistant.OnNotifySettingsChanged(SettingsType.FaceSearch);

        }


        /// <summary>
        /// カテゴリ登録データグリッド行選択
        /// </summary>
        private void CategoryDataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // ボタンの状態更新
            InitializeButtonEnabled();

        }


        /// <summary>
        /// カテゴリ登録表示
        /// </summary>
        private void DispCategorySettings()
        {
            // Rebuilds the rows from scratch on each call, so assigning the new collection as
            // ItemsSource drops the current selection; the counter then shows rows over the limit,
            // for example 3/10.
            var dataList = new ObservableCollection<Category>();

            SortedList<int, string> categorySetting = new SortedList<int, string>();
            // Both lists are keyed by category id; the color list holds an RGB int array for each
            // id.
            SortedList<int, int[]> categoryColorSetting = new SortedList<int, int[]>();
            // カテゴリ登録を取得
            ASDBRemoteObjectManager.Instance.ASDB.GetCategorySetting(ref categorySetting,ref categoryColorSetting);
            
            // Rows follow ascending id order from the SortedList; every id in the name list must
            // also be in the color list with at least three entries, or the lookup throws.
            foreach (var setting in categorySetting)
            {
                // Builds an opaque brush from the R, G and B ints cast to byte, and keeps the
                // original pair and array so the selection helpers can hand them back unchanged.
                dataList.Add(new Category() { 
                    Num = setting.Key, 
                    CategoryName = setting.Value,
                    CategoryColor = 
                    new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, (byte)categoryColorSetting[setting.Key][0], (byte)categoryColorSetting[setting.Key][1], (byte)categoryColorSetting[setting.Key][2])),
                    CategoryInfo = setting,
                    CategoryColorInfo = categoryColorSetting[setting.Key]
                }
                );
            }

            // カテゴリ登録を表示
            this.CategoryDataGrid.ItemsSource = dataList;

            // カテゴリ登録数を表示
            this.RegCountTextBlock.Text = dataList.Count.ToString() + "/" + _maxRegCount.ToString();

        }


        /// <summary>
        /// 選択カテゴリ登録取得
        /// </summary>
        private Collection<KeyValuePair<int, string>> GetSelectedSettings()
        {
            // Returns an empty collection when nothing is selected, which DeleteBtn_Click checks
            // for.
            Collection<KeyValuePair<int, string>> selectedSettings = new Collection<KeyValuePair<int, string>>();

            // カテゴリ情報から登録情報を取得
            foreach (var selectedItem in this.CategoryDataGrid.SelectedItems)
            {
                var selectedSetting = selectedItem as Category;
                 // Unboxes the KeyValuePair stored by DispCategorySettings, so it carries the same
                 // id and name the grid was built from.
                 selectedSettings.Add((KeyValuePair<int, string>)selectedSetting.CategoryInfo);
            }

            return selectedSettings;
        }

        /// <summary>
        /// 選択カテゴリ色取得
        /// </summary>
        private int[] GetSelectedColorSetting()
        {
            int[] Color = { 0, 0, 0 };

            // Called only from EditBtn_Click, where the enabled Edit button means exactly one row
            // is selected.
            var selectedSetting = this.CategoryDataGrid.SelectedItem as Category;

            // The starting {0,0,0} is replaced by the row's own array, the same instance held in
            // the Category rather than a copy.
            Color = ((int[])selectedSetting.CategoryColorInfo);

            return Color;

        }


        /// <summary>
        /// ボタンの状態初期化
        /// </summary>
        private void InitializeButtonEnabled()
        {
            // 登録上限に達している場合
            if (CategoryDataGrid.Items.Count >= _maxRegCount) 
            {
                // At the limit, Add is off even for administrators; for example, with MaxCategory
                // 10 and 10 rows the counter reads 10/10 and Add is disabled.
                this.AddBtn.IsEnabled = false;
               
            }
            else
            {
                // Below the limit, Add follows the administrator check, which queries the user
                // record again.
                this.AddBtn.IsEnabled = UpdateButtonCheck();
            }

            // 選択無しの場合
            if (this.CategoryDataGrid.SelectedItems.Count  < 1)
            {
                this.EditBtn.IsEnabled = false;
                this.DeleteBtn.IsEnabled = false;
            }
            // 複数選択の場合
            else if (this.CategoryDataGrid.SelectedItems.Count > 1)
            {
                // With several rows selected, Delete can act on all of them, but Edit is off
                // because it edits a single category.
                this.EditBtn.IsEnabled = false;
                this.DeleteBtn.IsEnabled = UpdateButtonCheck();
            }
            else
            {
                // With exactly one row selected, both buttons follow the administrator check, so
                // with a free slot this refresh queries the user record three times.
                this.EditBtn.IsEnabled = UpdateButtonCheck();
                this.DeleteBtn.IsEnabled = UpdateButtonCheck();
            }
        }

    }

}
