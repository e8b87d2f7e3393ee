/*
 * Builds the timeline server settings tab. On load it reads the stored settings into
 * _timelineServerSettingModel and shows them in the display and collect radio pairs, the retention
 * combo and the address box. The four CheckedChanged handlers keep the enabled state of the combo,
 * the address box and the collect radios consistent with whichever radios are checked.
 * btnSet_Click checks the admin level and the address, copies the controls back into the same
 * model, saves it, and then checks the server service, showing a reboot dialog when that check
 * fails. Retention is stored as days but shown as a combo index, and
 * TLServerRetentionPeriodChangeIndex converts between the two.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.Logic.DataModel;

namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// 中項目クラス(システム画面　タイムライン制御)
    /// </summary>
    public partial class MiddleItemSystemTimeline : MiddleItemBase
    {
		#region ▼ フィールド
		/// <summary>
		/// Mode values for TLServerRetentionPeriodChangeIndex: INDEX_TO_VALUE turns a combo index
		/// into days when saving, VALUE_TO_INDEX turns stored days into a combo index when loading.
		/// </summary>
		private const int INDEX_TO_VALUE = 0;
		private const int VALUE_TO_INDEX = 1;

		// 保存データ
        TimelineServerSetting _timelineServerSetting = new TimelineServerSetting();
        /// <summary>
        /// Replaced by the out parameter of GetTimelineServerSetting on load, then overwritten from
        /// the controls in btnSet_Click just before UpdateTimelineServerSetting saves it.
        /// </summary>
        TimelineServerSettingModel _timelineServerSettingModel = new TimelineServerSettingModel();

        //リソース
        private ResourceManager _resourceManager = new ResourceManager("Lorvolin.Bus.Asx.Gui.SetupAp.Resources.Strings", typeof(MiddleItemSystemTimeline).Assembly);


		//タイムラインサーバの再起動要/否
		private bool _timelineServerReboot = false;
		//タイムラインサーバの稼動要/否
		private bool _timelineServerActive = false;

		//▼以下自動生成
		private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MiddleItemSystemTimeline));
		//▲以上自動生成

		#endregion

		#region ▼ プロパティ
		//タイムラインサーバの再起動要/否
		public bool TimelineServerReboot
		{
			get { return _timelineServerReboot; }
			set { _timelineServerReboot = value; }
		}
		#endregion

		//########################################################################################
		#region ▼ コンストラクタ

		/// <summary>
        /// コンストラクタ
        /// </summary>
        public MiddleItemSystemTimeline()
        {
            // Must run before the layout switch below, because the switch resizes tblTimeline and
            // moves btnSet, which are created here.
            this.InitializeComponent();

            //▼システム構成毎にレイアウトを変更
            ConstantManager.LineupValue lineup = ConstantManager.Lineup;
            switch (lineup)
            {
                case ConstantManager.LineupValue.ST_MAMO:
                    // For ST_MAMO the second table row (the collect timeline label and radios) is
                    // collapsed: its height is taken off the table before the row is zeroed, since
                    // zeroing first would subtract nothing. The control is then sized to the table
                    // bottom plus 70 and the button placed at the table bottom plus 20.
                    tblTimeline.Height -= (int)tblTimeline.RowStyles[1].Height;
                    tblTimeline.RowStyles[1].Height = 0;
                    //自身の外枠調整
                    this.Height = tblTimeline.Height + tblTimeline.Top + 70;
                    //ボタンの位置を移動
                    btnSet.Top = tblTimeline.Height + tblTimeline.Top + 20;
                    break;

                // Every other lineup keeps the designer layout with all four rows.
                default:
                    break;
            }
            //▲システム構成毎にレイアウトを変更

            this.TabName = _resourceManager.GetString("SYS_CTL_MIDDLE_TITLE_SYSTEMTIMELINE");
        }
        #endregion
		//########################################################################################



        #region イベントハンドラ

		/// <summary>
        /// 表示ボタンクリック時の処理
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            // The original cursor is saved so that each return path below can restore it after the
            // wait cursor.
            System.Windows.Forms.Cursor cursorSt = Cursor.Current;
            
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // Users with the General admin flag only get an information message, and nothing is
            // saved.
            if (SetupData.Instance.AdminFlag == AdminType.General)
            {
                MessageBox.Show(
                                _resourceManager.GetString("COM_MSG_TEXT_NO_ORDER"),
                                _resourceManager.GetString("COM_MSG_CAPTION_SET"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information,
                                MessageBoxDefaultButton.Button1);
                Cursor.Current = cursorSt;
                return;
            }


            //アドレスが入力不正では設定出来ない
            if (!CheckTimelineServerInfoForSetting())
            {
                // CheckTimelineServerInfoForSetting has already turned the address box red, so
                // this message is shown, nothing is saved and the cursor is restored.
                MessageBox.Show(
                                _resourceManager.GetString("COM_MSG_TEXT_OUTOFUSE"),
                                _resourceManager.GetString("COM_MSG_CAPTION_INPUTERR"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);
                Cursor.Current = cursorSt;
                return;
            }


            //▼タイムラインサーバ設定値反映
            _timelineServerSettingModel.TimelinePannelDisp = rdoTimelineDisplayOn.Checked;
            _timelineServerSettingModel.LocalTLServerEnable = rdoCollectTimelineOn.Checked;
            //保管期間の記憶する選択値を文字列から数値に変更して格納し直す
            _timelineServerSettingModel.LocalTLServerRetentionPeriod = TLServerRetentionPeriodChangeIndex(cboRetentionPeriod.SelectedIndex, INDEX_TO_VALUE);
            // The text may already have been rewritten by eliminateZero inside the check above, so
            // the rewritten form is what gets saved.
            _timelineServerSettingModel.TLServerIpAddress = txtTimelineServerAddr.Text;  //accept already checked input value

            //▼設定値更新
            _timelineServerSetting.UpdateTimelineServerSetting(_timelineServerSettingModel);




            //▼サーバサービスの状態チェックとタイムラインサーバ再稼動
            TLServiceRebootingForm tlServiceRebootingForm = new TLServiceRebootingForm();
            DatabaseMaintenance maintenance = new DatabaseMaintenance();

            //▼同期処理
            bool isOk = maintenance.StopCheckTimeLineServerService();
            if (isOk == false)
            {
                tlServiceRebootingForm.ServiceAction = (int)TimeLineServiceRebootControl.ServiceActionType.Reboot;
                tlServiceRebootingForm.ShowDialog();
            }


            System.Windows.Forms.Cursor.Current = cursorSt;
        }
        #endregion


        #region プライベートメソッド

        /// <summary>
        /// サーバ情報の入力チェック
        /// </summary>
        /// <returns></returns>
        private bool CheckTimelineServerInfoForSetting()
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRC, "MiddleItemSystemTimeline.CheckTimelineServerInfoForSetting()");

            bool boResult = true;

            //IPアドレスの変換可否判定
            CheckAddress addrCheck = new CheckAddress(txtTimelineServerAddr.Text, 1, 255);
            string strResultAddr = null;
            if (addrCheck.eliminateZero(ref strResultAddr))
            {
                txtTimelineServerAddr.Text = strResultAddr;
            }

            // The address is only validated when display is on and collect is off, which is the
            // only state in which the radio handlers enable the address box. For example, with
            // display on and collect on, a blank address still passes.
            if (rdoTimelineDisplayOn.Checked && !rdoCollectTimelineOn.Checked && !addrCheck.CheckInputData())
            {
                boResult = false;
                txtTimelineServerAddr.BackColor = System.Drawing.Color.Red;
            }
            else
            {
                // The colour is only reset when the box is red, so any other background colour is
                // left as it is.
                if (txtTimelineServerAddr.BackColor.Equals(System.Drawing.Color.Red))
                {
                    txtTimelineServerAddr.BackColor = System.Drawing.SystemColors.Window;
                }
            }

            return boResult;
        }



		/// <summary>
		/// タイムラインサーバセットアップ中 保管期間指定文字列⇔数値変換
		/// </summary>
		/// <param name="number">変換したい値</param>
		/// <param name="changeMode">INDEX_TO_VALUE = UIからDBへ記録する時
		/// VALUE_TO_INDEX = DBからUI表示させる時</param>
		/// <returns></returns>
        private static int TLServerRetentionPeriodChangeIndex(int number, int changeMode)
        {
			// Both tables map the five combo entries to 3, 7, 14, 30 and 90 days and back. Unknown
			// input falls back to 14 days or index 2, e.g. a stored 10 is shown as index 2 and is
			// saved again as 14.
			int intNumber = 0;

			if (changeMode == INDEX_TO_VALUE)
			{
				switch (number)
				{
					case 0: intNumber = 3; break;   //3日以上
					case 1: intNumber = 7; break;   //7日以上
					case 2: intNumber = 14; break;   //14日以上
					case 3: intNumber = 30; break;   //30日以上
					case 4: intNumber = 90; break;   //90日以上
					default: intNumber = 14; break;   //デフォルトは14日
				}
			}
			else
			{
				switch(number)
				{
					case 3: intNumber = 0; break;   //3日以上
					case 7: intNumber = 1; break;   //7日以上
					case 14: intNumber = 2; break;   //14日以上
					case 30: intNumber = 3; break;   //30日以上
					case 90: intNumber = 4; break;   //90日以上
					default: intNumber = 2; break;   //デフォルトは14日
				}
			}
			return intNumber;
        }



        #endregion



        #region EEIE指摘対応（画面レイアウト調整Timing０）



		/// <summary>
		/// イベント
		/// タイムラインサーバ設定中 ロード時
		/// </summary>
		private void MiddleItemSystemBase_Load(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor cursorSt = Cursor.Current;
			Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			//▼リソースの取得
			this.GetResources();
			//▼前回値の取得
			_timelineServerSetting.GetTimelineServerSetting(out _timelineServerSettingModel);

			//▼読み込みディスプレイ描画モード(DB⇒UI)
			if (_timelineServerSettingModel.TimelinePannelDisp)
			{
				// Setting Checked raises the CheckedChanged handlers, which set the enabled
				// states. The display radios are set before the collect radios so that the collect
				// handlers, which read rdoTimelineDisplayOn, see the loaded value.
				rdoTimelineDisplayOn.Checked = true;
				rdoTimelineDisplayOff.Checked = false;
			}
			else
			{
				rdoTimelineDisplayOn.Checked = false;
				rdoTimelineDisplayOff.Checked = true;
			}

			//▼読み込みServicのタイムライン情報格納モード(DB⇒UI)
			if (_timelineServerSettingModel.LocalTLServerEnable == true)
			{
				rdoCollectTimelineOn.Checked = true;
				rdoCollectTimelineOff.Checked = false;
			}
			else
			{
				rdoCollectTimelineOn.Checked = false;
				rdoCollectTimelineOff.Checked = true;
			}

			//▼読み込みサービス側の保存先(DB⇒UI)
			//保管期間の記憶する文字列を値から文字列に変換する
			this.cboRetentionPeriod.SelectedIndex = TLServerRetentionPeriodChangeIndex(_timelineServerSettingModel.LocalTLServerRetentionPeriod, VALUE_TO_INDEX);
			this.txtTimelineServerAddr.Text = _timelineServerSettingModel.TLServerIpAddress;


			//▼タイムラインサーバが設定前からアクチュアルな状態かどうかの情報。
			if ((_timelineServerSettingModel.TimelinePannelDisp == true) && (_timelineServerSettingModel.LocalTLServerEnable == true))
			{
				// True only when both display and collect were already on in the loaded settings,
				// before the user changes anything.
				this._timelineServerActive = true;
			}
			else
			{
				this._timelineServerActive = false;
			}

			Cursor.Current = cursorSt;
		}



		/// <summary>
		/// リソース取得メソッド
		/// </summary>
		private void GetResources()
		{
		}

		#endregion 
		



		#region UI動的制御メソッド

		 
		/// <summary>
		/// イベント
		/// 
		/// タイムラインサーバを使用するラジオボタン
		/// リソース保管期間欄制御
		/// </summary>
		private void rdoCollectTimelineOn_CheckedChanged(object sender, EventArgs e)
		{
			// Each handler acts only when its own radio becomes checked, so the event raised for
			// the radio being unchecked changes nothing. With collect on, the address box is
			// always disabled, and the combo is enabled only when display is on.
			if (rdoCollectTimelineOn.Checked == true)
			{
				if (rdoTimelineDisplayOn.Checked == true)
				{
					this.cboRetentionPeriod.Enabled = true;
					this.txtTimelineServerAddr.Enabled = false;
				}
				else
				{
					this.cboRetentionPeriod.Enabled = false;
					this.txtTimelineServerAddr.Enabled = false;
				}
			}
		}



		/// <summary>
		/// イベント
		/// 
		/// tsServ無使用
		/// リソース保管先ディスプレイ欄をEnableにする
		/// </summary>
		private void rdoCollectTimelineOff_CheckedChanged(object sender, EventArgs e)
		{
			// With collect off, the combo is always disabled, and the address box is enabled only
			// when display is on.
			if (rdoCollectTimelineOff.Checked == true)
			{
				if (rdoTimelineDisplayOn.Checked == true)
				{
					this.cboRetentionPeriod.Enabled = false;
					this.txtTimelineServerAddr.Enabled = true;
				}
				else
				{
					this.cboRetentionPeriod.Enabled = false;
					this.txtTimelineServerAddr.Enabled = false;
				}
			}
		}


		 

		/// <summary>
		/// イベント
		/// 
		/// Timelineディスプレイ無
		/// リソース保存周りは必要ないのでdisable
		/// </summary>
		private void rdoTimelineDisplayOff_CheckedChanged(object sender, EventArgs e)
		{
			// With display off, the collect radios, the combo and the address box are all
			// disabled, whatever the collect radios hold.
			if (rdoTimelineDisplayOff.Checked)
			{
				this.rdoCollectTimelineOn.Enabled = false;
				this.rdoCollectTimelineOff.Enabled = false;
				this.cboRetentionPeriod.Enabled = false;
				this.txtTimelineServerAddr.Enabled = false;
			}
		}



		 

		/// <summary>
		/// イベント
		/// 
		/// タイムラインディスプレイ有
		/// サーバから取る？取らない？のラジオボタンを制御
		///	取らないの時は、保管期間選択肢をdisable。ただし保存先アドレスを指定する欄はEnable
		///	取るの時は保管期間選択肢欄をEnableにしないと保管期間選択肢をいじる事が出来ない。ただし保存先アドレスを指定する欄はDisableにすべし
		/// </summary>
		private void rdoTimelineDisplayOn_CheckedChanged(object sender, EventArgs e)
		{
			// Re-enables the collect radios and then repeats the rule from the collect handlers,
			// so the enabled states agree whichever radio changed last.
			if (this.rdoTimelineDisplayOn.Checked == true)
			{
				this.rdoCollectTimelineOn.Enabled = true;
				this.rdoCollectTimelineOff.Enabled = true;


				if (rdoCollectTimelineOn.Checked == true)
				{
					this.cboRetentionPeriod.Enabled = true;
					this.txtTimelineServerAddr.Enabled = false;
				}
				else
				{
					this.cboRetentionPeriod.Enabled = false;
					this.txtTimelineServerAddr.Enabled = true;
				}
			}
		}

		#endregion
	}
}
