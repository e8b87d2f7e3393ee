/*
 * Builds and runs the alarm-log search part of the report-condition form. SetTable fills the
 * name-to-id lookup tables, and InitReportTypePlaceContent fills the type combo and the checked
 * lists from them and from ReportTypeManager, so SetTable has to run first. SetAlarmLog turns the
 * checked items, weekday boxes and date pickers into id filters for GetAlarmLogForReporting, while
 * SetAllAlarmLog fetches every log. Both pass their results through SetReportListInfo, which
 * rewrites some equipment ids and then hands off by _dispReportType. The form's show, close,
 * clear, search and show-all handlers log the event and call into these methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.FromMain
{
	/// <summary>
	/// レポート集計条件画面フォームクラス
	/// </summary>
	public partial class ReportEntryForm : Form
	{
		#region 種別、場所、録画内容の情報処理メソッド

		/// <summary>種別、場所、録画内容の情報初期化処理</summary>
		private void InitReportTypePlaceContent()
		{
			// Leaves the type combo, the place list and the content, country, age, group and
			// result lists filled, with every item checked. When _dispReportType is 1 they come
			// from the selected report type; for any other value they come from the camera list
			// and the type-independent lists.
			Collection<string> contentCollection = null;
			Collection<string> countryCollection = null;
			Collection<string> ageCollection = null;
			Collection<string> groupCollection = null;
			Collection<string> resultCollection = null;

			// Only the value 1 shows the type combo; 0 or any other value takes the else branch.
			if (_dispReportType == 1)
			{
				cbxType.Items.Clear();
				// max starts at 0, so ids below 0 never reach the combo. An empty table still runs
				// the loop below once and adds nothing.
				int max = 0;
				foreach (int value in _typeTable.Values)
				{
					if (max < value)
					{
						max = value;
					}
				}

				// Adds the type names in ascending id order, whatever order the table enumerates
				// in. For ids {"B":2, "A":0, "C":1} the combo shows A, C, B; names that share an
				// id are all added at that position.
				for (int j = 0; j <= max; j++)
				{
					foreach (DictionaryEntry de in _typeTable)
					{
						if (j == (int)de.Value)
						{
							cbxType.Items.Add((string)de.Key);
						}
					}
				}

				// With no types there is no selection, so SelectedItem stays null for the lookups
				// that follow.
				if (1 <= cbxType.Items.Count)
				{
					cbxType.DropDownWidth = AdjustDropDownWidth(cbxType.Items, cbxType.Font);
					cbxType.SelectedIndex = 0;
				}

				// コントロールの追加
				Dictionary<string, Collection<int>> dic = ReportTypeManager.Instance.GetReportPlaceList((string)cbxType.SelectedItem);
				// Places are the keys of the dictionary for the selected type; the order of
				// CheckedIndices in this list is what SetAlarmLog later passes to GetIdList.
				clbPlace.Items.Clear();
				foreach (string name in dic.Keys)
				{
					clbPlace.Items.Add(name, CheckState.Checked);
				}

				// Each list is looked up again with the same selected type, so changing cbxType
				// later does not refresh these lists by itself.
				contentCollection = ReportTypeManager.Instance.GetReportContentList((string)cbxType.SelectedItem);
				countryCollection = ReportTypeManager.Instance.GetReportCountryList((string)cbxType.SelectedItem);
				ageCollection = ReportTypeManager.Instance.GetReportAgeList((string)cbxType.SelectedItem);
				groupCollection = ReportTypeManager.Instance.GetReportGroupList((string)cbxType.SelectedItem);
				resultCollection = ReportTypeManager.Instance.GetReportResultList((string)cbxType.SelectedItem);
			}
			else
			{
				// 種別非表示
				lblType.Enabled = false;
				lblType.Visible = false;
				cbxType.Enabled = false;
				cbxType.Visible = false;

				// Without the type combo, places are camera names. The list stays empty if the
				// permission query fails, its status is not Normal, or GetCameraList returns
				// non-zero.
				clbPlace.Items.Clear();
				CommandInfo comInfo;
				if (PermissionController.Instance.QueryCommand(COMMAND_TYPE_CAMERAINFO, null, out comInfo))
				{
					if (comInfo.CommandStatus == CommandStatus.Normal)
					{
						// アクセス制御OKの場合
						Collection<CameraModel> camList = new Collection<CameraModel>();
						// A return value of 0 is treated as success, here and for the log queries
						// below.
						if (ASDBRemoteObjectManager.Instance.ASDB.GetCameraList(ref camList) == 0)
						{
							foreach (CameraModel camModel in camList)
							{
								clbPlace.Items.Add(camModel.CameraName, CheckState.Checked);
							}
						}
					}
				}

				contentCollection = ReportTypeManager.Instance.GetReportContentList();
				countryCollection = ReportTypeManager.Instance.GetReportCountryList();
				ageCollection = ReportTypeManager.Instance.GetReportAgeList();
				groupCollection = ReportTypeManager.Instance.GetReportGroupList();
				resultCollection = ReportTypeManager.Instance.GetReportResultList();
			}

			// The five lists are emptied before refilling, so calling this method again does not
			// duplicate items.
			clbLogContents.Items.Clear();
			clbCountry.Items.Clear();
			clbAge.Items.Clear();
			clbGroup.Items.Clear();
			clbResult.Items.Clear();

			for (int i = 0; i < contentCollection.Count; i++)
			{
				clbLogContents.Items.Add(contentCollection[i], CheckState.Checked);
			}

			for (int i = 0; i < countryCollection.Count; i++)
			{
				clbCountry.Items.Add(countryCollection[i], CheckState.Checked);
			}

			for (int i = 0; i < ageCollection.Count; i++)
			{
				clbAge.Items.Add(ageCollection[i], CheckState.Checked);
			}

			for (int i = 0; i < groupCollection.Count; i++)
			{
				clbGroup.Items.Add(groupCollection[i], CheckState.Checked);
			}

			for (int i = 0; i < resultCollection.Count; i++)
			{
				clbResult.Items.Add(resultCollection[i], CheckState.Checked);
			}
		}

		/// <summary>
		/// 検索範囲の設定処理
		/// </summary>
		private void SetDefaultDisplaySearchTime()
		{
			// 取得範囲の指定がなければ、システム日付で取得する(0001/01/01ではうまく検索できないため)
			if (DateTime.Now >= DateTime.Parse(FROM_DATETIME_RANGE, CultureInfo.InvariantCulture) &&
				DateTime.Now <= DateTime.Parse(TO_DATETIME_RANGE, CultureInfo.InvariantCulture))
			{
				// Both pickers get the same day, so the default search covers one day only.
				dtpSearchFromDate.Value = DateTime.Now;
				dtpSearchToDate.Value = DateTime.Now;
			}
			else
			{
				// Used when the clock falls outside the allowed picker range.
				dtpSearchFromDate.Value = new DateTime(2005, 1, 1, 0, 0, 0);
				dtpSearchToDate.Value = new DateTime(2005, 1, 1, 0, 0, 0);
			}
		}

		/// <summary>
		/// テーブルの設定処理
		/// </summary>
		private void SetTable()
		{
			// 曜日テーブルの処理。
			_weekdayTable.Add(SPACE, 0); // 「全て」オール０のビットが入る。
			// Weekday names map to 1 through 7, with the blank entry at 0. Add rejects an existing
			// key, so this method can run only once per form; a second call throws on SPACE.
			_weekdayTable.Add(MainAPResource.REP_ETC_SUNDAY, 1);
			_weekdayTable.Add(MainAPResource.REP_ETC_MONDAY, 2);
			_weekdayTable.Add(MainAPResource.REP_ETC_TUESDAY, 3);
			_weekdayTable.Add(MainAPResource.REP_ETC_WEDNESDAY, 4);
			_weekdayTable.Add(MainAPResource.REP_ETC_THURSDAY, 5);
			_weekdayTable.Add(MainAPResource.REP_ETC_FRIDAY, 6);
			_weekdayTable.Add(MainAPResource.REP_ETC_SATURDAY, 7);

			// 種別
			List<IdInfo> idInfoList = null;
			// Types are stored name to Id only, without a reverse table.
			// InitReportTypePlaceContent orders the combo by these ids, and SetAlarmLog reads the
			// selected type's id for the content filter.
			idInfoList = ReportTypeManager.Instance.AlarmTypeList;
			for (int i = 0; i < idInfoList.Count; i++)
			{
				_typeTable.Add(idInfoList[i].Name, idInfoList[i].Id);
			}

			// 画面表示項目 Start
			// 録画内容
			_contentsTable.Add(SPACE, 0); // 「全て」オール０のビットが入る。
			// Each category below gets a forward table that SetAlarmLog uses to turn checked names
			// into ids, and a reverse table from id back to name. A name repeated in a list, or
			// equal to SPACE, makes Add throw.
			idInfoList = ReportTypeManager.Instance.AlarmContentList;
			for (int i = 0; i < idInfoList.Count; i++)
			{
				_contentsTable.Add(idInfoList[i].Name, idInfoList[i].Id);
				_contentsRevTable.Add(idInfoList[i].Id, idInfoList[i].Name);
			}

			// 性別
			_sexTable.Add(SPACE, 0); // 「全て」オール０のビットが入る。
			idInfoList = ReportTypeManager.Instance.SexList;
			for (int i = 0; i < idInfoList.Count; i++)
			{
				_sexTable.Add(idInfoList[i].Name, idInfoList[i].Id);
				_sexRevTable.Add(idInfoList[i].Id, idInfoList[i].Name);
			}

			// 年齢層
			_ageTable.Add(SPACE, 0); // 「全て」オール０のビットが入る。
			idInfoList = ReportTypeManager.Instance.AgeList;
			for (int i = 0; i < idInfoList.Count; i++)
			{
				_ageTable.Add(idInfoList[i].Name, idInfoList[i].Id);
				_ageRevTable.Add(idInfoList[i].Id, idInfoList[i].Name);
			}

			// グループ
			_groupTable.Add(SPACE, 0); // 「全て」オール０のビットが入る。
			idInfoList = ReportTypeManager.Instance.GroupList;
			for (int i = 0; i < idInfoList.Count; i++)
			{
				_groupTable.Add(idInfoList[i].Name, idInfoList[i].Id);
				_groupRevTable.Add(idInfoList[i].Id, idInfoList[i].Name);
			}

			// 国
			_countryTable.Add(SPACE, 0); // 「全て」オール０のビットが入る。
			idInfoList = ReportTypeManager.Instance.CountryList;
			for (int i = 0; i < idInfoList.Count; i++)
			{
				_countryTable.Add(idInfoList[i].Name, idInfoList[i].Id);
				_countryRevTable.Add(idInfoList[i].Id, idInfoList[i].Name);
			}

			// 結果
			_resultTable.Add(SPACE, 0); // 「全て」オール０のビットが入る。
			idInfoList = ReportTypeManager.Instance.ResultList;
			for (int i = 0; i < idInfoList.Count; i++)
			{
				_resultTable.Add(idInfoList[i].Name, idInfoList[i].Id);
				_resultRevTable.Add(idInfoList[i].Id, idInfoList[i].Name);
			}
		}

		#endregion

		#region 映像領域に関する処理

		/// <summary>
		/// 映像領域の設定処理
		/// </summary>
		private void SetImageArea()
		{
			// 現在のモニター状態（モニター or 再生）を設定
			uiaImageArea.AreaMode = ImageAreaUC2.AreaModeType.Monitor;

			// 映像表示モード設定
			uiaImageArea.ImageDisplayMethod = (int)RegistryAssistant.Instance.ImageDisplayMethod;

			// 滑らか再生指定
			uiaImageArea.SmoothFastPlayModeReg = RegistryAssistant.Instance.SmoothFastPlay;

			// 魚眼補正デコードモード
			uiaImageArea.FishEyeDecodeMode = RegistryAssistant.Instance.FishEyeDecodeMode;

			// ライブモニターのアプリケーションタイプの指定
			uiaImageArea.Monitor = AsLogicMain.AppType.Ope;

			// シーケンス OFF
			uiaImageArea.Sequence = false;

			// 音量 ０
			uiaImageArea.Volume = 0;

			// 音声ミュート状態 ON
			uiaImageArea.Mute = 1;

			// 時刻表示形式
			uiaImageArea.DateFormat = RegistryAssistant.Instance.DateFormat;

			// 時刻表記
			uiaImageArea.TimeNotation = RegistryAssistant.Instance.TimeNotation;

			// AsDataControl
			if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AsDataControl))
			{
				// 行動線解析枠表示チェック　OFF
				uiaImageArea.AvmdFrameValid = 0;
				// 行動線描画チェック　OFF
				uiaImageArea.TraceLineValid = 0;
				// 行動線解析エリアNo （0 ~ 3）
				uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");
				// Without the AsDataControl option, frame and trace display are forced off and the
				// colour, size, time and shape settings below are skipped. On the full path
				// TraceLineTime is the constant divided by 1000 with integer division, so 2500
				// becomes 2.
				return;
			}

			// 行動線解析枠表示チェック
			uiaImageArea.AvmdFrameValid = RegistryAssistant.Instance.OpeData.OpeFrameDisplay;

			// 行動線描画チェック
			uiaImageArea.TraceLineValid = RegistryAssistant.Instance.OpeData.OpeTraceDisplay;

			// 行動線解析エリアNo （0 ~ 3）
			uiaImageArea.AvmdAreaMode = ConstantManager.Instance.GetAsInt("Operation_AvmdAreaMode");

			// 行動線解析枠表示色（動体検知前）
			uiaImageArea.AvmdFrameColorBefore = ConstantManager.Instance.GetAsInt("AvmdFrameColorBefore");

			// 行動線解析枠表示色（動体検知後）
			uiaImageArea.AvmdFrameColorAfter = ConstantManager.Instance.GetAsInt("AvmdFrameColorAfter");

			// 行動線解析枠表示サイズ
			uiaImageArea.AvmdFrameSize = ConstantManager.Instance.GetAsInt("AvmdFrameSize");

			// 行動線描画色
			uiaImageArea.AvmdTraceLineColor = ConstantManager.Instance.GetAsInt("AvmdTraceLineColor");

			// 行動線描画時間
			uiaImageArea.TraceLineTime = ConstantManager.Instance.GetAsInt("AvmdTraceLineTime") / 1000;

			// 行動線描画サイズ
			uiaImageArea.AvmdTraceLineSize = ConstantManager.Instance.GetAsInt("AvmdTraceLineSize");

			// Maps category and id to a single code 0 to 3. Category 1 with id 1 gives 0 and
			// category 1 with any other id gives 1; any category other than 1 gives 2 for id 1 and
			// 3 otherwise.
			if (ConstantManager.Instance.GetAsInt("AvmdFrameCategory") == 1)
			{
				// 行動線解析枠形状カテゴリ 1:公式 IDが 1 の場合
				if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
				{
					// 行動線解析枠形状カテゴリ・ID 公式・ID1
					uiaImageArea.AvmdFrameConfigIdCategory = 0;
				}
				else
				{
					// 行動線解析枠形状カテゴリ・ID 公式・ID2
					uiaImageArea.AvmdFrameConfigIdCategory = 1;
				}
			}
			else
			{
				// 行動線解析枠形状カテゴリ 2:非公式  IDが 1 の場合
				if (ConstantManager.Instance.GetAsInt("AvmdFrameId") == 1)
				{
					// 行動線解析枠形状カテゴリ・ID 非公式・ID1
					uiaImageArea.AvmdFrameConfigIdCategory = 2;
				}
				else
				{
					// 行動線解析枠形状カテゴリ・ID 非公式・ID2
					uiaImageArea.AvmdFrameConfigIdCategory = 3;
				}
			}
		}

		#endregion

		#region レポート集計条件入力 の 日付欄に関する処理

		/// <summary>
		/// 日付欄についての初期設定
		/// </summary>
		private void SetMarkAtDateTime()
		{
			// Both pickers always get the same custom format, chosen from the registry date
			// format.
			switch (RegistryAssistant.Instance.DateFormat)
			{
				case AsDateFormat.Japan:
					this.dtpSearchFromDate.CustomFormat = "yyyy/MM/dd";
					this.dtpSearchToDate.CustomFormat = "yyyy/MM/dd";
					break;
				case AsDateFormat.WesternHoliday:
					this.dtpSearchFromDate.CustomFormat = "MM/dd/yyyy";
					this.dtpSearchToDate.CustomFormat = "MM/dd/yyyy";
					break;
				case AsDateFormat.Kr:
					this.dtpSearchFromDate.CustomFormat = "dd/MM/yyyy";
					this.dtpSearchToDate.CustomFormat = "dd/MM/yyyy";
					break;
				case AsDateFormat.EuropeanHoliday:
					this.dtpSearchFromDate.CustomFormat = "dd/MMM/yyyy";
					this.dtpSearchToDate.CustomFormat = "dd/MMM/yyyy";
					break;
				case AsDateFormat.WesternHolidayAbb:
					this.dtpSearchFromDate.CustomFormat = "MMM/dd/yyyy";
					this.dtpSearchToDate.CustomFormat = "MMM/dd/yyyy";
					break;
				// Any other date format leaves the pickers' current CustomFormat unchanged.
				default:
					return;
			}
		}

		#endregion

		#region アラームログの検索結果一覧に関する処理

		/// <summary>
		/// フォームを表示する直前に実する処理
		/// </summary>
		private void ReportEntryForm_Shown(object sender, EventArgs e)
		{
			// The first display runs the unfiltered fetch, so the list is filled before the user
			// enters any condition.
			try
			{
				// 初期表示
				// 全件
				SetAllAlarmLog();
			}
			catch (Exception err)
			{
				APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "ReportEntryForm_Shown ex=" + err.Message);
				throw;
			}
		}

		/// <summary>
		/// 「Ｘ 終了」イメージのマウスをクリックされた時に実行する処理
		/// </summary>
		private void picReportEntryExit_MouseClick(object sender, MouseEventArgs e)
		{
			// Written before the button check, so right clicks are logged too even though they do
			// nothing.
			APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "picReportEntryExit_MouseClick()");
			try
			{
				// 左クリック時のみ有効にする。
				if ((e == null) || (e.Button == MouseButtons.Left))
				{
					// A null event argument counts as a left click, so the handler can also be
					// called from code with null.
					Cursor = Cursors.WaitCursor;

					Close();
				}
			}
			catch (Exception err)
			{
				APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "picReportEntryExit_MouseClick ex=" + err.Message);
				throw;
			}
			finally
			{
				// Runs even when Close throws, so the wait cursor never stays on.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// このフォームを閉じようとしている時に実行する処理
		/// </summary>
		private void ReportEntryForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "ReportEntryForm_FormClosing()");
		}

		/// <summary>
		/// このフォームを閉じた直後に実行する処理
		/// </summary>
		private void ReportEntryForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The image area is stopped before the owner is notified, so its players are released
			// even if the owner's handler throws.
			APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "ReportEntryForm_FormClosed()");
			
			// デストラクタ内では、オブジェクトが利用中か解らないので
			// フォームクローズ時の処理を明記するよう修正されました。
			uiaImageArea.StopAllArea();		// PlayerCreator解放に伴う修正
			// Playerを捕まえて居る所を殺す。

			// 当フォームを開いたフォームを入れることで処理を行う
			if (FormClosedBefore != null)
			{
				// The owner's callback runs last, after this form's own cleanup.
				FormClosedBefore(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// 「クリア」ボタン ＯＮの時に実行する処理
		/// </summary>
		private void picReportEntryInputItemClear_MouseClick(object sender, MouseEventArgs e)
		{
			// 左クリック時のみ有効にする。
			if ((e == null) || ((e.Button) == MouseButtons.Left))
			{
				// Resets the dates to the default and unchecks every weekday box and list item;
				// the type combo keeps its selection.
				APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "picReportEntryInputItemClear_MouseClick()");

				// 検索範囲の設定処理
				SetDefaultDisplaySearchTime();

				// 曜日のコントロールの表示を変更し
				chkSun.Checked = false;
				// With every box cleared, a search right after Clear returns early from the
				// weekday check and leaves the list empty.
				chkMon.Checked = false;
				chkTues.Checked = false;
				chkWednes.Checked = false;
				chkThurs.Checked = false;
				chkFri.Checked = false;
				chkSatur.Checked = false;

				// 画面の場所、国、録画内容、年齢、グループ、結果コントロールの表示を変更し
				for (int i = 0; i < clbPlace.Items.Count; i++)
				{
					clbPlace.SetItemChecked(i, false);
				}

				for (int i = 0; i < clbCountry.Items.Count; i++)
				{
					clbCountry.SetItemChecked(i, false);
				}

				for (int i = 0; i < clbLogContents.Items.Count; i++)
				{
					clbLogContents.SetItemChecked(i, false);
				}

				for (int i = 0; i < clbAge.Items.Count; i++)
				{
					clbAge.SetItemChecked(i, false);
				}

				for (int i = 0; i < clbGroup.Items.Count; i++)
				{
					clbGroup.SetItemChecked(i, false);
				}

				for (int i = 0; i < clbResult.Items.Count; i++)
				{
					clbResult.SetItemChecked(i, false);
				}
			}
		}

		/// <summary>
		/// 「検索」ボタン ＯＮの時に実行する処理
		/// </summary>
		private void picReportEntrySearch_MouseClick(object sender, MouseEventArgs e)
		{
			// Logged on every click, before the button check.
			APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "picReportEntrySearch_MouseClick()");

			// 左クリック時のみ有効にする。
			if ((e == null) || ((e.Button) == MouseButtons.Left))
			{
				try
				{
					// 検索時の条件入力、検索処理
					SetAlarmLog();

					// The operation log is written only if SetAlarmLog did not throw, including
					// when it returned early with no results.
					OperationLogWriterLap("OPE_LOG_SEARCH_ALARMLOG", false, false, false);
				}
				catch (Exception err)
				{
					APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "picReportEntrySearch_MouseClick ex=" + err.Message);
					throw;
				}
			}
		}

		/// <summary>検索時の条件入力、検索処理</summary>
		private void SetAlarmLog()
		{
			// Each filter is built in turn and any empty choice returns early. The list is cleared
			// before the first return, so an early return always leaves it empty, and the finally
			// block still restores the display.
			int weekdayInt = 0;
			Collection<int> iContentCollection = new Collection<int>();
			Collection<int> icCountryCollection = new Collection<int>();
			Collection<int> iAgeCollection = new Collection<int>();
			Collection<int> iGroupCollection = new Collection<int>();
			Collection<int> iResultCollection = new Collection<int>();

			this.Cursor = Cursors.WaitCursor;

			// 検索中表示
			lvwReportList.Visible = false;
			lblSearching.Visible = true;
			// Refresh paints the "searching" label before the blocking database call.
			this.Refresh();

			try
			{

				lvwReportList.Items.Clear();

				// 検索範囲の設定処理
				DateTime fromDateTime = new DateTime(dtpSearchFromDate.Value.Year, dtpSearchFromDate.Value.Month, dtpSearchFromDate.Value.Day, 0, 0, 0);
				DateTime toDateTime = new DateTime(dtpSearchToDate.Value.Year, dtpSearchToDate.Value.Month, dtpSearchToDate.Value.Day, 0, 0, 0);

				// Both ends are truncated to midnight first, so only calendar days are compared.
				if (fromDateTime > toDateTime)
				{
					return;
				}

				// 曜日
				// 何かしらの値を返す。
				if (chkSun.Checked)
				{
					// Weekdays become a bitmask: Sunday 1, Monday 2, Tuesday 4, Wednesday 8,
					// Thursday 16, then the Friday and Saturday constants. Sunday, Monday and
					// Tuesday give 1+2+4=7.
					weekdayInt += 1;
				}
				if (chkMon.Checked)
				{
					weekdayInt += 2;
				}
				if (chkTues.Checked)
				{
					weekdayInt += 4;
				}
				if (chkWednes.Checked)
				{
					weekdayInt += 8;
				}
				if (chkThurs.Checked)
				{
					weekdayInt += 16;
				}
				if (chkFri.Checked)
				{
					weekdayInt += CONDITION_FRIDAY;
				}
				if (chkSatur.Checked)
				{
					weekdayInt += CONDITION_SATURDAY;
				}
				// No weekday checked means nothing can match, so no query is sent.
				if (weekdayInt == 0)
				{
					return;
				}
				// A total of 127 is sent as 0, the value the weekday table gives its "all" entry.
				if (weekdayInt == 127)
				{
					weekdayInt = 0;
				}

				// レポート類別情報取得
				Collection<string> clist = new Collection<string>();
				// Only one of these two place filters is filled; the other goes to the query
				// empty.
				Dictionary<int, Collection<int>> typePlaceList = new Dictionary<int,Collection<int>>();

				// 場所
				if (_dispReportType == 0)
				{
					// 固定表示&カメラの場所を使用
					if (clbPlace.CheckedItems.Count < clbPlace.Items.Count)
					{
						// Place names are sent only when some places are left unchecked; with all
						// of them checked, clist stays empty.
						foreach (string pName in clbPlace.CheckedItems)
						{
							clist.Add(pName);
						}

						// Some places exist but none is checked, so there is nothing to search.
						if (clist.Count == 0)
						{
							return;
						}
					}
				}
				else
				{
					// マスタの集計種類項目テーブルを使用
					Collection<int> indices = new Collection<int>();
					// In type mode the checked positions, not the names, are passed to GetIdList
					// together with the selected type.
					foreach (int index in clbPlace.CheckedIndices)
					{
						indices.Add(index);
					}

					typePlaceList = ReportTypeManager.Instance.GetIdList((string)cbxType.SelectedItem, indices);
					// An empty id map means the checked places resolved to nothing, so no query is
					// sent.
					if (typePlaceList.Count == 0)
					{
						return;
					}
				}

				// 国、年齢、グループ、結果
				if (clbCountry.CheckedItems.Count == 0 || clbAge.CheckedItems.Count == 0 || clbGroup.CheckedItems.Count == 0 || clbLogContents.CheckedItems.Count == 0 || clbResult.CheckedItems.Count == 0)
				{
					// Each of these five lists needs at least one check. This also keeps
					// CheckedIndices[0] below in range.
					return;
				}

				// Names not found in the table are skipped without error, so a checked name can
				// add no id.
				foreach (string cName in clbCountry.CheckedItems)
				{
					if (_countryTable.ContainsKey(cName))
					{
						icCountryCollection.Add((int)_countryTable[cName]);
					}
				}

				// 「全て」にチェックされている場合「全て」分を追加します。
				if (clbCountry.CheckedIndices[0] == 0)
				{
					// When the first item of the country list is checked, 0 is added as well; only
					// the country list does this.
					icCountryCollection.Add(0);
				}

				foreach (string aName in clbAge.CheckedItems)
				{
					if (_ageTable.ContainsKey(aName))
					{
						iAgeCollection.Add((int)_ageTable[aName]);
					}
				}

				foreach (string gName in clbGroup.CheckedItems)
				{
					if (_groupTable.ContainsKey(gName))
					{
						iGroupCollection.Add((int)_groupTable[gName]);
					}
				}

				foreach (string rName in clbResult.CheckedItems)
				{
					if (_resultTable.ContainsKey(rName))
					{
						iResultCollection.Add((int)_resultTable[rName]);
					}
				}

				//録画内容
				foreach (string contentName in clbLogContents.CheckedItems)
				{
					if (_contentsTable.ContainsKey(contentName))
					{
						// In type mode the type id goes into the high bits: content 3 with type 2
						// gives 3 + (2 << 24) = 33554435.
						if (_dispReportType == 0)
						{
							// 固定表示&カメラの場所を使用
							iContentCollection.Add((int)_contentsTable[contentName]);
						}
						else
						{
							// マスタの集計種類項目テーブルを使用
							iContentCollection.Add((int)_contentsTable[contentName] + ((int)_typeTable[cbxType.SelectedItem] << 24));
						}
					}
				}

				// 取得
				CommandInfo comInfo;
				// If the permission query fails or its status is not Normal, the list stays empty
				// and no error is raised.
				if (PermissionController.Instance.QueryCommand(COMMAND_TYPE_ALARMLOG, null, out comInfo))
				{
					// アクセス制御OKの場合
					if (comInfo.CommandStatus == CommandStatus.Normal)
					{
						Collection<LogInfoModel> logInfos = new Collection<LogInfoModel>();
						// The false flag and every filter built above go to the database; on a
						// non-zero return the list stays empty.
						if (ASDBRemoteObjectManager.Instance.ASDB.GetAlarmLogForReporting(false, fromDateTime, toDateTime, weekdayInt, clist, iContentCollection, icCountryCollection, iAgeCollection, iGroupCollection, iResultCollection, typePlaceList, ref logInfos) == 0)
						{
							SetReportListInfo(logInfos, false);
						}
					}
				}
			}
			catch
			{
				// Rethrows unchanged, so the finally block's cleanup is the only extra step on
				// failure.
				throw;
			}
			finally
			{
				// 検索完了
				lvwReportList.Visible = true;
				// Runs on every exit, including the early returns above, so the list is never left
				// hidden.
				lblSearching.Visible = false;

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 「全件」ボタン ＯＮの時に実行する処理 
		/// </summary>
		private void picReportEntryDispAll_MouseClick(object sender, MouseEventArgs e)
		{
			// Logged before the button check, as in the other click handlers.
			APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "picReportEntryDispAll_MouseClick()");

			// 左クリック時のみ有効にする。
			if ((e == null) || ((e.Button) == MouseButtons.Left))
			{
				try
				{
					SetAllAlarmLog();

					// Logged only after SetAllAlarmLog completes without throwing.
					OperationLogWriterLap("OPE_LOG_SEARCH_ALL_ALARMLOG", false, false, false);
				}
				catch (Exception err)
				{
					APLog.Print("ReportEntryForm", APLog.LogLevel.Critical, "picReportEntryDispAll_MouseClick ex=" + err.Message);
					throw;
				}
			}
		}

		/// <summary>
		/// アラームログ全件取得処理
		/// </summary>
		private void SetAllAlarmLog()
		{
			// Uses the same hide, show label and refresh sequence as SetAlarmLog, with no filters.
			this.Cursor = Cursors.WaitCursor;

			// 検索中表示
			lvwReportList.Visible = false;
			lblSearching.Visible = true;
			this.Refresh();

			try
			{

				// 取得
				CommandInfo comInfo;
				if (PermissionController.Instance.QueryCommand(COMMAND_TYPE_ALARMLOG, null, out comInfo))
				{
					// アクセス制御OKの場合
					if (comInfo.CommandStatus == CommandStatus.Normal)
					{
						Collection<LogInfoModel> logInfos = new Collection<LogInfoModel>();
						// The list is cleared only after permission succeeds, so a denied query
						// leaves the previous results on screen.
						lvwReportList.Items.Clear();
						// A true flag tells SetReportListInfo these are the unfiltered results.
						if (ASDBRemoteObjectManager.Instance.ASDB.GetAlarmLog2(false, ref logInfos) == 0)
						{
							SetReportListInfo(logInfos, true);
						}
					}
				}
			}
			catch
			{
				throw;
			}
			finally
			{
				// 検索完了
				lvwReportList.Visible = true;
				lblSearching.Visible = false;

				this.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 取得した集計データを一覧に表示する処理
		/// </summary>
		/// <param name="alarmLogInfoModels">集計結果情報</param>
		/// <param name="allDispFlag">全件</param>
		private void SetReportListInfo(Collection<LogInfoModel> alarmLogInfoModels, bool allDispFlag)
		{
			// Changes the EquipmentId of the caller's models in place, so the models passed in
			// keep the rewritten ids after this call.
			foreach (LogInfoModel item in alarmLogInfoModels)
			{
				int id = item.EquipmentId;

				//FMサーバを使用時はポート番号を差し替え (Ctrl_id(16bit),CameraVideoIn(0xff))→EquipmentID(16bit,バイナリ連結) ※ Ctrl_idに0x8000が含まれるとき
				if (FMServerDataManager.Instance.CheckFMServerID(id))
				{
					// The replacement id comes from the item's CameraId, not from its original
					// EquipmentId.
					id = FMServerDataManager.Instance.GetEquipmentID(item.CameraId);
					item.EquipmentId = id;
				}
			}

			// A value of 0 takes the camera-place layout; any other value, not only 1, takes the
			// type-table layout and receives allDispFlag.
			if (_dispReportType == 0)
			{
				SetReportListInfoReportTypeZero(alarmLogInfoModels);
			}
			else
			{
				SetReportListInfoReportTypeOne(alarmLogInfoModels, allDispFlag);
			}
		}

		#endregion
	}
}
