/*
 * This is a dialog that lets the user pick a person from a list so that a matched face image can
 * be added to that person's registered faces. The list control passes its items to a
 * narrowing-down control, and that control's filter result is written back into the list. A
 * selection enables the register button. Register opens UCRegistFaceImage in add mode and feeds it
 * the image from newUri, the encrypted file or the plain file, in that order. The outcome goes to
 * DialogResult and resOpe. SaveData holds part of a person record and turns a category name into
 * its key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties;

namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// 照合結果から一致した顔画像を人物情報登録画面に登録する
    /// </summary>
    public partial class UCFaceSelectWindow : ucDateTimeContainWindow
    {
        #region 変数

        // 選択した顔画像のフルパス
        public string faceFileName = null;

        // 暗号化した検知された顔画像のパス
        public string ciphFaceFileName = null;

        // 顔画像切り出し設定ファイル
        public string outFileName = null;

        // 新顔画像
        public BitmapImage newFaceBmp = null;
        /// <summary>
        /// When not empty, this URI wins over both file paths in okButton_Click and is passed to
        /// the registration window as its uri.
        /// </summary>
        public string newUri = null;

        /// <summary>
        /// 操作するプロパティ
        /// </summary>
        public int resOpe
        {
            // resOpe is 1 only after the registration window has been shown. It is 0 on cancel and
            // when the face limit stops the addition.
            set;
            get;
        }

        /// <summary>
        /// 操作するプロパティ
        /// </summary>
        public SaveData saveData
        {
            set;
            get;
        }

        #endregion

        #region Constructor

        /// <summary>
        /// ウィンドウ表示時に各コントロールの初期値を設定し、表示する
        /// </summary>
        public UCFaceSelectWindow()
        {
            // Mouse.OverrideCursor applies to the whole application, so the wait cursor must be
            // set back to null once InitializeComponent has built the XAML tree.
            Mouse.OverrideCursor = (Cursors.Wait);
            // コントロールを初期化
            InitializeComponent();
            Mouse.OverrideCursor = (null);
        }

        /// <summary>
        /// ウィンドウ表示時に各コントロールの初期値を設定し、表示する
        /// </summary>
        public UCFaceSelectWindow(bool visible)
        {
            Mouse.OverrideCursor = (Cursors.Wait);
            // コントロールを初期化
            InitializeComponent();
            
            // With visible false, the list's context menu is collapsed, so only the button and
            // double-click can start registration. The filter panel is set to Hidden, which keeps
            // its layout space, unlike Collapsed.
            if(false == visible)
            {
                // コンテクストメニューを非表示とする
                uCRegistFaceSelectList1.context.Visibility = Visibility.Collapsed;
            }

            // 絞り込み部分を非表示にする
            uc_ListNarrowingDown.stackPanel5.Visibility = Visibility.Hidden;

            Mouse.OverrideCursor = (null);
        }
        #endregion

        #region Event

        #region cancelButton_Click

        /// <summary>
        /// キャンセルボタン押下時に実行する処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void cancelButton_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // ウィンドウ処理
                this.DialogResult = false;
                // resOpe 0 tells the caller that nothing was registered. Setting DialogResult on a
                // window opened with ShowDialog already closes it. On a window opened with Show it
                // throws InvalidOperationException, which the catch routes to ExceptionAfterProc.
                this.resOpe = 0;

                this.Close();
            }
            catch (Exception exp)
            {
                // Exceptions go to ExceptionAfterProc and the routed event is marked handled so it
                // stops bubbling.
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }
        #endregion

        #region okButton_Click
        /// <summary>
        /// 登録ボタン押下時に実行する処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void okButton_Click(Object sender, RoutedEventArgs e)
        {
            try
            {
                // 選択された人物情報のデータを取得する
                var refs = (RefferPersonData)this.uCRegistFaceSelectList1.registerListview.SelectedItem;

                // With no selected item the click does nothing and the dialog stays open.
                if (null != refs)
                {
                    // ウィンドウを作成する
                    var window = new UCRegistFaceImage();

                    // 表示タイプは、「登録」に設定する
                    window.screenClass = UCRegistFaceImage.REGIST_CLASS.DISP_ADD;

                    // 登録画像に
                    window.personData = new PersonData();
                    // The new PersonData carries only the selected user_id, stored in
                    // rt_alarm_matching_info_id.
                    window.personData.rt_alarm_matching_info_id = refs.user_id;// 選択した人物情報のユーザーID

                    // 親コントロール内の中央へ表示する
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    // Owner must be set for WindowStartupLocation.CenterOwner to center on this
                    // dialog.
                    window.Owner = this;

                    // faceFileName is passed in every case, even when the image itself comes from
                    // newUri or the encrypted file.
                    window.faceFileName = faceFileName;

                    // 新顔画像の場合
                    if( !string.IsNullOrEmpty(newUri) )
                    {
                        // Source order: a non-empty newUri sets uri. Otherwise a non-empty
                        // ciphFaceFileName is read with the flag true. Otherwise faceFileName is
                        // read with the flag false. For example, empty newUri with a cipher path
                        // set leads to CipherFaceFileRead(ciphFaceFileName, true).
                        window.uri = newUri;
                    }
                    // 暗号化された画像の場合
                    else if (!string.IsNullOrEmpty(ciphFaceFileName))
                    {
                        // 画像実体取得
                        window.imgSrc = App.CipherFaceFileRead(ciphFaceFileName, true);
                    }
                    // 暗号化された画像が無い場合
                    else
                    {
                        // 暗号化されていない画像を取得
                        window.imgSrc = App.CipherFaceFileRead(faceFileName, false);
                    }

                    // The limit check below reads window.registFaces right after initializeWindow,
                    // so this call must stay before it.
                    window.initializeWindow();

                    // 新規に追加しようとすると、顔画像の上限登録枚数が越えた場合は、追加できない
                    if (UCRegistFaceImage.MAX_FACE_REGIST <= window.registFaces)
                    {
                        // Once registFaces is equal to or above MAX_FACE_REGIST, a message dialog
                        // owned by this window is shown and the registration window never opens.
                        UCDialog dialog = new UCDialog();
                        dialog.Owner = this;
                        dialog.AddMessage(FaceMatching.Properties.Resources.STR_03_035, false);// 対象者の登録顔画像の登録可能枚数の上限を超えたため、
                        dialog.AddMessage(FaceMatching.Properties.Resources.STR_03_036, false);// 顔画像の追加ができませんでした。
                        dialog.SetBtnName(FaceMatching.Properties.Resources.STR_03_037);
                        dialog.ShowDialog();

                        // DialogResult is true even though nothing was added, so callers tell this
                        // case apart by resOpe being 0.
                        this.DialogResult = true;
                        this.resOpe = 0;
                        return;
                    }

                    // ウィンドウを開く
                    window.ShowDialog();

                    // resOpe becomes 1 whatever the registration window itself returned, and
                    // setting DialogResult closes this dialog.
                    this.DialogResult = true;
                    this.resOpe = 1;
                }
            }
            catch (Exception exp)
            {
                // Same handling as the other handlers: the error is passed on and the event is
                // marked handled.
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }
        #endregion

        #region UCRegistFaceSelectList1.SelectionChangeEvent
        /// <summary>
        /// リストビュー内のアイテム選択変更時に実行する処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        private void uCRegistFaceSelectList1_SelectionChangeEvent(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // 選択された人物情報データ
                var refs = (RefferPersonData)this.uCRegistFaceSelectList1.registerListview.SelectedItem;
                //登録ボタンを押下可能にする
                this.okButton.IsEnabled = (true);
                // Any selection change enables both the button and the menu item, even one that
                // clears the selection. okButton_Click then simply does nothing for a null item.
                this.uCRegistFaceSelectList1.mnu_FaceToSearchTarget.IsEnabled = (true);
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }
        #endregion

        #region SetDayForamt
        /// <summary>
        /// 表示フォーマットを設定する
        /// </summary>
        /// <param name="dayType">年月日の表示フォーマット</param>
        /// <param name="timeType">時分秒の表示フォーマット</param>
        public new void SetDayFormat(int dayType, int timeType)
        {
            // Because this method uses new rather than override, a call through a base-typed
            // reference reaches only base.SetDayFormat and not the child controls updated here.
            base.SetDayFormat(dayType, timeType);

            // The narrowing-down control gets the format first and then reformats its person list,
            // and only then does the result list get the same format.
            this.uc_ListNarrowingDown.SetDayFormat(dayType, timeType);
            this.uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
            // 成功した一覧リスト
            this.uCRegistFaceSelectList1.SetDayFormat(dayType, timeType);
        }
        #endregion

        #region UCRegistFaceSelectList1_Unloaded
        /// <summary>
        /// コンテキストメニューの描画がされなくなる際に実行する処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ルーティングイベントの情報</param>
        private void uCRegistFaceSelectList1_Unloaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // When the list unloads, both the window's and the list's DataContext are cleared.
                this.DataContext = null;
                this.uCRegistFaceSelectList1.DataContext = null;
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }
        #endregion

        #region PersonDownLoaded
        /// <summary>
        /// 人物情報一覧を更新したとき、リストビューを更新する
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void PersonDownLoaded(object sender, EventArgs e)
        {
            // Does the same as the list's Loaded handler, so the filter control always works from
            // the list's current items. EventArgs has no Handled flag, so nothing is marked here.
            try
            {
                // 照合結果自画像リストビューの項目データを、絞り込み登録データ内のリストビューへ渡す
                this.uc_ListNarrowingDown.OrgListRTPersonItems = this.uCRegistFaceSelectList1.ListItems;
                this.uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
            }
        }
        #endregion

        #region uCRegistFaceSelectList1_Loaded

        /// <summary>
        /// UC照合結果顔画像リストの1つ読み込まれた後に発生する処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ルーティングイベントの情報</param>
        private void uCRegistFaceSelectList1_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // In the designer the list has no real data, so the hand-over is skipped.
                if (DesignerProperties.GetIsInDesignMode(this))
                {
                    return;
                }

                // 照合結果自画像リストビューの項目データを、絞り込み登録データ内のリストビューへ渡す
                this.uc_ListNarrowingDown.OrgListRTPersonItems = this.uCRegistFaceSelectList1.ListItems;
                this.uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }

        #endregion

        #region uc_ListNarrowingDown_SearchClick

        /// <summary>
        /// 絞り込み登録EVENTをここで捕える
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベント引数</param>
        private void uc_ListNarrowingDown_SearchClick(object sender, EventArgs e)
        {
            try
            {
                // Filtering replaces ListItems and with it the selection, so register and the menu
                // item stay off until the next selection change turns them back on.
                this.okButton.IsEnabled = (false);
                this.uCRegistFaceSelectList1.mnu_FaceToSearchTarget.IsEnabled = (false);

                // 絞込み条件を人物情報一覧へ渡して、リストの内容を更新する。
                this.uCRegistFaceSelectList1.ListItems = this.uc_ListNarrowingDown.NarrowingDown_RTPerson();
            }
            catch (Exception exp)
            {
                // Errors from filtering are only passed to ExceptionAfterProc; the button and menu
                // stay disabled.
                ExceptionAfterProc.AfterProc(exp);
            }
        }

        #endregion

        #region uCRegistFaceSelectList1_MouseDoubleClickOnListEvent

        /// <summary>
        /// リストビューアイテムのビューダブルクリック処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ルーティングイベントの情報</param>
        private void uCRegistFaceSelectList1_MouseDoubleClickOnListEvent(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A double-click on an item runs the same path as the register button, with the
                // mouse event arguments passed through.
                this.okButton_Click(sender, e);
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }

        #endregion

        #region uCRegistFaceSelectList1_SelAsFilterMenuOnList

        /// <summary>
        /// リストビューアイテムのメニュー選択処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">ルーティングイベントの情報</param>
        private void uCRegistFaceSelectList1_SelAsFilterMenuOnList(object sender, RoutedEventArgs e)
        {
            try
            {
                // The context-menu choice also reuses okButton_Click, so any change there affects
                // all three entry points.
                this.okButton_Click(sender, e);
            }
            catch (Exception exp)
            {
                ExceptionAfterProc.AfterProc(exp);
                e.Handled = true;
            }
        }

        #endregion

        #endregion
    }

    #region saveDataクラス
    /// <summary>
    /// 人物情報テーブルの一部情報を格納してるクラス
    /// </summary>
    public class SaveData
    {
        /// <summary>
        /// 象者ID
        /// </summary>
        public string s_user_id { get; set; }

        /// <summary>
        /// 登録顔
        /// </summary>
        public BitmapImage s_faceImage { get; set; }

        /// <summary>
        /// 氏名
        /// </summary>
        public string s_name { get; set; }

        /// <summary>
        /// 年齢
        /// </summary>
        public string s_age { get; set; }

        /// <summary>
        /// 性別
        /// </summary>
        public string s_gender { get; set; }

        /// <summary>
        /// 備考
        /// </summary>
        public string s_remarks { get; set; }

        /// <summary>
        /// カテゴリ
        /// </summary>
        public int category { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveData()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s_user_id">象者ID</param>
        /// <param name="s_faceImage">登録顔</param>
        /// <param name="s_name">氏名</param>
        /// <param name="s_age">年齢</param>
        /// <param name="s_gender">性別</param>
        /// <param name="s_remarks">備考</param>
        /// <param name="s_category">カテゴリ</param>
        public SaveData(string s_user_id, BitmapImage s_faceImage, string s_name, string s_age, string s_gender, string s_remarks, string s_category)
        {
            // 引数の設定値を、プロパティに格納する
            this.s_user_id = s_user_id;
            // The text fields are copied as given. Category is the only value that has to be
            // converted.
            this.s_faceImage = s_faceImage;
            this.s_name = s_name;
            this.s_age = s_age;
            this.s_gender = s_gender;
            this.s_remarks = s_remarks;

            // カテゴリのみ取得先が異なるため、別に格納する
            SortedList<int, string> list = CommonUtil.CategoryList;
            // A linear scan of CommonUtil.CategoryList compares each name with s_category by
            // string equality. For example, with entries {1:"A", 2:"B"} and s_category "B",
            // category becomes 2. If nothing matches, category keeps its default of 0.
            foreach (KeyValuePair<int, string> kvp in list)
            {
                // 引数で取得したカテゴリが存在した場合
                if (kvp.Value == s_category)
                {
                    // カテゴリを格納する
                    category = kvp.Key;
                    // SortedList enumerates keys in ascending order, so when a name appears twice
                    // the lowest key wins.
                    break;
                }
            }
        }
    }
    #endregion
}
