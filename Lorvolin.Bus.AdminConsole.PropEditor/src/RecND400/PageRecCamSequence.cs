/*
 * Builds and runs a recorder setup page for camera sequences, which are edited as either a
 * single-screen or a four-screen live sequence, chosen by two radio buttons. The constructor
 * localizes captions and wires four page links. The Load handler then clones hidden template rows
 * into an 8 by 2 single-screen grid and a 4 by 4 four-screen grid, fills the option lists, shows
 * only the links the stored step count needs, and loads the data and the saved mode. The
 * single-screen grid holds one page of 16 steps at a time, and m_Page picks the slice of the
 * stored arrays at index m_Page * 16 + slot. Changing page checks and writes back the shown slice
 * before m_Page moves, then reloads. SaveProperties writes the mode, then checks and stores only
 * the grid of the checked mode.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcCommon;


namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	/// <summary>
	/// [録画機器]カメラシーケンスページを表す。
	/// </summary>
	public class PageRecCamSequence : CommonPageSetup
	{
		/// <summary>
		/// Word ids used for the page captions. FourStepNo is the first of 16 consecutive ids, one
		/// per four-screen row.
		/// </summary>
		protected enum WordIds
		{
			Dummy					=0,
			SequenceMethod			=2253001,	// シーケンス方式
			SpotLiveSequence		=2253002,	// 1画ライブシーケンス
			FourScreensLiveSequence	=2253007,	// 4画ライブシーケンス
			/// <summary>
			/// SpotStep (2253003) lies numerically between SpotLiveSequence and
			/// FourScreensLiveSequence, so the ids do not follow declaration order and each must be
			/// matched by its value.
			/// </summary>
			SpotStep				=2253003,	// ステップ
			Screen					=2253004,	// 画面
			Preset					=2253005,	// プリセット
			SpotInterval			=2253006,	// 間隔
			FourStep				=2253008,	// ステップ
			FourInterval			=2253010,	// Dwell time
			FourStepNo				=2253011,	// 11 (CAMERA 41)		(2253011 - 2253027)
		}

		/// <summary>
		/// 8 rows by 2 columns give 16 single-screen steps per page. The page links cover up to
		/// four such pages.
		/// </summary>
		protected enum NumDefines1seq
		{
			Dummy			= 0,
			RowNum			= 8,									// 列数
			ColumnNum		= 2,									// 行数
			/// <summary>
			/// NumOfPage is 8 * 2 = 16. It sizes m_1seqSetting and is the stride between pages in
			/// the stored single-screen arrays.
			/// </summary>
			NumOfPage		= ( RowNum * ColumnNum ), // １ページあたりの登録数
		}

		/// <summary>
		/// 4 rows by 4 columns give the 16 four-screen rows, all shown at once without paging.
		/// </summary>
		protected enum NumDefines4seq
		{
			Dummy			= 0,
			RowNum			= 4,									// 列数
			ColumnNum		= 4,									// 行数
			/// <summary>
			/// Here NumOfPage is 4 * 4 = 16, one control set per four-screen entry, for stored
			/// indices 0 to 15.
			/// </summary>
			NumOfPage		= ( RowNum * ColumnNum ), // １ページあたりの登録数
		}

		// 1画ライブシーケンス
		protected SequenceSetInfo1seq[]	m_1seqSetting;		// 画面コンボ, プリセット文字列boxのpairの配列
		// 4画ライブシーケンス
		protected SequenceSetInfo4seq[]	m_4seqSetting;

		// シーケンス ページリンクラベルの配列
		protected LinkLabel[] m_pageLinks1seq;
		// 現在表示している1画ライブシーケンス設定のページ
		protected int m_Page;// 0 ～ 3

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PageRecCamSequence()
		{
            // InitializeComponent must run first, because every caption line below writes to
            // controls it creates.
            InitializeComponent();

			// ラベルをWordCtrlで設定する
			labelSequenceMethod.Text		= MainApp.WordCtrl.GetWord( (int)WordIds.SequenceMethod ); // シーケンス方式
			// The captions come from the wording table so they follow the selected language,
			// replacing the designer text.
			labelSpotLiveSequence.Text		= MainApp.WordCtrl.GetWord( (int)WordIds.SpotLiveSequence ); // 1画ライブシーケンス
			label4ScreensLiveSequence.Text	= MainApp.WordCtrl.GetWord( (int)WordIds.FourScreensLiveSequence ); // 4画ライブシーケンス
			// 1画ライブシーケンスの列（ステップ、画面、プリセット、間隔）
			labelSpotStep.Text				= MainApp.WordCtrl.GetWord( (int)WordIds.SpotStep ); // ステップ
			labelSpotScreen.Text			= MainApp.WordCtrl.GetWord( (int)WordIds.Screen ); // 画面
			labelSpotPreset.Text			= MainApp.WordCtrl.GetWord( (int)WordIds.Preset ); // プリセット
			labelSpotInterval.Text			= MainApp.WordCtrl.GetWord( (int)WordIds.SpotInterval ); // 間隔
			// 4画ライブシーケンスの列（ステップ、間隔）
			labelFourStep.Text				= MainApp.WordCtrl.GetWord( (int)WordIds.FourStep ); // ステップ
			labelFourInterval.Text			= MainApp.WordCtrl.GetWord( (int)WordIds.FourInterval ); // Dwell time
			// Load gives each cloned four-screen row its own word, counting up from this same id
			// for row 0.
			labelFourStepNo.Text			= MainApp.WordCtrl.GetWord( (int)WordIds.FourStepNo ); // 11 (CAMERA 41)
			// シーケンス方式ラジオボタン
			radioSpotLiveSequence.Text		= MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.CamSequenceMode, 0 );// 1画
			radio4ScreensLiveSequence.Text	= MainApp.PropRec.GetString( (int)RecProperties.PropRecKind.CamSequenceMode, 1 );// 4画

            // 各ページへ移動するためのリンクラベルを配列に登録
			m_pageLinks1seq = new LinkLabel[] { linkLabelPage1,	// ページ１
												linkLabelPage2,	// ページ２
												linkLabelPage3,	// ページ３
												linkLabelPage4 };// ページ４

			// 各ページへ移動するためのリンクラベルのイベントハンドラ登録&Tag設定
			for( int i = 0; i < m_pageLinks1seq.Length; i++ )
			{
				// One handler serves every page link. It tells the pages apart by Tag.
				m_pageLinks1seq[i].LinkClicked += new LinkLabelLinkClickedEventHandler( PageIndex_LinkClick );
				// Tag holds the boxed int index, which PageIndex_LinkClick casts back to set
				// m_Page.
				m_pageLinks1seq[i].Tag = i;
			}
			// The designer panels are only templates that Load clones into the grids, so they are
			// hidden to keep a blank extra row and header off the page.
			panelSpotTitle.Visible = false;		// グリッド列ヘッダ 非表示
			panelSpotLst.Visible = false;		// １画スポットシーケンスライン 非表示
			panelFourTitle.Visible = false;		// グリッド列ヘッダ 非表示
			panelFourLst.Visible = false;		// ４画ライブシーケンスライン 非表示
		}

		/// <summary>
		/// 標準の表示プロパティを適用する
		/// </summary>
		protected override void ApplyStandardFormProperty()
		{
			// 英語、中国語（簡体、繁体）、イタリア語、スペイン語、ポーランド
			if( AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.English ||						
				AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Italian ||
				AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Spanish || 
				AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.China || 
				AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.China2 ||
                AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Poland) 
      { 
				// フォントサイズを小さくする
				UpdateFontAll( this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1 );
			  
				// For these languages, the font is one point smaller than the standard size, and
				// combo boxes get their own settings instead of the base defaults.
				SetComboboxProperties( (Control)this, 500 );
		  } 
			else 
			{
				// Other languages use the base class's standard properties.
				base.ApplyStandardFormProperty();
			}
		}

		/// <summary>
		/// ControlのLoadイベントハンドラ
		/// </summary>
		/// <param name="sender">イベントソース。</param>
		/// <param name="e">イベントパラメータ。</param>
		private void PageRecCamSequence_Load(object sender, System.EventArgs e)
		{
			// ----------------------
			// 項目列ヘッダーを作成 ( 1画スポットシーケンス)
			// ----------------------
			for ( int i = 0; i < (int)NumDefines1seq.ColumnNum; i++ )
			{
				// Header copies sit side by side at multiples of the template width, so with the
				// designer width of 330 the second header starts at panelSpotTitle.X + 330.
				Panel			lstTitle = new Panel();

				// グリッド列ヘッダ作成
				lstTitle.Location	= new Point( i * panelSpotTitle.Width + panelSpotTitle.Location.X, panelSpotTitle.Location.Y );
				lstTitle.Size		= panelSpotTitle.Size;
				lstTitle.BorderStyle = panelSpotTitle.BorderStyle;

				// ヘッダーを構成しているコントロールを作成
				LabelExt		indexLabel		= labelSpotStep.Clone();
				LabelExt		screenLabel		= labelSpotScreen.Clone();
				LabelExt		presetLabel		= labelSpotPreset.Clone();
				LabelExt		intervalLabel	= labelSpotInterval.Clone();
				// コンテナに追加
				lstTitle.Controls.Add( indexLabel );
				lstTitle.Controls.Add( screenLabel );
				lstTitle.Controls.Add( presetLabel );
				lstTitle.Controls.Add( intervalLabel  );

				// 1画スポットシーケンスのパネルに追加
				panelSpotLiveSequence.Controls.Add( lstTitle );
			}

			// ----------------------
			// 1画スポットシーケンスのラインを作成
			// ----------------------
			// 画面、プリセット、間隔はページ毎に変わるため、データはEditPropertyから直接取得する
			m_1seqSetting = new SequenceSetInfo1seq[(int)NumDefines1seq.NumOfPage];

			// プリセット文字列のプロパティを設定
			CommonControl.SetTextProperty( (int)RecProperties.PropRecKind.CamStepPresetDis1seq, txtSpotPreset );

			// 画面、間隔ドロップダウンリスト
			int[]			selVals		= null;
			// GetOption fills selVals through ref, and the same variable is reused for all three
			// option lists.
			int				cmdId		= 0;

			// 1画 画面
			cmdId = 206;
			// The option values come from the property source. Each one is added with its display
			// string, and the value is what GetInternalVal returns.
			MainApp.PropRec.GetOption( cmdId, ref selVals );
			for ( int i = 0; i < selVals.Length; i++ )
				comboSpotScreen.Add( selVals[i], MainApp.PropRec.GetString( cmdId, selVals[i] ) );

			// 1画 間隔
			cmdId = 209;
			MainApp.PropRec.GetOption( cmdId, ref selVals );
			for ( int i = 0; i < selVals.Length; i++ )
				comboSpotInterval.Add( selVals[i], MainApp.PropRec.GetString( cmdId, selVals[i] ) );

			// 4画 間隔
			cmdId = 212;
			// The four-screen interval template is filled now as well, ahead of its cloning later
			// in Load.
			MainApp.PropRec.GetOption( cmdId, ref selVals );
			for ( int i = 0; i < selVals.Length; i++ )
				comboFourInterval.Add( selVals[i], MainApp.PropRec.GetString( cmdId, selVals[i] ) );

			// 列毎にパネルを作成
			for ( int col = 0; col < (int)NumDefines1seq.ColumnNum; col++ )
			{
				// 列毎にパネルを作成してページパネルに登録
				for ( int row = 0; row < (int)NumDefines1seq.RowNum; row++ )
				{
					// Each row sits one pixel below the one above, on top of the template height
					// of 26, so row 3 sits at 70 + 3 * 27 = 151 inside the panel.
					Panel			lstPanel			= new Panel(); 

					// Panel作成
					lstPanel.Location	= new Point( col * panelSpotLst.Width + panelSpotLst.Location.X, 
						row * ( panelSpotLst.Height + 1 ) + panelSpotLst.Location.Y );
					lstPanel.Size		= panelSpotLst.Size;
					lstPanel.BorderStyle	= panelSpotLst.BorderStyle;
					// Tab order inside the grid follows the order in which the panels are added.
					lstPanel.TabIndex		= 0;

					// パネルを構成しているコントロールを作成
					LabelExt		lblIndex		= labelSpotStepNo.Clone();
					ComboBoxExt		cbbScreen		= comboSpotScreen.Clone();
					TextBoxExt		txbPreset		= txtSpotPreset.Clone();
					ComboBoxExt		cbbInterval		= comboSpotInterval.Clone();
					// パネルに追加
					lstPanel.Controls.Add( lblIndex );
					lstPanel.Controls.Add( cbbScreen );
					lstPanel.Controls.Add( txbPreset );
					// The slot index is col * 8 + row, so column 0 holds the page's steps 1 to 8
					// and column 1 holds steps 9 to 16. For example, column 1, row 2 is slot 10.
					lstPanel.Controls.Add( cbbInterval  );

					//　親パネルに追加
					panelSpotLiveSequence.Controls.Add( lstPanel );

					// 画面, プリセット, 間隔コントロールのセットを配列に保存しておく(Page移動時に内容変更する)
					m_1seqSetting[(col * (int)NumDefines1seq.RowNum) + row] = new SequenceSetInfo1seq( lstPanel, lblIndex, cbbScreen, txbPreset, cbbInterval );
				}
			}

			// ----------------------
			// 最大数、Ｇｒｏｕｐ数取得
			// ----------------------
			int iMaxNumOfEntry	= 0;
			int iNumOfGroup		= 0;
			// A nonzero return aborts the load with an exception. Otherwise iNumOfGroup holds the
			// group count used for paging.
			iMaxNumOfEntry		= MainApp.PropRec.GetArrayLength( (int)RecProperties.PropRecKind.CamStep1seqTbl, ref iNumOfGroup );
			if ( iMaxNumOfEntry != 0 )
				throw new PropEditorException( 4 );

			// -------------------------
			// ページ数を計算して、そのページリンクのみ表示する
			// -------------------------
			int numOfArray = iNumOfGroup / (int)NumDefines1seq.NumOfPage;// 配列のサイズは、最大数で計算
			// Links whose index is at or beyond the page count are hidden. The link panel is
			// widened to the right edge of the last visible link, so it can be centred below.
			for ( int i = 0; i < m_pageLinks1seq.Length; i++ )
			{
				// ２ページ以上の場合は表示
				if ( i < numOfArray )
					panelPageLink.Size = new Size( m_pageLinks1seq[i].Location.X + m_pageLinks1seq[i].Size.Width, panelPageLink.Size.Height ); 
				else	// ２ページ以下の場合は非表示
					m_pageLinks1seq[i].Visible = false;
			}
			// サイズ変更したので、センタリングする
			panelPageLink.Location = new Point( panelSpotLiveSequence.Size.Width / 2 - panelPageLink.Size.Width / 2, panelPageLink.Location.Y );

			// 1画 1ページ目を表示
			ChangeItemPage();
			// 1ページ目の情報を取得表示
			Get1SeqItem();

			// ----------------------
			// 項目列ヘッダーを作成 ( 4画ライブシーケンス)
			// ----------------------
			for ( int i = 0; i < (int)NumDefines4seq.ColumnNum; i++ )
			{
				// There are four header copies, one per column, each 168 pixels to the right of
				// the last, starting at x 4.
				Panel			lstTitle = new Panel();
				// グリッド列ヘッダ作成
				lstTitle.Location	= new Point( i * panelFourTitle.Width + panelFourTitle.Location.X, panelFourTitle.Location.Y );
				lstTitle.Size		= panelFourTitle.Size;
				lstTitle.BorderStyle = panelFourTitle.BorderStyle;

				// ヘッダーを構成しているコントロールを作成
				LabelExt		indexLabel		= labelFourStep.Clone();
				LabelExt		intervalLabel	= labelFourInterval.Clone();
				// コンテナに追加
				lstTitle.Controls.Add( indexLabel );
				lstTitle.Controls.Add( intervalLabel  );

				// 4画ライブシーケンスのパネルに追加
				panel4ScreensLiveSequence.Controls.Add( lstTitle );
			}

			// ----------------------
			// 4画ライブシーケンスのラインを作成
			// ----------------------
			// 間隔はEditPropertyから直接取得する
			m_4seqSetting = new SequenceSetInfo4seq[(int)NumDefines4seq.NumOfPage];

			// プロパティ最大値：プリセット文字列
			TextProperty		txtPty4 = new TextProperty();
			// A nonzero status here also aborts the load before the four-screen grid is built.
			if ( MainApp.PropRec.GetTextProperty( (int)RecProperties.PropRecKind.CamStepPresetDis1seq, ref txtPty4 ) != 0 )
				throw new PropEditorException( 4 );
			
			// 列毎にパネルを作成
			for ( int col = 0; col < (int)NumDefines4seq.ColumnNum; col++ )
			{
				// Four-screen rows are spaced two pixels apart on top of the template height of
				// 26, so row 2 sits at 80 + 2 * 28 = 136.
				for ( int row = 0; row < (int)NumDefines4seq.RowNum; row++ )
				{
					Panel			lstPanel		= new Panel(); 

					// Panel作成
					lstPanel.Location	= new Point( col * panelFourLst.Width + panelFourLst.Location.X, row * (panelFourLst.Height + 2) + panelFourLst.Location.Y );
					lstPanel.Size		= panelFourLst.Size;
					lstPanel.BorderStyle	= panelFourLst.BorderStyle;

					// パネルを構成しているコントロールを作成
					LabelExt		lblIndex		= labelFourStepNo.Clone();
					ComboBoxExt		cbbInterval		= comboFourInterval.Clone();

					// パネルに追加
					lstPanel.Controls.Add( lblIndex );
					// Slots run down each column as col * 4 + row, so column 1, row 0 is slot 4
					// and shows the caption of id 2253015.
					lstPanel.Controls.Add( cbbInterval  );

					// 親パネルに追加
					panel4ScreensLiveSequence.Controls.Add( lstPanel );

					// 間隔コントロールのセットを配列に保存しておく
					m_4seqSetting[(col * (int)NumDefines4seq.RowNum) + row] = new SequenceSetInfo4seq( lstPanel, lblIndex, cbbInterval );
				}
			}

			// ----------------------
			// ４画ライブシーケンス 番号
			// ----------------------
			int stepIndex = 0;
			for ( stepIndex = 0; stepIndex < m_4seqSetting.Length; stepIndex++ )
			{
				// Each four-screen row takes its caption from consecutive word ids starting at
				// FourStepNo. The 16 slots use 2253011 to 2253026.
				m_4seqSetting[stepIndex].LabelIndex.Text = MainApp.WordCtrl.GetWord( (int)WordIds.FourStepNo + stepIndex );
			}

			// ----------------------
			// シーケンス方式取得
			// ----------------------
			int value			= 0;
			int modeNo			= 0;
			MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamSequenceMode, ref value );
			// modeNo is a copy of the raw stored value, and only its comparison with 0 matters
			// below.
			modeNo				= value;
			// Only 0 selects single-screen mode. Any other stored value checks the four-screen
			// button.
			if ( modeNo == 0 )
			{	// 1画
				// Both radio buttons share panelSequenceMethod, so checking one clears the other.
				radioSpotLiveSequence.Checked = true;
			}
			else
			{	// 4画
				radio4ScreensLiveSequence.Checked = true;
			}

			// ----------------------
			// ４画ライブシーケンスを表示
			// ----------------------
			Get4SeqItem();
		}

		// ----------------------
		// ラベル, ページリンクを更新
		// ----------------------
		void ChangeItemPage()
		{
			// 1画 ステップ番号変更
			int val = 0;	// 端子の値を求める
			// m_Page must lie within the link array, 0 to 3, because it indexes m_pageLinks1seq
			// below.
			for ( int i = 0; i < m_1seqSetting.Length; i++ )
			{
				// The step number continues across pages: m_Page * 16 + i + 1, so on the third
				// page (m_Page 2) slot 0 shows 33 and slot 15 shows 48.
				val = m_Page * (int)NumDefines1seq.NumOfPage + i + 1;
				m_1seqSetting[i].LabelIndex.Text = val.ToString();
			}

			// すべてのページリンクをEnableに戻す
			for ( int i = 0; i < m_pageLinks1seq.Length; i++ )
			{
				// リンクを有効にする
				for ( int j = 0; j < m_pageLinks1seq[i].Links.Count; j++ )
				{
					// All links are re-enabled first, so only the page being shown ends up
					// disabled.
					m_pageLinks1seq[i].Links[j].Enabled = true;
				}

				// TabStop and LinkBehavior are restored on every link, so the page shown before
				// loses its selected look.
				m_pageLinks1seq[i].TabStop = true;
				m_pageLinks1seq[i].LinkBehavior = LinkBehavior.SystemDefault;
			}
			// 現在表示しているページのリンクラベルを Disabled にする	
			for ( int j = 0; j < m_pageLinks1seq[m_Page].Links.Count; j++ )
			{
				// The current page's link is disabled, has no tab stop and no underline, so it
				// reads as the selected page and cannot be clicked again.
				m_pageLinks1seq[m_Page].Links[j].Enabled = false;
			}
			m_pageLinks1seq[m_Page].TabStop = false;
			m_pageLinks1seq[m_Page].LinkBehavior = LinkBehavior.NeverUnderline;
		}

		/// <summary>
		/// ページリンクがクリックされた
		/// </summary>
		/// <param name="sender">イベントソース。</param>
		/// <param name="e">イベントパラメータ。</param>
		void PageIndex_LinkClick( object sender, LinkLabelLinkClickedEventArgs e )
		{
			// 変更をチェック
			if ( !CheckProperties1() )
				return;

			// 変更を保存
			Set1SeqItem();

			// リンクがクリックされた場合は、sender に掲載されているリンクラベルを取得できる
			LinkLabel		ll = (LinkLabel)sender;
			// Tag holds the page index 0-3 set in the constructor. The current page is checked and
			// written back before m_Page changes, so its values go to the old page's indices. If
			// the check fails, the page does not change and the edits stay on screen.
			m_Page = (int)ll.Tag;

			// ページ数、リンクの状態を変更する
			ChangeItemPage();
			// 1画シーケンス情報を取得
			Get1SeqItem();
		}
		/// <summary>
		/// 指定されたページのデータを表示する
		/// </summary>
		void Get1SeqItem()
		{
			// Loads the page in m_Page into the 16 controls. Single-screen controls only ever hold
			// one page at a time.
			for ( int i = 0; i < m_1seqSetting.Length; i++ )
			{
				int				selVal		= 0;

				// 画面取得
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepScreen1seq, m_Page * m_1seqSetting.Length + i, ref selVal );
				// The stored value is applied by internal value, the same value Add registered in
				// Load and GetInternalVal returns to the checks.
				m_1seqSetting[i].ComboScreen.SetInternalVal( selVal );

				// プリセット取得
				string				strPreset	= null;
				// The stored index is m_Page * 16 + i, so on page 1, slot 5 reads entry 21.
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepPresetDis1seq, m_Page * m_1seqSetting.Length + i, ref strPreset );
				// GetValue must hand back a string here, because calling ToString on null throws.
				m_1seqSetting[i].TxtPreset.Text = strPreset.ToString();

				// 間隔取得
				int				intervalVal	= 0;
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepInterval1seq, m_Page * m_1seqSetting.Length + i, ref intervalVal );
				// The interval comes from its own array, at the same index as the screen and
				// preset of this row.
				m_1seqSetting[i].ComboInterval.SetInternalVal( intervalVal );
			}
		}

		/// <summary>
		/// 指定されたページのデータを表示する
		/// </summary>
		void Get4SeqItem()
		{
			int				idx			= 0;
			// selVal is shared across entries, and each GetValue call overwrites it before it is
			// applied.
			int				selVal		= 0;
			// idx always equals i here. It is the zero-based four-screen entry index.
			for ( int i = 0; i < m_4seqSetting.Length; i++, idx ++ )
			{
				// 間隔取得
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepInterval4seq, idx, ref selVal );
				m_4seqSetting[i].ComboInterval.SetInternalVal( selVal );
			}
			
		}

		/// <summary>
		/// 1画スポットデータベースをチェックする
		/// </summary>
		/// <returns>true:チェックOK; false:チェックNG</returns>
		protected bool CheckProperties1()
		{
			int					ErrorId		= 0;

			// 1画スポットシーケンスの配列をチェック
			for ( int j = 0; j < m_pageLinks1seq.Length; j++ )
			{
				// Validation stops at the first bad value and shows the error on that control, so
				// the operator can fix it on the page in view.
				for ( int k = 0; k < m_1seqSetting.Length; k++ )
				{
					// 画面
					ErrorId = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.CamStepScreen1seq, m_1seqSetting[k].ComboScreen.GetInternalVal() );
					if ( ErrorId != 0 )
					{
						CommonControl.Error( this, m_1seqSetting[k].ComboScreen, ErrorId );
						return false;
					}
					// プリセット
					ErrorId = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.CamStepPresetDis1seq, m_1seqSetting[k].ComboScreen.GetInternalVal(), m_1seqSetting[k].TxtPreset.Text );
					if ( ErrorId != 0 )
					{
						CommonControl.Error( this, m_1seqSetting[k].TxtPreset, ErrorId );
						return false;
					}
					// 間隔
					ErrorId = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.CamStepInterval1seq, m_1seqSetting[k].ComboInterval.GetInternalVal() );
					if ( ErrorId != 0 )
					{
						CommonControl.Error( this, m_1seqSetting[k].ComboInterval, ErrorId );
						return false;
					}
				}
			}
			// true is reached only after every row on screen has passed all three checks.
			return true;
		}

		/// <summary>
		/// 4画スポットデータベースをチェックする
		/// </summary>
		/// <returns>true:チェックOK; false:チェックNG</returns>
		protected bool CheckProperties4()
		{
			int					ErrorId		= 0;
			// This check also stops at the first bad interval and shows the error on that control.
			for ( int j = 0; j < m_4seqSetting.Length; j++ )
			{
				// 間隔
				ErrorId = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.CamStepInterval4seq, m_4seqSetting[j].ComboInterval.GetInternalVal() );
				if ( ErrorId != 0 )
				{
					CommonControl.Error( this, m_4seqSetting[j].ComboInterval, ErrorId );
					return false;
				}
			}

			// true means every four-screen interval control passed its check.
			return true;
		}


		/// <summary>
		/// 画面の情報をEditPropertyに設定する
		/// </summary>
		void Set1SeqItem()
		{
			// selVal is reused for the screen read and then for the interval read of each row.
			int			selVal		= 0;
			string		strPreset	= null;

			// Writes go to the page in m_Page, so this must run before m_Page changes, as
			// PageIndex_LinkClick does.
			for ( int i = 0; i < m_1seqSetting.Length; i++ )
			{
				// 画面
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepScreen1seq, m_Page * m_1seqSetting.Length + i, ref selVal );
				// A value is written back, and IsChanged is set, only when the control differs
				// from the stored value. This way, unchanged pages leave the changed flag alone.
				if( m_1seqSetting[i].ComboScreen.GetInternalVal() != selVal )
				{
					MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.CamStepScreen1seq, m_Page * m_1seqSetting.Length + i, m_1seqSetting[i].ComboScreen.GetInternalVal() );
					MainApp.PropRec.IsChanged = true;
				}
				// プリセット
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepPresetDis1seq, m_Page * m_1seqSetting.Length + i, ref strPreset );
				// The preset is compared as text, so any difference in the string, case included,
				// counts as a change.
				if( m_1seqSetting[i].TxtPreset.Text != strPreset )
				{
					MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.CamStepPresetDis1seq, m_Page * m_1seqSetting.Length + i, m_1seqSetting[i].TxtPreset.Text );
					MainApp.PropRec.IsChanged = true;
				}
				// 間隔
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepInterval1seq, m_Page * m_1seqSetting.Length + i, ref selVal );
				if( m_1seqSetting[i].ComboInterval.GetInternalVal() != selVal )
				{
					// Reads and writes share the index m_Page * 16 + i, so each control maps back
					// to the stored entry that Get1SeqItem loaded it from.
					MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.CamStepInterval1seq, m_Page * m_1seqSetting.Length + i, m_1seqSetting[i].ComboInterval.GetInternalVal() );
					MainApp.PropRec.IsChanged = true;
				}
			}
		}

		/// <summary>
		/// 画面の情報をEditPropertyに設定する
		/// </summary>
		void Set4SeqItem()
		{
			int			selVal		= 0;

			// Indices 0 to 15 map straight to the sixteen four-screen entries, with no page
			// offset.
			for ( int i = 0; i < m_4seqSetting.Length; i++ )
			{
				// 間隔
				MainApp.PropRec.GetValue( (int)RecProperties.PropRecKind.CamStepInterval4seq, i, ref selVal );
				// The same rule as for single-screen mode applies: only differing intervals are
				// written and flag a change.
				if( m_4seqSetting[i].ComboInterval.GetInternalVal() != selVal )
				{
					// The index written is the same i that Get4SeqItem read into this control.
					MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.CamStepInterval4seq, i, m_4seqSetting[i].ComboInterval.GetInternalVal() );
					MainApp.PropRec.IsChanged = true;
				}
			}
		}

		/// <summary>
		/// ユーザ編集のプロパティを保存する
		/// </summary>
		/// <returns>true:保存OK; false:保存NG</returns>
		public override bool SaveProperties()
		{
			// Only the grid of the selected mode is checked and stored. The other mode's edits on
			// this page are not written.
			int			ErrorId		= 0;

			// 1画ライブシーケンス
			if(radioSpotLiveSequence.Checked)
			{
				// 1画ライブシーケンスを選択したので、EditProperty へ設定

				// シーケンス方式を保存
				ErrorId = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.CamSequenceMode, 0 );
				if ( ErrorId != 0 )
				{
					// The error is shown against the radio button of the mode being saved.
					CommonControl.Error( this, radioSpotLiveSequence, ErrorId );
					return false;
				}
				// The mode value 0 is written before the step values are checked. A failed step
				// check then returns false, leaving the mode already set.
				MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.CamSequenceMode, 0 );

				// 1画ライブシーケンスが正常かチェック
				if ( !CheckProperties1() )
					return false;

				// 表示されているページの1画ライブシーケンス情報をEditProperty に保存しておく
				Set1SeqItem();
			}
			// 4画ライブシーケンス
			else
			{
				// シーケンス方式を保存
				ErrorId = MainApp.PropRec.CheckValue( (int)RecProperties.PropRecKind.CamSequenceMode, 0 );
				if ( ErrorId != 0 )
				{
					CommonControl.Error( this, radio4ScreensLiveSequence, ErrorId );
					return false;
				}
				// Four-screen mode is stored as 1, matching the read in Load, where any nonzero
				// value means four screens.
				MainApp.PropRec.SetValue( (int)RecProperties.PropRecKind.CamSequenceMode, 1 );

				// 4画ライブシーケンスが正常かチェック
				if ( !CheckProperties4() )
					return false;

				// 4画ライブシーケンス情報をEditProperty に保存しておく
				Set4SeqItem();
			}

			// 正常終了
			return true;
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer-created components are disposed only on an explicit dispose, not from the
			// finalizer.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			// base.Dispose runs whether or not disposing is true, so the base class always gets to
			// release its own resources.
			base.Dispose( disposing );
        }

        private System.Windows.Forms.Panel panelSequenceMethod;
        private System.Windows.Forms.RadioButton radio4ScreensLiveSequence;
        private System.Windows.Forms.RadioButton radioSpotLiveSequence;
        private System.Windows.Forms.Label labelSequenceMethod;
        private System.Windows.Forms.Panel panelSpotLiveSequence;
        private System.Windows.Forms.Panel panel4ScreensLiveSequence;
        private System.Windows.Forms.Label label4ScreensLiveSequence;
        private LabelExt labelSpotInterval;
        /// <summary>
        /// panelSpotLst and its four child controls form the row template that Load clones 16 times
        /// into the single-screen grid.
        /// </summary>
        private Panel panelSpotLst;
        private ComboBoxExt comboSpotInterval;
        private TextBoxExt txtSpotPreset;
        /// <summary>
        /// Clones of labelSpotStepNo get their step numbers from ChangeItemPage, which replaces the
        /// designer text.
        /// </summary>
        private LabelExt labelSpotStepNo;
        private ComboBoxExt comboSpotScreen;
        private Panel panelSpotTitle;
        private LabelExt labelSpotPreset;
        private LabelExt labelSpotScreen;
        private LabelExt labelSpotStep;
        private Label labelSpotLiveSequence;
        private Panel panelFourTitle;
        private LabelExt labelFourInterval;
        private LabelExt labelFourStep;
        /// <summary>
        /// panelFourLst is the template for the 16 four-screen rows, each holding a step caption
        /// and an interval combo.
        /// </summary>
        private Panel panelFourLst;
        private LabelExt labelFourStepNo;
        private ComboBoxExt comboFourInterval;
        /// <summary>
        /// Load widens panelPageLink to end at the last visible link and then centres it in
        /// panelSpotLiveSequence.
        /// </summary>
        private Panel panelPageLink;
        private LinkLabel linkLabelPage4;
        private LinkLabel linkLabelPage3;
        private LinkLabel linkLabelPage2;
        private LinkLabel linkLabelPage1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
    {
      this.panelSequenceMethod = new System.Windows.Forms.Panel();
      this.radio4ScreensLiveSequence = new System.Windows.Forms.RadioButton();
      this.radioSpotLiveSequence = new System.Windows.Forms.RadioButton();
      this.labelSequenceMethod = new System.Windows.Forms.Label();
      this.panelSpotLiveSequence = new System.Windows.Forms.Panel();
      this.panelPageLink = new System.Windows.Forms.Panel();
      this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
      this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
      this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
      this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
      this.labelSpotLiveSequence = new System.Windows.Forms.Label();
      this.panelSpotLst = new System.Windows.Forms.Panel();
      this.comboSpotInterval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
      this.txtSpotPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
      this.labelSpotStepNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.comboSpotScreen = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
      this.panelSpotTitle = new System.Windows.Forms.Panel();
      this.labelSpotPreset = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.labelSpotInterval = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.labelSpotScreen = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.labelSpotStep = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.panel4ScreensLiveSequence = new System.Windows.Forms.Panel();
      this.label4ScreensLiveSequence = new System.Windows.Forms.Label();
      this.panelFourTitle = new System.Windows.Forms.Panel();
      this.labelFourInterval = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.labelFourStep = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.panelFourLst = new System.Windows.Forms.Panel();
      this.labelFourStepNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
      this.comboFourInterval = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
      this.panelSequenceMethod.SuspendLayout();
      this.panelSpotLiveSequence.SuspendLayout();
      this.panelPageLink.SuspendLayout();
      this.panelSpotLst.SuspendLayout();
      this.panelSpotTitle.SuspendLayout();
      this.panel4ScreensLiveSequence.SuspendLayout();
      this.panelFourTitle.SuspendLayout();
      this.panelFourLst.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSequenceMethod
            // 
            this.panelSequenceMethod.BackColor = MainApp.SettingColor;
            this.panelSequenceMethod.Controls.Add( this.radio4ScreensLiveSequence );
            this.panelSequenceMethod.Controls.Add( this.radioSpotLiveSequence );
            this.panelSequenceMethod.Controls.Add( this.labelSequenceMethod );
            this.panelSequenceMethod.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSequenceMethod.Location = new System.Drawing.Point(18, 20);
            this.panelSequenceMethod.Name = "panelSequenceMethod";
            this.panelSequenceMethod.Size = new System.Drawing.Size(675, 32);
            this.panelSequenceMethod.TabIndex = 1;
            // 
            // radio4ScreensLiveSequence
            // 
            this.radio4ScreensLiveSequence.AutoSize = true;
            this.radio4ScreensLiveSequence.Location = new System.Drawing.Point(475, 8);
            this.radio4ScreensLiveSequence.Name = "radio4ScreensLiveSequence";
            this.radio4ScreensLiveSequence.Size = new System.Drawing.Size(45, 17);
            this.radio4ScreensLiveSequence.TabIndex = 2;
            this.radio4ScreensLiveSequence.Text = "4画";
            this.radio4ScreensLiveSequence.UseVisualStyleBackColor = true;
            // 
            // radioSpotLiveSequence
            // 
            this.radioSpotLiveSequence.AutoSize = true;
            this.radioSpotLiveSequence.Checked = true;
            this.radioSpotLiveSequence.Location = new System.Drawing.Point(295, 8);
            this.radioSpotLiveSequence.Name = "radioSpotLiveSequence";
            this.radioSpotLiveSequence.Size = new System.Drawing.Size(45, 17);
            this.radioSpotLiveSequence.TabIndex = 1;
            this.radioSpotLiveSequence.TabStop = true;
            this.radioSpotLiveSequence.Text = "1画";
            this.radioSpotLiveSequence.UseVisualStyleBackColor = true;
            // 
            // labelSequenceMethod
            // 
            this.labelSequenceMethod.BackColor = MainApp.TitleColor;
            this.labelSequenceMethod.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSequenceMethod.ForeColor = System.Drawing.Color.White;
            this.labelSequenceMethod.Location = new System.Drawing.Point(0, 0);
            this.labelSequenceMethod.Name = "labelSequenceMethod";
            this.labelSequenceMethod.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSequenceMethod.Size = new System.Drawing.Size(280, 32);
            this.labelSequenceMethod.TabIndex = 0;
            this.labelSequenceMethod.Text = "シーケンス方式";
            this.labelSequenceMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSpotLiveSequence
            // 
            this.panelSpotLiveSequence.BackColor = MainApp.SettingColor;
            this.panelSpotLiveSequence.Controls.Add( this.panelPageLink );
            this.panelSpotLiveSequence.Controls.Add( this.labelSpotLiveSequence );
            this.panelSpotLiveSequence.Controls.Add( this.panelSpotLst );
            this.panelSpotLiveSequence.Controls.Add( this.panelSpotTitle );
            this.panelSpotLiveSequence.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSpotLiveSequence.Location = new System.Drawing.Point(18, 54);
            this.panelSpotLiveSequence.Name = "panelSpotLiveSequence";
            this.panelSpotLiveSequence.Size = new System.Drawing.Size(675, 311);
            this.panelSpotLiveSequence.TabIndex = 2;
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add( this.linkLabelPage4 );
            this.panelPageLink.Controls.Add( this.linkLabelPage3 );
            this.panelPageLink.Controls.Add( this.linkLabelPage2 );
            this.panelPageLink.Controls.Add( this.linkLabelPage1 );
            this.panelPageLink.Location = new System.Drawing.Point(216, 290);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(233, 24);
            this.panelPageLink.TabIndex = 25;
            // 
            // linkLabelPage4
            // 
            this.linkLabelPage4.AutoSize = true;
            this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage4.Location = new System.Drawing.Point(175, 2);
            this.linkLabelPage4.Name = "linkLabelPage4";
            this.linkLabelPage4.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage4.TabIndex = 3;
            this.linkLabelPage4.TabStop = true;
            this.linkLabelPage4.Text = "49 - 64";
            // 
            // linkLabelPage3
            // 
            this.linkLabelPage3.AutoSize = true;
            this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage3.Location = new System.Drawing.Point(116, 2);
            this.linkLabelPage3.Name = "linkLabelPage3";
            this.linkLabelPage3.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage3.TabIndex = 2;
            this.linkLabelPage3.TabStop = true;
            this.linkLabelPage3.Text = "33 - 48";
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.Location = new System.Drawing.Point(58, 1);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage2.TabIndex = 1;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "17 - 32";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.Location = new System.Drawing.Point(7, 2);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 0;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 16";
            // 
            // labelSpotLiveSequence
            // 
            this.labelSpotLiveSequence.BackColor = MainApp.TitleColor;
            this.labelSpotLiveSequence.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelSpotLiveSequence.ForeColor = System.Drawing.Color.White;
            this.labelSpotLiveSequence.Location = new System.Drawing.Point(0, 0);
            this.labelSpotLiveSequence.Name = "labelSpotLiveSequence";
            this.labelSpotLiveSequence.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSpotLiveSequence.Size = new System.Drawing.Size(675, 32);
            this.labelSpotLiveSequence.TabIndex = 0;
            this.labelSpotLiveSequence.Text = "1画ライブシーケンス";
            this.labelSpotLiveSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSpotLst
            // 
            this.panelSpotLst.BackColor = MainApp.SettingColor;
            this.panelSpotLst.Controls.Add( this.comboSpotInterval );
            this.panelSpotLst.Controls.Add( this.txtSpotPreset );
            this.panelSpotLst.Controls.Add( this.labelSpotStepNo );
            this.panelSpotLst.Controls.Add( this.comboSpotScreen );
            this.panelSpotLst.Location = new System.Drawing.Point(8, 70);
            this.panelSpotLst.Name = "panelSpotLst";
            this.panelSpotLst.Size = new System.Drawing.Size(330, 26);
            this.panelSpotLst.TabIndex = 24;
            // 
            // comboSpotInterval
            // 
            this.comboSpotInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSpotInterval.FormattingEnabled = true;
            this.comboSpotInterval.Location = new System.Drawing.Point(247, 3);
            this.comboSpotInterval.Name = "comboSpotInterval";
            this.comboSpotInterval.Size = new System.Drawing.Size(76, 21);
            this.comboSpotInterval.TabIndex = 3;
            // 
            // txtSpotPreset
            // 
            this.txtSpotPreset.EnableCopyPaste = true;
            this.txtSpotPreset.LimitedMode = true;
            this.txtSpotPreset.Location = new System.Drawing.Point(159, 3);
            this.txtSpotPreset.Name = "txtSpotPreset";
            this.txtSpotPreset.Size = new System.Drawing.Size(76, 20);
            this.txtSpotPreset.TabIndex = 2;
            this.txtSpotPreset.ValidCharcters = "";
            // 
            // labelSpotStepNo
            // 
            this.labelSpotStepNo.BackColor = MainApp.SettingColor;
            this.labelSpotStepNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSpotStepNo.Location = new System.Drawing.Point(0, 1);
            this.labelSpotStepNo.Name = "labelSpotStepNo";
            this.labelSpotStepNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSpotStepNo.Size = new System.Drawing.Size(45, 26);
            this.labelSpotStepNo.TabIndex = 9;
            this.labelSpotStepNo.Text = "1";
            this.labelSpotStepNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboSpotScreen
            // 
            this.comboSpotScreen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSpotScreen.FormattingEnabled = true;
            this.comboSpotScreen.Location = new System.Drawing.Point(51, 3);
            this.comboSpotScreen.Name = "comboSpotScreen";
            this.comboSpotScreen.Size = new System.Drawing.Size(96, 21);
            this.comboSpotScreen.TabIndex = 1;
            // 
            // panelSpotTitle
            // 
            this.panelSpotTitle.BackColor = MainApp.SettingColor;
            this.panelSpotTitle.Controls.Add( this.labelSpotPreset );
            this.panelSpotTitle.Controls.Add( this.labelSpotInterval );
            this.panelSpotTitle.Controls.Add( this.labelSpotScreen );
            this.panelSpotTitle.Controls.Add( this.labelSpotStep );
            this.panelSpotTitle.Location = new System.Drawing.Point(8, 34);
            this.panelSpotTitle.Name = "panelSpotTitle";
            this.panelSpotTitle.Size = new System.Drawing.Size(330, 36);
            this.panelSpotTitle.TabIndex = 23;
            // 
            // labelSpotPreset
            // 
            this.labelSpotPreset.BackColor = MainApp.SettingColor;
            this.labelSpotPreset.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.labelSpotPreset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSpotPreset.Location = new System.Drawing.Point(158, -3);
            this.labelSpotPreset.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.labelSpotPreset.Name = "labelSpotPreset";
            this.labelSpotPreset.Size = new System.Drawing.Size(88, 41);
            this.labelSpotPreset.TabIndex = 9;
            this.labelSpotPreset.Text = "プリセット";
            this.labelSpotPreset.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSpotInterval
            // 
            this.labelSpotInterval.BackColor = MainApp.SettingColor;
            this.labelSpotInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSpotInterval.Location = new System.Drawing.Point(246, 0);
            this.labelSpotInterval.Name = "labelSpotInterval";
            this.labelSpotInterval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSpotInterval.Size = new System.Drawing.Size(89, 34);
            this.labelSpotInterval.TabIndex = 22;
            this.labelSpotInterval.Text = "間隔";
            this.labelSpotInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSpotScreen
            // 
            this.labelSpotScreen.BackColor = MainApp.SettingColor;
            this.labelSpotScreen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSpotScreen.Location = new System.Drawing.Point(45, 0);
            this.labelSpotScreen.Name = "labelSpotScreen";
            this.labelSpotScreen.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSpotScreen.Size = new System.Drawing.Size(113, 34);
            this.labelSpotScreen.TabIndex = 9;
            this.labelSpotScreen.Text = "画面";
            this.labelSpotScreen.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelSpotStep
            // 
            this.labelSpotStep.AutoEllipsis = true;
            this.labelSpotStep.BackColor = MainApp.SettingColor;
            this.labelSpotStep.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelSpotStep.FixedDraw = false;
            this.labelSpotStep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSpotStep.Location = new System.Drawing.Point(0, 0);
            this.labelSpotStep.Name = "labelSpotStep";
            this.labelSpotStep.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSpotStep.Size = new System.Drawing.Size(45, 36);
            this.labelSpotStep.TabIndex = 9;
            this.labelSpotStep.Text = "端子";
            this.labelSpotStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4ScreensLiveSequence
            // 
            this.panel4ScreensLiveSequence.BackColor = MainApp.SettingColor;
            this.panel4ScreensLiveSequence.Controls.Add( this.label4ScreensLiveSequence );
            this.panel4ScreensLiveSequence.Controls.Add( this.panelFourTitle );
            this.panel4ScreensLiveSequence.Controls.Add( this.panelFourLst );
            this.panel4ScreensLiveSequence.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panel4ScreensLiveSequence.Location = new System.Drawing.Point(18, 371);
            this.panel4ScreensLiveSequence.Name = "panel4ScreensLiveSequence";
            this.panel4ScreensLiveSequence.Size = new System.Drawing.Size(675, 208);
            this.panel4ScreensLiveSequence.TabIndex = 3;
            // 
            // label4ScreensLiveSequence
            // 
            this.label4ScreensLiveSequence.BackColor = MainApp.TitleColor;
            this.label4ScreensLiveSequence.ForeColor = System.Drawing.Color.White;
            this.label4ScreensLiveSequence.Location = new System.Drawing.Point(0, 0);
            this.label4ScreensLiveSequence.Name = "label4ScreensLiveSequence";
            this.label4ScreensLiveSequence.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.label4ScreensLiveSequence.Size = new System.Drawing.Size(675, 32);
            this.label4ScreensLiveSequence.TabIndex = 0;
            this.label4ScreensLiveSequence.Text = "4画ライブシーケンス";
            this.label4ScreensLiveSequence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelFourTitle
            // 
            this.panelFourTitle.BackColor = MainApp.SettingColor;
            this.panelFourTitle.Controls.Add( this.labelFourInterval );
            this.panelFourTitle.Controls.Add( this.labelFourStep );
            this.panelFourTitle.Location = new System.Drawing.Point(4, 41);
            this.panelFourTitle.Name = "panelFourTitle";
            this.panelFourTitle.Size = new System.Drawing.Size(168, 40);
            this.panelFourTitle.TabIndex = 23;
            // 
            // labelFourInterval
            // 
            this.labelFourInterval.BackColor = MainApp.SettingColor;
            this.labelFourInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFourInterval.Location = new System.Drawing.Point(95, 0);
            this.labelFourInterval.Name = "labelFourInterval";
            this.labelFourInterval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFourInterval.Size = new System.Drawing.Size(84, 40);
            this.labelFourInterval.TabIndex = 9;
            this.labelFourInterval.Text = "Dwell time";
            this.labelFourInterval.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelFourStep
            // 
            this.labelFourStep.AutoEllipsis = true;
            this.labelFourStep.BackColor = MainApp.SettingColor;
            this.labelFourStep.Dock = System.Windows.Forms.DockStyle.None;
            this.labelFourStep.FixedDraw = false;
            this.labelFourStep.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFourStep.Location = new System.Drawing.Point(15, 0);
            this.labelFourStep.Name = "labelFourStep";
            this.labelFourStep.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelFourStep.Size = new System.Drawing.Size(80, 40);
            this.labelFourStep.TabIndex = 9;
            this.labelFourStep.Text = "ステップ";
            this.labelFourStep.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelFourLst
            // 
            this.panelFourLst.BackColor = MainApp.SettingColor;
            this.panelFourLst.Controls.Add( this.labelFourStepNo );
            this.panelFourLst.Controls.Add( this.comboFourInterval );
            this.panelFourLst.Location = new System.Drawing.Point(4, 80);
            this.panelFourLst.Name = "panelFourLst";
            this.panelFourLst.Size = new System.Drawing.Size(168, 26);
            this.panelFourLst.TabIndex = 24;
            // 
            // labelFourStepNo
            // 
            this.labelFourStepNo.BackColor = MainApp.SettingColor;
            this.labelFourStepNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelFourStepNo.Location = new System.Drawing.Point(0, 1);
            this.labelFourStepNo.Margin = new System.Windows.Forms.Padding(0);
            this.labelFourStepNo.Name = "labelFourStepNo";
            this.labelFourStepNo.Size = new System.Drawing.Size(113, 24);
            this.labelFourStepNo.TabIndex = 9;
            this.labelFourStepNo.Text = "16(CAMERA61-64)";
            this.labelFourStepNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboFourInterval
            // 
            this.comboFourInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFourInterval.FormattingEnabled = true;
            this.comboFourInterval.Location = new System.Drawing.Point(114, 3);
            this.comboFourInterval.Name = "comboFourInterval";
            this.comboFourInterval.Size = new System.Drawing.Size(46, 21);
            this.comboFourInterval.TabIndex = 1;
            // 
            // PageRecCamSequence
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add( this.panel4ScreensLiveSequence );
            this.Controls.Add( this.panelSpotLiveSequence );
            this.Controls.Add( this.panelSequenceMethod );
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecCamSequence";
            this.Load += new System.EventHandler(this.PageRecCamSequence_Load);
            this.panelSequenceMethod.ResumeLayout(false);
            this.panelSequenceMethod.PerformLayout();
            this.panelSpotLiveSequence.ResumeLayout(false);
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.panelSpotLst.ResumeLayout(false);
            this.panelSpotLst.PerformLayout();
            this.panelSpotTitle.ResumeLayout(false);
            this.panel4ScreensLiveSequence.ResumeLayout(false);
            this.panelFourTitle.ResumeLayout(false);
            this.panelFourLst.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
