/*
 * Shows a dialog where the user ticks areas from a full area list. The constructor turns each
 * SaveArea into an AreaData row, pre-checks the rows whose id is in the passed selection, and
 * binds the rows to Panel1. Each checkbox change sets changeOpe and enables OK only while at least
 * one row is checked. OK rebuilds setarealist from the checked rows, sets resOpe to 1 and clears
 * changeOpe before closing, so the Closing handler skips its prompt. Any other close while
 * changeOpe is set asks for confirmation and stays open unless OK is pressed in that dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Threading;

namespace PersonRegist
{
    /// <summary>
    /// UCAreaSelectWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class UCAreaSelectWindow : ucDateTimeContainWindow
    {
        /// <summary>
        /// 選択した登録在中エリア情報算出結果の操作情報取得
        /// </summary>
        public int resOpe { get; set; } = 0;
        /// <summary>
        /// 選択した登録在中エリア情報取得
        /// </summary>
        public List<SaveArea> setarealist { get; set; }
        /// <summary>
        /// 全エリアリスト
        /// </summary>
        public List<SaveArea> allarealist { get; set; }
        /// <summary>
        /// Set by any checkbox change and by InitAllAreaOn. The Closing handler reads it to decide
        /// whether to ask before closing, and okButton_Click clears it so that closing after OK
        /// never prompts.
        /// </summary>
        public bool changeOpe = false;
        /// <summary>
        /// Rows bound to Panel1. Each AreaChecked assignment raises change notifications, so bulk
        /// updates from the buttons reach the bound checkboxes.
        /// </summary>
        ObservableCollection<AreaData> areaDatas = new ObservableCollection<AreaData>();
        /// <summary>
        /// Allエリア情報
        /// </summary>
        public CheckBox AreaList { get; set; }

        /// <summary>
        /// Both lists must be non-null: allarea is enumerated, and setarea is searched and its
        /// Count is read.
        /// </summary>
        public UCAreaSelectWindow(List<SaveArea> allarea, List<SaveArea> setarea)
        {
            // 詳細画面起動時
            Mouse.OverrideCursor = Cursors.Wait;
            this.InitializeComponent();
            Mouse.OverrideCursor = null;

            this.allarealist = allarea;
            this.setarealist = setarea;
            changeOpe = false;
            areaDatas.Clear();
            foreach (var AllArea in allarea)
            {
                // The initializer sets Id and both flags before AreaChecked, so the AreaChecked
                // setter already sees the flags when it computes IsAlarmON. A row is pre-checked
                // when setarea holds an entry with the same id. For example, a setarea holding
                // only id 3 checks only the row with Id 3.
                areaDatas.Add(
                new AreaData
                {
                    Id = AllArea.s_area_id,
                    IsAreaReg = AllArea.s_area_regist,
                    IsAreaUnReg = AllArea.s_area_unregist,
                    AreaName = AllArea.s_area_name,
                    AreaChecked = setarea.Find(area => area.s_area_id == AllArea.s_area_id) != null
                });

            }
            // OK starts enabled only when a selection was passed in. With an empty setarea it
            // stays disabled until a box is checked or InitAllAreaOn runs.
            if (setarealist.Count > 0)
            {
                okButton.IsEnabled = true;
            }
            else
            {
                okButton.IsEnabled = false;
            }
            Panel1.DataContext = areaDatas;
        }
        /// <summary>
        /// Allエリア選択判定関数
        /// </summary>
        public void InitAllAreaOn()
        {
            // Allチェック判定
            if (setarealist.Count <= 0)
            {
                // This branch runs only when nothing was preselected. It checks every row and sets
                // changeOpe, so closing without OK will then ask for confirmation.
                foreach (var AreaInfo in areaDatas)
                {
                    AreaInfo.AreaChecked = true;
                }
                changeOpe = true;
                okButton.IsEnabled = true;
            }
        }
        /// <summary>
        /// 一括選択ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lumpselectButton_Click(object sender, RoutedEventArgs e)
        {
            // Each assignment goes through the AreaChecked setter, which recomputes that row's
            // IsAlarmON and notifies the view.
            foreach (var AreaInfo in areaDatas)
            {
                AreaInfo.AreaChecked = true;
            }
        }
        /// <summary>
        /// 一括解除ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lumpcancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Unchecks every row the same way. The OK button state is not changed directly here.
            foreach (var AreaInfo in areaDatas)
            {
                AreaInfo.AreaChecked = false;
            }
        }
        /// <summary>
        /// 閉じるボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 閉じるイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucDateTimeContainWindow_Closing(object sender, CancelEventArgs e)
        {
            try
            {
                // Reached for every close, including the one started by okButton_Click, which has
                // already cleared changeOpe.
                if (changeOpe)
                {
                    // 編集されている場合
                    UCDialog uc_Dialog = new UCDialog();
                    uc_Dialog.Topmost = true;

                    uc_Dialog.ExcIconVisibility(Visibility.Collapsed);
                    uc_Dialog.AddMessage(PersonRegist.Properties.Resources.STR_04_036, true);
                    uc_Dialog.ShowDialog();

                    if (uc_Dialog.opeOKClick)
                    {
                        // OKボタンが押されたとき
                        this.DialogResult = false;
                    }
                    else
                    {
                        // Cancelling keeps the window open with the user's edits intact.
                        e.Cancel = true;
                    }
                }
                else
                {
                    // DialogResult is false on every path that closes the window, including after
                    // OK. resOpe is what tells an OK apart from a cancel.
                    this.DialogResult = false;
                }
            }
            catch (Exception err)
            {
                // 致命的な例外が発生したときは、強制的に終了させる
                ExceptionAfterProc.AfterProc(err);
            }
        }
        /// <summary>
        /// OKボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Set before the list is rebuilt. If an exception occurs later in this method,
                // resOpe stays 1.
                resOpe = 1;
                // 選択した登録在中エリア情報取得
                setarealist = new List<SaveArea>();
                // Each row is looked up in allarealist by id. Rows with no match, or whose
                // AreaChecked is not true, are skipped.
                foreach (var data in areaDatas)
                {
                    var detailData = allarealist.Find(a => a.s_area_id == data.Id);
                    if (detailData != null && data.AreaChecked == true)
                    {
                        var SaveData = new SaveArea();

                        // Only the id, name and order number are copied. The registration flags of
                        // the source SaveArea are not carried into the result.
                        SaveData.s_area_id = detailData.s_area_id;
                        SaveData.s_area_name = detailData.s_area_name;
                        SaveData.s_area_order_no = detailData.s_area_order_no;

                        setarealist.Add(SaveData);
                    }
                }
                changeOpe = false;
                this.Close();
            }
            catch (Exception err)
            {
                // 致命的な例外が発生したときは、強制的に終了させる
                ExceptionAfterProc.AfterProc(err);
                e.Handled = true;
            }
        }

        /// <summary>
        /// チェックボックスチェック判定
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBoxChanged(object sender, RoutedEventArgs e)
        {
            // changeOpe is set on every change, even if the user toggles back to the original
            // state. The loop stops at the first checked row.
            bool chkData = false;
            changeOpe = true;
            foreach (var data in areaDatas)
            {
                if (data.AreaChecked == true)
                {
                    chkData = true;
                }
                if(chkData)
                {
                    break;
                }
            }
            if(chkData)
            {
                // OKボタン活性化
                okButton.IsEnabled = true;
            }
            else
            {
                // OKボタン非活性化
                okButton.IsEnabled = false;
            }
        }


        /// <summary>
        /// One bindable row per area. IsAreaReg and IsAreaUnReg decide how IsAlarmON follows the
        /// check state.
        /// </summary>
        private class AreaData: INotifyPropertyChanged
        {
            private bool? _areaChecked;

            public int Id { get; set; }

            public bool IsAreaReg { get; set; }

            public bool IsAreaUnReg { get; set; }

            public string AreaName { get; set; }

            /// <summary>
            /// Has no notification of its own. It changes only inside the AreaChecked setter, which
            /// raises IsAlarmON.
            /// </summary>
            public Visibility IsAlarmON { get; set; }

            /// <summary>
            /// IsAlarmON table: both flags set gives Visible; only IsAreaUnReg gives Hidden when
            /// checked and Visible otherwise; only IsAreaReg gives Visible when checked; neither
            /// flag gives Hidden. For example, IsAreaReg true, IsAreaUnReg false and AreaChecked
            /// true gives Visible.
            /// </summary>
            public bool? AreaChecked
            {
                get
                {
                    return _areaChecked;
                }
                set
                {
                    _areaChecked = value;

                    // 不正侵入が両方の場合有効
                    if (IsAreaUnReg && IsAreaReg)
                    {
                        IsAlarmON = Visibility.Visible;
                    }
                    // 不正侵入のみの場合
                    else if (IsAreaUnReg)
                    {
                        // AreaCheckedがTrueの場合、無効
                        IsAlarmON = (_areaChecked == true) ? Visibility.Hidden : Visibility.Visible;
                    }
                    // 在中のみの場合
                    else if (IsAreaReg)
                    {
                        // AreaCheckedがTrueの場合、有効
                        IsAlarmON = (_areaChecked == true) ? Visibility.Visible : Visibility.Hidden;
                    }
                    // どちらも該当しない場合は、警報着色は
                    // 非表示
                    else
                    {
                        IsAlarmON = Visibility.Hidden;
                    }

                    // Names are passed explicitly because CallerMemberName would supply only
                    // AreaChecked, and the IsAlarmON binding also needs a notification.
                    OnPropertyChanged(nameof(AreaChecked));
                    OnPropertyChanged(nameof(IsAlarmON));
                }
            }
            public event PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
