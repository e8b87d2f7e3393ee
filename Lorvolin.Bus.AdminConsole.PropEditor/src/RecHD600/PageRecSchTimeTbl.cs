/*
 * Shows a weekly recording schedule as nine rows (Monday to Sunday, Daily and external recording),
 * each with up to six coloured bars placed along a 24-hour strip, and lets the user edit one row
 * at a time through a dialog. The constructor builds three lookup arrays that share one row order:
 * the day buttons, the four program links and a 9-by-6 grid of bar panels. Load reads the day,
 * program and period counts from the property store, then WriteTimTbl draws each row from the
 * stored start and end times and program numbers. A day button opens SchTimeTblForm, writes back
 * only the changed period fields, calls AdjustSpDaySetting and redraws just that row. A program
 * link opens a program list form for that program number.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
	/// <summary>
	/// タイムテーブル(プロパティ)形式設定
	/// </summary>
	public class PageRecSchTimeTbl : CommonPageSetup
	{
		#region 列挙型
		/// <summary>文言ID</summary>
		protected enum WordIds
		{
			/// <summary>
			/// Dummy is 0 and gets no caption; the constructor passes only the day, Daily and Ext
			/// values to GetWord.
			/// </summary>
			Dummy = 0,		// 未定義文言

			/// <summary>月</summary>
			Mon = 2241001,
			/// <summary>火</summary>
			Tue = 2241002,
			/// <summary>水</summary>
			Wed = 2241003,
			/// <summary>木</summary>
			Thu = 2241004,
			/// <summary>金</summary>
			Fri = 2241005,
			/// <summary>土</summary>
			Sat = 2241006,
			/// <summary>日</summary>
			Sun = 2241007,
			/// <summary>毎日</summary>
			Daily = 2241008,
			/// <summary>外部録画</summary>
			Ext = 2241009,
		}
		#endregion  列挙型

		#region メンバ変数
		/// <summary>各曜日ボタン格納配列</summary>
		private System.Windows.Forms.Button[] m_btnDays;

		/// <summary>各プログラムリンクラベル格納配列</summary>
		private System.Windows.Forms.LinkLabel[] m_lnklblPgs;

		/// <summary>各タイムテーブルパネル格納配列</summary>
		private System.Windows.Forms.Panel[, ] m_panelDayTbl;

		/// <summary>曜日総数</summary>
		private int m_maxDayOfWeek;

		/// <summary>プログラム総数</summary>
		private int m_maxProgram;

		/// <summary>時間帯総数</summary>
		private int m_maxPeriod;

		#endregion  メンバ変数
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label labelSchTimeTbl;
		/// <summary>
		/// Each day row is an outer panel with two parts: a 102 px panel holding the day button,
		/// and a 570 px period strip that holds that row's six bar panels.
		/// </summary>
		private System.Windows.Forms.Panel panelMon;
		private System.Windows.Forms.Button btnMon;
		private System.Windows.Forms.Panel panelTue;
		private System.Windows.Forms.Button btnTue;
		private System.Windows.Forms.Panel panelWed;
		private System.Windows.Forms.Button btnWed;
		/// <summary>
		/// The Tbl1 to Tbl6 panels are the period bars. WriteTimTbl replaces their designer
		/// position and 49 px width whenever a period is shown, and hides them when it is empty.
		/// </summary>
		private System.Windows.Forms.Panel panelMonTbl2;
		private System.Windows.Forms.Panel panelMonTbl1;
		private System.Windows.Forms.Panel panelThu;
		private System.Windows.Forms.Button btnThu;
		private System.Windows.Forms.Panel panelMonTbl6;
		private System.Windows.Forms.Panel panelMonTbl5;
		private System.Windows.Forms.Panel panelMonTbl4;
		private System.Windows.Forms.Panel panelMonTbl3;
		private System.Windows.Forms.Panel panelTueTbl6;
		private System.Windows.Forms.Panel panelTueTbl5;
		private System.Windows.Forms.Panel panelTueTbl4;
		private System.Windows.Forms.Panel panelTueTbl3;
		private System.Windows.Forms.Panel panelTueTbl1;
		private System.Windows.Forms.Panel panelTueTbl2;
		private System.Windows.Forms.Panel panelWedTbl6;
		private System.Windows.Forms.Panel panelWedTbl5;
		private System.Windows.Forms.Panel panelWedTbl1;
		private System.Windows.Forms.Panel panelWedTbl4;
		private System.Windows.Forms.Panel panelWedTbl2;
		private System.Windows.Forms.Panel panelWedTbl3;
		private System.Windows.Forms.Panel panelThuTbl6;
		private System.Windows.Forms.Panel panelThuTbl5;
		private System.Windows.Forms.Panel panelThuTbl1;
		private System.Windows.Forms.Panel panelThuTbl3;
		private System.Windows.Forms.Panel panelThuTbl2;
		private System.Windows.Forms.Panel panelThuTbl4;
		private System.Windows.Forms.Panel panelFri;
		private System.Windows.Forms.Button btnFri;
		private System.Windows.Forms.Panel panelSat;
		private System.Windows.Forms.Panel panelSatTbl6;
		private System.Windows.Forms.Button btnSat;
		private System.Windows.Forms.Panel panelSatTbl5;
		private System.Windows.Forms.Panel panelSatTbl1;
		private System.Windows.Forms.Panel panelSatTbl3;
		private System.Windows.Forms.Panel panelSatTbl2;
		private System.Windows.Forms.Panel panelSatTbl4;
		private System.Windows.Forms.Panel panelSun;
		private System.Windows.Forms.Panel panelSunTbl6;
		private System.Windows.Forms.Button btnSun;
		private System.Windows.Forms.Panel panelSunTbl5;
		private System.Windows.Forms.Panel panelSunTbl1;
		private System.Windows.Forms.Panel panelSunTbl4;
		private System.Windows.Forms.Panel panelSunTbl2;
		private System.Windows.Forms.Panel panelSunTbl3;
		private System.Windows.Forms.Panel panelDaily;
		private System.Windows.Forms.Panel panelDailyTbl6;
		private System.Windows.Forms.Button btnDaily;
		private System.Windows.Forms.Panel panelDailyTbl5;
		private System.Windows.Forms.Panel panelDailyTbl1;
		private System.Windows.Forms.Panel panelDailyTbl3;
		private System.Windows.Forms.Panel panelDailyTbl2;
		private System.Windows.Forms.Panel panelDailyTbl4;
		private System.Windows.Forms.Panel panelExt;
		private System.Windows.Forms.Panel panelExtTbl6;
		private System.Windows.Forms.Button btnExt;
		private System.Windows.Forms.Panel panelExtTbl5;
		private System.Windows.Forms.Panel panelExtTbl1;
		private System.Windows.Forms.Panel panelExtTbl4;
		private System.Windows.Forms.Panel panelExtTbl2;
		private System.Windows.Forms.Panel panelExtTbl3;
		/// <summary>
		/// label19 to label23 mark 0:00, 6:00, 12:00, 18:00 and 24:00 above the strips. Their text
		/// and positions are fixed and are not computed from ratioPerMin.
		/// </summary>
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		/// <summary>
		/// The BackColor of each legend swatch labelPg1 to labelPg4 is read by WriteTimTbl into
		/// progColor, so labelPg1's colour is used for program value 0.
		/// </summary>
		private System.Windows.Forms.Label labelPg1;
		/// <summary>
		/// The designer text here is replaced in the constructor by the option string for the
		/// matching program.
		/// </summary>
		private System.Windows.Forms.LinkLabel linkLabelPg1;
		private System.Windows.Forms.Label labelPg2;
		private System.Windows.Forms.LinkLabel linkLabelPg2;
		private System.Windows.Forms.Label labelPg3;
		private System.Windows.Forms.LinkLabel linkLabelPg3;
		private System.Windows.Forms.Label labelPg4;
		private System.Windows.Forms.LinkLabel linkLabelPg4;
		/// <summary>
		/// The width of this strip is the pixel scale for every row, so all nine strips must keep
		/// the same 570 px width.
		/// </summary>
		private System.Windows.Forms.Panel panelPeriodMon;
		private System.Windows.Forms.Panel panelPeriodWed;
		private System.Windows.Forms.Panel panelPeriodFri;
		private System.Windows.Forms.Panel panelFriTbl6;
		private System.Windows.Forms.Panel panelFriTbl1;
		private System.Windows.Forms.Panel panelFriTbl3;
		private System.Windows.Forms.Panel panelFriTbl5;
		private System.Windows.Forms.Panel panelFriTbl2;
		private System.Windows.Forms.Panel panelFriTbl4;
		private System.Windows.Forms.Panel panelPeriodSun;
		private System.Windows.Forms.Panel panelPeriodExt;
		private System.Windows.Forms.Panel panelPeriodTue;
		private System.Windows.Forms.Panel panelPeriodThu;
		private System.Windows.Forms.Panel panelPeriodSat;
		private System.Windows.Forms.Panel panelPeriodDaily;
		/// <summary>
		/// The pn panels only hold a row's day button and do not take part in drawing the bars.
		/// </summary>
		private System.Windows.Forms.Panel pnMon;
		private System.Windows.Forms.Panel pnWed;
		private System.Windows.Forms.Panel pnFri;
		private System.Windows.Forms.Panel pnSun;
		private System.Windows.Forms.Panel pnTue;
		private System.Windows.Forms.Panel pnExt;
		private System.Windows.Forms.Panel pnThu;
		private System.Windows.Forms.Panel pnSat;
		/// <summary>
		/// panel1 holds btnDaily and has the same role as the pn panels in the other rows.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// labelColon and label1 to label3 are the colon separators between each legend swatch and
		/// its link text.
		/// </summary>
		private System.Windows.Forms.Label labelColon;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;

		#region プロパティ
		#endregion  プロパティ

		#region 公開メソッド
		/// <summary>
		/// 既定のコンストラクタ
		/// </summary>
		public PageRecSchTimeTbl()
		{
			// The controls are created here, so captions, event hookups and the arrays below must
			// come after this call.
			InitializeComponent();

			// 文言設定
			btnMon.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Mon);
			// Each caption from GetWord replaces the fixed text that InitializeComponent set on
			// the button.
			btnTue.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Tue);
			btnWed.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Wed);
			btnThu.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Thu);
			btnFri.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Fri);
			btnSat.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Sat);
			btnSun.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Sun);
			btnDaily.Text   = MainApp.WordCtrl.GetWord((int)WordIds.Daily);
			btnExt.Text     = MainApp.WordCtrl.GetWord((int)WordIds.Ext);

			// 各曜日ボタン格納配列準備・設定
			m_btnDays = new System.Windows.Forms.Button[] {
																												 btnMon, btnTue,
																												 btnWed, btnThu,
																												 btnFri, btnSat,
																												 btnSun, btnDaily,
																												 btnExt,
																										 };
			// The array has nine buttons, so the Tags run from 0 to 8.
			for (int i = 0; i < m_btnDays.Length; i++) {
				// All nine buttons share one handler, which uses the Tag to tell them apart.
				m_btnDays[i].Click += new EventHandler(this.btnDays_Click);
				// Tag holds the row index in the order Mon, Tue, Wed, Thu, Fri, Sat, Sun, Daily,
				// Ext. The same index is the day index in the property store and the first index
				// of m_panelDayTbl, so all three orders must stay aligned.
				m_btnDays[i].Tag   = i;
			}

			// 各プログラムリンクラベル格納配列準備・設定
			m_lnklblPgs = new LinkLabel[] {
																		 linkLabelPg1, linkLabelPg2,
																		 linkLabelPg3, linkLabelPg4,
																 };
			// dummy starts as null, and GetOption fills it through the ref.
			int[] dummy = null; // Dummy
			// GetOption fills dummy with the program option values. dummy[i] supplies each link's
			// caption, so it needs at least as many entries as there are link labels.
			MainApp.PropRec.GetOption( PropDefRec.program, ref dummy );
			// With four links, dummy[0] to dummy[3] are read. A shorter option array throws before
			// the panel grid is built.
			for (int i = 0; i < m_lnklblPgs.Length; i++) {
				// All four links share lnklblPgs_Click, which reads the program number from the
				// Tag.
				m_lnklblPgs[i].Click += new EventHandler(lnklblPgs_Click);
				// Tag is the program number passed to the program list form, matching the legend
				// colour at the same position.
				m_lnklblPgs[i].Tag = i;
				// GetString turns the option value into the text shown for that program.
				m_lnklblPgs[i].Text = MainApp.PropRec.GetString( PropDefRec.program, dummy[i] );
			}

			// 各曜日タイムテーブルパネル格納配列準備
			m_panelDayTbl = new Panel[,] {
																			{	panelMonTbl1, panelMonTbl2, panelMonTbl3, panelMonTbl4, panelMonTbl5, panelMonTbl6 },
																			{	panelTueTbl1, panelTueTbl2, panelTueTbl3, panelTueTbl4, panelTueTbl5, panelTueTbl6 },
																			{	panelWedTbl1, panelWedTbl2, panelWedTbl3, panelWedTbl4, panelWedTbl5, panelWedTbl6 },
																			{	panelThuTbl1, panelThuTbl2, panelThuTbl3, panelThuTbl4, panelThuTbl5, panelThuTbl6 },
																			{	panelFriTbl1, panelFriTbl2, panelFriTbl3, panelFriTbl4, panelFriTbl5, panelFriTbl6 },
																			{	panelSatTbl1, panelSatTbl2, panelSatTbl3, panelSatTbl4, panelSatTbl5, panelSatTbl6 },
																			{	panelSunTbl1, panelSunTbl2, panelSunTbl3, panelSunTbl4, panelSunTbl5, panelSunTbl6 },
																			{	panelDailyTbl1, panelDailyTbl2, panelDailyTbl3, panelDailyTbl4, panelDailyTbl5, panelDailyTbl6 },
																			{	panelExtTbl1, panelExtTbl2, panelExtTbl3, panelExtTbl4, panelExtTbl5, panelExtTbl6 },
                                                    };
		}

		/// <summary>
		/// プロパティページフォームロード時に発生イベント
		/// 現在のプロパティデータをもとにコントロールを初期化する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageRecSchTimeTbl_Load(object sender, System.EventArgs e)
		{
			// retc holds the result of each GetArrayLength call, and each call is checked before
			// the next one runs.
			int retc = 0;

			// プロパティ配列要素総数取得
			retc = MainApp.PropRec.GetArrayLength(PropDefRec.format_day, ref m_maxDayOfWeek);
			// Any failure to read an array length stops loading with the system error message. No
			// table is drawn with a partial count.
			if (retc != PropAccResult.SUCCEED) {
				// The exception carries the system error message ID, and the page does not finish
				// loading.
				throw new PropEditorException(PropAccDef.MES_ID_SYSERR);
			}
			// The program count is read and checked like the other counts, and a failed read stops
			// loading the same way.
			retc = MainApp.PropRec.GetArrayLength(PropDefRec.category_schselect, ref m_maxProgram);
			if (retc != PropAccResult.SUCCEED) {
				throw new PropEditorException(PropAccDef.MES_ID_SYSERR);
			}
			// The period count bounds the column loop in WriteTimTbl, so it indexes the second
			// dimension of m_panelDayTbl.
			retc = MainApp.PropRec.GetArrayLength(PropDefRec.format_period, ref m_maxPeriod);
			if (retc != PropAccResult.SUCCEED) {
				throw new PropEditorException(PropAccDef.MES_ID_SYSERR);
			}

			// タイムテーブル表示
			for (int i = 0; i < this.m_maxDayOfWeek; i++) {
				// Every row is drawn once here. After that, only the row whose button was clicked
				// is redrawn.
				this.WriteTimTbl(i);
			}
		}

		/// <summary>
		/// 各曜日ボタンクリック時に発生イベント
		/// </summary>
		private void btnDays_Click(object sender, EventArgs e)
		{
			// The form is not wrapped in using, so both the cancel path and the save path call
			// Dispose explicitly.
			SchTimeTblForm schTbl       = new SchTimeTblForm();
			// The button's index is used both as the editor mode and as the day index for every
			// value written back.
			int            clickedIndex = (int)((Button)sender).Tag;
			// ModeIndex is set before ShowDialog, so the form has the row index before it opens.
			schTbl.ModeIndex = clickedIndex;

			// ダイアログ表示
			if (DialogResult.Cancel == schTbl.ShowDialog()) {
				// On cancel the dialog is disposed and nothing is written or redrawn.
				schTbl.Dispose();
				// Returning here skips AdjustSpDaySetting and the redraw, so the row stays as it
				// was.
				return;
			}

			// 各曜日のタイムテーブルデータ設定
			TimeTableSetInfo[] schTblInfoBase = schTbl.TimeTblBase;
			// Both arrays are read before Dispose, because they are taken from the form's
			// properties.
			TimeTableSetInfo[] schTblInfo     = schTbl.TimeTblSetting;
			// After Dispose, only the two local arrays are used.
			schTbl.Dispose();
			// Only fields that differ from the editor's starting values are written, so unchanged
			// settings are left untouched in the store.
			for (int period = 0; period < schTblInfo.Length; period++) {
				// The loop runs over the edited array and reads the base array at the same index,
				// so both arrays need the same length. For example, if only period 2's end minute
				// changed, the only write is time_end_m at [clickedIndex, 2].
				if ( schTblInfo[period].StartHour != schTblInfoBase[period].StartHour ) 
					MainApp.PropRec.SetValue( PropDefRec.time_start_h,    clickedIndex, period, schTblInfo[period].StartHour   );
				if ( schTblInfo[period].StartMinute != schTblInfoBase[period].StartMinute )
					MainApp.PropRec.SetValue( PropDefRec.time_start_m,    clickedIndex, period, schTblInfo[period].StartMinute );
				if ( schTblInfo[period].EndHour != schTblInfoBase[period].EndHour )
					MainApp.PropRec.SetValue( PropDefRec.time_end_h,      clickedIndex, period, schTblInfo[period].EndHour     );
				if ( schTblInfo[period].EndMinute != schTblInfoBase[period].EndMinute )
					MainApp.PropRec.SetValue( PropDefRec.time_end_m,      clickedIndex, period, schTblInfo[period].EndMinute   );
				// The program value written here is later used by WriteTimTbl as an index into the
				// four legend colours.
				if ( schTblInfo[period].Program != schTblInfoBase[period].Program )
					MainApp.PropRec.SetValue( PropDefRec.program,         clickedIndex, period, schTblInfo[period].Program     );
				if ( schTblInfo[period].Event != schTblInfoBase[period].Event )
					MainApp.PropRec.SetValue( PropDefRec.pre_time,        clickedIndex, period, schTblInfo[period].Event       );
				// Every SetValue takes the day index and then the period index, the same pair that
				// WriteTimTbl reads back.
				if ( schTblInfo[period].FtpAlarm != schTblInfoBase[period].FtpAlarm )
					MainApp.PropRec.SetValue( PropDefRec.ftp_enable,      clickedIndex, period, schTblInfo[period].FtpAlarm    );
				if ( schTblInfo[period].AlarmMsg != schTblInfoBase[period].AlarmMsg )
					MainApp.PropRec.SetValue( PropDefRec.alarm_msg,       clickedIndex, period, schTblInfo[period].AlarmMsg    );
				if ( schTblInfo[period].PanaAlarm != schTblInfoBase[period].PanaAlarm )
					MainApp.PropRec.SetValue( PropDefRec.panaalarm_msg,   clickedIndex, period, schTblInfo[period].PanaAlarm   );
				if ( schTblInfo[period].AlarmMail != schTblInfoBase[period].AlarmMail )
					MainApp.PropRec.SetValue( PropDefRec.maie_enable_msg, clickedIndex, period, schTblInfo[period].AlarmMail   );
			}
			// 有効な時間帯をシフト
			MainApp.PropRec.AdjustSpDaySetting(clickedIndex);

			// 各曜日のタイムテーブル表示
			WriteTimTbl(clickedIndex);
		}

        /// <summary>
        /// プログラムリンクラベルクリック時に発生イベント
        /// </summary>
        private void lnklblPgs_Click( object sender, EventArgs e )
        {
            // schListForm starts as null and is assigned by one of the two branches below.
            SchProgramListForm schListForm = null;

            // Model index 4 uses the HD700 program list form; every other model uses the standard
            // one.
            if ( MainApp.DevInfo.IndexModel == 4 ) {
                // The HD700 form is stored in a SchProgramListForm variable, so the calls below
                // work the same way for either model.
                schListForm = new RecHD700.SchProgramListFormHD700( (int)((LinkLabel)sender).Tag );
            }
            else {
                // The link's Tag (0 to 3) is passed to the form as the program number.
                schListForm = new SchProgramListForm( (int)((LinkLabel)sender).Tag );
            }

            // Both branches assign a form, so this check passes whenever the constructor returned.
            if ( schListForm != null ) {
                // ダイアログ表示
                schListForm.ShowDialog();
                // The form is disposed after it closes, whatever the result; the program settings
                // are not re-read here.
                schListForm.Dispose();
            }
        }

		/// <summary>
		/// Values are written through SetValue when each dialog closes, so nothing is left to save
		/// and this always reports success.
		/// </summary>
		public override bool SaveProperties()
		{
			// Returning true lets the caller go on saving other pages without any check from this
			// page.
			return true;
		}
		#endregion  公開メソッド

		#region 非公開メソッド

		/// <summary>
		/// タイムテーブルの表示更新
		/// </summary>
		protected void WriteTimTbl( int dayIndex )
		{
			// Pixels per minute across the 24-hour bar.
			double ratioPerMin; // タイムテーブルの横幅に対する比; 1分の幅

			// プログラム色をプログラム番号をキーとして
			// 取得できるように配列に格納
			Color[] progColor = {
														this.labelPg1.BackColor,
														this.labelPg2.BackColor,
														this.labelPg3.BackColor,
														this.labelPg4.BackColor, };

			// 各時間帯をループ
			for (int period = 0; period < this.m_maxPeriod; period++) {
				// 時間帯設定がない場合はプログラム選択パネルを不可視に
				bool isEmpty = true;
				// isEmpty starts as true, so the period is treated as empty unless IsEmpty reports
				// otherwise. An empty period's panel is hidden, keeping an old bar from staying on
				// screen.
				MainApp.PropRec.IsEmpty( PropDefRec.format_period, dayIndex, period, ref isEmpty );
				// An empty period hides its bar and skips every read, so the stored times are
				// never read for it.
				if (isEmpty) {
					// Indexed as [day row, period]; the period matches the property store's period
					// index.
					this.m_panelDayTbl[dayIndex,period].Visible = false;
					// continue moves to the next period, and the panel keeps whatever geometry it
					// last had while it is hidden.
					continue;
				}

				// 各時間帯について
				// 開始・終了時刻・プログラム番号を取得
				int startHour = 0, startMinute = 0, endHour = 0, endMinute = 0, program = 0;
				// The four time parts and the program are read for the same [day, period] pair,
				// each into a local variable that starts at 0.
				MainApp.PropRec.GetValue( PropDefRec.time_start_h,  dayIndex, period, ref startHour );
				MainApp.PropRec.GetValue( PropDefRec.time_start_m,  dayIndex, period, ref startMinute );
				MainApp.PropRec.GetValue( PropDefRec.time_end_h,    dayIndex, period, ref endHour );
				MainApp.PropRec.GetValue( PropDefRec.time_end_m,    dayIndex, period, ref endMinute );
				// The program value chooses the bar colour below.
				MainApp.PropRec.GetValue( PropDefRec.program,       dayIndex, period, ref program );

				// プログラム選択パネルの表示位置・サイズ・背景色設定
				// 表示位置・サイズは、1440分=パネル横幅px値な比例式から
				// 開始・終了時刻をもとにpx単位に変換
				startHour *= 60;
				// startHour and endHour now hold whole minutes. For example, 12 becomes 720, and
				// the stored minutes are then added.
				endHour   *= 60;
				// One width serves every row: all nine period bars are 570 px wide, so the Monday
				// bar's width gives the pixel scale for the whole day. At 570 px, one minute is
				// 570 / 1440 ≈ 0.396 px. A slot from 6:30 to 12:00 (390 to 720 min) gets Left =
				// (int)154.4 = 154 and Width = (int)285.0 - 154 = 131.
				ratioPerMin = (double)this.panelPeriodMon.Size.Width / 1440;
				// A start time of 0:00 gives Left 0, and 24:00 gives the full 570 px.
				int panelLeft       = (int)(ratioPerMin*(startHour + startMinute));
				// The width comes from the truncated left edge, so the right edge lands on the
				// truncated end position. A slot shorter than about three minutes can come out 0
				// px wide.
				int panelWidth      = (int)(ratioPerMin*(endHour   + endMinute) - panelLeft);
				// Width and Left are both relative to the row's period strip, because the bars are
				// children of that panel.
				this.m_panelDayTbl[dayIndex,period].Width     = panelWidth;
				// Left is the offset inside the strip, so the row's button panel does not shift
				// the bar.
				this.m_panelDayTbl[dayIndex,period].Left      = panelLeft;
				// The program value indexes the four legend colours directly, so it must be 0 to
				// 3. Any other value throws IndexOutOfRangeException.
				this.m_panelDayTbl[dayIndex,period].BackColor = progColor[program];
				// Visibility is set last, after position and colour, so a reused panel never shows
				// with stale geometry.
				this.m_panelDayTbl[dayIndex,period].Visible   = true;
			}
		}
		#endregion  非公開メソッド

		#region IDisposable メンバ

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released when disposing is true; the base class handles
			// the rest.
			if( disposing )
			{
				// components is checked for null before it is disposed.
				if(components != null)
				{
					// Disposing the container releases the components that were added to it.
					components.Dispose();
				}
			}
			// The base class is called in both cases, so its own disposal also runs on the
			// finalizer path.
			base.Dispose( disposing );
		}

		#endregion

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.labelSchTimeTbl = new System.Windows.Forms.Label();
			this.panelMon = new System.Windows.Forms.Panel();
			this.pnMon = new System.Windows.Forms.Panel();
			this.btnMon = new System.Windows.Forms.Button();
			this.panelPeriodMon = new System.Windows.Forms.Panel();
			this.panelMonTbl6 = new System.Windows.Forms.Panel();
			this.panelMonTbl1 = new System.Windows.Forms.Panel();
			this.panelMonTbl2 = new System.Windows.Forms.Panel();
			this.panelMonTbl5 = new System.Windows.Forms.Panel();
			this.panelMonTbl3 = new System.Windows.Forms.Panel();
			this.panelMonTbl4 = new System.Windows.Forms.Panel();
			this.panelTue = new System.Windows.Forms.Panel();
			this.pnTue = new System.Windows.Forms.Panel();
			this.btnTue = new System.Windows.Forms.Button();
			this.panelPeriodTue = new System.Windows.Forms.Panel();
			this.panelTueTbl6 = new System.Windows.Forms.Panel();
			this.panelTueTbl1 = new System.Windows.Forms.Panel();
			this.panelTueTbl2 = new System.Windows.Forms.Panel();
			this.panelTueTbl5 = new System.Windows.Forms.Panel();
			this.panelTueTbl3 = new System.Windows.Forms.Panel();
			this.panelTueTbl4 = new System.Windows.Forms.Panel();
			this.panelWed = new System.Windows.Forms.Panel();
			this.pnWed = new System.Windows.Forms.Panel();
			this.btnWed = new System.Windows.Forms.Button();
			this.panelPeriodWed = new System.Windows.Forms.Panel();
			this.panelWedTbl6 = new System.Windows.Forms.Panel();
			this.panelWedTbl1 = new System.Windows.Forms.Panel();
			this.panelWedTbl3 = new System.Windows.Forms.Panel();
			this.panelWedTbl5 = new System.Windows.Forms.Panel();
			this.panelWedTbl2 = new System.Windows.Forms.Panel();
			this.panelWedTbl4 = new System.Windows.Forms.Panel();
			this.panelThu = new System.Windows.Forms.Panel();
			this.pnThu = new System.Windows.Forms.Panel();
			this.btnThu = new System.Windows.Forms.Button();
			this.panelPeriodThu = new System.Windows.Forms.Panel();
			this.panelThuTbl6 = new System.Windows.Forms.Panel();
			this.panelThuTbl1 = new System.Windows.Forms.Panel();
			this.panelThuTbl4 = new System.Windows.Forms.Panel();
			this.panelThuTbl2 = new System.Windows.Forms.Panel();
			this.panelThuTbl5 = new System.Windows.Forms.Panel();
			this.panelThuTbl3 = new System.Windows.Forms.Panel();
			this.panelFri = new System.Windows.Forms.Panel();
			this.pnFri = new System.Windows.Forms.Panel();
			this.btnFri = new System.Windows.Forms.Button();
			this.panelPeriodFri = new System.Windows.Forms.Panel();
			this.panelFriTbl6 = new System.Windows.Forms.Panel();
			this.panelFriTbl1 = new System.Windows.Forms.Panel();
			this.panelFriTbl3 = new System.Windows.Forms.Panel();
			this.panelFriTbl5 = new System.Windows.Forms.Panel();
			this.panelFriTbl2 = new System.Windows.Forms.Panel();
			this.panelFriTbl4 = new System.Windows.Forms.Panel();
			this.panelSat = new System.Windows.Forms.Panel();
			this.pnSat = new System.Windows.Forms.Panel();
			this.btnSat = new System.Windows.Forms.Button();
			this.panelPeriodSat = new System.Windows.Forms.Panel();
			this.panelSatTbl6 = new System.Windows.Forms.Panel();
			this.panelSatTbl1 = new System.Windows.Forms.Panel();
			this.panelSatTbl4 = new System.Windows.Forms.Panel();
			this.panelSatTbl2 = new System.Windows.Forms.Panel();
			this.panelSatTbl5 = new System.Windows.Forms.Panel();
			this.panelSatTbl3 = new System.Windows.Forms.Panel();
			this.panelSun = new System.Windows.Forms.Panel();
			this.pnSun = new System.Windows.Forms.Panel();
			this.btnSun = new System.Windows.Forms.Button();
			this.panelPeriodSun = new System.Windows.Forms.Panel();
			this.panelSunTbl6 = new System.Windows.Forms.Panel();
			this.panelSunTbl1 = new System.Windows.Forms.Panel();
			this.panelSunTbl3 = new System.Windows.Forms.Panel();
			this.panelSunTbl5 = new System.Windows.Forms.Panel();
			this.panelSunTbl2 = new System.Windows.Forms.Panel();
			this.panelSunTbl4 = new System.Windows.Forms.Panel();
			this.panelDaily = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnDaily = new System.Windows.Forms.Button();
			this.panelPeriodDaily = new System.Windows.Forms.Panel();
			this.panelDailyTbl1 = new System.Windows.Forms.Panel();
			this.panelDailyTbl4 = new System.Windows.Forms.Panel();
			this.panelDailyTbl2 = new System.Windows.Forms.Panel();
			this.panelDailyTbl5 = new System.Windows.Forms.Panel();
			this.panelDailyTbl3 = new System.Windows.Forms.Panel();
			this.panelDailyTbl6 = new System.Windows.Forms.Panel();
			this.panelExt = new System.Windows.Forms.Panel();
			this.pnExt = new System.Windows.Forms.Panel();
			this.btnExt = new System.Windows.Forms.Button();
			this.panelPeriodExt = new System.Windows.Forms.Panel();
			this.panelExtTbl6 = new System.Windows.Forms.Panel();
			this.panelExtTbl1 = new System.Windows.Forms.Panel();
			this.panelExtTbl3 = new System.Windows.Forms.Panel();
			this.panelExtTbl5 = new System.Windows.Forms.Panel();
			this.panelExtTbl2 = new System.Windows.Forms.Panel();
			this.panelExtTbl4 = new System.Windows.Forms.Panel();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.labelPg1 = new System.Windows.Forms.Label();
			this.linkLabelPg1 = new System.Windows.Forms.LinkLabel();
			this.labelPg2 = new System.Windows.Forms.Label();
			this.linkLabelPg2 = new System.Windows.Forms.LinkLabel();
			this.labelPg3 = new System.Windows.Forms.Label();
			this.linkLabelPg3 = new System.Windows.Forms.LinkLabel();
			this.labelPg4 = new System.Windows.Forms.Label();
			this.linkLabelPg4 = new System.Windows.Forms.LinkLabel();
			this.labelColon = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panelMon.SuspendLayout();
			this.pnMon.SuspendLayout();
			this.panelPeriodMon.SuspendLayout();
			this.panelTue.SuspendLayout();
			this.pnTue.SuspendLayout();
			this.panelPeriodTue.SuspendLayout();
			this.panelWed.SuspendLayout();
			this.pnWed.SuspendLayout();
			this.panelPeriodWed.SuspendLayout();
			this.panelThu.SuspendLayout();
			this.pnThu.SuspendLayout();
			this.panelPeriodThu.SuspendLayout();
			this.panelFri.SuspendLayout();
			this.pnFri.SuspendLayout();
			this.panelPeriodFri.SuspendLayout();
			this.panelSat.SuspendLayout();
			this.pnSat.SuspendLayout();
			this.panelPeriodSat.SuspendLayout();
			this.panelSun.SuspendLayout();
			this.pnSun.SuspendLayout();
			this.panelPeriodSun.SuspendLayout();
			this.panelDaily.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelPeriodDaily.SuspendLayout();
			this.panelExt.SuspendLayout();
			this.pnExt.SuspendLayout();
			this.panelPeriodExt.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelSchTimeTbl
			// 
			this.labelSchTimeTbl.BackColor = MainApp.TitleColor;
			this.labelSchTimeTbl.ForeColor = System.Drawing.Color.White;
			this.labelSchTimeTbl.Location = new System.Drawing.Point(18, 20);
			this.labelSchTimeTbl.Name = "labelSchTimeTbl";
			this.labelSchTimeTbl.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelSchTimeTbl.Size = new System.Drawing.Size(675, 32);
			this.labelSchTimeTbl.TabIndex = 0;
			this.labelSchTimeTbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelMon
			// 
			this.panelMon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelMon.Controls.Add(this.pnMon);
			this.panelMon.Controls.Add(this.panelPeriodMon);
			this.panelMon.Location = new System.Drawing.Point(18, 54);
			this.panelMon.Name = "panelMon";
			this.panelMon.Size = new System.Drawing.Size(675, 32);
			this.panelMon.TabIndex = 6;
			// 
			// pnMon
			// 
			this.pnMon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.pnMon.Controls.Add(this.btnMon);
			this.pnMon.Location = new System.Drawing.Point(1, 0);
			this.pnMon.Name = "pnMon";
			this.pnMon.Size = new System.Drawing.Size(102, 32);
			this.pnMon.TabIndex = 0;
			// 
			// btnMon
			// 
			this.btnMon.BackColor = System.Drawing.SystemColors.Control;
			this.btnMon.Location = new System.Drawing.Point(13, 5);
			this.btnMon.Name = "btnMon";
			this.btnMon.Size = new System.Drawing.Size(75, 23);
			this.btnMon.TabIndex = 0;
			this.btnMon.Text = "月";
			this.btnMon.UseVisualStyleBackColor = true;
			// 
			// panelPeriodMon
			// 
			this.panelPeriodMon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelPeriodMon.Controls.Add(this.panelMonTbl6);
			this.panelPeriodMon.Controls.Add(this.panelMonTbl1);
			this.panelPeriodMon.Controls.Add(this.panelMonTbl2);
			this.panelPeriodMon.Controls.Add(this.panelMonTbl5);
			this.panelPeriodMon.Controls.Add(this.panelMonTbl3);
			this.panelPeriodMon.Controls.Add(this.panelMonTbl4);
			this.panelPeriodMon.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodMon.Name = "panelPeriodMon";
			this.panelPeriodMon.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodMon.TabIndex = 1;
			// 
			// panelMonTbl6
			// 
			this.panelMonTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelMonTbl6.Location = new System.Drawing.Point(387, 4);
			this.panelMonTbl6.Name = "panelMonTbl6";
			this.panelMonTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelMonTbl6.TabIndex = 5;
			// 
			// panelMonTbl1
			// 
			this.panelMonTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelMonTbl1.Location = new System.Drawing.Point(59, 4);
			this.panelMonTbl1.Name = "panelMonTbl1";
			this.panelMonTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelMonTbl1.TabIndex = 0;
			// 
			// panelMonTbl2
			// 
			this.panelMonTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelMonTbl2.Location = new System.Drawing.Point(129, 4);
			this.panelMonTbl2.Name = "panelMonTbl2";
			this.panelMonTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelMonTbl2.TabIndex = 1;
			// 
			// panelMonTbl5
			// 
			this.panelMonTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelMonTbl5.Location = new System.Drawing.Point(323, 4);
			this.panelMonTbl5.Name = "panelMonTbl5";
			this.panelMonTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelMonTbl5.TabIndex = 4;
			// 
			// panelMonTbl3
			// 
			this.panelMonTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelMonTbl3.Location = new System.Drawing.Point(195, 4);
			this.panelMonTbl3.Name = "panelMonTbl3";
			this.panelMonTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelMonTbl3.TabIndex = 2;
			// 
			// panelMonTbl4
			// 
			this.panelMonTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelMonTbl4.Location = new System.Drawing.Point(259, 4);
			this.panelMonTbl4.Name = "panelMonTbl4";
			this.panelMonTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelMonTbl4.TabIndex = 3;
			// 
			// panelTue
			// 
			this.panelTue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelTue.Controls.Add(this.pnTue);
			this.panelTue.Controls.Add(this.panelPeriodTue);
			this.panelTue.Location = new System.Drawing.Point(18, 88);
			this.panelTue.Name = "panelTue";
			this.panelTue.Size = new System.Drawing.Size(675, 32);
			this.panelTue.TabIndex = 7;
			// 
			// pnTue
			// 
			this.pnTue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.pnTue.Controls.Add(this.btnTue);
			this.pnTue.Location = new System.Drawing.Point(1, 0);
			this.pnTue.Name = "pnTue";
			this.pnTue.Size = new System.Drawing.Size(102, 32);
			this.pnTue.TabIndex = 0;
			// 
			// btnTue
			// 
			this.btnTue.BackColor = System.Drawing.SystemColors.Control;
			this.btnTue.Location = new System.Drawing.Point(13, 5);
			this.btnTue.Name = "btnTue";
			this.btnTue.Size = new System.Drawing.Size(75, 23);
			this.btnTue.TabIndex = 0;
			this.btnTue.Text = "火";
			this.btnTue.UseVisualStyleBackColor = true;
			// 
			// panelPeriodTue
			// 
			this.panelPeriodTue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelPeriodTue.Controls.Add(this.panelTueTbl6);
			this.panelPeriodTue.Controls.Add(this.panelTueTbl1);
			this.panelPeriodTue.Controls.Add(this.panelTueTbl2);
			this.panelPeriodTue.Controls.Add(this.panelTueTbl5);
			this.panelPeriodTue.Controls.Add(this.panelTueTbl3);
			this.panelPeriodTue.Controls.Add(this.panelTueTbl4);
			this.panelPeriodTue.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodTue.Name = "panelPeriodTue";
			this.panelPeriodTue.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodTue.TabIndex = 1;
			// 
			// panelTueTbl6
			// 
			this.panelTueTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelTueTbl6.Location = new System.Drawing.Point(387, 4);
			this.panelTueTbl6.Name = "panelTueTbl6";
			this.panelTueTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelTueTbl6.TabIndex = 5;
			// 
			// panelTueTbl1
			// 
			this.panelTueTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelTueTbl1.Location = new System.Drawing.Point(59, 4);
			this.panelTueTbl1.Name = "panelTueTbl1";
			this.panelTueTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelTueTbl1.TabIndex = 0;
			// 
			// panelTueTbl2
			// 
			this.panelTueTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelTueTbl2.Location = new System.Drawing.Point(129, 4);
			this.panelTueTbl2.Name = "panelTueTbl2";
			this.panelTueTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelTueTbl2.TabIndex = 1;
			// 
			// panelTueTbl5
			// 
			this.panelTueTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelTueTbl5.Location = new System.Drawing.Point(323, 4);
			this.panelTueTbl5.Name = "panelTueTbl5";
			this.panelTueTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelTueTbl5.TabIndex = 4;
			// 
			// panelTueTbl3
			// 
			this.panelTueTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelTueTbl3.Location = new System.Drawing.Point(195, 4);
			this.panelTueTbl3.Name = "panelTueTbl3";
			this.panelTueTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelTueTbl3.TabIndex = 2;
			// 
			// panelTueTbl4
			// 
			this.panelTueTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelTueTbl4.Location = new System.Drawing.Point(259, 4);
			this.panelTueTbl4.Name = "panelTueTbl4";
			this.panelTueTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelTueTbl4.TabIndex = 3;
			// 
			// panelWed
			// 
			this.panelWed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelWed.Controls.Add(this.pnWed);
			this.panelWed.Controls.Add(this.panelPeriodWed);
			this.panelWed.Location = new System.Drawing.Point(18, 122);
			this.panelWed.Name = "panelWed";
			this.panelWed.Size = new System.Drawing.Size(675, 32);
			this.panelWed.TabIndex = 8;
			// 
			// pnWed
			// 
			this.pnWed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.pnWed.Controls.Add(this.btnWed);
			this.pnWed.Location = new System.Drawing.Point(1, 0);
			this.pnWed.Name = "pnWed";
			this.pnWed.Size = new System.Drawing.Size(102, 32);
			this.pnWed.TabIndex = 0;
			// 
			// btnWed
			// 
			this.btnWed.BackColor = System.Drawing.SystemColors.Control;
			this.btnWed.Location = new System.Drawing.Point(13, 4);
			this.btnWed.Name = "btnWed";
			this.btnWed.Size = new System.Drawing.Size(75, 23);
			this.btnWed.TabIndex = 0;
			this.btnWed.Text = "水";
			this.btnWed.UseVisualStyleBackColor = true;
			// 
			// panelPeriodWed
			// 
			this.panelPeriodWed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelPeriodWed.Controls.Add(this.panelWedTbl6);
			this.panelPeriodWed.Controls.Add(this.panelWedTbl1);
			this.panelPeriodWed.Controls.Add(this.panelWedTbl3);
			this.panelPeriodWed.Controls.Add(this.panelWedTbl5);
			this.panelPeriodWed.Controls.Add(this.panelWedTbl2);
			this.panelPeriodWed.Controls.Add(this.panelWedTbl4);
			this.panelPeriodWed.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodWed.Name = "panelPeriodWed";
			this.panelPeriodWed.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodWed.TabIndex = 1;
			// 
			// panelWedTbl6
			// 
			this.panelWedTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelWedTbl6.Location = new System.Drawing.Point(408, 4);
			this.panelWedTbl6.Name = "panelWedTbl6";
			this.panelWedTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelWedTbl6.TabIndex = 5;
			// 
			// panelWedTbl1
			// 
			this.panelWedTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelWedTbl1.Location = new System.Drawing.Point(80, 4);
			this.panelWedTbl1.Name = "panelWedTbl1";
			this.panelWedTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelWedTbl1.TabIndex = 0;
			// 
			// panelWedTbl3
			// 
			this.panelWedTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelWedTbl3.Location = new System.Drawing.Point(216, 4);
			this.panelWedTbl3.Name = "panelWedTbl3";
			this.panelWedTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelWedTbl3.TabIndex = 2;
			// 
			// panelWedTbl5
			// 
			this.panelWedTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelWedTbl5.Location = new System.Drawing.Point(344, 4);
			this.panelWedTbl5.Name = "panelWedTbl5";
			this.panelWedTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelWedTbl5.TabIndex = 4;
			// 
			// panelWedTbl2
			// 
			this.panelWedTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelWedTbl2.Location = new System.Drawing.Point(150, 4);
			this.panelWedTbl2.Name = "panelWedTbl2";
			this.panelWedTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelWedTbl2.TabIndex = 1;
			// 
			// panelWedTbl4
			// 
			this.panelWedTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelWedTbl4.Location = new System.Drawing.Point(280, 4);
			this.panelWedTbl4.Name = "panelWedTbl4";
			this.panelWedTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelWedTbl4.TabIndex = 3;
			// 
			// panelThu
			// 
			this.panelThu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelThu.Controls.Add(this.pnThu);
			this.panelThu.Controls.Add(this.panelPeriodThu);
			this.panelThu.Location = new System.Drawing.Point(18, 156);
			this.panelThu.Name = "panelThu";
			this.panelThu.Size = new System.Drawing.Size(675, 35);
			this.panelThu.TabIndex = 9;
			// 
			// pnThu
			// 
			this.pnThu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.pnThu.Controls.Add(this.btnThu);
			this.pnThu.Location = new System.Drawing.Point(1, 0);
			this.pnThu.Name = "pnThu";
			this.pnThu.Size = new System.Drawing.Size(102, 32);
			this.pnThu.TabIndex = 0;
			// 
			// btnThu
			// 
			this.btnThu.BackColor = System.Drawing.SystemColors.Control;
			this.btnThu.Location = new System.Drawing.Point(13, 5);
			this.btnThu.Name = "btnThu";
			this.btnThu.Size = new System.Drawing.Size(75, 23);
			this.btnThu.TabIndex = 0;
			this.btnThu.Text = "木";
			this.btnThu.UseVisualStyleBackColor = true;
			// 
			// panelPeriodThu
			// 
			this.panelPeriodThu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelPeriodThu.Controls.Add(this.panelThuTbl6);
			this.panelPeriodThu.Controls.Add(this.panelThuTbl1);
			this.panelPeriodThu.Controls.Add(this.panelThuTbl4);
			this.panelPeriodThu.Controls.Add(this.panelThuTbl2);
			this.panelPeriodThu.Controls.Add(this.panelThuTbl5);
			this.panelPeriodThu.Controls.Add(this.panelThuTbl3);
			this.panelPeriodThu.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodThu.Name = "panelPeriodThu";
			this.panelPeriodThu.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodThu.TabIndex = 1;
			// 
			// panelThuTbl6
			// 
			this.panelThuTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelThuTbl6.Location = new System.Drawing.Point(406, 4);
			this.panelThuTbl6.Name = "panelThuTbl6";
			this.panelThuTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelThuTbl6.TabIndex = 5;
			// 
			// panelThuTbl1
			// 
			this.panelThuTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelThuTbl1.Location = new System.Drawing.Point(78, 4);
			this.panelThuTbl1.Name = "panelThuTbl1";
			this.panelThuTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelThuTbl1.TabIndex = 0;
			// 
			// panelThuTbl4
			// 
			this.panelThuTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelThuTbl4.Location = new System.Drawing.Point(278, 4);
			this.panelThuTbl4.Name = "panelThuTbl4";
			this.panelThuTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelThuTbl4.TabIndex = 3;
			// 
			// panelThuTbl2
			// 
			this.panelThuTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelThuTbl2.Location = new System.Drawing.Point(148, 4);
			this.panelThuTbl2.Name = "panelThuTbl2";
			this.panelThuTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelThuTbl2.TabIndex = 1;
			// 
			// panelThuTbl5
			// 
			this.panelThuTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelThuTbl5.Location = new System.Drawing.Point(342, 4);
			this.panelThuTbl5.Name = "panelThuTbl5";
			this.panelThuTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelThuTbl5.TabIndex = 4;
			// 
			// panelThuTbl3
			// 
			this.panelThuTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelThuTbl3.Location = new System.Drawing.Point(214, 4);
			this.panelThuTbl3.Name = "panelThuTbl3";
			this.panelThuTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelThuTbl3.TabIndex = 2;
			// 
			// panelFri
			// 
			this.panelFri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelFri.Controls.Add(this.pnFri);
			this.panelFri.Controls.Add(this.panelPeriodFri);
			this.panelFri.Location = new System.Drawing.Point(18, 190);
			this.panelFri.Name = "panelFri";
			this.panelFri.Size = new System.Drawing.Size(675, 32);
			this.panelFri.TabIndex = 10;
			// 
			// pnFri
			// 
			this.pnFri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.pnFri.Controls.Add(this.btnFri);
			this.pnFri.Location = new System.Drawing.Point(1, 0);
			this.pnFri.Name = "pnFri";
			this.pnFri.Size = new System.Drawing.Size(102, 32);
			this.pnFri.TabIndex = 0;
			// 
			// btnFri
			// 
			this.btnFri.BackColor = System.Drawing.SystemColors.Control;
			this.btnFri.Location = new System.Drawing.Point(13, 5);
			this.btnFri.Name = "btnFri";
			this.btnFri.Size = new System.Drawing.Size(75, 23);
			this.btnFri.TabIndex = 0;
			this.btnFri.Text = "金";
			this.btnFri.UseVisualStyleBackColor = true;
			// 
			// panelPeriodFri
			// 
			this.panelPeriodFri.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelPeriodFri.Controls.Add(this.panelFriTbl6);
			this.panelPeriodFri.Controls.Add(this.panelFriTbl1);
			this.panelPeriodFri.Controls.Add(this.panelFriTbl3);
			this.panelPeriodFri.Controls.Add(this.panelFriTbl5);
			this.panelPeriodFri.Controls.Add(this.panelFriTbl2);
			this.panelPeriodFri.Controls.Add(this.panelFriTbl4);
			this.panelPeriodFri.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodFri.Name = "panelPeriodFri";
			this.panelPeriodFri.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodFri.TabIndex = 1;
			// 
			// panelFriTbl6
			// 
			this.panelFriTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelFriTbl6.Location = new System.Drawing.Point(420, 4);
			this.panelFriTbl6.Name = "panelFriTbl6";
			this.panelFriTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelFriTbl6.TabIndex = 5;
			// 
			// panelFriTbl1
			// 
			this.panelFriTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelFriTbl1.Location = new System.Drawing.Point(92, 4);
			this.panelFriTbl1.Name = "panelFriTbl1";
			this.panelFriTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelFriTbl1.TabIndex = 0;
			// 
			// panelFriTbl3
			// 
			this.panelFriTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelFriTbl3.Location = new System.Drawing.Point(228, 4);
			this.panelFriTbl3.Name = "panelFriTbl3";
			this.panelFriTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelFriTbl3.TabIndex = 2;
			// 
			// panelFriTbl5
			// 
			this.panelFriTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelFriTbl5.Location = new System.Drawing.Point(356, 4);
			this.panelFriTbl5.Name = "panelFriTbl5";
			this.panelFriTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelFriTbl5.TabIndex = 4;
			// 
			// panelFriTbl2
			// 
			this.panelFriTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelFriTbl2.Location = new System.Drawing.Point(162, 4);
			this.panelFriTbl2.Name = "panelFriTbl2";
			this.panelFriTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelFriTbl2.TabIndex = 1;
			// 
			// panelFriTbl4
			// 
			this.panelFriTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelFriTbl4.Location = new System.Drawing.Point(292, 4);
			this.panelFriTbl4.Name = "panelFriTbl4";
			this.panelFriTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelFriTbl4.TabIndex = 3;
			// 
			// panelSat
			// 
			this.panelSat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelSat.Controls.Add(this.pnSat);
			this.panelSat.Controls.Add(this.panelPeriodSat);
			this.panelSat.Location = new System.Drawing.Point(18, 224);
			this.panelSat.Name = "panelSat";
			this.panelSat.Size = new System.Drawing.Size(675, 32);
			this.panelSat.TabIndex = 11;
			// 
			// pnSat
			// 
			this.pnSat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.pnSat.Controls.Add(this.btnSat);
			this.pnSat.Location = new System.Drawing.Point(1, 0);
			this.pnSat.Name = "pnSat";
			this.pnSat.Size = new System.Drawing.Size(102, 32);
			this.pnSat.TabIndex = 0;
			// 
			// btnSat
			// 
			this.btnSat.BackColor = System.Drawing.SystemColors.Control;
			this.btnSat.Location = new System.Drawing.Point(13, 5);
			this.btnSat.Name = "btnSat";
			this.btnSat.Size = new System.Drawing.Size(75, 23);
			this.btnSat.TabIndex = 0;
			this.btnSat.Text = "土";
			this.btnSat.UseVisualStyleBackColor = true;
			// 
			// panelPeriodSat
			// 
			this.panelPeriodSat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelPeriodSat.Controls.Add(this.panelSatTbl6);
			this.panelPeriodSat.Controls.Add(this.panelSatTbl1);
			this.panelPeriodSat.Controls.Add(this.panelSatTbl4);
			this.panelPeriodSat.Controls.Add(this.panelSatTbl2);
			this.panelPeriodSat.Controls.Add(this.panelSatTbl5);
			this.panelPeriodSat.Controls.Add(this.panelSatTbl3);
			this.panelPeriodSat.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodSat.Name = "panelPeriodSat";
			this.panelPeriodSat.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodSat.TabIndex = 1;
			// 
			// panelSatTbl6
			// 
			this.panelSatTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelSatTbl6.Location = new System.Drawing.Point(418, 4);
			this.panelSatTbl6.Name = "panelSatTbl6";
			this.panelSatTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelSatTbl6.TabIndex = 5;
			// 
			// panelSatTbl1
			// 
			this.panelSatTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelSatTbl1.Location = new System.Drawing.Point(90, 4);
			this.panelSatTbl1.Name = "panelSatTbl1";
			this.panelSatTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelSatTbl1.TabIndex = 0;
			// 
			// panelSatTbl4
			// 
			this.panelSatTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelSatTbl4.Location = new System.Drawing.Point(290, 4);
			this.panelSatTbl4.Name = "panelSatTbl4";
			this.panelSatTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelSatTbl4.TabIndex = 3;
			// 
			// panelSatTbl2
			// 
			this.panelSatTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelSatTbl2.Location = new System.Drawing.Point(160, 4);
			this.panelSatTbl2.Name = "panelSatTbl2";
			this.panelSatTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelSatTbl2.TabIndex = 1;
			// 
			// panelSatTbl5
			// 
			this.panelSatTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelSatTbl5.Location = new System.Drawing.Point(354, 4);
			this.panelSatTbl5.Name = "panelSatTbl5";
			this.panelSatTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelSatTbl5.TabIndex = 4;
			// 
			// panelSatTbl3
			// 
			this.panelSatTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelSatTbl3.Location = new System.Drawing.Point(226, 4);
			this.panelSatTbl3.Name = "panelSatTbl3";
			this.panelSatTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelSatTbl3.TabIndex = 2;
			// 
			// panelSun
			// 
			this.panelSun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelSun.Controls.Add(this.pnSun);
			this.panelSun.Controls.Add(this.panelPeriodSun);
			this.panelSun.Location = new System.Drawing.Point(18, 258);
			this.panelSun.Name = "panelSun";
			this.panelSun.Size = new System.Drawing.Size(675, 32);
			this.panelSun.TabIndex = 12;
			// 
			// pnSun
			// 
			this.pnSun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.pnSun.Controls.Add(this.btnSun);
			this.pnSun.Location = new System.Drawing.Point(1, 0);
			this.pnSun.Name = "pnSun";
			this.pnSun.Size = new System.Drawing.Size(102, 32);
			this.pnSun.TabIndex = 0;
			// 
			// btnSun
			// 
			this.btnSun.BackColor = System.Drawing.SystemColors.Control;
			this.btnSun.Location = new System.Drawing.Point(13, 5);
			this.btnSun.Name = "btnSun";
			this.btnSun.Size = new System.Drawing.Size(75, 23);
			this.btnSun.TabIndex = 0;
			this.btnSun.Text = "日";
			this.btnSun.UseVisualStyleBackColor = true;
			// 
			// panelPeriodSun
			// 
			this.panelPeriodSun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelPeriodSun.Controls.Add(this.panelSunTbl6);
			this.panelPeriodSun.Controls.Add(this.panelSunTbl1);
			this.panelPeriodSun.Controls.Add(this.panelSunTbl3);
			this.panelPeriodSun.Controls.Add(this.panelSunTbl5);
			this.panelPeriodSun.Controls.Add(this.panelSunTbl2);
			this.panelPeriodSun.Controls.Add(this.panelSunTbl4);
			this.panelPeriodSun.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodSun.Name = "panelPeriodSun";
			this.panelPeriodSun.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodSun.TabIndex = 1;
			// 
			// panelSunTbl6
			// 
			this.panelSunTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelSunTbl6.Location = new System.Drawing.Point(427, 4);
			this.panelSunTbl6.Name = "panelSunTbl6";
			this.panelSunTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelSunTbl6.TabIndex = 5;
			// 
			// panelSunTbl1
			// 
			this.panelSunTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelSunTbl1.Location = new System.Drawing.Point(99, 4);
			this.panelSunTbl1.Name = "panelSunTbl1";
			this.panelSunTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelSunTbl1.TabIndex = 0;
			// 
			// panelSunTbl3
			// 
			this.panelSunTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelSunTbl3.Location = new System.Drawing.Point(235, 4);
			this.panelSunTbl3.Name = "panelSunTbl3";
			this.panelSunTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelSunTbl3.TabIndex = 2;
			// 
			// panelSunTbl5
			// 
			this.panelSunTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelSunTbl5.Location = new System.Drawing.Point(363, 4);
			this.panelSunTbl5.Name = "panelSunTbl5";
			this.panelSunTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelSunTbl5.TabIndex = 4;
			// 
			// panelSunTbl2
			// 
			this.panelSunTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelSunTbl2.Location = new System.Drawing.Point(169, 4);
			this.panelSunTbl2.Name = "panelSunTbl2";
			this.panelSunTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelSunTbl2.TabIndex = 1;
			// 
			// panelSunTbl4
			// 
			this.panelSunTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelSunTbl4.Location = new System.Drawing.Point(299, 4);
			this.panelSunTbl4.Name = "panelSunTbl4";
			this.panelSunTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelSunTbl4.TabIndex = 3;
			// 
			// panelDaily
			// 
			this.panelDaily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelDaily.Controls.Add(this.panel1);
			this.panelDaily.Controls.Add(this.panelPeriodDaily);
			this.panelDaily.Location = new System.Drawing.Point(18, 292);
			this.panelDaily.Name = "panelDaily";
			this.panelDaily.Size = new System.Drawing.Size(675, 32);
			this.panelDaily.TabIndex = 13;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panel1.Controls.Add(this.btnDaily);
			this.panel1.Location = new System.Drawing.Point(1, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(102, 32);
			this.panel1.TabIndex = 0;
			// 
			// btnDaily
			// 
			this.btnDaily.BackColor = System.Drawing.SystemColors.Control;
			this.btnDaily.Location = new System.Drawing.Point(13, 5);
			this.btnDaily.Name = "btnDaily";
			this.btnDaily.Size = new System.Drawing.Size(75, 23);
			this.btnDaily.TabIndex = 0;
			this.btnDaily.Text = "毎日";
			this.btnDaily.UseVisualStyleBackColor = true;
			// 
			// panelPeriodDaily
			// 
			this.panelPeriodDaily.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelPeriodDaily.Controls.Add(this.panelDailyTbl1);
			this.panelPeriodDaily.Controls.Add(this.panelDailyTbl4);
			this.panelPeriodDaily.Controls.Add(this.panelDailyTbl2);
			this.panelPeriodDaily.Controls.Add(this.panelDailyTbl5);
			this.panelPeriodDaily.Controls.Add(this.panelDailyTbl3);
			this.panelPeriodDaily.Controls.Add(this.panelDailyTbl6);
			this.panelPeriodDaily.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodDaily.Name = "panelPeriodDaily";
			this.panelPeriodDaily.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodDaily.TabIndex = 1;
			// 
			// panelDailyTbl1
			// 
			this.panelDailyTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelDailyTbl1.Location = new System.Drawing.Point(75, 4);
			this.panelDailyTbl1.Name = "panelDailyTbl1";
			this.panelDailyTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelDailyTbl1.TabIndex = 0;
			// 
			// panelDailyTbl4
			// 
			this.panelDailyTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelDailyTbl4.Location = new System.Drawing.Point(275, 4);
			this.panelDailyTbl4.Name = "panelDailyTbl4";
			this.panelDailyTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelDailyTbl4.TabIndex = 3;
			// 
			// panelDailyTbl2
			// 
			this.panelDailyTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelDailyTbl2.Location = new System.Drawing.Point(145, 4);
			this.panelDailyTbl2.Name = "panelDailyTbl2";
			this.panelDailyTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelDailyTbl2.TabIndex = 1;
			// 
			// panelDailyTbl5
			// 
			this.panelDailyTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelDailyTbl5.Location = new System.Drawing.Point(339, 4);
			this.panelDailyTbl5.Name = "panelDailyTbl5";
			this.panelDailyTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelDailyTbl5.TabIndex = 4;
			// 
			// panelDailyTbl3
			// 
			this.panelDailyTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelDailyTbl3.Location = new System.Drawing.Point(211, 4);
			this.panelDailyTbl3.Name = "panelDailyTbl3";
			this.panelDailyTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelDailyTbl3.TabIndex = 2;
			// 
			// panelDailyTbl6
			// 
			this.panelDailyTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(200)))), ((int)(((byte)(228)))));
			this.panelDailyTbl6.Location = new System.Drawing.Point(403, 4);
			this.panelDailyTbl6.Name = "panelDailyTbl6";
			this.panelDailyTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelDailyTbl6.TabIndex = 5;
			// 
			// panelExt
			// 
			this.panelExt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(97)))), ((int)(((byte)(131)))));
			this.panelExt.Controls.Add(this.pnExt);
			this.panelExt.Controls.Add(this.panelPeriodExt);
			this.panelExt.Location = new System.Drawing.Point(18, 326);
			this.panelExt.Name = "panelExt";
			this.panelExt.Size = new System.Drawing.Size(675, 32);
			this.panelExt.TabIndex = 14;
			// 
			// pnExt
			// 
			this.pnExt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.pnExt.Controls.Add(this.btnExt);
			this.pnExt.Location = new System.Drawing.Point(1, 0);
			this.pnExt.Name = "pnExt";
			this.pnExt.Size = new System.Drawing.Size(102, 32);
			this.pnExt.TabIndex = 0;
			// 
			// btnExt
			// 
			this.btnExt.BackColor = System.Drawing.SystemColors.Control;
			this.btnExt.Location = new System.Drawing.Point(13, 5);
			this.btnExt.Name = "btnExt";
			this.btnExt.Size = new System.Drawing.Size(75, 23);
			this.btnExt.TabIndex = 0;
			this.btnExt.Text = "外部録画";
			this.btnExt.UseVisualStyleBackColor = true;
			// 
			// panelPeriodExt
			// 
			this.panelPeriodExt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelPeriodExt.Controls.Add(this.panelExtTbl6);
			this.panelPeriodExt.Controls.Add(this.panelExtTbl1);
			this.panelPeriodExt.Controls.Add(this.panelExtTbl3);
			this.panelPeriodExt.Controls.Add(this.panelExtTbl5);
			this.panelPeriodExt.Controls.Add(this.panelExtTbl2);
			this.panelPeriodExt.Controls.Add(this.panelExtTbl4);
			this.panelPeriodExt.Location = new System.Drawing.Point(105, 0);
			this.panelPeriodExt.Name = "panelPeriodExt";
			this.panelPeriodExt.Size = new System.Drawing.Size(570, 32);
			this.panelPeriodExt.TabIndex = 1;
			// 
			// panelExtTbl6
			// 
			this.panelExtTbl6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelExtTbl6.Location = new System.Drawing.Point(406, 4);
			this.panelExtTbl6.Name = "panelExtTbl6";
			this.panelExtTbl6.Size = new System.Drawing.Size(49, 24);
			this.panelExtTbl6.TabIndex = 5;
			// 
			// panelExtTbl1
			// 
			this.panelExtTbl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelExtTbl1.Location = new System.Drawing.Point(78, 4);
			this.panelExtTbl1.Name = "panelExtTbl1";
			this.panelExtTbl1.Size = new System.Drawing.Size(49, 24);
			this.panelExtTbl1.TabIndex = 0;
			// 
			// panelExtTbl3
			// 
			this.panelExtTbl3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelExtTbl3.Location = new System.Drawing.Point(214, 4);
			this.panelExtTbl3.Name = "panelExtTbl3";
			this.panelExtTbl3.Size = new System.Drawing.Size(49, 24);
			this.panelExtTbl3.TabIndex = 2;
			// 
			// panelExtTbl5
			// 
			this.panelExtTbl5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelExtTbl5.Location = new System.Drawing.Point(342, 4);
			this.panelExtTbl5.Name = "panelExtTbl5";
			this.panelExtTbl5.Size = new System.Drawing.Size(49, 24);
			this.panelExtTbl5.TabIndex = 4;
			// 
			// panelExtTbl2
			// 
			this.panelExtTbl2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelExtTbl2.Location = new System.Drawing.Point(148, 4);
			this.panelExtTbl2.Name = "panelExtTbl2";
			this.panelExtTbl2.Size = new System.Drawing.Size(49, 24);
			this.panelExtTbl2.TabIndex = 1;
			// 
			// panelExtTbl4
			// 
			this.panelExtTbl4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(214)))), ((int)(((byte)(238)))));
			this.panelExtTbl4.Location = new System.Drawing.Point(278, 4);
			this.panelExtTbl4.Name = "panelExtTbl4";
			this.panelExtTbl4.Size = new System.Drawing.Size(49, 24);
			this.panelExtTbl4.TabIndex = 3;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.label19.ForeColor = System.Drawing.Color.White;
			this.label19.Location = new System.Drawing.Point(120, 38);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(31, 13);
			this.label19.TabIndex = 1;
			this.label19.Text = "0:00";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.label20.ForeColor = System.Drawing.Color.White;
			this.label20.Location = new System.Drawing.Point(247, 38);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(31, 13);
			this.label20.TabIndex = 2;
			this.label20.Text = "6:00";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.label21.ForeColor = System.Drawing.Color.White;
			this.label21.Location = new System.Drawing.Point(383, 38);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(38, 13);
			this.label21.TabIndex = 3;
			this.label21.Text = "12:00";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.label22.ForeColor = System.Drawing.Color.White;
			this.label22.Location = new System.Drawing.Point(526, 38);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(38, 13);
			this.label22.TabIndex = 4;
			this.label22.Text = "18:00";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(68)))), ((int)(((byte)(98)))));
			this.label23.ForeColor = System.Drawing.Color.White;
			this.label23.Location = new System.Drawing.Point(655, 38);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(38, 13);
			this.label23.TabIndex = 5;
			this.label23.Text = "24:00";
			// 
			// labelPg1
			// 
			this.labelPg1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(172)))), ((int)(((byte)(103)))));
			this.labelPg1.Location = new System.Drawing.Point(33, 389);
			this.labelPg1.Name = "labelPg1";
			this.labelPg1.Size = new System.Drawing.Size(60, 23);
			this.labelPg1.TabIndex = 15;
			// 
			// linkLabelPg1
			// 
			this.linkLabelPg1.ActiveLinkColor = System.Drawing.Color.Blue;
			this.linkLabelPg1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.linkLabelPg1.ForeColor = System.Drawing.Color.White;
			this.linkLabelPg1.LinkColor = System.Drawing.Color.White;
			this.linkLabelPg1.Location = new System.Drawing.Point(99, 389);
			this.linkLabelPg1.Name = "linkLabelPg1";
			this.linkLabelPg1.Size = new System.Drawing.Size(75, 23);
			this.linkLabelPg1.TabIndex = 16;
			this.linkLabelPg1.TabStop = true;
			this.linkLabelPg1.Text = "プログラム1";
			this.linkLabelPg1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPg2
			// 
			this.labelPg2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(84)))), ((int)(((byte)(150)))), ((int)(((byte)(138)))));
			this.labelPg2.Location = new System.Drawing.Point(207, 389);
			this.labelPg2.Name = "labelPg2";
			this.labelPg2.Size = new System.Drawing.Size(60, 23);
			this.labelPg2.TabIndex = 17;
			// 
			// linkLabelPg2
			// 
			this.linkLabelPg2.ActiveLinkColor = System.Drawing.Color.Blue;
			this.linkLabelPg2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.linkLabelPg2.ForeColor = System.Drawing.Color.White;
			this.linkLabelPg2.LinkColor = System.Drawing.Color.White;
			this.linkLabelPg2.Location = new System.Drawing.Point(273, 389);
			this.linkLabelPg2.Name = "linkLabelPg2";
			this.linkLabelPg2.Size = new System.Drawing.Size(75, 23);
			this.linkLabelPg2.TabIndex = 18;
			this.linkLabelPg2.TabStop = true;
			this.linkLabelPg2.Text = "プログラム2";
			this.linkLabelPg2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPg3
			// 
			this.labelPg3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(102)))), ((int)(((byte)(146)))));
			this.labelPg3.Location = new System.Drawing.Point(371, 389);
			this.labelPg3.Name = "labelPg3";
			this.labelPg3.Size = new System.Drawing.Size(60, 23);
			this.labelPg3.TabIndex = 19;
			// 
			// linkLabelPg3
			// 
			this.linkLabelPg3.ActiveLinkColor = System.Drawing.Color.Blue;
			this.linkLabelPg3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.linkLabelPg3.ForeColor = System.Drawing.Color.White;
			this.linkLabelPg3.LinkColor = System.Drawing.Color.White;
			this.linkLabelPg3.Location = new System.Drawing.Point(437, 389);
			this.linkLabelPg3.Name = "linkLabelPg3";
			this.linkLabelPg3.Size = new System.Drawing.Size(75, 23);
			this.linkLabelPg3.TabIndex = 20;
			this.linkLabelPg3.TabStop = true;
			this.linkLabelPg3.Text = "プログラム3";
			this.linkLabelPg3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelPg4
			// 
			this.labelPg4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(103)))), ((int)(((byte)(164)))));
			this.labelPg4.Location = new System.Drawing.Point(533, 389);
			this.labelPg4.Name = "labelPg4";
			this.labelPg4.Size = new System.Drawing.Size(60, 23);
			this.labelPg4.TabIndex = 21;
			// 
			// linkLabelPg4
			// 
			this.linkLabelPg4.ActiveLinkColor = System.Drawing.Color.Blue;
			this.linkLabelPg4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.linkLabelPg4.ForeColor = System.Drawing.Color.White;
			this.linkLabelPg4.LinkColor = System.Drawing.Color.White;
			this.linkLabelPg4.Location = new System.Drawing.Point(599, 389);
			this.linkLabelPg4.Name = "linkLabelPg4";
			this.linkLabelPg4.Size = new System.Drawing.Size(75, 23);
			this.linkLabelPg4.TabIndex = 22;
			this.linkLabelPg4.TabStop = true;
			this.linkLabelPg4.Text = "プログラム4";
			this.linkLabelPg4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labelColon
			// 
			this.labelColon.AutoSize = true;
			this.labelColon.ForeColor = System.Drawing.Color.White;
			this.labelColon.Location = new System.Drawing.Point(96, 395);
			this.labelColon.Name = "labelColon";
			this.labelColon.Size = new System.Drawing.Size(10, 13);
			this.labelColon.TabIndex = 23;
			this.labelColon.Text = ":";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(270, 395);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(10, 13);
			this.label1.TabIndex = 23;
			this.label1.Text = ":";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(434, 395);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 13);
			this.label2.TabIndex = 23;
			this.label2.Text = ":";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(596, 395);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 13);
			this.label3.TabIndex = 23;
			this.label3.Text = ":";
			// 
			// PageRecSchTimeTbl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.labelColon);
			this.Controls.Add(this.linkLabelPg4);
			this.Controls.Add(this.labelPg4);
			this.Controls.Add(this.linkLabelPg3);
			this.Controls.Add(this.labelPg3);
			this.Controls.Add(this.linkLabelPg2);
			this.Controls.Add(this.labelPg2);
			this.Controls.Add(this.linkLabelPg1);
			this.Controls.Add(this.labelPg1);
			this.Controls.Add(this.label23);
			this.Controls.Add(this.label22);
			this.Controls.Add(this.label21);
			this.Controls.Add(this.label20);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.panelExt);
			this.Controls.Add(this.panelSun);
			this.Controls.Add(this.panelFri);
			this.Controls.Add(this.panelDaily);
			this.Controls.Add(this.panelSat);
			this.Controls.Add(this.panelThu);
			this.Controls.Add(this.panelWed);
			this.Controls.Add(this.panelTue);
			this.Controls.Add(this.panelMon);
			this.Controls.Add(this.labelSchTimeTbl);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.Name = "PageRecSchTimeTbl";
			this.Size = new System.Drawing.Size(723, 596);
			this.Load += new System.EventHandler(this.PageRecSchTimeTbl_Load);
			this.panelMon.ResumeLayout(false);
			this.pnMon.ResumeLayout(false);
			this.panelPeriodMon.ResumeLayout(false);
			this.panelTue.ResumeLayout(false);
			this.pnTue.ResumeLayout(false);
			this.panelPeriodTue.ResumeLayout(false);
			this.panelWed.ResumeLayout(false);
			this.pnWed.ResumeLayout(false);
			this.panelPeriodWed.ResumeLayout(false);
			this.panelThu.ResumeLayout(false);
			this.pnThu.ResumeLayout(false);
			this.panelPeriodThu.ResumeLayout(false);
			this.panelFri.ResumeLayout(false);
			this.pnFri.ResumeLayout(false);
			this.panelPeriodFri.ResumeLayout(false);
			this.panelSat.ResumeLayout(false);
			this.pnSat.ResumeLayout(false);
			this.panelPeriodSat.ResumeLayout(false);
			this.panelSun.ResumeLayout(false);
			this.pnSun.ResumeLayout(false);
			this.panelPeriodSun.ResumeLayout(false);
			this.panelDaily.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelPeriodDaily.ResumeLayout(false);
			this.panelExt.ResumeLayout(false);
			this.pnExt.ResumeLayout(false);
			this.panelPeriodExt.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion コンポーネント デザイナで生成されたコード
	}
}
