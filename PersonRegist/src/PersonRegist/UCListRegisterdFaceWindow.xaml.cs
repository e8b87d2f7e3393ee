/*
 * Drives a window listing registered persons: a list control shows them, a narrowing control
 * filters them, and a page navigator pages them when CommonUtil.IsOverFMVer5_00() is true. On
 * load, a short one-shot timer starts the list fetch. When the list control reports it is done, a
 * second timer hands the loaded rows to the narrowing control. User edits (on/off matching choice
 * and deletion marks) are compared with the list control's befList baseline by ChangeList, which
 * drives the apply button, the close confirmation and the update request. Applying posts the
 * changes to each configured server, then either reloads the current page or rebuilds the local
 * lists and re-reads the registered count from the broker node.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using PersonRegist.Properties;

namespace PersonRegist
{
	/// <summary>
	/// UCListRegisterdFaceWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class UCListRegisterdFaceWindow : ucDateTimeContainWindow
	{
		/// <summary>
		/// Maximum registration count text from CommonUtil.MaxRegist(), used as the denominator of
		/// the count label. It is not set in design mode.
		/// </summary>
		private string resCount;
		/// <summary>
		/// Area mode flag from the caller, passed unchanged to both child controls. When true, the
		/// window is widened.
		/// </summary>
		private bool _areaenable;
		private List<SaveArea> _allarea;
		/// <summary>
		/// Holds whichever one-shot timer was created last: the 10 ms load-start timer first, then
		/// the 300 ms post-download timer.
		/// </summary>
		private System.Windows.Threading.DispatcherTimer timer1;
		
		public UCListRegisterdFaceWindow(bool areaenable, List<SaveArea> allarea)
		{
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisterdFaceWindow START");
            }
			// The wait cursor covers InitializeComponent and both child Initialize calls. It is
			// cleared after the try/catch, so an exception handled in the catch does not leave it
			// set.
			Mouse.OverrideCursor = Cursors.Wait;
			try
			{
				InitializeComponent();
				// Subscribed before any data is loaded, so every later check change in the list
				// re-evaluates the apply button.
				uCListReGisteredFace1.personListCheckChange += UCListReGisteredFace1_personListCheckChange;
                if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
                {
                    resCount = CommonUtil.MaxRegist();
                    CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCFaceRegist.UCListRegisterdFaceWindow END");
                }

				this._areaenable = areaenable;
				this._allarea = allarea;
				// Both children receive the same area flag and area list, so their area columns
				// and filters stay consistent.
				uc_ListNarrowingDown.Initialize(this._areaenable, this._allarea, false, false);
				uCListReGisteredFace1.Initialize(this._areaenable, this._allarea);
				if(false != this._areaenable)
				{
					// Adds 70 units to the XAML width to make room for the extra area content
					// shown when area mode is on.
					this.Width += 70;
				}
			}
			catch(Exception ex)
			{
				// Logs the message and stack trace before handing the exception to the shared
				// post-processing, so construction failures are recorded even if AfterProc shows a
				// dialog.
				CommonUtil.Log("MainAp", CommonUtil.Level.Debug, "UCListRegisterdFaceWindow Exception : " + "Message = " + ex.Message + ", StackTrace = " + ex.StackTrace);
				PersonRegist.ExceptionAfterProc.AfterProc(ex);
			}
			Mouse.OverrideCursor = null;
		}

		private void UCListReGisteredFace1_personListCheckChange(object sender, EventArgs e)
		{
			// Rebuilds the full change list on every check toggle and enables apply only when at
			// least one row differs from the baseline. The counts are computed but not used here.
			ArrayList chgList = new ArrayList();
			int deleteChgCount = 0;
			int matchingChgCount = 0;
			ChangeList(chgList, ref deleteChgCount, ref matchingChgCount);
			if(chgList.Count == 0)
			{
				applyButton.IsEnabled = false;
			}
			else
			{
				applyButton.IsEnabled = true;
			}
		}

		private void window_loaded(object sender, RoutedEventArgs e)
		{
			// Makes the window the owner of the list control, so dialogs the control opens attach
			// to this window.
			uCListReGisteredFace1.Owner = this;
			// Starts loading from a 10 ms Normal-priority timer instead of directly, so
			// window_loaded returns and the window can render before the request runs.
			this.timer1 = new System.Windows.Threading.DispatcherTimer(DispatcherPriority.Normal);
			this.timer1.Interval = new TimeSpan(0, 0, 0, 0, 10);
			this.timer1.Tick += new EventHandler(personGetStart);
			this.timer1.Start();
		}

		private void personGetStart(object sender, EventArgs e)
		{
			var timer = sender as DispatcherTimer;
			if (timer != null)
			{
				// Stopping the sender makes the tick one-shot, so the getPersonListDone
				// subscription below is added only once per window load.
				timer.Stop();
			}

			uCListReGisteredFace1.getPersonListDone += PersonDownLoaded;
			// Initial load with no narrowing condition and page index 0.
			uCListReGisteredFace1.UCListRegisteredFace_LoadPerson(null, 0);

			// The page navigator is shown only when IsOverFMVer5_00 is true; otherwise the whole
			// list is held locally and filtered on the client.
			if (CommonUtil.IsOverFMVer5_00())
			{
				ucPageNavigator1.Visibility = Visibility.Visible;
			}
			else
			{
				ucPageNavigator1.Visibility = Visibility.Collapsed;;
			}
		}

		private void closeButton_Click(object sender, RoutedEventArgs e)
		{
			// Builds the same change list as the apply path. With no pending changes the window
			// closes at once.
			ArrayList chgList = new ArrayList();
			int deleteChgCount = 0;
			int matchingChgCount = 0;
			ChangeList(chgList, ref deleteChgCount, ref matchingChgCount);
			if(chgList.Count == 0)
			{
				Close();
			}
			else
			{
				var dlg = new UCDialog();
				dlg.Owner = this;
				dlg.Topmost = true;
				dlg.ExcIconVisibility(Visibility.Visible);
				// The warning shows how many rows are marked for deletion and how many changed
				// their matching choice. Since one row can count in both, the two numbers can add
				// up to more than the number of changed rows.
				dlg.AddMessage(PersonRegist.Properties.Resources.STR_NO_APPLYCHECK_MESSAGE1, true);
				var message = PersonRegist.Properties.Resources.STR_APPLYCHECK_DELETECOUNT;
				message = string.Format(message, deleteChgCount);
				var message2 = PersonRegist.Properties.Resources.STR_APPLYCHECK_CHENGECOUNT;
				message2 = string.Format(message2, matchingChgCount);
				dlg.AddMessage(message, true);
				dlg.AddMessage(message2, true);
				dlg.buttonOK.Focus();
				dlg.ShowDialog();
				// The window closes only when OK is pressed; otherwise it stays open with the
				// edits intact.
				if(dlg.opeOKClick == false)
				{
				}
				else
				{
					Close();
				}
			}
		}

		private void applyButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				ArrayList chgList = new ArrayList();
				int deleteChgCount = 0;
				int matchingChgCount = 0;
				// An empty change list closes the window directly (else branch) without asking for
				// confirmation.
				ChangeList(chgList, ref deleteChgCount, ref matchingChgCount);
				if(chgList.Count != 0)
				{
					var dlg = new UCDialog();
					dlg.Owner = this;
					dlg.Topmost = true;
					dlg.ExcIconVisibility(Visibility.Visible);
					dlg.AddMessage(PersonRegist.Properties.Resources.STR_APPLYCHECK_MESSAGE1, true);
					var message = PersonRegist.Properties.Resources.STR_APPLYCHECK_DELETECOUNT;
					message = string.Format(message, deleteChgCount);
					var message2 = PersonRegist.Properties.Resources.STR_APPLYCHECK_CHENGECOUNT;
					message2 = string.Format(message2, matchingChgCount);
					dlg.AddMessage(message, true);
					dlg.AddMessage(message2, true);
					dlg.buttonOK.Focus();
					dlg.ShowDialog();
					if(dlg.opeOKClick == false)
					{
					}
					else
					{
						var jsonUtil = new JsonUtil();
						string postData;
						// Three payloads are built up front from the same chgList. The right one
						// is picked per server below according to that server's reported version.
						string postData_4_6 = jsonUtil.CreateJsonForRegistAttr("0", chgList);
						string postData_5_0 = jsonUtil.CreateJsonForRegistAttr("0", chgList);
						string postData_6_0 = jsonUtil.CreateJsonForRegistAttr_6_0("0", chgList);	// for Ver6.1
						// CommonUtil.FMUnitVersion is overwritten for each server inside the loop
						// and restored from this saved value after the loop.
						int _fmVer = CommonUtil.FMUnitVersion;
						bool update_error = false;
						InterfaceHeader header_update = new InterfaceHeader();
						// Every server is queried first. If any reports NG, nothing is posted and
						// header_update already holds that server's response for the error dialog.
						if(CheckConnectionServer(header_update))
						{
							foreach (var serverInfo in XmlConfig.GetAllServer())
							{
								int ver = CommonUtil.GetServerVersion(serverInfo.IpAddr, serverInfo.Port);
								// A version of 0 from GetServerVersion makes the loop skip that
								// server without counting it as an error.
								if (ver == 0)	continue;

								CommonUtil.FMUnitVersion = ver;
								if (ver >= 600)
								{
									postData = postData_6_0;	// ver6.1以降 / ver7.1以降の登録情報更新APIで登録情報を更新
								}
								else if (ver >= 500)
								{
									postData = postData_5_0;	// ver5.0以降 / ver6.0以前 / ver7.0以前の登録情報更新APIで登録情報を更新
								}
								else
								{
									postData = postData_4_6;	// ver4.6以前 / ver5.0以前の登録情報更新APIで登録情報を更新
								}
								InterfaceHeader header_update2 = new InterfaceHeader();
								string curUpdateResultStr = jsonUtil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_REGISTER_IMG2, serverInfo.IpAddr, serverInfo.Port), postData, header_update2);
								// On NG the first status and error code are copied into
								// header_update. A later failing server overwrites an earlier one,
								// so the dialog shows the last failure.
								if(FaceMatchingConst.RES_NG == header_update2.XStatus[0])
								{
									update_error = true;
									try
									{
										if(header_update2.XStatus != null)		header_update.XStatus		= new string[] { header_update2.XStatus[0] };
										if(header_update2.XErrorCode != null)	header_update.XErrorCode	= new string[] { header_update2.XErrorCode[0] };
									}
									catch {}
								}
							}
						}
						else
						{
							update_error = true;
						}
						// Restores the global version that was changed per server inside the loop.
						CommonUtil.FMUnitVersion = _fmVer;

						//FM Upload済みのPersonDataList
						var befList = uCListReGisteredFace1.befList;

						// Works on a snapshot array of the rows currently shown in the list view.
						// Rows hidden by narrowing are not updated here.
						var personDataList =  ((IEnumerable<PersonData>)uCListReGisteredFace1.registerListview.ItemsSource).ToArray();

						//現在表示している登録者リストビューの?Selecteds?にAplyの状態を入れる
						foreach(var rowData in personDataList)
						{
							foreach(var data in befList)
							{
								if(data.rt_alarm_matching_info_id == rowData.rt_alarm_matching_info_id)
								{
									// Brings matchingStatus in line with the user's choice. If
									// onSelected is set and the baseline was not "0", the row
									// becomes "0"; if offSelected is set and the baseline was not
									// "1", it becomes "1". Example: baseline "0", offSelected true
									// sets "1".
									if(((data.matchingStatus == "0") != rowData.onSelected)		&&
									   rowData.onSelected
									   )
									{
										rowData.matchingStatus= "0";
									}
									if(((data.matchingStatus == "1") != rowData.offSelected)	&&
									   rowData.offSelected
									   )
									{
										rowData.matchingStatus= "1";
									}
								}
							}
						}

						var list = new List<PersonData>();
						// Keeps only rows not marked for deletion. In the older-server branch
						// below, this list becomes the new baseline.
						foreach (var rowData in personDataList)
						{
							if (rowData.isSelected == false)
							{
								list.Add(rowData);
							}
						}

						// Newer servers: the current page is reloaded with the active narrowing
						// condition. Older servers: the local lists are rebuilt and the count is
						// fetched again.
						if (CommonUtil.IsOverFMVer5_00())
						{
							//	登録済人物画像絞込み条件
							RegisteredImgCond  narrowDownCond = uc_ListNarrowingDown.GetNarrowDownCond();

							//	アクティブページを再表示
							if (ucPageNavigator1.CurrentPage > 0)
							{
								uCListReGisteredFace1.UCListRegisteredFace_LoadPerson(narrowDownCond, ucPageNavigator1.CurrentPage - 1);
							}
							else
							{
								uCListReGisteredFace1.UCListRegisteredFace_LoadPerson(narrowDownCond, 0);
							}
						}
						else
						{
							//FM Upload済みのPersonDataList
							uCListReGisteredFace1.befList = list.ToArray();

							//絞り込み条件画面のPersonDataList
							uc_ListNarrowingDown.OrgListRegPersonItems = uCListReGisteredFace1.befList.ToArray();
							uCListReGisteredFace1.ListItems = uc_ListNarrowingDown.NarrowingDown_AddReg();

							//登録者件数を更新
							JsonUtil  objtJson = new JsonUtil();
							// Re-queries the broker for the registered list only to read
							// data_count for the count label.
							string postDataFaceList = objtJson.CreateJsonForRegistFaceList("2", 0, false);
							InterfaceHeader faceListHeader = new InterfaceHeader();
							var  broker         = XmlConfig.GetBrokerNode();
							string faceListResult= objtJson.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, broker.IpAddr, broker.Port), postDataFaceList, faceListHeader);
							// A failure here also sets update_error and replaces header_update, so
							// this response is the one shown in the error dialog.
							if(FaceMatchingConst.RES_NG == faceListHeader.XStatus[0])
							{
								update_error = true;
								header_update = faceListHeader;
							}
							else
							{
								dynamic faceList = objtJson.JsonToDynamicData(faceListResult);
								string count_str = faceList.data_count.ToString();
								uCListReGisteredFace1.regFaces = int.Parse(count_str);
							}
							UpdateFaceCount();
						}
						// Apply is disabled after a post, whether or not it failed. On failure,
						// the error dialog is shown and the window closes; on success it stays
						// open.
						applyButton.IsEnabled = false;
						if(update_error)
						{
							CommonUtil.ShowErrorDialog(new ErrResult(0, header_update), this);
							Close();
						}
					}
				}
				else
				{
					// Reached only when there are no changes, so pressing apply with nothing to
					// send closes the window.
					Close();
				}
			}
			catch(Exception trouble)
			{
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
				// Marks the routed event handled after the shared exception handling, so the click
				// does not bubble further.
				e.Handled = true;
			}

		}
		/// <summary>
		/// Sends the registered-list query to each configured server, in order, and stops at the
		/// first NG status. The caller's header is reused for every request, so on return it holds
		/// the last response received: the failing one when the result is false. With no servers
		/// configured, the result is true.
		/// </summary>
		private bool CheckConnectionServer(InterfaceHeader header)
		{
			//登録者情報を取得結果から1つでもNGがあればOFFLINEでチェックを外すようダイアログを表示します。
			var jsonUtil = new JsonUtil();
			bool conect = true;
			
			foreach (var serverInfo in XmlConfig.GetAllServer())
			{
				string ur = CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, serverInfo.IpAddr, serverInfo.Port);
				string postDataFaceList = jsonUtil.CreateJsonForRegistFaceList("2", 0, false);
				string faceListResult= jsonUtil.PostJson(ur, postDataFaceList, header);
				if(FaceMatchingConst.RES_NG == header.XStatus[0])
				{
					conect =  false;
					break;
				}
			}
			return conect;
		}
		private void button1_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				//人物画像最大登録枚数超過判定
				string _intMaxOverFlag;
				// Stops before opening the registration dialog when the registration limit check
				// returns anything other than REG_MAX_CHK_INRANGE, and shows that result as the
				// error.
				_intMaxOverFlag = CommonUtil.IsRegistMaxOver();
				if (_intMaxOverFlag != FaceMatchingConst.REG_MAX_CHK_INRANGE)
				{
					CommonUtil.ShowErrorDialog(new ErrResult(_intMaxOverFlag), this);
					return;
				}

				var personWindow = new UCRegistFaceImage();
				personWindow.SetCulture(base.LangType);
				personWindow.SetDayFormat(m_intDayType, m_intTimeType);
				personWindow.screenClass = UCRegistFaceImage.REGIST_CLASS.FILE_NEW;
				personWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				personWindow.Owner = this;
				// initializeWindow runs before ShowDialog. resOpe equal to 1 after the dialog
				// closes means a person was registered.
				personWindow.initializeWindow();
				personWindow.ShowDialog();
				if(personWindow.resOpe == 1)
				{
					if (CommonUtil.IsOverFMVer5_00())
					{
						//	アクティブページを再表示
						RegisteredImgCond  narrowDownCond = uc_ListNarrowingDown.GetNarrowDownCond();
						// Reloads the active page so the new person appears in the server-side
						// paged list.
						uCListReGisteredFace1.UCListRegisteredFace_LoadPerson(narrowDownCond, ucPageNavigator1.CurrentPage - 1);
					}
					else
					{
						var person = personWindow.personData;

						var pTestList = new List<PersonData>();
						if(uc_ListNarrowingDown.OrgListRegPersonItems != null)
						{
							pTestList = ((PersonData[])uc_ListNarrowingDown.OrgListRegPersonItems).ToList();
						}
						// The new person is put at index 0 of the narrowing control's full list
						// and then refiltered, so it shows first if it passes the filter.
						pTestList.Insert(0, person);

						uc_ListNarrowingDown.OrgListRegPersonItems = pTestList.ToArray();
						uCListReGisteredFace1.ListItems = uc_ListNarrowingDown.NarrowingDown_AddReg();

						var befList = new List<PersonData>(uCListReGisteredFace1.befList);
						// Adding the new person to the baseline too keeps ChangeList from seeing
						// it as a pending change.
						befList.Insert(0, person);
						uCListReGisteredFace1.befList = befList.ToArray();

						uCListReGisteredFace1.regFaces = personWindow.totalFaces;
						UpdateFaceCount();
					}
				}
			}
			catch(Exception trouble)
			{
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
				e.Handled = true;
			}
		}
		/// <summary>
		/// Applies the language to this window's base class and to the list control.
		/// </summary>
		public void SetCulture(int langType)
		{
			base.SetCulture(langType);
			this.uCListReGisteredFace1.SetCulture(langType);
			
		}
		/// <summary>
		/// Forwards the date/time format to the base class and both child controls, then redraws
		/// the narrowing control's list with the new format.
		/// </summary>
		public void SetDayFormat(int dayType, int timeType)
		{
			base.SetDayFormat(dayType, timeType);
			this.uCListReGisteredFace1.SetDayFormat(dayType, timeType);
			this.uc_ListNarrowingDown.SetDayFormat(dayType, timeType);
			this.uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
		}

		//登録者情報を取得が終わったら
		private void PersonDownLoaded(object sender, EventArgs e)
		{
			try
			{
				// Replaces timer1 with a 300 ms Background-priority one-shot timer, so the
				// hand-off to the narrowing control runs after the list control has finished its
				// pending UI work.
				this.timer1 = new System.Windows.Threading.DispatcherTimer(DispatcherPriority.Background);
				this.timer1.Interval = new TimeSpan(0, 0, 0, 0, 300);
				this.timer1.Tick += new EventHandler(PersonDownLoaded2);
				this.timer1.Start();
				// The count label and pager are refreshed right away; the narrowing hand-off waits
				// for the timer.
				UpdateFaceCount();

			}
			catch(Exception trouble)
			{
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
			}

		}
		private void PersonDownLoaded2(object sender, EventArgs e)
		{
			var timer = sender as DispatcherTimer;
			if (timer != null)
			{
				// Stopping the sender makes this tick one-shot.
				timer.Stop();
			}

			//絞込み条件画面に表示されているリストを保持リストに保持させ
			uc_ListNarrowingDown.OrgListRegPersonItems = uCListReGisteredFace1.ListItems;
			//絞込み条件画面の表示
			uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
		}
		
		/// <summary>
		/// Design-mode guard first, so the designer does not run the list hand-off or the count
		/// update.
		/// </summary>
		private void uCRegistFaceSelectList1_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				if (DesignerProperties.GetIsInDesignMode(this))		return;

				//絞込み条件画面に表示されているリストを保持リストに保持させ
				uc_ListNarrowingDown.OrgListRegPersonItems = uCListReGisteredFace1.ListItems;
				//絞込み条件画面の表示
				uc_ListNarrowingDown.SetListDateTimeFormat_RTPerson();
				//登録最大数表示
				UpdateFaceCount();
			}
			catch(Exception trouble)
			{
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
				e.Handled = true;
			}
		}
		/// <summary>
		/// Sets the label to "registered/max". Example: regFaces 12 and resCount "100" show
		/// "12/100".
		/// </summary>
		private void UpdateFaceCount()
		{
			//登録最大数表示
			try
			{
				if(this.uCListReGisteredFace1.regFaces != 0)
				{
					lbl_Count.Content = string.Format("{0}/{1}", this.uCListReGisteredFace1.regFaces.ToString(), resCount);
				}
				else
				{
					lbl_Count.Content = string.Format("{0}/{1}", 0.ToString(), resCount);
				}

				// ページャーを更新
				int TotalCount = uCListReGisteredFace1.TotalItemCount;
				// The page count is rounded up: 25 items at 10 per page gives 2 with remainder 5,
				// so 3 pages. The navigator keeps its current page while the total is updated.
				int TotalPage  = (TotalCount / uCListReGisteredFace1.ItemCountPerPage);
				if ((TotalCount % uCListReGisteredFace1.ItemCountPerPage) > 0)  // 余りあり
				{
					TotalPage++;
				}
				ucPageNavigator1.SetTotalPage(TotalPage, ucPageNavigator1.CurrentPage);
			}
			catch(Exception trouble)
			{
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
			}
		}

		private void uc_ListNarrowingDown_SearchClick(object sender, EventArgs e)
		{
			try
			{
				// Newer servers filter on the server: go back to the first page and reload with
				// the condition.
				if (CommonUtil.IsOverFMVer5_00())
				{
					//	1ページ目を表示
					ucPageNavigator1.SetCurrentPage(0);

					//	登録済人物画像絞込み条件
					RegisteredImgCond  narrowDownCond = uc_ListNarrowingDown.GetNarrowDownCond();
					uCListReGisteredFace1.UCListRegisteredFace_LoadPerson(narrowDownCond, 0);
				}
				else
				{
					//絞込み条件画面の保持しているデータ
					var orgItems = uc_ListNarrowingDown.OrgListRegPersonItems;

					//表示しているデータ
					var resItems = uCListReGisteredFace1.registerListview.ItemsSource as IEnumerable<PersonData>;
					var chgList = new List<PersonData>();

					//絞込み条件面の保持の登録者リストに現在画面に表示されている登録者リストの　OFFON状態を反映させる
					foreach(var org in orgItems)
					{
						foreach(var res in resItems)
						{
							if(res.rt_alarm_matching_info_id == org.rt_alarm_matching_info_id)
							{
								org.offSelected		= res.offSelected;
								org.onSelected		= res.onSelected;
								org.isSelected	= res.isSelected;
								break;
							}
						}
						chgList.Add(org);
					}

					//ちょっと｢利用できない種類｣がめんどくさいので　配列の中身だけを入れ替える
					uc_ListNarrowingDown.OrgListRegPersonItems = chgList.ToArray();


					uCListReGisteredFace1.ListItems = uc_ListNarrowingDown.NarrowingDown_RegPerson();
				}
				// Refiltering can clear the selection. The edit button is disabled then, because
				// editing needs a selected row.
				if(uCListReGisteredFace1.registerListview.SelectedItems.Count == 0)
				{
					button_Edit.IsEnabled = false;
				}
			}
			catch(Exception trouble)
			{
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
			}
		}

		/// <summary>
		/// Fills chgList with one RegImageCond per row, filtered out or not, marked for deletion or
		/// whose on/off choice differs from the uploaded baseline. A row can add to both counts, so
		/// chgList.Count can be less than their sum. Both counts are reset to 0 first.
		/// </summary>
		public void ChangeList(ArrayList chgList, ref int deleteChgCount, ref int matchingChgCount)
		{
			try
			{
				//FM Upload済みのPersonDataList
				var befList = uCListReGisteredFace1.befList;                   

				// The comparison set is the visible rows plus any rows from the narrowing
				// control's full list whose id is not already visible. Each id is therefore
				// compared once, even for rows hidden by the filter.
				var personDataList =  ((IEnumerable<PersonData>)uCListReGisteredFace1.registerListview.ItemsSource).ToList();
				//絞り込みで非表示となっている行も比較対象に含める
				if(uc_ListNarrowingDown.OrgListRegPersonItems != null)
				{
					personDataList.AddRange(uc_ListNarrowingDown.OrgListRegPersonItems.Where(org => !personDataList.Any(res => res.rt_alarm_matching_info_id == org.rt_alarm_matching_info_id)).ToList());
				}

																deleteChgCount = 0;
																matchingChgCount = 0;

																//現在表示している人物リストの中で削除または、状態が変更になっている人物に対し,Listにその情報を入れる。
						foreach(var rowData in personDataList)
						{
							// Each row is compared with the first baseline entry that has the same
							// id. Rows with no baseline entry are skipped.
							foreach(var data in befList)
							{
								if(data.rt_alarm_matching_info_id == rowData.rt_alarm_matching_info_id)
								{

									// A row counts as changed when it is marked for deletion, or
									// when its on/off choice disagrees with the baseline. Example:
									// baseline "0" with offSelected true and onSelected false
									// differs on both tests but adds 1 to matchingChgCount.
									if(rowData.isSelected ||
									   ((data.matchingStatus == "0") != rowData.onSelected)		||
									   ((data.matchingStatus == "1") != rowData.offSelected)
									   )
									{
										if(rowData.isSelected)
										{
											deleteChgCount += 1;
										}
										if(((data.matchingStatus == "0") != rowData.onSelected) ||
										   ((data.matchingStatus == "1") != rowData.offSelected)
										   )
										{
											matchingChgCount += 1;
										}
										//UIFrame--FaceManager　RegImageCond   登録済人物画像絞り込みリクエスト
										var regImageCond = new RegImageCond();
										regImageCond.rtAlearmMatchingInfoId	= rowData.rt_alarm_matching_info_id;	//!NEW
										regImageCond.firstName				= "";
										regImageCond.lastName				= "";	//!NEW
										regImageCond.age					= "";	//!NEW
										// The displayed sex text is mapped back to a code by
										// comparing it with the two resource strings. Any other
										// text becomes "-1".
										if(rowData.sex == PersonRegist.Properties.Resources.STR_01_046)				//!NEW
										{																			//!NEW
											regImageCond.sex= "0";													//!NEW
										}																			//!NEW
										else if(rowData.sex == PersonRegist.Properties.Resources.STR_01_047)		//!NEW
										{																			//!NEW
											regImageCond.sex= "1";													//!NEW
										}																			//!NEW
										else																		//!NEW
										{																			//!NEW
											regImageCond.sex= "-1";													//!NEW
										}																			//!NEW
										regImageCond.remarks				= "";	//!NEW
										regImageCond.sensitivity			= rowData.sensitivity;
										regImageCond.category				= "0";			//!NEW
										// The category display name is looked up in
										// CommonUtil.CategoryList and the first key with that
										// value is sent. It stays "0" when no value matches.
										foreach(KeyValuePair<int,string> kvp in CommonUtil.CategoryList)		//!NEW
										{																	//!NEW
											if(kvp.Value == rowData.category)								//!NEW
											{																//!NEW
												regImageCond.category = kvp.Key.ToString();					//!NEW
												break;														//!NEW
											}																//!NEW
										}																	//!NEW
										regImageCond.display_status			= rowData.display_status;
										// Rows marked for deletion are sent with "3", all others
										// with "1".
										if(rowData.isSelected)
										{
											regImageCond.registrationStatus	= "3";	//!NEW
										}
										else
										{
											regImageCond.registrationStatus	= "1";	//!NEW
										}
										if(rowData.onSelected)
										{
											regImageCond.matchingStatus				= "0";	//!NEW
										}
										else
										{
											regImageCond.matchingStatus				= "1";	//!NEW
										}
										regImageCond.matching_list_id		= regImageCond.rtAlearmMatchingInfoId;
										// display_status is normalized: "0" stays "0", and any
										// other value, null included, becomes "1".
										if(rowData.display_status == "0")
										{
											regImageCond.display_status = "0";
										}
										else
										{
											regImageCond.display_status = "1";
										}
										regImageCond.expire_date			= "";	//!NEW
										regImageCond.delete_type_flg		= "3";	//!NEW
										regImageCond.areagroup				= rowData.areagroup;
										regImageCond.registeredImgBinary	= null;	//使ってないと思うが、ぬるぽ例外をすり抜けるため
										chgList.Add(regImageCond);
									}
									break;
								}
							}
						}	
			}
			catch(Exception trouble)
			{
				// An exception ends the loop early. The caller then gets whatever chgList and the
				// counts held at that point.
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
			}
		}
		private void button_Edit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Does nothing when no row is selected.
				var data = (PersonData)uCListReGisteredFace1.registerListview.SelectedItem;
				if (data == null) return;

				var personWindow				= new UCRegistFaceImage();
				personWindow.SetCulture(base.LangType);
				personWindow.SetDayFormat(m_intDayType, m_intTimeType);
				personWindow.screenClass		= UCRegistFaceImage.REGIST_CLASS.FILE_ADD;
				// The dialog works on a new PersonData built from the selected row. The list row
				// is updated field by field below, only when the dialog ends with resOpe 1.
				var person						= new PersonData(data);
				personWindow.personData			= person;//選択してるデータ
				personWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				personWindow.Owner = this;

				personWindow.initializeWindow();//人物の画像情報の取得が完了するまで閉じない

				// initializeWindow sets resOpe to nonzero when loading the person's images fails.
				// The dialog is not shown, and an error result is displayed only for -1 with a
				// non-null eResult.
				if (personWindow.resOpe != 0)
				{
					if (personWindow.resOpe == -1)
					{
						if(personWindow.eResult != null)
						{
							CommonUtil.ShowErrorDialog(personWindow.eResult, this);
						}
					}
					return;		// エラー時はダイアログ表示せずに終了
				}

				personWindow.evaluation			= false;
				personWindow.uri				= person.faceImageUri;//画像情報取得完了時に、選択された画像をCreateBitmapで作った画像といれかえている

				personWindow.ShowDialog();
				if(personWindow.resOpe == 1)
				{
					var p = personWindow.personData;
					data.name				= p.name;
					data.age				= p.age;
					data.sex				= p.sex;
					data.remarks			= p.remarks;
					data.category			= p.category;
					data.area				= p.area;
					data.areaToolTip		= p.areaToolTip;
					data.areagroup			= p.areagroup;
					data.sensitivity		= p.sensitivity;	//!NEW
					double wkSensitivityDisp = 0;				//!NEW
					// The stored sensitivity is divided by 1000 for display with two decimals.
					// Example: "850" becomes 0.85 and displays "0.85".
					double wkSensi2 = double.Parse(p.sensitivity);//!NEW
					wkSensitivityDisp = wkSensi2 / 1000;//!NEW
					data.sensitivityDisp	= wkSensitivityDisp.ToString("F2");	//!NEW
					data.registDateTime		= p.registDateTime;
					data.faceImage			= p.faceImage;
					// The image value is fetched again from the broker by id rather than taken
					// from the dialog, and can be null.
					data.faceImageUri		= getFaceImageUri(p.rt_alarm_matching_info_id);
					data.expireDate			= p.expireDate;
					data.deleteType			= p.deleteType;
					uCListReGisteredFace1.registerListview.Items.Refresh();
					uCListReGisteredFace1.regFaces = personWindow.totalFaces;
					UpdateFaceCount();
				}
			}
			catch(Exception trouble)
			{
				PersonRegist.ExceptionAfterProc.AfterProc(trouble);
				e.Handled = true;
			}
		}

		private string getFaceImageUri(string id)
		{
			string wkResult =null;
			var jsonUtil = new JsonUtil();
			var postData = jsonUtil.CreateJsonForRegistDetail(id);
			InterfaceHeader header = new InterfaceHeader();
			var  broker= XmlConfig.GetBrokerNode();
			
			string result = jsonUtil.PostJson(CommonUtil.GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_DETAIL, broker.IpAddr, broker.Port), postData, header);
			// Returns null when the detail request does not report OK.
			if (FaceMatchingConst.RES_OK != header.XStatus[0])	return wkResult;

			dynamic faces = jsonUtil.JsonToDynamicData(result);
			int imageId;
			// Keeps the entry with the smallest img_id below 1000. Example: ids 3, 1, 2 return the
			// binary of id 1. When every id is 1000 or more, the result is null.
			int ll = 1000;
			foreach (dynamic face in faces.sect_result)
			{
				imageId = int.Parse(face.img_id);
				if( ll > imageId)
				{
				ll = imageId;
				wkResult = face.registered_img_binary;
				}
			}
			return wkResult;
		}

		private void uCListReGisteredFace1_SelectionChangeEvent(object sender, SelectionChangedEventArgs e)
		{
			// Enabled on any selection change, including one that leaves nothing selected;
			// button_Edit_Click returns early in that case.
			button_Edit.IsEnabled = true;
		}
		private void ucDateTimeContainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//一時フォルダー削除処理
			CommonUtil.DeleteTempJpegFolder();
		}
		private void listWindowClosed(object sender, EventArgs e)
		{
		}

		private void ucPageNavigator1_CurrentPageChanged(object sender, PageNavigatorChangePageEventArgs e)
		{
			var panel = sender as UCPageNavigator;
			// Only reacts while the navigator is visible, which is only on newer servers, and only
			// for pages above 0. The new page number minus one is passed to the load.
			if (panel != null && panel.IsVisible)
			{
				if(e.NewCurrentPage > 0){
					//	登録済人物画像絞込み条件
					RegisteredImgCond  narrowDownCond = uc_ListNarrowingDown.GetNarrowDownCond();
					uCListReGisteredFace1.UCListRegisteredFace_LoadPerson(narrowDownCond, e.NewCurrentPage - 1);
				}
			}
		}
	}
}
