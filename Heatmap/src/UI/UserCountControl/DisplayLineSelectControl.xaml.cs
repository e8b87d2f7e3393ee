/*
 * Lets the user choose which of up to 24 graph lines are drawn, with one check box per line. The
 * display state lives in graphDisplayList. When the control loads, the list is read from the app
 * settings and copied into the boxes. When the user clicks a box, the boxes are copied back into
 * the list, saved to settings, and sent with the line colours to the main user-count control,
 * which redraws. While code itself changes the boxes, the update flag is raised so the click
 * handlers skip that work.
 */
using Heatmap.Manager;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;

namespace Heatmap.UI.UserCountControl
{
    /// <summary>
    /// DisplayLineSelectControl.xaml の相互作用ロジック
    /// </summary>
    public partial class DisplayLineSelectControl : UserControl
    {
        #region 定数

        /// <summary>
        /// Must equal the number of check boxes added in the constructor, because UpdateSelectState
        /// indexes checkboxList up to this bound.
        /// </summary>
        private const int GraphControlMax = 24;

        #endregion

        #region ユーザーコンポーネント

        /// <summary>
        /// Both references are filled in UserControl_Loaded through their Instance properties.
        /// Saving, image updates and colour lookups dereference them, so they must not run before
        /// the control has loaded.
        /// </summary>
        private AppManager app;
        private UserCountMainUserControl usercount;

        #endregion

        #region プロパティ

        /// <summary>
        /// 線の表示状態リスト
        /// </summary>
        public List<bool> GraphDisplayList
        {
            get { return graphDisplayList; }
            set
            {
                // Replaces the list without saving it. Only the check boxes are refreshed, and the
                // handlers stay quiet because UpdateSelectState raises the update flag.
                graphDisplayList = value;
                UpdateSelectState();
            }
        }

        /// <summary>
        /// 線の描画使用テーブル
        /// </summary>
        public List<bool> GraphEnableList
        {
            get { return graphEnableList; }
            set
            {
                // Hides unused lines first, then reads the resulting box states back into
                // graphDisplayList, saves them and redraws, so a disabled line ends up stored as
                // not displayed.
                graphEnableList = value;
                UpdateCheckBoxControl();
                SaveGraphDisplayList();
                UpdateImageDisplay();
            }
        }

        #endregion

        #region 変数
        private List<CheckBox> checkboxList = new List<CheckBox>();
        private List<bool> graphDisplayList = new List<bool>();
        private List<bool> graphEnableList = new List<bool>();
        /// <summary>
        /// イベント発生関係
        /// </summary>
        private bool update = false;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DisplayLineSelectControl()
        {
            InitializeComponent();

            // List index i maps to line i, so Graph1CheckBox is index 0. Every per-line list in
            // this class relies on this order.
            checkboxList.Add(Graph1CheckBox);
            checkboxList.Add(Graph2CheckBox);
            checkboxList.Add(Graph3CheckBox);
            checkboxList.Add(Graph4CheckBox);
            checkboxList.Add(Graph5CheckBox);
            checkboxList.Add(Graph6CheckBox);
            checkboxList.Add(Graph7CheckBox);
            checkboxList.Add(Graph8CheckBox);
            checkboxList.Add(Graph9CheckBox);
            checkboxList.Add(Graph10CheckBox);
            checkboxList.Add(Graph11CheckBox);
            checkboxList.Add(Graph12CheckBox);
            checkboxList.Add(Graph13CheckBox);
            checkboxList.Add(Graph14CheckBox);
            checkboxList.Add(Graph15CheckBox);
            checkboxList.Add(Graph16CheckBox);
            checkboxList.Add(Graph17CheckBox);
            checkboxList.Add(Graph18CheckBox);
            checkboxList.Add(Graph19CheckBox);
            checkboxList.Add(Graph20CheckBox);
            checkboxList.Add(Graph21CheckBox);
            checkboxList.Add(Graph22CheckBox);
            checkboxList.Add(Graph23CheckBox);
            checkboxList.Add(Graph24CheckBox);
        }

        /// <summary>
        /// グラフ表示コントロールの更新
        /// </summary>
        private void UpdateCheckBoxControl()
        {
            // Unchecking a disabled box below would raise Unchecked, and the handler would save
            // and redraw once per box; the flag makes it return at once.
            update = true;
            for (int i = 0; i < graphEnableList.Count; i++)
            {
                if (graphEnableList[i])
                {
                    // 表示
                    checkboxList[i].Visibility = Visibility.Visible;
                }
                else
                {
                    // 非表示
                    checkboxList[i].IsChecked = false;
                    // Hidden keeps the box's layout space, so the remaining boxes do not shift
                    // position.
                    checkboxList[i].Visibility = Visibility.Hidden;
                }
            }
            update = false;
        }

        public void UpdateCheckBoxAllEnable()
        {
            for (int i = 0; i < checkboxList.Count; i++)
            {
                // The handlers are removed before IsChecked is set, so ticking all 24 boxes starts
                // no save or redraw, and they are added back afterwards. graphDisplayList and the
                // settings are not changed here; the next SaveGraphDisplayList picks up the new
                // states.
                checkboxList[i].Checked -= GraphCheckBox_Checked;
                checkboxList[i].Unchecked -= GraphCheckBox_Unchecked;
                checkboxList[i].IsChecked = true;
                checkboxList[i].Checked += GraphCheckBox_Checked;
                checkboxList[i].Unchecked += GraphCheckBox_Unchecked;
            }
        }

        /// <summary>
        /// 選択情報配列の更新
        /// </summary>
        private void UpdateSelectState()
        {
            update = true;
            for (int i = 0; i < graphDisplayList.Count; i++)
            {
                checkboxList[i].IsChecked = graphDisplayList[i];
            }
            // Boxes beyond the list's length are cleared. For example, a list of 10 entries sets
            // boxes 0 to 9 from the list and unchecks boxes 10 to 23.
            for (int i = graphDisplayList.Count; i < GraphControlMax; i++)
            {
                checkboxList[i].IsChecked = false;
            }
            update = false;
        }

        /// <summary>
        /// 表示状態リスト保存
        /// </summary>
        private void SaveGraphDisplayList()
        {
            for (int i = 0; i < checkboxList.Count; i++)
            {
                // Writes by index for all 24 boxes, so graphDisplayList must already hold at least
                // 24 entries, and each IsChecked must be non-null for the cast.
                graphDisplayList[i] = (bool)checkboxList[i].IsChecked;
            }
            app.Setting.usercount.SetLineDisplay(graphDisplayList);
        }

        /// <summary>
        /// Psapiイメージの線表示状態を更新
        /// </summary>
        private void UpdateImageDisplay()
        {
            // The full colour list is passed, not the filtered one, so colour i stays paired with
            // display flag i.
            var colorlist = GetOutputColorListCheackBox();
            usercount.SetPsapiLineDisplay(graphDisplayList, colorlist);
            usercount.SetPsapiImageDisplay();
        }

        public List<SolidColorBrush> GetOutputColorList()
        {
            var ret = new List<SolidColorBrush>();
            for (int i = 0; i < graphDisplayList.Count; i++)
            {
                if (graphDisplayList[i])
                {
                    ret.Add(app.Setting.usercount.lineColor[i].LineColor);
                }
            }

            return ret;
        }

        public List<SolidColorBrush> GetOutputColorListCheackBox()
        {
            var ret = new List<SolidColorBrush>();

            for (int i = 0; i < graphDisplayList.Count; i++)
            {
                // Unlike GetOutputColorList, every line's colour is added whatever its flag,
                // keeping indexes aligned with graphDisplayList.
                ret.Add(app.Setting.usercount.lineColor[i].LineColor);
            }

            return ret;
        }

        /// <summary>
        /// コントロールロード処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (app == null)
            {
                app = new AppManager().Instance;
            }
            if (usercount == null)
            {
                usercount = new UserCountMainUserControl().Instance;
            }

            // If the settings are not available, the boxes keep the states from the XAML and
            // nothing is redrawn.
            if (app != null && app.Setting != null && app.Setting.usercount != null)
            {
                graphDisplayList = app.Setting.usercount.GetLineDisplay();
                UpdateSelectState();
                UpdateImageDisplay();
            }
        }

        /// <summary>
        /// 表示線選択「表示」チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GraphCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (update)
            {
                return;
            }

            // 操作を禁止(GUIを禁止)
            IsEnabled = false;

            // Lets the disabled state render before the work is queued.
            DoEvents();

            // The work is deferred through the dispatcher so the click event returns first. Any
            // open message is closed before the status message is opened, so only one is shown.
            // Errors are logged and not rethrown, and finally always re-enables the control and
            // closes the message. The sender is not used, because SaveGraphDisplayList reads every
            // box.
            Dispatcher.BeginInvoke(
                (Action)(() =>
                {
                    try
                    {
                        app.ScaleChangeMassageClose();
                        app.ScaleChangeMessageOpen(this, Properties.Resources.STR_STATUS_010);

                        SaveGraphDisplayList();
                        UpdateImageDisplay();
                        usercount.GrahUpdate();
                    }
                    catch (Exception ex)
                    {
                        app.Log.Write(string.Format("チェック状態更新エラー\n{0}", ex.ToString()));
                    }
                    finally
                    {
                        DoEvents();

                        IsEnabled = true;
                        app.ScaleChangeMassageClose();
                    }
                })
            );
        }

        /// <summary>
        /// 表示線選択「非表示」チェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GraphCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (update)
            {
                return;
            }

            // 操作を禁止(GUIを禁止)
            IsEnabled = false;

            DoEvents();

            // Same sequence as the Checked handler, since saving reads all boxes no matter which
            // one was cleared.
            Dispatcher.BeginInvoke(
                (Action)(() =>
                {
                    try
                    {
                        app.ScaleChangeMassageClose();
                        app.ScaleChangeMessageOpen(this, Properties.Resources.STR_STATUS_010);

                        SaveGraphDisplayList();
                        UpdateImageDisplay();
                        usercount.GrahUpdate();
                    }
                    catch (Exception ex)
                    {
                        app.Log.Write(string.Format("チェック状態更新エラー\n{0}", ex.ToString()));
                    }
                    finally
                    {
                        DoEvents();

                        IsEnabled = true;
                        app.ScaleChangeMassageClose();
                    }
                })
            );
        }
        /// <summary>
        /// Runs a nested dispatcher loop until a Background-priority callback sets Continue to
        /// false. Because Background ranks below input and rendering, all pending UI work of higher
        /// priority is processed first. It must be called on the UI thread, since it posts to the
        /// current thread's dispatcher.
        /// </summary>
        private void DoEvents()
        {
            DispatcherFrame frame = new DispatcherFrame();
            DispatcherOperationCallback callback = new DispatcherOperationCallback((obj) =>
            {
                ((DispatcherFrame)obj).Continue = false;
                return null;
            });
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, callback, frame);
            Dispatcher.PushFrame(frame);
        }
    }
}
