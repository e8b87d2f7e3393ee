/*
 * Shows the network cameras stored in the recorder property table as a list, and lets the user
 * edit them through a dialog. On load the page reads the table length. WritNWCamList then walks
 * every slot and adds one row for each slot that is not empty and has a model name. The Edit
 * button opens CamRegistFormV43. When it closes with anything but Cancel, each returned camera
 * entry is compared field by field with MainApp.PropRec, differing fields are written back, the
 * change flag is updated and the list is rebuilt. The column order fixed by ColNo must match both
 * the header order in the constructor and the sub-item order in WritNWCamList.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole;
using Lorvolin.Bus.AdminConsole.AcCommon;
using System.Text;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ネットワークカメラ登録画面クラス
    /// </summary>
    public class PageRecCamRegistV43 : CommonPageSetup
    {
		// 最大登録カメラ数
		protected int m_nMaxNWCamCnt;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelCam;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.ListView lstVwSetCam;
		private System.Windows.Forms.Label labelCamList;
		private System.Windows.Forms.Label labelListNum;

        /// <summary>列番号</summary>
        protected enum ColNo : int
		{
            /// <summary>
            /// Column indices into lstVwSetCam. Each value equals the position of a header added in
            /// the constructor and of a sub-item added in WritNWCamList, where index 0 is the row's
            /// own text, the slot number.
            /// </summary>
            SeqNo        = 0,
            Manufacturer = 1,
            Model        = 2,
            Compression  = 3,
            Address      = 4,
            Port         = 5,
            Group        = 6,
            Title        = 7,
            User         = 8,
            TimeZone     = 9,
            Rate 		 = 10,
            Resolve 	 = 11,
            Quality 	 = 12,
            PairingCam 	 = 13,
        }

        /// <summary>
        /// Column widths in pixels, applied by name to the matching ColNo column in the
        /// constructor; the sequence column takes the ChNo width, and Dummy is applied to no
        /// column.
        /// </summary>
        protected enum ListViewSize : int
		{
            Dummy        =  0, 
            ChNo         = 60,
            Manufacturer = 90,
            Model        = 100,
            Compression  = 100,
            Address      = 115,
            Port         = 100,
            Group        =  65,
            Title        = 100,
            User         =  80,
            TimeZone     =  80,
            Rate         =  80,
            Resolve      =  85,
            Quality      =  75,
            PairingCam   =  65,
        }

		/// <summary> ワードID </summary>
        protected enum WordIds : int
		{
			/// <summary>
			/// IDs passed to MainApp.WordCtrl.GetWord for the display text of the title label, the
			/// Edit button and each column header; the header IDs are used once each, in column
			/// order.
			/// </summary>
			Dummy            = 0,
			CamList          = 2251001,
			Edit             = 3000005,
			ListChNo         = 111310004,
			ListManufacturer = 2251003,
			LisModel         = 2251004,
            LisCompression   = 2251011,
			LisAddress       = 2251005,
			LisPort          = 2251006,
			LisGroup         = 2251007,
			LisTitle         = 2251008,
			LisUser          = 2251009,
			LisTimeZone      = 111120005,
			LisRate 		 = 2235000,
			LisResolve 	     = 2221007,
			LisQuality 	     = 2235001,
			LisPairingCam    = 4200097,

		}

		// コンスタラクタ
		/// <summary>
		/// コンスタラクタ
		/// </summary>
		public PageRecCamRegistV43()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// コントロールラベルにワードを設定
			this.labelCamList.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamList);
			// InitializeComponent has to run first because it creates these controls; the designer
			// texts on the label and button are replaced here by the looked-up words. Headers are
			// added in ColNo order, so header N is column N.
			this.btnEdit.Text = MainApp.WordCtrl.GetWord((int)WordIds.Edit);
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListChNo));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.ListManufacturer));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisModel));
            this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisCompression));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisAddress));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisPort));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisGroup));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisTitle));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisUser));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisTimeZone));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisRate));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisResolve));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisQuality));
			this.lstVwSetCam.Columns.Add(MainApp.WordCtrl.GetWord((int)WordIds.LisPairingCam));

			// Widths are set only after all fourteen headers exist, since indexing Columns before
			// the matching Add would be out of range.
			this.lstVwSetCam.Columns[(int)ColNo.SeqNo       ].Width = (int)ListViewSize.ChNo;
			this.lstVwSetCam.Columns[(int)ColNo.Manufacturer].Width = (int)ListViewSize.Manufacturer;
			this.lstVwSetCam.Columns[(int)ColNo.Model       ].Width = (int)ListViewSize.Model;
            this.lstVwSetCam.Columns[(int)ColNo.Compression ].Width = (int)ListViewSize.Compression;
			this.lstVwSetCam.Columns[(int)ColNo.Address     ].Width = (int)ListViewSize.Address; 
			this.lstVwSetCam.Columns[(int)ColNo.Port        ].Width = (int)ListViewSize.Port;
			this.lstVwSetCam.Columns[(int)ColNo.Group       ].Width = (int)ListViewSize.Group;
			this.lstVwSetCam.Columns[(int)ColNo.Title       ].Width = (int)ListViewSize.Title;
			this.lstVwSetCam.Columns[(int)ColNo.User        ].Width = (int)ListViewSize.User;
			this.lstVwSetCam.Columns[(int)ColNo.TimeZone    ].Width = (int)ListViewSize.TimeZone;
			this.lstVwSetCam.Columns[(int)ColNo.Rate 		].Width = (int)ListViewSize.Rate;
			this.lstVwSetCam.Columns[(int)ColNo.Resolve 	].Width = (int)ListViewSize.Resolve;
			this.lstVwSetCam.Columns[(int)ColNo.Quality 	].Width = (int)ListViewSize.Quality;
			this.lstVwSetCam.Columns[(int)ColNo.PairingCam  ].Width = (int)ListViewSize.PairingCam;
		}
        
        
        // 以下継承
        /// <summary>
        /// プロパティ保存
        /// </summary>
        /// <returns>成功:true、失敗：false</returns>
        public override bool SaveProperties()
        {
            // Returns true without writing anything here; edited values reach MainApp.PropRec when
            // the edit dialog closes.
            return true;
        }

        /// <summary>
        /// 「編集」ボタン押下時の動作
        /// </summary>
        /// <param name="sender">待ち受けイベントの送信者</param>
        /// <param name="e">待ち受けイベントの引数</param>
        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // RegistCamInfos is indexed by table slot: entry intRow is compared with, and written
            // to, slot intRow of the property table.
            CamRegistFormV43 prgCamRegistForm = new CamRegistFormV43();
			DialogResult res = prgCamRegistForm.ShowDialog();

            // Cancel discards the dialog's entries and leaves the property table and the change
            // flag untouched; any other result falls through to the write-back.
            if (res == DialogResult.Cancel)
			{
                prgCamRegistForm.Dispose();
                return;
            }

			// 設定書き込み
			bool bEdited = MainApp.PropRec.IsChanged;

			// bEdited starts from the existing change flag, so a change already pending is kept;
			// the loop below only ever sets it to true.
			int nCamIndex;
			int nCamIfNo;
			// strIPAddress is reused for every string field read below, not just the address.
			string strIPAddress = string.Empty;

			int iRegistCamInfos_Length = prgCamRegistForm.RegistCamInfos.Length;

			for (int intRow = 0; intRow < iRegistCamInfos_Length; intRow++)
			{
				// アドレスが登録されている時、ユーザー名とパスワードが空なら無効とする
				if ((   prgCamRegistForm.RegistCamInfos[intRow].Addr == ""
					 || prgCamRegistForm.RegistCamInfos[intRow].User == "" 
					 || prgCamRegistForm.RegistCamInfos[intRow].Pass == "") 
					&& prgCamRegistForm.RegistCamInfos[intRow].Model != 0)
				{
					// An entry with a nonzero Model but an empty address, user name or password is
					// skipped, so its slot keeps all its stored values; an entry with Model 0 is
					// written even when those fields are empty.
					continue;
				}

				// nCamIndex is reset before each read, so a read that leaves it untouched is
				// compared as 0.
				nCamIndex    = 0;

				//カメラの情報２
				//型式の設定
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.CamNetModelCompress, intRow, ref nCamIndex);
				// A ModelComp of -1 or less leaves the compression model alone. When it differs,
				// the camera IF type is derived from it with ConvertCamIfNo and written to
				// CAM_IF_TYPE in the same step.
				if (-1 < prgCamRegistForm.RegistCamInfos[intRow].ModelComp && nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].ModelComp) != 0)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.CamNetModelCompress, intRow, prgCamRegistForm.RegistCamInfos[intRow].ModelComp);
					//対象IFタイプも設定する必要がある
					nCamIfNo = MainApp.PropRec.ConvertCamIfNo(prgCamRegistForm.RegistCamInfos[intRow].ModelComp);
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_IF_TYPE, intRow, nCamIfNo);
					bEdited = true;
				}

				//ＩＰアドレスの設定
				strIPAddress = null;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_ADDRESS, intRow, ref strIPAddress);
				if (strIPAddress.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].Addr) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_ADDRESS, intRow, prgCamRegistForm.RegistCamInfos[intRow].Addr);
					bEdited = true;
				}

				if (-1 < prgCamRegistForm.RegistCamInfos[intRow].ModelComp)
				{
					// At this point nCamIndex still holds the slot's previous compression model,
					// even if it was just overwritten, and strIPAddress holds the previous
					// address. Both old values go to AdjustRegCamSetting with the new ones, so
					// this call must stay before either variable is reset below.
					MainApp.PropRec.AdjustRegCamSetting(intRow, prgCamRegistForm.RegistCamInfos[intRow].ModelComp,  prgCamRegistForm.RegistCamInfos[intRow].Addr, nCamIndex, strIPAddress);
				}

				// Port番号の設定
				nCamIndex = 0;
				// Port, group, time zone, rate, resolution, quality and pairing follow one
				// pattern: read the stored integer, then write and flag only when it differs from
				// the dialog value, so equal fields never mark the page as edited.
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_PORT_NO, intRow, ref nCamIndex);
				if (nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].PortNo) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_PORT_NO, intRow, prgCamRegistForm.RegistCamInfos[intRow].PortNo);
					bEdited = true;
				}

				// グループの設定
				nCamIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_GROUP_INDEX, intRow, ref nCamIndex);
				if (nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].Group) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_GROUP_INDEX, intRow, prgCamRegistForm.RegistCamInfos[intRow].Group);
					bEdited = true;
				}

				// カメラ表題の設定
				strIPAddress = null;
				// Title, user name and password repeat the pattern with strings, each read into
				// the reused strIPAddress after clearing it.
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_NAME, intRow, ref strIPAddress);
				if (strIPAddress.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].CamTitle) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_NAME, intRow, prgCamRegistForm.RegistCamInfos[intRow].CamTitle);
					bEdited = true;
				}

				// ユーザー名の設定
				strIPAddress = null;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_USER_ID, intRow, ref strIPAddress);
				if (strIPAddress.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].User) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_USER_ID, intRow, prgCamRegistForm.RegistCamInfos[intRow].User);
					bEdited = true;
				}

				// パスワードの設定
				strIPAddress = null;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_PW, intRow, ref strIPAddress);
				if (strIPAddress.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].Pass) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_PW, intRow, prgCamRegistForm.RegistCamInfos[intRow].Pass);
					bEdited = true;
				}

				// タイムゾーン設定
				nCamIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_TIMEZONE_NACATE_TYPE, intRow, ref nCamIndex);
				if (nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].TimeZone) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_TIMEZONE_NACATE_TYPE, intRow, prgCamRegistForm.RegistCamInfos[intRow].TimeZone);
					bEdited = true;
				}

				// 速度の設定
				nCamIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_PLAYBACK_RATE, intRow, ref nCamIndex);
				if (nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].Rate) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_PLAYBACK_RATE, intRow, prgCamRegistForm.RegistCamInfos[intRow].Rate);
					bEdited = true;
				}

				// 解像度の設定
				nCamIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_RESOLUTION, intRow, ref nCamIndex);
				if (nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].Resolve) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_RESOLUTION, intRow, prgCamRegistForm.RegistCamInfos[intRow].Resolve);
					bEdited = true;
				}

				// 画質の設定
				nCamIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_IMAGE_QUALITY, intRow, ref nCamIndex);
				if (nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].Quality) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_IMAGE_QUALITY, intRow, prgCamRegistForm.RegistCamInfos[intRow].Quality);
					bEdited = true;
				}

				// カメラペアリングの設定
				nCamIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_PAIRING, intRow, ref nCamIndex);
				if (nCamIndex.CompareTo(prgCamRegistForm.RegistCamInfos[intRow].PairingCam) != 0)
				{
					MainApp.PropRec.SetValue(PropRecDef.PropNo.CAM_PAIRING, intRow, prgCamRegistForm.RegistCamInfos[intRow].PairingCam);
					bEdited = true;
				}
			}

			// Assigned once after the loop; because bEdited began as the old flag, a round with no
			// differences leaves the flag as it was.
			MainApp.PropRec.IsChanged = bEdited;
			// The dialog is disposed only after all of its RegistCamInfos have been read.
			prgCamRegistForm.Dispose();

			// The list is rebuilt from the property table rather than from the dialog, so skipped
			// entries keep showing their stored data.
			this.WritNWCamList();
        }

        /// <summary>
        /// 初回画面表示時
        /// </summary>
        /// <param name="sender">待ち受けイベントの送信者</param>
        /// <param name="e">待ち受けイベントの引数</param>
        private void PageRecCamRegist_Load(object sender, System.EventArgs e)
        {
			//登録カメラ数
			MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.CamNetworkTbl, ref m_nMaxNWCamCnt);

            // m_nMaxNWCamCnt has to hold the camera table length before the first list build,
            // because it bounds the slot loop and is the denominator of the count label.
            this.WritNWCamList();
        }

		/// <summary>
		/// ネットワークカメラ登録一覧用リスト選択時のふるまい
		/// </summary>
		/// <param name="sender">待ち受けイベントの送信者</param>
		/// <param name="e">待ち受けイベントの引数</param>
        private void lstVwSetCam_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			ListView temp = (ListView)sender;

			// Edit is enabled only with exactly one row selected, or while the list is empty;
			// MultiSelect is off, so this is on or off with the selection.
			if (1 == temp.SelectedItems.Count)
			{
				btnEdit.Enabled = true;
			}
			else
			{
				btnEdit.Enabled = false;
			}
        }

		/// <summary>
		/// ネットワークカメラ登録一覧への表示処理
		/// </summary>
        private void WritNWCamList()
        { 
            // リストビューをクリア
            lstVwSetCam.Items.Clear();

			// bIsEmpty is refilled through ref by IsEmpty for each slot before it is tested.
			bool bIsEmpty = false;
			int  nIndex;
			string strDisp;

			// Every slot from 0 to m_nMaxNWCamCnt - 1 is checked; with a length of 0 the list
			// stays empty.
			for (int i = 0; i < m_nMaxNWCamCnt; i++)
			{
				MainApp.PropRec.IsEmpty((int)RecProperties.PropRecKind.CamNetworkTbl, i, ref bIsEmpty);
				if (bIsEmpty != false)
				{
					continue;
				}

				string strModelName = string.Empty;
				// モデル名取得
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAMERA_ID, i, ref nIndex);
				// The model name is looked up from the slot's CAMERA_ID value; a slot not marked
				// empty but mapping to a null or empty name is still left out of the list.
				strModelName = MainApp.PropRec.GetString(PropRecDef.PropNo.CAMERA_ID, nIndex);
				// モデル名が空ならば未登録と判断
				if (string.IsNullOrEmpty(strModelName))
				{
					continue;
				}

				// カメラ登録一覧に追加
				ListViewItem li = new ListViewItem((i+1).ToString());
				// The row is added before its sub-items; the sub-items below must follow ColNo
				// order to land under the right headers.
				lstVwSetCam.Items.Add(li);
				//メーカー名
				// 設定値から文字列へ変換
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.VENDOR, i, ref nIndex);
				// The vendor index is read with VENDOR but turned into text through the
				// CamNetMakerV32 table, unlike the other columns, which translate with the same
				// key they read with.
				li.SubItems.Add(MainApp.PropRec.GetString((int)RecProperties.PropRecKind.CamNetMakerV32, nIndex));

				//モデル名
				// 設定値から文字列へ変換
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAMERA_ID, i, ref nIndex);
				// CAMERA_ID is read again here for the model column, giving the same text that
				// passed the check above.
				li.SubItems.Add(MainApp.PropRec.GetString(PropRecDef.PropNo.CAMERA_ID, nIndex));

				//圧縮型式
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.COMPRESSION, i, ref nIndex);
				li.SubItems.Add(MainApp.PropRec.GetString(PropRecDef.PropNo.COMPRESSION, nIndex));

				// ＩＰアドレス
				strDisp = null;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_ADDRESS, i, ref strDisp);
				// Address, title and user name are shown as the stored strings, and the port as
				// its number; the other columns turn a stored index into text with GetString.
				li.SubItems.Add(strDisp);
                
				//Port番号
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_PORT_NO, i, ref nIndex);
				li.SubItems.Add(nIndex.ToString());
                
				// グループ
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_GROUP_INDEX, i, ref nIndex);
				li.SubItems.Add(MainApp.PropRec.GetString(PropRecDef.PropNo.CAM_GROUP_INDEX,  nIndex));
                
				// カメラ表題
				strDisp = null;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_NAME, i, ref strDisp);
				li.SubItems.Add(strDisp);

				// ユーザー名
				strDisp = null;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_USER_ID, i, ref strDisp);
				li.SubItems.Add(strDisp);

				//タイムゾーン
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_TIMEZONE_NACATE_TYPE, i, ref nIndex);
				li.SubItems.Add(MainApp.PropRec.GetString(PropRecDef.PropNo.CAM_TIMEZONE_NACATE_TYPE, nIndex));
				
				//速度
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_PLAYBACK_RATE, i, ref nIndex);
				string Rate = MainApp.PropRec.GetString(PropRecDef.PropNo.CAM_PLAYBACK_RATE, nIndex);
				// A playback rate whose text is "All" is shown as "30ips"; only the displayed text
				// changes, not the stored value.
				if (Rate == "All")
				{
					Rate = "30ips";
				}
				li.SubItems.Add(Rate);

				//解像度
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_RESOLUTION, i, ref nIndex);
				li.SubItems.Add(MainApp.PropRec.GetString(PropRecDef.PropNo.CAM_RESOLUTION, nIndex));
				
				//画質
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_IMAGE_QUALITY, i, ref nIndex);
				li.SubItems.Add(MainApp.PropRec.GetString(PropRecDef.PropNo.CAM_IMAGE_QUALITY, nIndex));
				
				//カメラペアリング
				nIndex = 0;
				MainApp.PropRec.GetValue(PropRecDef.PropNo.CAM_PAIRING, i, ref nIndex);
				li.SubItems.Add(MainApp.PropRec.GetString(PropRecDef.PropNo.CAM_PAIRING, nIndex));
			}
            // For example, three listed rows from a 64-slot table give "3 / 64"; the designer text
            // on this label is always replaced here.
            labelListNum.Text = string.Format("{0:d} / {1:d}", lstVwSetCam.Items.Count, m_nMaxNWCamCnt);
            // With no rows there is nothing to select, so Edit is enabled here to let the first
            // camera be registered; otherwise its state is left as the selection handler set it.
            if (0 == lstVwSetCam.Items.Count)
            {
                btnEdit.Enabled = true;
            }
        }

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only when disposing is true, while base.Dispose runs in both
			// cases.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// </summary>
		private void InitializeComponent()
		{
			this.panelCam = new System.Windows.Forms.Panel();
			this.labelListNum = new System.Windows.Forms.Label();
			this.btnEdit = new System.Windows.Forms.Button();
			this.lstVwSetCam = new System.Windows.Forms.ListView();
			this.labelCamList = new System.Windows.Forms.Label();
			this.panelCam.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCam
			// 
			this.panelCam.BackColor = MainApp.SettingColor;
			this.panelCam.Controls.Add(this.labelListNum);
			this.panelCam.Controls.Add(this.btnEdit);
			this.panelCam.Controls.Add(this.lstVwSetCam);
			this.panelCam.Controls.Add(this.labelCamList);
			this.panelCam.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelCam.Location = new System.Drawing.Point(18, 20);
			this.panelCam.Name = "panelCam";
			this.panelCam.Size = new System.Drawing.Size(675, 522);
			this.panelCam.TabIndex = 4;
			// 
			// labelListNum
			// 
			this.labelListNum.AutoSize = true;
			this.labelListNum.Location = new System.Drawing.Point(15, 486);
			this.labelListNum.Name = "labelListNum";
			this.labelListNum.Size = new System.Drawing.Size(43, 13);
			this.labelListNum.TabIndex = 14;
			this.labelListNum.Text = "0 / 64";
			// 
			// btnEdit
			// 
			this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnEdit.Location = new System.Drawing.Point(560, 491);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(100, 23);
			this.btnEdit.TabIndex = 11;
			this.btnEdit.Text = "編集";
			this.btnEdit.UseVisualStyleBackColor = true;
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// lstVwSetCam
			// 
			this.lstVwSetCam.FullRowSelect = true;
			this.lstVwSetCam.HideSelection = false;
			this.lstVwSetCam.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstVwSetCam.Location = new System.Drawing.Point(15, 40);
			this.lstVwSetCam.MultiSelect = false;
			this.lstVwSetCam.Name = "lstVwSetCam";
			this.lstVwSetCam.Size = new System.Drawing.Size(645, 443);
			this.lstVwSetCam.TabIndex = 9;
			this.lstVwSetCam.UseCompatibleStateImageBehavior = false;
			this.lstVwSetCam.View = System.Windows.Forms.View.Details;
			this.lstVwSetCam.SelectedIndexChanged += new System.EventHandler(this.lstVwSetCam_SelectedIndexChanged);
			// 
			// labelCamList
			// 
			this.labelCamList.BackColor = MainApp.TitleColor;
			this.labelCamList.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelCamList.ForeColor = System.Drawing.Color.White;
			this.labelCamList.Location = new System.Drawing.Point(0, 0);
			this.labelCamList.Name = "labelCamList";
			this.labelCamList.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelCamList.Size = new System.Drawing.Size(675, 32);
			this.labelCamList.TabIndex = 8;
			this.labelCamList.Text = "ネットワークカメラ登録";
			this.labelCamList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PageRecCamRegistV43
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = MainApp.BaseColor;
			this.Controls.Add(this.panelCam);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.Name = "PageRecCamRegistV43";
			this.Load += new System.EventHandler(this.PageRecCamRegist_Load);
			this.panelCam.ResumeLayout(false);
			this.panelCam.PerformLayout();
			this.ResumeLayout(false);
		}
    }
}
