/*
 * Fills a combo box with camera groups from the remote database and, when a group is chosen, draws
 * that group's split-screen layout with a camera snapshot in each area. The constructor builds a
 * DataTable whose Value column holds each GroupSettingModel, so the combo box's SelectedValue is
 * the model itself. On selection, DispGroupInfo rebuilds LayoutGrid through CreateLayout and
 * CreateImage. Each area is then matched to a cell by its AreaNo, and its snapshot is fetched on a
 * worker task. Results are posted back through the Dispatcher and dropped if the selection has
 * changed in the meantime.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Parts.SettingsParts.SettingsInnerParts
{
    /// <summary>
    /// GroupDisplayPart.xaml の相互作用ロジック
    /// </summary>
    public partial class GroupDisplayPart : Grid, IDisposable
    {
        #region Constants
        /// <summary>
        /// 列名 【グループ名】
        /// </summary>
        private const string DISPLAY_NAME = "Text";
        /// <summary>
        /// 列名 【カメラグループ設定情報】
        /// </summary>
        private const string VALUE_NAME = "Value";
        ///<summary>
        ///DataTableキー
        ///グループ情報テーブル
        ///</summary>
        private const string TABLE_NAME_GROUP_INFO = "GroupInfoTable";
        #endregion
        #region Members
        ///<summary>
        ///グループ情報
        ///</summary>
        private DataTable _groupInfoItems = new DataTable();

        ///<summary>
        ///グループ情報リスト
        ///</summary>
        private Collection<GroupSettingModel> _groupInfoList = new Collection<GroupSettingModel>();

        ///<summary>
        ///編集中のグループ情報
        ///</summary>
        private GroupSettingModel _editGrpInfo = new GroupSettingModel();
        #endregion
        #region Constructor
        /// <summary>
        /// グループ表示部品コンストラクタ
        /// </summary>
        public GroupDisplayPart()
        {
            // Must run first, because it creates cboGroup and LayoutGrid, which every later step
            // uses.
            this.InitializeComponent();

            // グループ情報を取得し、グループリストボックスのItemSourceにセット
            this._groupInfoItems = this.GetGroupInfoItems();
            // GetList on a DataTable yields a DataView, so each combo item is a DataRowView;
            // SetGroupComboBox casts items to that type.
            this.cboGroup.ItemsSource = ((IListSource)this._groupInfoItems).GetList();

            // 表示に使用するデータセットのフィールド名を指定
            this.cboGroup.DisplayMemberPath = DISPLAY_NAME;
            // With SelectedValuePath set to the Value column, SelectedValue returns the
            // GroupSettingModel object stored in the row, which the selection handler casts
            // directly.
            this.cboGroup.SelectedValuePath = VALUE_NAME;
        }

        #endregion

        #region User Eventhandle

        /// <summary>
        /// グループ情報変更イベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">イベント情報</param>
        private async void cboGroup_SelectedIndexChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // 選択したグループ情報を取得
            GroupSettingModel groupInfo = this._editGrpInfo;
            // Without a selection, the handler falls back to _editGrpInfo, which is an empty model
            // until SetGroupComboBox stores a match.
            if (this.cboGroup.SelectedValue != null)
            {
                groupInfo = (GroupSettingModel)this.cboGroup.SelectedValue;
            }
            if (groupInfo != null)
            {
                // Turns off free-text entry so that only listed groups can be chosen.
                this.cboGroup.IsEditable = false;
                // 画面分割数に応じた分割パターンを表示する
                this.DispGroupInfo(groupInfo);

                // Each entry carries a 1-based AreaNo that indexes LayoutGrid.Children in the
                // order CreateImage added the cells.
                Collection<GroupSettingInfoModel> infoList = groupInfo.SettingInfoCollection;
                if (infoList != null)
                {
                    foreach (GroupSettingInfoModel info in infoList)
                    {
                        // Areas past the last created cell are skipped. For example, in a 2x2
                        // layout AreaNo 4 maps to Children[3], while AreaNo 5 is ignored.
                        if (this.LayoutGrid.Children.Count > info.AreaNo - 1)
                        {
                            Image image = null;
                            Viewbox vbox = null;
                            Border bdr = null;
                            // The cell was built by GetImageControl, so it holds one Viewbox and
                            // one Border wrapping an Image; the refs receive those controls.
                            this.GetGridItem(this.LayoutGrid.Children[info.AreaNo - 1] as Grid, ref bdr, ref image, ref vbox);
                            CameraModel cameraData = null;
                            // Areas with CameraId 0 get no lookup, so their message Viewbox stays
                            // hidden as GetImageControl created it.
                            if (info.CameraId != 0)
                            {
                                // The camera lookup runs on the UI thread; only the equipment
                                // lookup and the snapshot run inside Task.Run.
                                ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(info.CameraId, ref cameraData);
                                // Copied into a local so the task lambda does not read info after
                                // the loop has moved on.
                                int eqID = info.EquipmentId;
                                // Each area's task is awaited before the next begins, so snapshots
                                // load one at a time. Because the handler is async void, the
                                // selection event returns at the first await.
                                await Task.Run(() =>
                                {
                                    EquipmentModel equipmentData = null;
                                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(eqID, ref equipmentData);
                                    System.Drawing.Bitmap bmp = null;
                                    if (equipmentData != null && cameraData != null)
                                    {
                                        bmp = ImageAssistant.GetSnapshot(equipmentData, cameraData);
                                    }
                                    if (bmp != null)
                                    {
                                        // WPF controls can only be touched on their dispatcher
                                        // thread, so the result is posted back instead of being
                                        // set from the worker task.
                                        this.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            // A reference comparison with the group captured at
                                            // the start. If another group was selected while the
                                            // snapshot loaded, the cells now belong to a new
                                            // layout and the update is skipped.
                                            if ((GroupSettingModel)this.cboGroup.SelectedValue == groupInfo)
                                            {
                                                try
                                                {
                                                    // Hides the fallback message so that only the image
                                                    // shows in this cell.
                                                    vbox.Visibility = Visibility.Hidden;
                                                    image.Source = ImageAssistant.ConvertBitmapToBitmapImage(bmp, ImageAssistant.ConvertImageFormat.JPG);
                                                }
                                                finally
                                                {
                                                    // The converted BitmapImage no longer needs the GDI+
                                                    // bitmap, so it is released here even if the
                                                    // conversion throws.
                                                    if (bmp != null)
                                                    {
                                                        bmp.Dispose();
                                                        bmp = null;
                                                    }
                                                }
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        // When no snapshot could be produced, the cell shows the
                                        // message text from GetImageControl instead of an image.
                                        this.Dispatcher.BeginInvoke(new Action(() =>
                                        {
                                            if ((GroupSettingModel)this.cboGroup.SelectedValue == groupInfo)
                                            {
                                                vbox.Visibility = Visibility.Visible;
                                            }
                                        }));
                                    }
                                });
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Public method
        /// <summary>
        /// グループ表示部品のセッティング
        /// </summary>
        /// <param name="GroupSeq">グループSEQ</param>
        public void SetGroupComboBox(int GroupSeq)
        {
            // グループ情報を表示
            if (this.cboGroup.Items.Count > 0)
            {
                // Items are DataRowView objects from the DataView set in the constructor.
                foreach (var item in this.cboGroup.Items)
                {
                    // Finds the underlying row in _groupInfoItems and reads the GroupSettingModel
                    // from its Value column.
                    GroupSettingModel groupInfo = this._groupInfoItems.Rows[this._groupInfoItems.Rows.IndexOf(((DataRowView)item).Row)].Field<GroupSettingModel>(VALUE_NAME);
                    // The first group whose CameraGroupSeq matches wins. If nothing matches, the
                    // current selection and _editGrpInfo stay as they were.
                    if (GroupSeq == groupInfo.CameraGroupSeq)
                    {
                        // Stored before assigning SelectedValue, so the selection handler's
                        // fallback already refers to this group.
                        this._editGrpInfo = groupInfo;
                        this.cboGroup.SelectedValue = groupInfo;
                        return;
                    }
                }
            }
        }
        #endregion

        #region Privete method

        /// <summary>
        /// コンボボックス情報取得
        /// </summary>
        /// <returns>コンボボックス表示データ</returns>
        private DataTable GetGroupInfoItems()
        {
            // The Value column is typed object so that it can hold the whole GroupSettingModel,
            // not just a key.
            DataTable dt = new DataTable(TABLE_NAME_GROUP_INFO);
            dt.Columns.Add(DISPLAY_NAME, typeof(string));
            dt.Columns.Add(VALUE_NAME, typeof(object));

            // Stays a fresh default instance unless the GetMaxMonitorSetting call replaces it
            // through ref. That call is made only when GetGroupSetting returns 0; any other return
            // leaves the table empty.
            MaxMonitorSettingModel setting = new MaxMonitorSettingModel();

            // グループ情報を取得
            if (ASDBRemoteObjectManager.Instance.ASDB.GetGroupSetting(ref this._groupInfoList) == 0)
            {
                // 最大モニター情報を取得
                ASDBRemoteObjectManager.Instance.ASDB.GetMaxMonitorSetting(ref setting);
                foreach (var info in this._groupInfoList)
                {
                    bool bAdd = false;
                    // The limits below are checked against the count that GetScreenCount returns
                    // for the group's ScreenCount code, not against the raw code.
                    int screenCount = LayoutAssistant.GetScreenCount(info.ScreenCount);
                    // Without the ViewerSoft option only groups with at most 16 screens qualify.
                    // With the option, every group passes this step.
                    if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.ViewerSoft))
                    {
                        if (screenCount <= 16)
                        {
                            bAdd = true;
                        }
                    }
                    else
                    {
                        bAdd = true;
                    }

                    // Both checks must pass. For example, with the option present and
                    // LiveMonitorMax 16, a group counting 25 screens is still left out.
                    if (bAdd && setting.LiveMonitorMax >= screenCount)
                    {
                        // The group name is shown in the list, and the model itself is kept as the
                        // selected value.
                        dt.Rows.Add(info.GroupName, info);
                    }
                }
            }
            // Comes back empty, with both columns defined, when the group query does not return 0
            // or no group qualifies.
            return dt;
        }

        ///<summary>
        ///分割レイアウト設定
        ///</summary>
        /// <param name="groupInfo">グループ情報</param>
        private void DispGroupInfo(GroupSettingModel groupInfo)
        {
            // Maps the ScreenCount code to grid rows and columns and passes the same code to
            // CreateImage. For a code with no case, LayoutGrid keeps its previous layout and
            // cells, and the handler then works on those.
            switch (groupInfo.ScreenCount)
            {
                case 1:
                    this.CreateLayout(1, 1);
                    this.CreateImage(1);
                    break;
                case 4:
                    this.CreateLayout(2, 2);
                    this.CreateImage(4);
                    break;
                case 5:
                    // Five cells need a 3x3 grid; CreateImage makes two of them span all three
                    // rows.
                    this.CreateLayout(3, 3);
                    this.CreateImage(5);
                    break;
                case 6:
                    this.CreateLayout(2, 3);
                    this.CreateImage(6);
                    break;
                case 7:
                    // Seven cells use a 4x4 grid made of three 2x2 blocks and four single cells.
                    this.CreateLayout(4, 4);
                    this.CreateImage(7);
                    break;
                case 9:
                    this.CreateLayout(3, 3);
                    this.CreateImage(9);
                    break;
                case 10:
                    this.CreateLayout(4, 4);
                    this.CreateImage(10);
                    break;
                case 13:
                    this.CreateLayout(4, 4);
                    this.CreateImage(13);
                    break;
                case 16:
                    this.CreateLayout(4, 4);
                    this.CreateImage(16);
                    break;
                case 25:
                    this.CreateLayout(5, 5);
                    this.CreateImage(25);
                    break;
                case 36:
                    this.CreateLayout(6, 6);
                    this.CreateImage(36);
                    break;
                case 49:
                    this.CreateLayout(7, 7);
                    this.CreateImage(49);
                    break;
                case 64:
                    this.CreateLayout(8, 8);
                    this.CreateImage(64);
                    break;
                case 201:
                    this.CreateLayout(2, 1);
                    this.CreateImage(201);
                    break;
                case 202:
                    this.CreateLayout(1, 2);
                    this.CreateImage(202);
                    break;
                case 301:
                    this.CreateLayout(2, 2);
                    this.CreateImage(301);
                    break;
                case 302:
                    this.CreateLayout(2, 2);
                    this.CreateImage(302);
                    break;
                case 303:
                    this.CreateLayout(1, 3);
                    this.CreateImage(303);
                    break;
                case 401:
                    this.CreateLayout(2, 2);
                    this.CreateImage(401);
                    break;
                case 402:
                    this.CreateLayout(2, 2);
                    this.CreateImage(402);
                    break;
                case 403:
                    this.CreateLayout(2, 2);
                    this.CreateImage(403);
                    break;
                case 404:
                    this.CreateLayout(2, 2);
                    this.CreateImage(404);
                    break;
                case 405:
                    this.CreateLayout(1, 4);
                    this.CreateImage(405);
                    break;
                case 603:
                    this.CreateLayout(3, 4);
                    this.CreateImage(603);
                    break;
                case 701:
                    this.CreateLayout(3, 3);
                    this.CreateImage(701);
                    break;
            }
        }

        /// <summary>
        /// 表示レイアウト作成
        /// </summary>
        /// <param name="row">行数</param>
        /// <param name="column">列数</param>
        private void CreateLayout(int row, int column)
        {
            // Old definitions are cleared first so that switching from a larger layout leaves no
            // extra rows or columns. The star sizing below splits the space evenly.
            this.LayoutGrid.RowDefinitions.Clear();
            this.LayoutGrid.ColumnDefinitions.Clear();
            for (int i = 0; i < row; i++)
            {
                this.LayoutGrid.RowDefinitions.Add(new RowDefinition
                {
                    Height = new GridLength(1, GridUnitType.Star),
                });
            }
            for (int j = 0; j < column; j++)
            {
                this.LayoutGrid.ColumnDefinitions.Add(new ColumnDefinition
                {
                    Width = new GridLength(1, GridUnitType.Star)
                });
            }
        }

        /// <summary>
        /// イメージ作成
        /// </summary>
        /// <param name="layout">レイアウト</param>
        private void CreateImage(int layout)
        {
            // 親グリッドをクリアする
            this.LayoutGrid.Children.Clear();
            // The cells added in each case, and their order, decide which AreaNo each area maps to
            // in the selection handler.
            switch (layout)
            {
                case 1:
                case 4:
                case 6:
                case 9:
                case 16:
                case 25:
                case 36:
                case 49:
                case 64:
                case 201:
                case 202:
                case 303:
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                    // 全区画一緒のサイズの場合
                    for (int i = 0; i < this.LayoutGrid.RowDefinitions.Count; i++)
                    {
                        for (int j = 0; j < this.LayoutGrid.ColumnDefinitions.Count; j++)
                        {
                            // Cells are added row by row, so the index is row * columns + column.
                            // In the 2x3 layout for code 6, row 1 column 2 is Children[5], which
                            // is AreaNo 6.
                            this.LayoutGrid.Children.Add(this.GetImageControl(j, i, 1, 1));
                        }
                    }
                    break;
                case 301:
                    // Column 0 spans both rows as one cell and becomes AreaNo 1; column 1 holds
                    // two single cells as AreaNo 2 and 3.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 1, 2));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 1, 1, 1));
                    break;
                case 302:
                    // The mirror of the previous case: two single cells in column 0, then one cell
                    // spanning both rows of column 1.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 1, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 0, 1, 2));
                    break;
                case 5:
                    // Columns 0 and 1 each span all three rows; column 2 is split into three
                    // single cells.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 1, 3));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 0, 1, 3));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 1, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    break;
                case 7:
                    // The top-left, top-right and bottom-left 2x2 blocks come first, then the four
                    // single cells of the bottom-right quadrant, row by row.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 2, 2));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 0, 2, 2));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 2, 2, 2));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 3, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 3, 1, 1));
                    break;
                case 10:
                    // Two 2x2 blocks fill the top half; rows 2 and 3 then hold four single cells
                    // each.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 2, 2));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 0, 2, 2));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 3, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 3, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 3, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 3, 1, 1));
                    break;
                case 13:
                    // One 2x2 block at the top left, four single cells at the top right, then
                    // eight single cells across rows 2 and 3.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 2, 2));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 1, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 1, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 3, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 3, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 3, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 3, 1, 1));
                    break;
                case 603:
                    // In this three-row, four-column grid, columns 0 to 2 each span all rows;
                    // column 3 holds three single cells.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 1, 3));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 0, 1, 3));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 0, 1, 3));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 1, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(3, 2, 1, 1));
                    break;
                case 701:
                    // Column 0 holds three single cells, column 1 one full-height cell, and column
                    // 2 three more single cells, in that order.
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 1, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(0, 2, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(1, 0, 1, 3));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 0, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 1, 1, 1));
                    this.LayoutGrid.Children.Add(this.GetImageControl(2, 2, 1, 1));
                    break;

            }
        }

        /// <summary>
        /// 連続した列数をつなぎ合わせたグリッドを取得する
        /// </summary>
        /// <param name="column">開始列</param>
        /// <param name="row">開始行</param>
        /// <param name="columnSpan">列数</param>
        /// <param name="rowSpan">行数</param>
        /// <returns>子グリッド</returns>
        private Grid GetImageControl(int column, int row, int columnSpan, int rowSpan)
        {
            // Arguments come column first, then row, the reverse of CreateLayout's order.
            Grid childGrid = new Grid();
            Grid.SetColumn(childGrid, column);
            Grid.SetColumnSpan(childGrid, columnSpan);
            Grid.SetRow(childGrid, row);
            Grid.SetRowSpan(childGrid, rowSpan);
            // The Viewbox scales the message text to fit the cell, up to a 640 by 480 cap, and
            // starts hidden until a snapshot attempt fails.
            Viewbox vbox = new Viewbox();
            TextBlock message = new TextBlock();
            message.VerticalAlignment = VerticalAlignment.Center;
            message.HorizontalAlignment = HorizontalAlignment.Center;
            message.Text = SettingMessageResource.GROUP_SETTING_PART_0019;
            message.Margin = new Thickness(5.0d, 0, 5.0d, 0);
            vbox.VerticalAlignment = VerticalAlignment.Center;
            vbox.HorizontalAlignment = HorizontalAlignment.Center;
            vbox.Child = message;
            vbox.Visibility = Visibility.Hidden;
            vbox.MaxWidth = 640.0d;
            vbox.MaxHeight = 480.0d;
            // The transparent background lets the Viewbox added before it show through when the
            // Image is empty.
            Border bdr = new Border
            {
                BorderThickness = new Thickness(1),
                BorderBrush = Brushes.Gray,
                Background = Brushes.Transparent,
            };
            Image cameraImage = new Image();
            // Snapshots are scaled down to fit small cells, so higher-quality resampling is
            // requested.
            RenderOptions.SetBitmapScalingMode(cameraImage, BitmapScalingMode.HighQuality);
            bdr.Child = cameraImage;
            // Later children render on top, so the bordered Image covers the message once it has a
            // source. GetGridItem finds both controls by type, not by position.
            childGrid.Children.Add(vbox);
            childGrid.Children.Add(bdr);

            return childGrid;
        }

        /// <summary>
        /// グリッド内の部品を取得する
        /// </summary>
        /// <param name="basegrid">1行分サイズの親グリッド</param>
        /// <param name="bdr">ボーダー</param>
        /// <param name="image">カメラ画像</param>
        /// <param name="vbox">ビューボックス</param>
        private void GetGridItem(Grid basegrid, ref Border bdr, ref Image image, ref Viewbox vbox)
        {
            // Exact type comparison: only a plain Border or Viewbox matches. Any ref not found
            // keeps the value passed in, null from the handler.
            foreach (var item in basegrid.Children)
            {
                if (item.GetType() == typeof(Border))
                {
                    bdr = item as Border;
                    image = (item as Border).Child as Image;
                }
                if (item.GetType() == typeof(Viewbox))
                {
                    vbox = item as Viewbox;
                }
            }
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Only the DataTable is released; clearing the field makes a repeated call skip it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this._groupInfoItems != null)
            {
                this._groupInfoItems.Dispose();
                this._groupInfoItems = null;
            }
        }

        /// <summary>
        /// メモリ解放
        /// </summary>
        public void Dispose()
        {
            // Disposal is done here, so the runtime is told not to run a finalizer for this
            // object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
