/*
 * Lets the user pick a registered person from a filterable list and then opens UCRegistFaceImage
 * to add the current face image to that person. The constructor passes the area and similarity
 * settings to the narrowing control uc_ListNarrowingDown and the list control
 * uCRegistFaceSelectList1. On Loaded, the list is filled through LoadPerson using the narrowing
 * conditions, its items become the narrowing control's source, and UpdatePage sets the page count.
 * When CommonUtil.IsOverFMVer5_00 is true, searches and page changes reload through LoadPerson;
 * otherwise the narrowing control filters the held items. The caller sets the image fields before
 * showing the window, and resOpe reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.ComponentModel;

namespace PersonRegist {
	/// <summary>
	/// UCFaceSelectWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class UCFaceSelectWindow : ucDateTimeContainWindow {
		/// <summary>
		/// Set to 1 after the registration window has been shown, and to 0 on cancel or when the
		/// face limit is reached. It is left untouched when OK is pressed with nothing selected.
		/// </summary>
		public int resOpe { get; set; }
		public SaveData saveData { get; set; }
		public string[] EyesPoint { get; set; }
		public string facePosStr { get; set; }

		bool _areaenable;
		List<SaveArea> _allarea;

		/// <summary>
		/// Image inputs for registration, set by the caller. The OK handler gives newUri
		/// precedence, then ciphFaceFileName, then faceFileName. newUri, facePosStr and
		/// faceFileName are also passed to every LoadPerson call.
		/// </summary>
		public string faceFileName = null;
		public string ciphFaceFileName = null;
		public string outFileName = null;
		public BitmapImage newFaceBmp = null;
		public string newUri = null;

		/// <summary>
		/// Unlike the other constructor, this one does not call Initialize on the child controls.
		/// </summary>
		public UCFaceSelectWindow() {

			Mouse.OverrideCursor = Cursors.Wait;

			this.InitializeComponent();

			Mouse.OverrideCursor = null;
		}
		public UCFaceSelectWindow(bool visible, bool areaenable, List<SaveArea> allarea, bool similarityDiplay, bool defSortSimilarity) {

			Mouse.OverrideCursor = Cursors.Wait;

			this.InitializeComponent();

			//顔認証条件保存窓が表示されていないときは登録ボタンを押せないようにする
			if (!visible) {
				// When visible is false, the list's context element is collapsed.
				uCRegistFaceSelectList1.context.Visibility = System.Windows.Visibility.Collapsed;
			}

			_areaenable = areaenable;
			_allarea = allarea;

			// Both child controls receive the same area list and enable flag, so filtering and
			// display agree on areas.
			uc_ListNarrowingDown.Initialize(_areaenable, _allarea, similarityDiplay, defSortSimilarity);
			uCRegistFaceSelectList1.Initialize(_areaenable, _allarea, similarityDiplay);


			//顔登録はカテゴリーの絞り込み欄は不使用なので隠す
			uc_ListNarrowingDown.stackPanel5.Visibility = System.Windows.Visibility.Hidden;

			Mouse.OverrideCursor = null;
		}

		/// <summary>
		/// 閉じるボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cancelButton_Click(object sender, RoutedEventArgs e) {
			try {
				// ボタン押下に対する挙動の記述
				this.DialogResult = false;
				// resOpe is reset to 0 after DialogResult is set.
				resOpe = 0;
				this.Close();
			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
				e.Handled = true;
			}

		}
		/// <summary>
		/// OKボタンクリックイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void okButton_Click(object sender, RoutedEventArgs e) {
			try {

				// A null selection skips all of the following, leaves resOpe unchanged and keeps
				// this window open.
				RefferPersonData select = (RefferPersonData)this.uCRegistFaceSelectList1.registerListview.SelectedItem;
				if (select != null) {
					var win = new UCRegistFaceImage();
					// 言語情報
					win.SetCulture(this.LangType);
					// 日付書式設定
					win.SetDayFormat(m_intDayType, m_intTimeType);
					win.screenClass = UCRegistFaceImage.REGIST_CLASS.DISP_ADD;
					win.personData = new PersonData();
					//登録済み個人IDの取得
					win.personData.rt_alarm_matching_info_id = select.user_id;
					win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
					win.Owner = this;
					win.faceFileName = faceFileName;
					// The cipher file read gets true for ciphFaceFileName and false for the plain
					// faceFileName.
					if (!string.IsNullOrEmpty(newUri)) {
						win.uri = newUri;
					} else if (!string.IsNullOrEmpty(ciphFaceFileName)) {
						win.imgSrc = App.CipherFaceFileRead(ciphFaceFileName, true);
					} else {
						win.imgSrc = App.CipherFaceFileRead(faceFileName, false);
					}
					win.EyesPoint = EyesPoint;
					win.facePosStr = facePosStr;
					// registFaces is read only after initializeWindow has run on the configured
					// window.
					win.initializeWindow();

					//個人IDの検索時に登録済み顔画像の数を調べた場合のみMAXだった場合、画面を閉じる。
					if (win.registFaces >= UCRegistFaceImage.MAX_FACE_REGIST) {
						var msgBox = new UCDialog();
						msgBox.Owner = this;
						msgBox.AddMessage(PersonRegist.Properties.Resources.STR_03_035, false);	// 登録顔画像枚数=MAX
						msgBox.AddMessage(PersonRegist.Properties.Resources.STR_03_036, false);	// 個人IDを追加できません
						msgBox.SetBtnName(PersonRegist.Properties.Resources.STR_03_037);			// 閉じる
						msgBox.ShowDialog();

						this.DialogResult = true;
						resOpe = 0;

						return;
					}


					win.ShowDialog();

					// DialogResult is set after the registration dialog returns, whatever the user
					// did inside it.
					this.DialogResult = true;
					resOpe = 1;
				}

			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
				e.Handled = true;
			}

		}


		private void uCRegistFaceSelectList1_SelectionChangeEvent(object sender, SelectionChangedEventArgs e) {
			try {
				RefferPersonData select = (RefferPersonData)this.uCRegistFaceSelectList1.registerListview.SelectedItem;

				// Any selection change enables OK. If the selection is cleared, OK then does
				// nothing.
				okButton.IsEnabled = true;

				uCRegistFaceSelectList1.mnu_FaceToSearchTarget.IsEnabled = true;

			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
				e.Handled = true;
			}

		}
		/// <summary>
		/// カレンダーの表示書式を設定
		/// </summary>
		/// <param name="dayType">曜日書式</param>
		/// <param name="timeType">時刻書式</param>
		public override void SetDayFormat(int dayType, int timeType) {
			// The same formats are forwarded to both child controls. The narrowing control also
			// reapplies them to its person list.
			base.SetDayFormat(dayType, timeType);

			uc_ListNarrowingDown.SetDayFormat(dayType, timeType);
			uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();

			uCRegistFaceSelectList1.SetDayFormat(dayType, timeType);
		}

		private void uCRegistFaceSelectList1_Unloaded(object sender, RoutedEventArgs e) {
			try {
				// 参照によるメモリリークがあったので、bindを解除する
				this.DataContext = null;
				uCRegistFaceSelectList1.DataContext = null;
			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
				e.Handled = true;
			}
		}

		private void PersonDownLoaded(object sender, EventArgs e) {
			try {
				// Hands the list's current items to the narrowing control as its unfiltered
				// source.
				this.uc_ListNarrowingDown.OrgListRTPersonItems = uCRegistFaceSelectList1.ListItems;
				uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();

			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
			}
		}

		/// <summary>
		/// 最初に選択できる人物の情報の表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uCRegistFaceSelectList1_Loaded(object sender, RoutedEventArgs e) {
			try {
				// In the designer nothing is loaded, so no data access runs at design time.
				if (DesignerProperties.GetIsInDesignMode(this)) {
					return;
				}

				// The page navigator is shown only in paged mode; in the other mode all filtering
				// happens in memory.
				if (CommonUtil.IsOverFMVer5_00()){
					ucPageNavigator1.Visibility = Visibility.Visible;
				}else{
					ucPageNavigator1.Visibility = Visibility.Collapsed;
				}

				RegisteredImgCond nCond = uc_ListNarrowingDown.GetNarrowDownCond();
				// Loads page index 0, the first page.
				uCRegistFaceSelectList1.LoadPerson(nCond, 0, newUri, facePosStr, faceFileName);

				//UCFaceSelectList ListItem を再取得
				this.uc_ListNarrowingDown.OrgListRTPersonItems = uCRegistFaceSelectList1.ListItems;
				uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();

				UpdatePage();

			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
				e.Handled = true;
			}
		}

		/// <summary>
		/// 顔認証登録済みの絞り込み
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uc_ListNarrowingDown_SearchClick(object sender, EventArgs e) {
			try {
				//左ペインの再検索で今選択している行がなくなる場合があるので、検索直後に決定ボタンを非活性化する
				this.okButton.IsEnabled = false;

				//「選択した登録個人IDリストにしぼり込む」メニューを非活性化する
				uCRegistFaceSelectList1.mnu_FaceToSearchTarget.IsEnabled = false;

				// In paged mode a search goes back to the first page and reloads with the new
				// conditions. Otherwise the narrowing control filters the previously held items.
				if (CommonUtil.IsOverFMVer5_00()) {
					ucPageNavigator1.SetCurrentPage(0);

					RegisteredImgCond nCond = uc_ListNarrowingDown.GetNarrowDownCond();
					uCRegistFaceSelectList1.LoadPerson(nCond, 0, newUri, facePosStr, faceFileName);
					UpdatePage();

				} else {
					uCRegistFaceSelectList1.ListItems = uc_ListNarrowingDown.NarrowingDown_RTPerson();
				}

			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
			}
		}

		/// <summary>
		/// Listview行ダブルクリック
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void uCRegistFaceSelectList1_MouseDoubleClickOnListEvent(object sender, MouseButtonEventArgs e) {
			try {
				// A double-click behaves exactly like pressing OK on the selected row.
				okButton_Click(sender, e);

			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
				e.Handled = true;
			}
		}

		/// <summary>
		/// 左ペインリストメニュー「選択した登録個人IDリストにしぼり込む」イベント
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント情報</param>
		private void uCRegistFaceSelectList1_SelAsFilterMenuOnList(object sender, RoutedEventArgs e) {
			try {
				// This menu command also runs the OK path.
				okButton_Click(sender, e);

			} catch (Exception err) {
				ExceptionAfterProc.AfterProc(err);
				e.Handled = true;
			}
		}


		private void ucPageNavigator1_CurrentPageChanged(object sender, PageNavigatorChangePageEventArgs e) {
			UCPageNavigator pager = sender as UCPageNavigator;
			if (pager != null && pager.IsVisible) {
				// A NewCurrentPage of 0 or below loads nothing. Loading happens only while the
				// navigator is visible.
				if (e.NewCurrentPage > 0) {
					RegisteredImgCond nCond = uc_ListNarrowingDown.GetNarrowDownCond();
					uCRegistFaceSelectList1.LoadPerson(nCond, e.NewCurrentPage - 1, newUri, facePosStr, faceFileName); //ページのインデックスは 「1」基準なので、-1 する
					UpdatePage();
				}
			}
		}

		/// <summary>
		/// Rounds up: 45 records at 20 per page gives 45 / 20 = 2, the remainder 5 adds one, so 3
		/// pages. 40 records gives exactly 2, and 0 records gives 0. The navigator's current page
		/// is passed back unchanged.
		/// </summary>
		private void UpdatePage() {
			int totalRecords = uCRegistFaceSelectList1.TotalItemCount;
			int totalPage = totalRecords / uCRegistFaceSelectList1.ItemCountPerPage;
			if (totalRecords % uCRegistFaceSelectList1.ItemCountPerPage > 0) {
				totalPage++;
			}

			this.ucPageNavigator1.SetTotalPage(totalPage, this.ucPageNavigator1.CurrentPage);
		}
	}
    /// <summary>
    /// Holds one person's details. The category text is stored as an integer key.
    /// </summary>
    public class SaveData
    {
        /// <summary>
        /// 個人ID
        /// </summary>
        public string s_user_id { get; set; }
        /// <summary>
        /// 顔画像
        /// </summary>
        public BitmapImage s_faceImage { get; set; }
        /// <summary>
        /// 名前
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

        public SaveData()
        {
        }
        /// <summary>
        /// Looks up the category key in CommonUtil.CategoryList by matching its text value, and the
        /// first match wins. With no match, category keeps its default of 0.
        /// </summary>
        public  SaveData(string  s_user_id, BitmapImage s_faceImage, string s_name, string s_age, string s_gender, string s_remarks, string s_category)
        {
            this.s_user_id = s_user_id;
            this.s_faceImage = s_faceImage;
            this.s_name = s_name;
            this.s_age = s_age;
            this.s_gender = s_gender;
            this.s_remarks = s_remarks;
            //カテゴリはint形にして格納する
            var catelist = CommonUtil.CategoryList;
            foreach (var cate in catelist)
            {
                if (cate.Value == s_category)
                {
                    this.category = cate.Key;
                    break;
                }
            }
        }
    }
}
