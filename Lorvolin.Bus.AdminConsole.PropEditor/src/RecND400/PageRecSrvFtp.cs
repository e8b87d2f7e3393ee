/*
 * Edits the FTP transfer settings held in MainApp.PropRec: server, login, transfer mode, periodic
 * upload, alarm upload and the cameras to send. The constructor sets the captions and wires the
 * page links. The Load handler builds the camera check boxes, fills the combos and copies every
 * stored value into the controls. SaveProperties checks every field with CheckValue before
 * writing, then writes only the values that differ and sets IsChanged. Sixteen check boxes are
 * reused for up to four pages of cameras, and each camera's flag sits in one flat stored list. A
 * page's flags are written back before the page changes and on save, and only then is the new page
 * read, so the order of these calls keeps m_pageNo and the boxes in step.
 */
#define disable_warning_618
#pragma warning disable CS0618
#pragma warning disable 618

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
	/// <summary>
	/// FTP送信設定
	/// </summary>
	public class PageRecSrvFtp : CommonPageSetup
	{
		/// <summary>
		/// FTP送信設定 各設定値保持用
		/// </summary>
		public class CameraChSetInfo
		{
			/// <summary>
			/// 送信対象カメラ
			/// </summary>
			protected System.Windows.Forms.CheckBox m_checkVlaue;
			/// <summary>
			/// 送信対象カメラアクセス用プロパティ
			/// </summary>
			public System.Windows.Forms.CheckBox CheckValue
			{
				get { return m_checkVlaue; }
				set { m_checkVlaue = value; }
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public CameraChSetInfo() { }

			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="chkVal"></param>
			public CameraChSetInfo(System.Windows.Forms.CheckBox chkVal)
			{
				m_checkVlaue = chkVal;
			}
		}

		/// <summary>
		/// 画面項目定数
		/// </summary>
		protected enum NumDefines
		{
			/// <summary>
			/// NumOfPage is used as the number of camera boxes per page (16), both to size
			/// m_camChSetting and to divide the stored camera count into pages. RowNum and
			/// ColumnNum give the grid that Load lays those boxes out in.
			/// </summary>
			Dummy = 0,
			/// <summary>
			/// 行数
			/// </summary>
			RowNum = 6,
			/// <summary>
			/// 列数
			/// </summary>
			ColumnNum = 3,
			/// <summary>
			/// 横方向オフセット
			/// </summary>
			OffsetWidth = 16,
			/// <summary>
			/// 縦方向オフセット
			/// </summary>
			OffsetHeight = 10,
			/// <summary>
			/// ページ数
			/// </summary>
			NumOfPage = 16,
		}

		/// <summary>
		/// 画面名称定数
		/// </summary>
		protected enum WordIds
		{
			/// <summary>
			/// Each value is a word-table id read through MainApp.GetWordString. CamCh is also the
			/// base of a run of ids, one per camera, that ChangeItemPage offsets by page and slot
			/// to name each box.
			/// </summary>
			Dummy = 0,
			/// <summary>
			/// FTPサーバ
			/// </summary>
			NtpSrvAdr = 2262001,
			/// <summary>
			/// ユーザ名
			/// </summary>
			UserName = 2262002,
			/// <summary>
			/// パスワード
			/// </summary>
			Password = 2262003,
			/// <summary>
			/// モード
			/// </summary>
			Mode = 2262004,
			/// <summary>
			/// 定期送信
			/// </summary>
			FtpPeriodic = 2262005,
			/// <summary>
			/// サーバディレクトリ
			/// </summary>
			SrvDirReg = 2262006,
			/// <summary>
			/// 送信ファイル名
			/// </summary>
			SendFileName = 2262007,
			/// <summary>
			/// 送信間隔
			/// </summary>
			SendInterval = 2262008,
			/// <summary>
			/// 送信カメラCH
			/// </summary>
			SendCamCh = 2262009,
			/// <summary>
			/// ALL
			/// </summary>
			AllCamCh = 2262010,
			/// <summary>
			/// CAM
			/// </summary>
			CamCh = 2000129,
			/// <summary>
			/// アラーム送信
			/// </summary>
			SendAlm = 2262011,
			/// <summary>
			/// サーバディレクトリアラーム
			/// </summary>
			SrvDirAlm = 2262012,
			/// <summary>
			/// プレ送信
			/// </summary>
			SendPre = 2262013,
			/// <summary>
			/// ポスト送信
			/// </summary>
			SendPost = 2262014,
			/// <summary>
			/// 改ざん検出
			/// </summary>
			Manipulation = 2262015,
		}

		/// <summary>
		/// FTP送信設定 各設定値保持用
		/// </summary>
		protected PageRecSrvFtp.CameraChSetInfo[] m_camChSetting;
		/// <summary>
		/// ページ制御リンク用
		/// </summary>
		protected System.Windows.Forms.LinkLabel[] m_pageLinks;
		/// <summary>
		/// 現在ページ番号
		/// </summary>
		protected int m_pageNo;

		/// <summary>
		/// Dispose releases this container only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelNtpSrvAdr;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtNtpSrvAdr;
		private System.Windows.Forms.Label labelNtpSrvAdr;
		private System.Windows.Forms.Panel panelPassword;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPassword;
		private System.Windows.Forms.Label labelPassword;
		private System.Windows.Forms.Panel panelUserName;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtUserName;
		private System.Windows.Forms.Label labelUserName;
		private System.Windows.Forms.Panel panelMode;
		private System.Windows.Forms.RadioButton radioPassive;
		private System.Windows.Forms.RadioButton radioActive;
		private System.Windows.Forms.Label labelMode;
		private System.Windows.Forms.Label labelSndReg;
		private System.Windows.Forms.Panel panelSendFileName;
		private System.Windows.Forms.RadioButton radioSerialNum;
		private System.Windows.Forms.RadioButton radioDateBase;
		private System.Windows.Forms.Label labelSendFileName;
		private System.Windows.Forms.Panel panelSendInterval;
		private System.Windows.Forms.Label labelSendInterval;
		private System.Windows.Forms.Panel panelSrvDirReg;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtSrvDirReg;
		private System.Windows.Forms.Label labelSrvDirReg;
		private System.Windows.Forms.Panel panelCamCh;
		private System.Windows.Forms.Label labelCamCh;
		/// <summary>
		/// Hidden template: Load copies its position, size and look into each generated camera box,
		/// and it is never shown itself.
		/// </summary>
		private System.Windows.Forms.CheckBox chkboxCamCh;
		private System.Windows.Forms.Panel panelCamChLink;
		private System.Windows.Forms.CheckBox chkboxCamChAll;
		private System.Windows.Forms.Panel panelPageLink;
		private System.Windows.Forms.LinkLabel linkLabelPage2;
		private System.Windows.Forms.LinkLabel linkLabelPage1;
		private System.Windows.Forms.LinkLabel linkLabelPage4;
		private System.Windows.Forms.LinkLabel linkLabelPage3;
		private System.Windows.Forms.Label labelAlmErr;
		private System.Windows.Forms.RadioButton radioAlmErrOn;
		private System.Windows.Forms.RadioButton radioAlmErrOff;
		private System.Windows.Forms.Panel panelAlmErr;
		private System.Windows.Forms.Label labelPostSndTime;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboPostSndTime;
		private System.Windows.Forms.Panel panelPostSndTime;
		private System.Windows.Forms.Label labelPreSndTime;
		private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboPreSndTime;
		private System.Windows.Forms.Panel panelPreSndTime;
		private System.Windows.Forms.Label labelSndAlm;
		private System.Windows.Forms.Panel panelSrvDirAlm;
		private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtSrvDirAlm;
		private System.Windows.Forms.Label labelSrvDirAlm;
		/// <summary>
		/// Scrolling container for every settings row. The alarm rows sit at y = 544 to 712, below
		/// its 561-pixel height, so they are reached by scrolling.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.RadioButton radioMinute;
		protected System.Windows.Forms.RadioButton radioSecond;
		protected Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtSendInterval;

		/// <summary>
		/// Constructor
		/// </summary>
		public PageRecSrvFtp()
		{
			// Must run first, because every caption assignment below writes to controls that it
			// creates.
			InitializeComponent();

			// 画面注釈を設定する
			//--- FTP送信設定
			labelNtpSrvAdr.Text = MainApp.GetWordString((int)WordIds.NtpSrvAdr);   // "FTPサーバ"
			labelUserName.Text = MainApp.GetWordString((int)WordIds.UserName);     // "ユーザ名"
			labelPassword.Text = MainApp.GetWordString((int)WordIds.Password);     // "パスワード"
			labelMode.Text = MainApp.GetWordString((int)WordIds.Mode);             // "モード"
			//--- 送信設定
			labelSndReg.Text = MainApp.GetWordString((int)WordIds.FtpPeriodic);    // "定期送信"
			labelSrvDirReg.Text = MainApp.GetWordString((int)WordIds.SrvDirReg);   // "サーバディレクトリ"
			labelSendFileName.Text = MainApp.GetWordString((int)WordIds.SendFileName); // "送信ファイル名"
			labelSendInterval.Text = MainApp.GetWordString((int)WordIds.SendInterval); // "送信間隔"
			labelCamCh.Text = MainApp.GetWordString((int)WordIds.SendCamCh);       // "送信カメラCH"
			chkboxCamChAll.Text = MainApp.GetWordString((int)WordIds.AllCamCh);    // "ALL"
			chkboxCamCh.Text = MainApp.GetWordString((int)WordIds.CamCh);          // "CAM"
			//--- アラーム送信
			labelSndAlm.Text = MainApp.GetWordString((int)WordIds.SendAlm);        // "アラーム送信"
			labelSrvDirAlm.Text = MainApp.GetWordString((int)WordIds.SrvDirAlm);   // "サーバディレクトリ"
			labelSrvDirAlm.Text = MainApp.GetWordString((int)WordIds.SrvDirAlm);   // "サーバディレクトリ"
			labelPreSndTime.Text = MainApp.GetWordString((int)WordIds.SendPre);    // "プレ送信時間"
			labelPostSndTime.Text = MainApp.GetWordString((int)WordIds.SendPost);  // "ポスト送信時間"
			labelAlmErr.Text = MainApp.GetWordString((int)WordIds.Manipulation);   // "改ざん検出"

			// 記録関連での文字指定
			if (MainApp.PropRec != null)
			{
				//--- FTP送信設定
				// モード
				radioActive.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 0);
				// Option index 0 names the first radio and index 1 the second. SaveProperties and
				// Load use the same 0/1 mapping, so the captions must stay in this order. Without
				// MainApp.PropRec the designer captions stay in place.
				radioPassive.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 1);
				//--- 送信設定
				// 送信ファイル名
				radioDateBase.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpIntSendFile, 0); // 日付名
				radioSerialNum.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpIntSendFile, 1);// 番号名
				// 送信間隔
				radioSecond.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, 0);
				radioMinute.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, 1);
				//--- アラーム送信
				// 改ざん検出
				radioAlmErrOn.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpAlter, 1);      // 有効
				radioAlmErrOff.Text = MainApp.PropRec.GetString((int)RecProperties.PropRecKind.SrvFtpAlter, 0);     // 無効
			}

			// 送信カメラCHページ番号ラベル設定
			m_pageLinks = new LinkLabel[4] {
																																												linkLabelPage1,
																																												linkLabelPage2,
																																												linkLabelPage3,
																																												linkLabelPage4
																																											};
			// The array order is the page order: link n covers cameras 16n+1 to 16n+16, and n is
			// the value that PageIndex_LinkClick stores in m_pageNo.
			for (int index = 0; index < m_pageLinks.Length; index++)
			{
				m_pageLinks[index].LinkClicked += new LinkLabelLinkClickedEventHandler(this.PageIndex_LinkClick);
				// The page index is kept in Tag so PageIndex_LinkClick can tell which link was
				// clicked.
				m_pageLinks[index].Tag = index;
			}

			// 送信カメラCHは見た目は表示しないがアクセス用として保持しておく
			chkboxCamCh.Visible = false;
		}

		/// <summary>
		/// プロパティ値設定
		/// </summary>
		/// <returns></returns>
		public override bool SaveProperties()
		{
			// Every field is checked before any value is written. A failed check returns false and
			// none of the values below is stored.
			int nRetc = 0;
			//
			//--- FTP送信設定
			//
			// FTPサーバ
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, txtNtpSrvAdr.Text);
			// Each check passes the control that holds the value to CommonControl.Error together
			// with the nonzero code, then stops. Every later check follows the same pattern.
			if (nRetc != 0)
			{
				CommonControl.Error(this, txtNtpSrvAdr, nRetc);
				return false;
			}
			// ユーザ名
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpUserName, txtUserName.Text);
			if (nRetc != 0)
			{
				CommonControl.Error(this, txtUserName, nRetc);
				return false;
			}
			// パスワード
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpPassword, txtPassword.Text);
			if (nRetc != 0)
			{
				CommonControl.Error(this, txtPassword, nRetc);
				return false;
			}
			// モード
			if (radioActive.Checked)
			{
				// Active is checked as 0 and passive as 1, the same mapping used when the value is
				// written below and when it is read in Load.
				nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 0);
			}
			else
			{
				nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, 1);
			}
			if (nRetc != 0)
			{
				CommonControl.Error(this, radioActive, nRetc);
				return false;
			}

			//
			//--- 送信設定
			//
			// サーバディレクトリ
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpIntSrvDir, txtSrvDirReg.Text);
			if (nRetc != 0)
			{
				CommonControl.Error(this, txtSrvDirReg, nRetc);
				return false;
			}
			// 送信ファイル名
			if (radioDateBase.Checked)
			{
				// Date-based naming is 0 and serial-number naming is 1, matching the write further
				// down and the read in Load.
				nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpIntSendFile, 0);
			}
			else
			{
				nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpIntSendFile, 1);
			}
			if (nRetc != 0)
			{
				CommonControl.Error(this, radioDateBase, nRetc);
				return false;
			}
			// 送信間隔
			int nInterval = 0;
			// Unit index: 0 is seconds, 1 is minutes. It is passed together with the number so
			// property 226 is range-checked in the chosen unit.
			if (radioSecond.Checked)
			{
				nInterval = 0;
				nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, 0);
			}
			else
			{
				nInterval = 1;
				nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, 1);
			}
			if (nRetc != 0)
			{
				// A failed unit check is reported on radioMinute, whichever unit was chosen.
				CommonControl.Error(this, radioMinute, nRetc);
				return false;
			}
			// Empty text is rejected before parsing. nRetc is 0 at this point, since the unit
			// check just passed.
			if (string.IsNullOrEmpty(txtSendInterval.Text))
			{
				CommonControl.Error(this, txtSendInterval, nRetc);
				return false;
			}
			float interval = 0;
			// Text that parses as a number, fractions included, passes here. The range check on
			// the number comes next.
			if (!float.TryParse(txtSendInterval.Text, out interval))
			{
				CommonControl.Error(this, txtSendInterval, nRetc);
				return false;
			}
			// The unit index and the number are checked together, so the same number can pass in
			// one unit and fail in the other.
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpIntervalNum, nInterval, interval);
			if (nRetc != 0)
			{
				CommonControl.Error(this, txtSendInterval, nRetc);
				return false;
			}
			// 送信カメラCH
			//  ⇒後のコード内で送信対象カメラ番号をチェックしてステートを設定する
			//
			//--- アラーム送信
			//
			// サーバディレクトリアラーム
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, txtSrvDirAlm.Text);
			if (nRetc != 0)
			{
				CommonControl.Error(this, txtSrvDirAlm, nRetc);
				return false;
			}
			// プレ送信時間
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, comboPreSndTime.GetInternalVal());
			// GetInternalVal returns the option value that Load attached to the selected entry,
			// not the text shown.
			if (nRetc != 0)
			{
				CommonControl.Error(this, comboPreSndTime, nRetc);
				return false;
			}
			// ポスト送信時間
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, comboPostSndTime.GetInternalVal());
			if (nRetc != 0)
			{
				CommonControl.Error(this, comboPostSndTime, nRetc);
				return false;
			}
			// 改ざん検出
			nRetc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpAlter, radioAlmErrOn.Checked);
			// The flag is checked as a bool: ON is true and OFF is false.
			if (nRetc != 0)
			{
				CommonControl.Error(this, radioAlmErrOn, nRetc);
				return false;
			}
			// 送信対象カメラ CheckValue設定値取り出し
			if (this.CheckItemChecked() == false)
			{
				// CheckItemChecked reports its own error and focuses the box at fault, so this
				// call only has to stop the save.
				return false;
			}
			//
			// プロパティ設定更新
			//
			{
				// szCurVal is reused for every string read. Each GetValue overwrites it before it
				// is compared.
				string szCurVal = null;
				//--- FTP送信設定
				// FTPサーバ
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, ref szCurVal);
				// Compare-then-set keeps IsChanged unchanged when a value was not edited, so
				// opening and saving the page without edits marks nothing as changed.
				if (txtNtpSrvAdr.Text != szCurVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, txtNtpSrvAdr.Text);
					MainApp.PropRec.IsChanged = true;
				}
				// ユーザ名
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpUserName, ref szCurVal);
				if (txtUserName.Text != szCurVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpUserName, txtUserName.Text);
					MainApp.PropRec.IsChanged = true;
				}
				// パスワード
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpPassword, ref szCurVal);
				if (txtPassword.Text != szCurVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpPassword, txtPassword.Text);
					MainApp.PropRec.IsChanged = true;
				}
				//--- 送信設定
				// サーバディレクトリ
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntSrvDir, ref szCurVal);
				if (txtSrvDirReg.Text != szCurVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpIntSrvDir, txtSrvDirReg.Text);
					MainApp.PropRec.IsChanged = true;
				}
				// 送信間隔
				interval = 0;
				// The interval number is compared as a float. For example, text "30" against a
				// stored 30 writes nothing, while "45" against 30 writes 45.
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntervalNum, ref interval);
				// float.Parse cannot fail here, because TryParse already accepted the same text
				// above.
				if (float.Parse(txtSendInterval.Text) != interval)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpIntervalNum, float.Parse(txtSendInterval.Text));
					MainApp.PropRec.IsChanged = true;
				}
				//--- アラーム送信
				// サーバディレクトリアラーム
				int nCurVal = 0;
				// nCurVal is shared by the pre and post send times, and each GetValue refills it
				// before the comparison that follows.
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, ref szCurVal);
				if (txtSrvDirAlm.Text != szCurVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, txtSrvDirAlm.Text);
					MainApp.PropRec.IsChanged = true;
				}
				// プレ送信時間
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, ref nCurVal);
				if (comboPreSndTime.GetInternalVal() != nCurVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, comboPreSndTime.GetInternalVal());
					MainApp.PropRec.IsChanged = true;
				}
				// ポスト送信時間
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, ref nCurVal);
				if (comboPostSndTime.GetInternalVal() != nCurVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, comboPostSndTime.GetInternalVal());
					MainApp.PropRec.IsChanged = true;
				}
				// モード
				int nCurType = 0;
				int nCurrVal = 0;
				// nCurrVal is reused for mode, file naming and interval unit. Each GetValue
				// refills it before the comparison that follows.
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, ref nCurrVal);
				if (radioActive.Checked)
				{
					nCurType = 0;
				}
				else
				{
					nCurType = 1;
				}
				if (nCurType != nCurrVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, nCurType);
					MainApp.PropRec.IsChanged = true;
				}
				// 送信ファイル名
				int nBase = 0;
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntSendFile, ref nCurrVal);
				if (radioDateBase.Checked)
				{
					nBase = 0;
				}
				else
				{
					nBase = 1;
				}
				if (nBase != nCurrVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpIntSendFile, nBase);
					MainApp.PropRec.IsChanged = true;
				}
				// 送信間隔
				int nIndex = 0;
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, ref nCurrVal);
				if (radioSecond.Checked)
				{
					nIndex = 0;
				}
				else
				{
					nIndex = 1;
				}
				if (nIndex != nCurrVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, nIndex);
					MainApp.PropRec.IsChanged = true;
				}
				// 改ざん検出
				bool useAlmFuncVal = false;
				// The current flag is read as a bool and compared with the ON radio, so OFF stores
				// false.
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlter, ref useAlmFuncVal);
				if (radioAlmErrOn.Checked != useAlmFuncVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpAlter, radioAlmErrOn.Checked);
					MainApp.PropRec.IsChanged = true;
				}
			}

			// 送信対象カメラ 状態設定表のうち現在ページ分を保持しておく
			this.SetItemChecked(m_pageNo);
			// True is returned only when every check passed. The flags of the page on screen were
			// written just above, and the flags of other pages were written when the user left
			// them.
			return true;
		}

		/// <summary>
		/// 		 読み込み処理 :Handles EventHandler.Load
		/// </summary>
		private void PageRecSrvFtp_Load(object sender, EventArgs e)
		{
			// プロパティ設定取り出し文字列表示設定
			//--- FTP送信設定
			CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpServerAddress, this.txtNtpSrvAdr);	// FTPサーバ
			CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpUserName, this.txtUserName);		// ユーザ名
			CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpPassword, this.txtPassword);		// パスワード
			//---送信設定
			CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpIntSrvDir, this.txtSrvDirReg);	// サーバディレクトリ
			// These calls come before the explicit GetValue reads further down, which then set the
			// text of the same boxes.
			CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpIntervalNum, this.txtSendInterval);		// 送信間隔
			//--- アラーム送信
			CommonControl.SetTextProperty((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, this.txtSrvDirAlm);		// サーバディレクトリアラーム

			// 送信カメラ Check設定
			m_camChSetting = new PageRecSrvFtp.CameraChSetInfo[(int)NumDefines.NumOfPage];

			// Row counts per column must add up to NumOfPage (6 + 6 + 4 = 16) and none may exceed
			// RowNum, or the slot index below would overlap or leave gaps.
			List<int> chkColNums = new List<int> { 6, 6, 4 };
			// The outer loop runs over the three columns and the inner loop over the rows of each
			// column, so boxes fill top to bottom and then move right.
			for (int j = 0; j < (int)NumDefines.ColumnNum; j++)
			{
				for (int i = 0; i < chkColNums[j]; i++)
				{
					CheckBox chkBox = new CheckBox();
					// Boxes are laid out from the hidden template chkboxCamCh (110x22 at 15,8).
					// For example, column 1, row 2 sits at x = 110 + 15 + 16 = 141 and y = 2 * (10
					// + 22) + 8 = 72.
					chkBox.Location = new Point(j * chkboxCamCh.Width + chkboxCamCh.Location.X + j * (int)NumDefines.OffsetWidth,
																			i * ((int)NumDefines.OffsetHeight + chkboxCamCh.Height) + chkboxCamCh.Location.Y);
					// The caption copied from the template is only a start; ChangeItemPage
					// replaces it with the camera name for the page shown.
					chkBox.Text = chkboxCamCh.Text;
					chkBox.Size = chkboxCamCh.Size;
					chkBox.ForeColor = chkboxCamCh.ForeColor;
					chkBox.Padding = chkboxCamCh.Padding;
					chkBox.TextAlign = chkboxCamCh.TextAlign;
					chkBox.Margin = chkboxCamCh.Margin;
					// TabIndex is the column number, so all boxes in one column share a tab index.
					chkBox.TabIndex = j;
					panelCamChLink.Controls.Add(chkBox);

					// Slot index is column * RowNum + row. The columns hold 6, 6 and 4 boxes, so
					// the slots fill 0-5, 6-11 and 12-15: all 16 entries of m_camChSetting, one
					// per camera on a page. For example, column 2, row 3 maps to 12 + 3 = 15.
					m_camChSetting[j * (int)NumDefines.RowNum + i] = new PageRecSrvFtp.CameraChSetInfo(chkBox);
					// Click is used instead of CheckedChanged, so the Checked changes made by
					// GetItemChecked and by the ALL handler do not clear ALL. Only a user click
					// does.
					m_camChSetting[j * (int)NumDefines.RowNum + i].CheckValue.Click += new System.EventHandler(this.camIdx_CheckedChanged);
				}
			}

			// 送信カメラCHページ表示
			int nCamNum = 0;
			// The length of the stored camera table decides how many page links are shown.
			MainApp.PropRec.GetArrayLength((int)RecProperties.PropRecKind.SrvFtpIntCamTbl, ref nCamNum);
			// Pages are whole blocks of 16 cameras, using integer division. For example, 64
			// cameras give 4 pages and 40 give 2. A page link is shown only if its index is below
			// this count.
			int nPageNum = nCamNum / (int)NumDefines.NumOfPage;
			for (int index = 0; index < m_pageLinks.Length; index++)
			{
				if (index < nPageNum)
				{
					// The link panel is widened to the right edge of each visible link in turn, so
					// it ends at the last visible one. That width is used to centre the panel.
					panelPageLink.Size = new Size(m_pageLinks[index].Location.X + m_pageLinks[index].Size.Width,
																				panelPageLink.Size.Height);
				}
				else
				{
					// Links past the last full page are hidden and can never be clicked, so
					// m_pageNo stays below nPageNum when it starts at 0.
					m_pageLinks[index].Visible = false;
				}
			}
			// ページリンクをチャンネルのチェックリストの真ん中に移動
			panelPageLink.Location = new Point(panelCamChLink.Size.Width / 2 - panelPageLink.Size.Width / 2, panelPageLink.Location.Y);

			// 調整誤差OPTION値備考 取出し
			//--- プレ送信時間
			int[] OptVal = null;
			int nDetailNo = 231;
			// The same id is passed to GetOption for the values and to GetString for each value's
			// caption, so the combo pairs each value with its own text.
			MainApp.PropRec.GetOption(nDetailNo, ref OptVal);
			// GetOption must return an array here. Each option value becomes the internal value of
			// a combo entry, and its display text comes from GetString.
			for (int i = 0; i < OptVal.Length; i++)
			{
				// Entries are added in the order GetOption returns them.
				comboPreSndTime.Add(OptVal[i], MainApp.PropRec.GetString(nDetailNo, OptVal[i]));
			}
			//--- ポスト送信時間
			nDetailNo = 232;
			MainApp.PropRec.GetOption(nDetailNo, ref OptVal);
			for (int i = 0; i < OptVal.Length; i++)
			{
				comboPostSndTime.Add(OptVal[i], MainApp.PropRec.GetString(nDetailNo, OptVal[i]));
			}

			// プロパティ設定取り出し
			//
			//--- FTP送信設定
			// FTPサーバ
			string ftpSrvAdr = null;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpServerAddress, ref ftpSrvAdr);
			// The stored strings are copied straight into the boxes, and SaveProperties later
			// compares the edited text against the same stored values.
			txtNtpSrvAdr.Text = ftpSrvAdr;
			// ユーザ名
			string ftpUserName = null;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpUserName, ref ftpUserName);
			txtUserName.Text = ftpUserName;
			// パスワード
			string ftpPassword = null;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpPassword, ref ftpPassword);
			txtPassword.Text = ftpPassword;
			// モード
			int nMode = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpCtrlMode, ref nMode);
			// Any nonzero mode value selects passive.
			if (nMode == 0)
			{
				radioActive.Checked = true;
				radioPassive.Checked = false;
			}
			else
			{
				radioActive.Checked = false;
				radioPassive.Checked = true;
			}
			//--- 送信設定
			// サーバディレクトリ
			string ftpSrvDir = null;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntSrvDir, ref ftpSrvDir);
			txtSrvDirReg.Text = ftpSrvDir;
			// 送信ファイル名
			int nFileKind = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntSendFile, ref nFileKind);
			// Zero selects date-based naming, and any other value selects serial-number naming.
			if (nFileKind == 0)
			{
				radioDateBase.Checked = true;
				radioSerialNum.Checked = false;
			}
			else
			{
				radioDateBase.Checked = false;
				radioSerialNum.Checked = true;
			}
			// 送信間隔
			float fInterval = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntervalNum, ref fInterval);
			// The interval is shown as a whole number; any fraction stored in property 226 is
			// dropped from the display.
			txtSendInterval.Text = ((int)(fInterval)).ToString();
			int nFormat = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntervalUnit, ref nFormat);
			// Zero selects seconds, and any other value selects minutes, matching the 0/1 index
			// that SaveProperties checks and writes.
			if (nFormat == 0)
			{
				radioSecond.Checked = true;
				radioMinute.Checked = false;
			}
			else
			{
				radioSecond.Checked = false;
				radioMinute.Checked = true;
			}
			//--- アラーム送信
			// サーバディレクトリ
			string srvDirAlm = null;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmSrvDir, ref srvDirAlm);
			txtSrvDirAlm.Text = srvDirAlm;
			// プレ送信時間
			int nPerAlm = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPreTime, ref nPerAlm);
			comboPreSndTime.SetInternalVal(nPerAlm);
			// ポスト送信時間
			int nPosstAlm = 0;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlmPostTime, ref nPosstAlm);
			comboPostSndTime.SetInternalVal(nPosstAlm);
			// 改ざん検出
			bool useAlarmFunc = true;
			MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpAlter, ref useAlarmFunc);
			// Both radios are set from the one stored flag, so exactly one of them ends up
			// selected whatever the designer default was.
			radioAlmErrOn.Checked = useAlarmFunc;
			radioAlmErrOff.Checked = !(useAlarmFunc);

			// 表示ページ切り替え
			this.ChangeItemPage(m_pageNo);

			// 送信対象カメラ 状態設定表のうち現在ページ分をCheckBoxに設定しておく
			this.GetItemChecked(m_pageNo);
		}

		/// <summary>
		/// ページリンククリック発生イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PageIndex_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// 設定項目チェック 送信対象カメラ CheckValue設定値取り出し
			if (this.CheckItemChecked() == false)
			{
				// On a failed check the page does not change: m_pageNo, the captions and the boxes
				// stay as they were.
				return;
			}

			// 送信対象カメラ 状態設定表のうち現在ページ分を保持しておく
			//  ※ページ切り替えの都度行う
			this.SetItemChecked(m_pageNo);

			// Tag holds the page index as an int, set in the constructor. The sender must be one
			// of m_pageLinks.
			LinkLabel clickLink = (LinkLabel)sender;
			// m_pageNo changes only after SetItemChecked has written the old page, because
			// SetItemChecked and GetItemChecked both take their base index from m_pageNo.
			m_pageNo = (int)clickLink.Tag;
			// 送信対象カメラ 表示名称切り替え･文字色切り替え
			this.ChangeItemPage(m_pageNo);

			// 送信対象カメラ 状態設定表のうち現在ページ分をCheckBoxに設定しておく
			this.GetItemChecked(m_pageNo);
		}

		/// <summary>
		/// 送信対象カメラ 設定項目チェック
		/// </summary>
		private bool CheckItemChecked()
		{
			// Only the 16 boxes of the page on screen are checked. Other pages' flags were checked
			// when the user left them.
			int retc = 0;
			// A failed check focuses the box at fault through CommonControl.Error and stops at the
			// first failure.
			for (int index = 0; index < m_camChSetting.Length; index++)
			{
				// 送信対象カメラ CheckValue設定値取り出し
				retc = MainApp.PropRec.CheckValue((int)RecProperties.PropRecKind.SrvFtpIntCamCh, m_camChSetting[index].CheckValue.Checked);
				if (retc != 0)
				{
					CommonControl.Error(this, m_camChSetting[index].CheckValue, retc);
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 送信対象カメラ 状態設定表のうち現在ページ分を保持
		/// </summary>
		/// <param name="pageIndex"> 切替ページIndex </param>
		private void SetItemChecked(int pageIndex)
		{
			// 送信対象カメラ CheckValue設定値取り出し
			bool chkCheckedVal = false;
			// The base index comes from m_pageNo, so callers must run this while m_pageNo still
			// names the page on screen.
			int pageVal = m_pageNo * m_camChSetting.Length;
			for (int index = 0; index < m_camChSetting.Length; index++)
			{
				// Property 228 is one flat list across all pages: page * 16 + slot. For example,
				// page 2, slot 5 is entry 37. An entry is written only when it differs, so
				// IsChanged is raised only by a real change.
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntCamCh, (m_pageNo * m_camChSetting.Length) + index, ref chkCheckedVal);
				// 直前の値と異なる場合
				if (m_camChSetting[index].CheckValue.Checked != chkCheckedVal)
				{
					MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpIntCamCh, pageVal+index, m_camChSetting[index].CheckValue.Checked);
					// 送信対象カメラ カレントを変更
					MainApp.PropRec.IsChanged = true;
				}
			}
		}

		/// <summary>
		/// 送信対象カメラ 状態設定表のうち現在ページ分をCheckBoxに設定
		/// </summary>
		/// <param name="pageIndex"> 切替ページIndex </param>
		private void GetItemChecked(int pageIndex)
		{
			// 送信対象カメラ CheckValue設定値取り出し
			bool chkCheckedVal = false;
			// Like SetItemChecked, this reads from m_pageNo, so it must run after m_pageNo has
			// been set to the new page.
			int nPageVal = m_pageNo * m_camChSetting.Length;
			for (int index = 0; index < m_camChSetting.Length; index++)
			{
				// Uses the same flat index as SetItemChecked, so a page's boxes show what was
				// stored for that page.
				MainApp.PropRec.GetValue((int)RecProperties.PropRecKind.SrvFtpIntCamCh, nPageVal + index, ref chkCheckedVal);
				// Setting Checked does not raise Click, so loading a page leaves the ALL box as it
				// is.
				m_camChSetting[index].CheckValue.Checked = chkCheckedVal;
			}
		}

		/// <summary>
		/// 送信対象カメラ 表示名称切替
		/// </summary>
		/// <param name="pageIndex"> 切替ページIndex </param>
		private void ChangeItemPage(int pageIndex)
		{
			// Caption ids run on from CamCh in steps of one per camera. For example, page 1, slot
			// 3 asks for CamCh + 16 + 3, which is CamCh + 19.
			for(int index = 0; index < m_camChSetting.Length; index++)
			{
				// 表示ページごとにチェックボタン名称変更
				m_camChSetting[index].CheckValue.Text =
					MainApp.GetWordString((int)WordIds.CamCh + ((int)NumDefines.NumOfPage * pageIndex) + index);
			}

			// 全ページリンクのリンクを許可 ＆ 文字色を黒に変更
			for (int i = 0; i < m_pageLinks.Length; i++)
			{
				// Every link's entries are enabled and given a tab stop before the current page is
				// singled out below.
				for (int j = 0; j < m_pageLinks[i].Links.Count; j++)
				{
					m_pageLinks[i].Links[j].Enabled = true;
					m_pageLinks[i].TabStop = true;
				}
				// Links are reset first so that only the current page link is then disabled and
				// shown without an underline.
				m_pageLinks[i].LinkBehavior = LinkBehavior.SystemDefault;   // アンダーライン表示設定
			}
			// 今回表示ページリンクを無効化 ＆ 文字色をグレーに変更
			for (int j = 0; j < m_pageLinks[pageIndex].Links.Count; j++)
			{
				m_pageLinks[pageIndex].Links[j].Enabled = false;
				// A disabled link is drawn in DisabledLinkColor (black), which marks the current
				// page.
				m_pageLinks[pageIndex].TabStop = false;
			}
			// Together with the disabled entries, the missing underline marks the current page
			// link as not clickable.
			m_pageLinks[pageIndex].LinkBehavior = LinkBehavior.NeverUnderline;  // アンダーラインなし

		}

		/// <summary>
		/// ALLクリック発生イベントハンドラ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkboxCamChAll_CheckedChanged(object sender, EventArgs e)
		{
			// ALLがアクティブなの時のみ処理を行う
			if (chkboxCamChAll.Focused == true)
			{
				// Every entry from 0 to 63 is written, four link pages of 16, without comparing to
				// the stored value and whether or not a page's link is visible. For example, page
				// 3, slot 15 is entry 63, the last.
				for (int i = 0; i < m_pageLinks.Length; i++)
				{
					for (int index = 0; index < m_camChSetting.Length; index++)
					{
						// 全ページ保持して初回ページにしておく
						MainApp.PropRec.SetValue((int)RecProperties.PropRecKind.SrvFtpIntCamCh, ((i * (int)NumDefines.NumOfPage) + index), chkboxCamChAll.Checked);
					}
				}
				// 送信対象カメラ カレントを変更
				MainApp.PropRec.IsChanged = true;
				// Only the 16 boxes on screen are updated directly. Other pages show the stored
				// values through GetItemChecked when the user switches to them.
				for (int index = 0; index < m_camChSetting.Length; index++)
				{
					// 表示ページのCheckBoxを全部切り替え
					m_camChSetting[index].CheckValue.Checked = chkboxCamChAll.Checked;
				}
			}

		}

		/// <summary>
		/// 送信対象カメラCHクリック発生時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void camIdx_CheckedChanged(object sender, EventArgs e)
		{
			// Clicking any single channel clears ALL, because the set may no longer be uniform.
			// The ALL handler then skips its bulk update (see the focus check there).
			if (chkboxCamChAll.Checked == true)
			{
				// Clearing ALL here raises its CheckedChanged handler. Focus is on the camera box
				// at that moment, so the handler leaves the stored flags alone.
				chkboxCamChAll.Checked = false;
			}
		}

		#region Designer generated code
		/// <summary>
		/// 使用中のリソースを解放する
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer pattern: owned components are released only on an explicit dispose, and
			// the base class is then always called.
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout: 32-pixel rows in a scrolling panel, with captions and default
		/// selections (active, date-based, seconds, ON). The constructor and the Load handler later
		/// replace all of these.
		/// </summary>
		private void InitializeComponent()
		{
      this.panelNtpSrvAdr = new System.Windows.Forms.Panel();
      this.txtNtpSrvAdr = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
      this.labelNtpSrvAdr = new System.Windows.Forms.Label();
      this.panelPassword = new System.Windows.Forms.Panel();
      this.txtPassword = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
      this.labelPassword = new System.Windows.Forms.Label();
      this.panelUserName = new System.Windows.Forms.Panel();
      this.txtUserName = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
      this.labelUserName = new System.Windows.Forms.Label();
      this.panelMode = new System.Windows.Forms.Panel();
      this.radioPassive = new System.Windows.Forms.RadioButton();
      this.radioActive = new System.Windows.Forms.RadioButton();
      this.labelMode = new System.Windows.Forms.Label();
      this.labelSndReg = new System.Windows.Forms.Label();
      this.panelSendFileName = new System.Windows.Forms.Panel();
      this.radioSerialNum = new System.Windows.Forms.RadioButton();
      this.radioDateBase = new System.Windows.Forms.RadioButton();
      this.labelSendFileName = new System.Windows.Forms.Label();
      this.panelSendInterval = new System.Windows.Forms.Panel();
      this.txtSendInterval = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
      this.radioMinute = new System.Windows.Forms.RadioButton();
      this.radioSecond = new System.Windows.Forms.RadioButton();
      this.labelSendInterval = new System.Windows.Forms.Label();
      this.panelSrvDirReg = new System.Windows.Forms.Panel();
      this.txtSrvDirReg = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
      this.labelSrvDirReg = new System.Windows.Forms.Label();
      this.panelCamCh = new System.Windows.Forms.Panel();
      this.chkboxCamChAll = new System.Windows.Forms.CheckBox();
      this.labelCamCh = new System.Windows.Forms.Label();
      this.panelCamChLink = new System.Windows.Forms.Panel();
      this.panelPageLink = new System.Windows.Forms.Panel();
      this.linkLabelPage4 = new System.Windows.Forms.LinkLabel();
      this.linkLabelPage3 = new System.Windows.Forms.LinkLabel();
      this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
      this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
      this.chkboxCamCh = new System.Windows.Forms.CheckBox();
      this.labelAlmErr = new System.Windows.Forms.Label();
      this.radioAlmErrOn = new System.Windows.Forms.RadioButton();
      this.radioAlmErrOff = new System.Windows.Forms.RadioButton();
      this.panelAlmErr = new System.Windows.Forms.Panel();
      this.labelPostSndTime = new System.Windows.Forms.Label();
      this.panelPostSndTime = new System.Windows.Forms.Panel();
      this.comboPostSndTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
      this.labelPreSndTime = new System.Windows.Forms.Label();
      this.panelPreSndTime = new System.Windows.Forms.Panel();
      this.comboPreSndTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
      this.labelSndAlm = new System.Windows.Forms.Label();
      this.panelSrvDirAlm = new System.Windows.Forms.Panel();
      this.txtSrvDirAlm = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
      this.labelSrvDirAlm = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelNtpSrvAdr.SuspendLayout();
      this.panelPassword.SuspendLayout();
      this.panelUserName.SuspendLayout();
      this.panelMode.SuspendLayout();
      this.panelSendFileName.SuspendLayout();
      this.panelSendInterval.SuspendLayout();
      this.panelSrvDirReg.SuspendLayout();
      this.panelCamCh.SuspendLayout();
      this.panelCamChLink.SuspendLayout();
      this.panelPageLink.SuspendLayout();
      this.panelAlmErr.SuspendLayout();
      this.panelPostSndTime.SuspendLayout();
      this.panelPreSndTime.SuspendLayout();
      this.panelSrvDirAlm.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelNtpSrvAdr
      // 
      this.panelNtpSrvAdr.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelNtpSrvAdr.Controls.Add(this.txtNtpSrvAdr);
      this.panelNtpSrvAdr.Controls.Add(this.labelNtpSrvAdr);
      this.panelNtpSrvAdr.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
      this.panelNtpSrvAdr.ForeColor = System.Drawing.SystemColors.ControlText;
      this.panelNtpSrvAdr.Location = new System.Drawing.Point(0, 0);
      this.panelNtpSrvAdr.Name = "panelNtpSrvAdr";
      this.panelNtpSrvAdr.Size = new System.Drawing.Size(659, 32);
      this.panelNtpSrvAdr.TabIndex = 1;
      // 
      // txtNtpSrvAdr
      // 
      this.txtNtpSrvAdr.EnableCopyPaste = true;
      this.txtNtpSrvAdr.LimitedMode = true;
      this.txtNtpSrvAdr.Location = new System.Drawing.Point(295, 6);
      this.txtNtpSrvAdr.Name = "txtNtpSrvAdr";
      this.txtNtpSrvAdr.Size = new System.Drawing.Size(349, 20);
      this.txtNtpSrvAdr.TabIndex = 9;
      this.txtNtpSrvAdr.ValidCharcters = "";
      // 
      // labelNtpSrvAdr
      // 
      this.labelNtpSrvAdr.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelNtpSrvAdr.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelNtpSrvAdr.ForeColor = System.Drawing.Color.White;
      this.labelNtpSrvAdr.Location = new System.Drawing.Point(0, 0);
      this.labelNtpSrvAdr.Name = "labelNtpSrvAdr";
      this.labelNtpSrvAdr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelNtpSrvAdr.Size = new System.Drawing.Size(280, 32);
      this.labelNtpSrvAdr.TabIndex = 0;
      this.labelNtpSrvAdr.Text = "FTPサーバーアドレス";
      this.labelNtpSrvAdr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelPassword
      // 
      this.panelPassword.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelPassword.Controls.Add(this.txtPassword);
      this.panelPassword.Controls.Add(this.labelPassword);
      this.panelPassword.Location = new System.Drawing.Point(0, 68);
      this.panelPassword.Name = "panelPassword";
      this.panelPassword.Size = new System.Drawing.Size(659, 32);
      this.panelPassword.TabIndex = 3;
      // 
      // txtPassword
      // 
      this.txtPassword.EnableCopyPaste = true;
      this.txtPassword.LimitedMode = true;
      this.txtPassword.Location = new System.Drawing.Point(295, 6);
      this.txtPassword.MaxLength = 5;
      this.txtPassword.Name = "txtPassword";
      this.txtPassword.ShortcutsEnabled = false;
      this.txtPassword.Size = new System.Drawing.Size(284, 19);
      this.txtPassword.TabIndex = 11;
      this.txtPassword.ValidCharcters = "";
      // 
      // labelPassword
      // 
      this.labelPassword.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelPassword.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelPassword.ForeColor = System.Drawing.Color.White;
      this.labelPassword.Location = new System.Drawing.Point(0, 0);
      this.labelPassword.Name = "labelPassword";
      this.labelPassword.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelPassword.Size = new System.Drawing.Size(280, 32);
      this.labelPassword.TabIndex = 12;
      this.labelPassword.Text = "パスワード";
      this.labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelUserName
      // 
      this.panelUserName.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelUserName.Controls.Add(this.txtUserName);
      this.panelUserName.Controls.Add(this.labelUserName);
      this.panelUserName.Location = new System.Drawing.Point(0, 34);
      this.panelUserName.Name = "panelUserName";
      this.panelUserName.Size = new System.Drawing.Size(659, 32);
      this.panelUserName.TabIndex = 2;
      // 
      // txtUserName
      // 
      this.txtUserName.EnableCopyPaste = true;
      this.txtUserName.LimitedMode = true;
      this.txtUserName.Location = new System.Drawing.Point(295, 6);
      this.txtUserName.Name = "txtUserName";
      this.txtUserName.Size = new System.Drawing.Size(284, 19);
      this.txtUserName.TabIndex = 10;
      this.txtUserName.ValidCharcters = "";
      // 
      // labelUserName
      // 
      this.labelUserName.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelUserName.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelUserName.ForeColor = System.Drawing.Color.White;
      this.labelUserName.Location = new System.Drawing.Point(0, 0);
      this.labelUserName.Name = "labelUserName";
      this.labelUserName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelUserName.Size = new System.Drawing.Size(280, 32);
      this.labelUserName.TabIndex = 12;
      this.labelUserName.Text = "ユーザー名";
      this.labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelMode
      // 
      this.panelMode.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelMode.Controls.Add(this.radioPassive);
      this.panelMode.Controls.Add(this.radioActive);
      this.panelMode.Controls.Add(this.labelMode);
      this.panelMode.Location = new System.Drawing.Point(0, 102);
      this.panelMode.Name = "panelMode";
      this.panelMode.Size = new System.Drawing.Size(659, 32);
      this.panelMode.TabIndex = 4;
      // 
      // radioPassive
      // 
      this.radioPassive.AutoSize = true;
      this.radioPassive.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.radioPassive.Location = new System.Drawing.Point(491, 8);
      this.radioPassive.Name = "radioPassive";
      this.radioPassive.Size = new System.Drawing.Size(66, 16);
      this.radioPassive.TabIndex = 13;
      this.radioPassive.Text = "パッシブ";
      this.radioPassive.UseVisualStyleBackColor = false;
      // 
      // radioActive
      // 
      this.radioActive.AutoSize = true;
      this.radioActive.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.radioActive.Checked = true;
      this.radioActive.Location = new System.Drawing.Point(295, 8);
      this.radioActive.Name = "radioActive";
      this.radioActive.Size = new System.Drawing.Size(74, 16);
      this.radioActive.TabIndex = 12;
      this.radioActive.TabStop = true;
      this.radioActive.Text = "アクティブ";
      this.radioActive.UseVisualStyleBackColor = false;
      // 
      // labelMode
      // 
      this.labelMode.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelMode.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelMode.ForeColor = System.Drawing.Color.White;
      this.labelMode.Location = new System.Drawing.Point(0, 0);
      this.labelMode.Name = "labelMode";
      this.labelMode.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelMode.Size = new System.Drawing.Size(280, 32);
      this.labelMode.TabIndex = 13;
      this.labelMode.Text = "操作モード";
      this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // labelSndReg
      // 
      this.labelSndReg.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelSndReg.ForeColor = System.Drawing.Color.White;
      this.labelSndReg.Location = new System.Drawing.Point(0, 144);
      this.labelSndReg.Name = "labelSndReg";
      this.labelSndReg.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelSndReg.Size = new System.Drawing.Size(659, 32);
      this.labelSndReg.TabIndex = 12;
      this.labelSndReg.Text = "定期送信";
      this.labelSndReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelSendFileName
      // 
      this.panelSendFileName.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelSendFileName.Controls.Add(this.radioSerialNum);
      this.panelSendFileName.Controls.Add(this.radioDateBase);
      this.panelSendFileName.Controls.Add(this.labelSendFileName);
      this.panelSendFileName.Location = new System.Drawing.Point(0, 212);
      this.panelSendFileName.Name = "panelSendFileName";
      this.panelSendFileName.Size = new System.Drawing.Size(659, 32);
      this.panelSendFileName.TabIndex = 6;
      // 
      // radioSerialNum
      // 
      this.radioSerialNum.AutoSize = true;
      this.radioSerialNum.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.radioSerialNum.Location = new System.Drawing.Point(491, 8);
      this.radioSerialNum.Name = "radioSerialNum";
      this.radioSerialNum.Size = new System.Drawing.Size(114, 16);
      this.radioSerialNum.TabIndex = 16;
      this.radioSerialNum.Text = "番号を名前にする";
      this.radioSerialNum.UseVisualStyleBackColor = false;
      // 
      // radioDateBase
      // 
      this.radioDateBase.AutoSize = true;
      this.radioDateBase.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.radioDateBase.Checked = true;
      this.radioDateBase.Location = new System.Drawing.Point(295, 8);
      this.radioDateBase.Name = "radioDateBase";
      this.radioDateBase.Size = new System.Drawing.Size(114, 16);
      this.radioDateBase.TabIndex = 15;
      this.radioDateBase.TabStop = true;
      this.radioDateBase.Text = "日付を名前にする";
      this.radioDateBase.UseVisualStyleBackColor = false;
      // 
      // labelSendFileName
      // 
      this.labelSendFileName.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelSendFileName.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelSendFileName.ForeColor = System.Drawing.Color.White;
      this.labelSendFileName.Location = new System.Drawing.Point(0, 0);
      this.labelSendFileName.Name = "labelSendFileName";
      this.labelSendFileName.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelSendFileName.Size = new System.Drawing.Size(280, 32);
      this.labelSendFileName.TabIndex = 13;
      this.labelSendFileName.Text = "送信ファイル名";
      this.labelSendFileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelSendInterval
      // 
      this.panelSendInterval.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelSendInterval.Controls.Add(this.txtSendInterval);
      this.panelSendInterval.Controls.Add(this.radioMinute);
      this.panelSendInterval.Controls.Add(this.radioSecond);
      this.panelSendInterval.Controls.Add(this.labelSendInterval);
      this.panelSendInterval.Location = new System.Drawing.Point(0, 246);
      this.panelSendInterval.Name = "panelSendInterval";
      this.panelSendInterval.Size = new System.Drawing.Size(659, 32);
      this.panelSendInterval.TabIndex = 7;
      // 
      // txtSendInterval
      // 
      this.txtSendInterval.EnableCopyPaste = true;
      this.txtSendInterval.LimitedMode = true;
      this.txtSendInterval.Location = new System.Drawing.Point(295, 6);
      this.txtSendInterval.Name = "txtSendInterval";
      this.txtSendInterval.Size = new System.Drawing.Size(130, 19);
      this.txtSendInterval.TabIndex = 17;
      this.txtSendInterval.ValidCharcters = "";
      // 
      // radioMinute
      // 
      this.radioMinute.AutoSize = true;
      this.radioMinute.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.radioMinute.Location = new System.Drawing.Point(570, 8);
      this.radioMinute.Name = "radioMinute";
      this.radioMinute.Size = new System.Drawing.Size(41, 16);
      this.radioMinute.TabIndex = 19;
      this.radioMinute.Text = "min";
      this.radioMinute.UseVisualStyleBackColor = false;
      // 
      // radioSecond
      // 
      this.radioSecond.AutoSize = true;
      this.radioSecond.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.radioSecond.Checked = true;
      this.radioSecond.Location = new System.Drawing.Point(491, 8);
      this.radioSecond.Name = "radioSecond";
      this.radioSecond.Size = new System.Drawing.Size(41, 16);
      this.radioSecond.TabIndex = 18;
      this.radioSecond.TabStop = true;
      this.radioSecond.Text = "sec";
      this.radioSecond.UseVisualStyleBackColor = false;
      // 
      // labelSendInterval
      // 
      this.labelSendInterval.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelSendInterval.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelSendInterval.ForeColor = System.Drawing.Color.White;
      this.labelSendInterval.Location = new System.Drawing.Point(0, 0);
      this.labelSendInterval.Name = "labelSendInterval";
      this.labelSendInterval.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelSendInterval.Size = new System.Drawing.Size(280, 32);
      this.labelSendInterval.TabIndex = 13;
      this.labelSendInterval.Text = "送信間隔";
      this.labelSendInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelSrvDirReg
      // 
      this.panelSrvDirReg.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelSrvDirReg.Controls.Add(this.txtSrvDirReg);
      this.panelSrvDirReg.Controls.Add(this.labelSrvDirReg);
      this.panelSrvDirReg.Location = new System.Drawing.Point(0, 178);
      this.panelSrvDirReg.Name = "panelSrvDirReg";
      this.panelSrvDirReg.Size = new System.Drawing.Size(659, 32);
      this.panelSrvDirReg.TabIndex = 5;
      // 
      // txtSrvDirReg
      // 
      this.txtSrvDirReg.EnableCopyPaste = true;
      this.txtSrvDirReg.LimitedMode = true;
      this.txtSrvDirReg.Location = new System.Drawing.Point(295, 6);
      this.txtSrvDirReg.Name = "txtSrvDirReg";
      this.txtSrvDirReg.Size = new System.Drawing.Size(284, 19);
      this.txtSrvDirReg.TabIndex = 14;
      this.txtSrvDirReg.ValidCharcters = "";
      // 
      // labelSrvDirReg
      // 
      this.labelSrvDirReg.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelSrvDirReg.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelSrvDirReg.ForeColor = System.Drawing.Color.White;
      this.labelSrvDirReg.Location = new System.Drawing.Point(0, 0);
      this.labelSrvDirReg.Name = "labelSrvDirReg";
      this.labelSrvDirReg.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelSrvDirReg.Size = new System.Drawing.Size(280, 32);
      this.labelSrvDirReg.TabIndex = 12;
      this.labelSrvDirReg.Text = "サーバーディレクトリ";
      this.labelSrvDirReg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelCamCh
      // 
      this.panelCamCh.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelCamCh.Controls.Add(this.chkboxCamChAll);
      this.panelCamCh.Controls.Add(this.labelCamCh);
      this.panelCamCh.Controls.Add(this.panelCamChLink);
      this.panelCamCh.Location = new System.Drawing.Point(0, 280);
      this.panelCamCh.Name = "panelCamCh";
      this.panelCamCh.Size = new System.Drawing.Size(659, 252);
      this.panelCamCh.TabIndex = 8;
      // 
      // chkboxCamChAll
      // 
      this.chkboxCamChAll.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.chkboxCamChAll.Location = new System.Drawing.Point(295, 8);
      this.chkboxCamChAll.Margin = new System.Windows.Forms.Padding(0);
      this.chkboxCamChAll.Name = "chkboxCamChAll";
      this.chkboxCamChAll.Size = new System.Drawing.Size(160, 22);
      this.chkboxCamChAll.TabIndex = 1;
      this.chkboxCamChAll.Text = "CAM64";
      this.chkboxCamChAll.UseVisualStyleBackColor = false;
      this.chkboxCamChAll.CheckedChanged += new System.EventHandler(this.chkboxCamChAll_CheckedChanged);
      // 
      // labelCamCh
      // 
      this.labelCamCh.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelCamCh.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelCamCh.ForeColor = System.Drawing.Color.White;
      this.labelCamCh.Location = new System.Drawing.Point(0, 0);
      this.labelCamCh.Name = "labelCamCh";
      this.labelCamCh.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelCamCh.Size = new System.Drawing.Size(280, 252);
      this.labelCamCh.TabIndex = 13;
      this.labelCamCh.Text = "送信カメラCH";
      this.labelCamCh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelCamChLink
      // 
      this.panelCamChLink.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelCamChLink.Controls.Add(this.panelPageLink);
      this.panelCamChLink.Controls.Add(this.chkboxCamCh);
      this.panelCamChLink.Location = new System.Drawing.Point(279, 33);
      this.panelCamChLink.Name = "panelCamChLink";
      this.panelCamChLink.Size = new System.Drawing.Size(389, 219);
      this.panelCamChLink.TabIndex = 2;
      // 
      // panelPageLink
      // 
      this.panelPageLink.Controls.Add(this.linkLabelPage4);
      this.panelPageLink.Controls.Add(this.linkLabelPage3);
      this.panelPageLink.Controls.Add(this.linkLabelPage2);
      this.panelPageLink.Controls.Add(this.linkLabelPage1);
      this.panelPageLink.Location = new System.Drawing.Point(70, 194);
      this.panelPageLink.Name = "panelPageLink";
      this.panelPageLink.Size = new System.Drawing.Size(254, 18);
      this.panelPageLink.TabIndex = 99;
      // 
      // linkLabelPage4
      // 
      this.linkLabelPage4.AutoSize = true;
      this.linkLabelPage4.DisabledLinkColor = System.Drawing.Color.Black;
      this.linkLabelPage4.Location = new System.Drawing.Point(197, 1);
      this.linkLabelPage4.Name = "linkLabelPage4";
      this.linkLabelPage4.Size = new System.Drawing.Size(43, 12);
      this.linkLabelPage4.TabIndex = 18;
      this.linkLabelPage4.TabStop = true;
      this.linkLabelPage4.Text = "49 - 64";
      // 
      // linkLabelPage3
      // 
      this.linkLabelPage3.AutoSize = true;
      this.linkLabelPage3.DisabledLinkColor = System.Drawing.Color.Black;
      this.linkLabelPage3.Location = new System.Drawing.Point(138, 1);
      this.linkLabelPage3.Name = "linkLabelPage3";
      this.linkLabelPage3.Size = new System.Drawing.Size(39, 12);
      this.linkLabelPage3.TabIndex = 17;
      this.linkLabelPage3.TabStop = true;
      this.linkLabelPage3.Text = "33- 48";
      // 
      // linkLabelPage2
      // 
      this.linkLabelPage2.AutoSize = true;
      this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
      this.linkLabelPage2.Location = new System.Drawing.Point(70, 1);
      this.linkLabelPage2.Name = "linkLabelPage2";
      this.linkLabelPage2.Size = new System.Drawing.Size(43, 12);
      this.linkLabelPage2.TabIndex = 16;
      this.linkLabelPage2.TabStop = true;
      this.linkLabelPage2.Text = "17 - 32";
      // 
      // linkLabelPage1
      // 
      this.linkLabelPage1.AutoSize = true;
      this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
      this.linkLabelPage1.Location = new System.Drawing.Point(7, 1);
      this.linkLabelPage1.Name = "linkLabelPage1";
      this.linkLabelPage1.Size = new System.Drawing.Size(37, 12);
      this.linkLabelPage1.TabIndex = 1;
      this.linkLabelPage1.TabStop = true;
      this.linkLabelPage1.Text = "1 - 16";
      // 
      // chkboxCamCh
      // 
      this.chkboxCamCh.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.chkboxCamCh.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.chkboxCamCh.Location = new System.Drawing.Point(15, 8);
      this.chkboxCamCh.Margin = new System.Windows.Forms.Padding(0);
      this.chkboxCamCh.Name = "chkboxCamCh";
      this.chkboxCamCh.Size = new System.Drawing.Size(110, 22);
      this.chkboxCamCh.TabIndex = 0;
      this.chkboxCamCh.Text = "CAM64";
      this.chkboxCamCh.UseVisualStyleBackColor = false;
      // 
      // labelAlmErr
      // 
      this.labelAlmErr.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelAlmErr.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelAlmErr.ForeColor = System.Drawing.Color.White;
      this.labelAlmErr.Location = new System.Drawing.Point(0, 0);
      this.labelAlmErr.Name = "labelAlmErr";
      this.labelAlmErr.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelAlmErr.Size = new System.Drawing.Size(280, 32);
      this.labelAlmErr.TabIndex = 13;
      this.labelAlmErr.Text = "改ざん検出";
      this.labelAlmErr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // radioAlmErrOn
      // 
      this.radioAlmErrOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
      this.radioAlmErrOn.Checked = true;
      this.radioAlmErrOn.Location = new System.Drawing.Point(295, 8);
      this.radioAlmErrOn.Name = "radioAlmErrOn";
      this.radioAlmErrOn.Size = new System.Drawing.Size(171, 17);
      this.radioAlmErrOn.TabIndex = 18;
      this.radioAlmErrOn.TabStop = true;
      this.radioAlmErrOn.Text = "ON";
      this.radioAlmErrOn.UseVisualStyleBackColor = false;
      // 
      // radioAlmErrOff
      // 
      this.radioAlmErrOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
      this.radioAlmErrOff.Location = new System.Drawing.Point(491, 8);
      this.radioAlmErrOff.Name = "radioAlmErrOff";
      this.radioAlmErrOff.Size = new System.Drawing.Size(122, 17);
      this.radioAlmErrOff.TabIndex = 19;
      this.radioAlmErrOff.Text = "OFF";
      this.radioAlmErrOff.UseVisualStyleBackColor = false;
      // 
      // panelAlmErr
      // 
      this.panelAlmErr.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelAlmErr.Controls.Add(this.radioAlmErrOff);
      this.panelAlmErr.Controls.Add(this.radioAlmErrOn);
      this.panelAlmErr.Controls.Add(this.labelAlmErr);
      this.panelAlmErr.Location = new System.Drawing.Point(0, 680);
      this.panelAlmErr.Name = "panelAlmErr";
      this.panelAlmErr.Size = new System.Drawing.Size(659, 32);
      this.panelAlmErr.TabIndex = 12;
      // 
      // labelPostSndTime
      // 
      this.labelPostSndTime.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelPostSndTime.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelPostSndTime.ForeColor = System.Drawing.Color.White;
      this.labelPostSndTime.Location = new System.Drawing.Point(0, 0);
      this.labelPostSndTime.Name = "labelPostSndTime";
      this.labelPostSndTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelPostSndTime.Size = new System.Drawing.Size(280, 32);
      this.labelPostSndTime.TabIndex = 13;
      this.labelPostSndTime.Text = "ポスト送信時間";
      this.labelPostSndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelPostSndTime
      // 
      this.panelPostSndTime.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelPostSndTime.Controls.Add(this.comboPostSndTime);
      this.panelPostSndTime.Controls.Add(this.labelPostSndTime);
      this.panelPostSndTime.Location = new System.Drawing.Point(0, 646);
      this.panelPostSndTime.Name = "panelPostSndTime";
      this.panelPostSndTime.Size = new System.Drawing.Size(659, 32);
      this.panelPostSndTime.TabIndex = 11;
      // 
      // comboPostSndTime
      // 
      this.comboPostSndTime.DropDownHeight = 180;
      this.comboPostSndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPostSndTime.FormattingEnabled = true;
      this.comboPostSndTime.IntegralHeight = false;
      this.comboPostSndTime.Location = new System.Drawing.Point(295, 6);
      this.comboPostSndTime.Name = "comboPostSndTime";
      this.comboPostSndTime.Size = new System.Drawing.Size(284, 20);
      this.comboPostSndTime.TabIndex = 14;
      // 
      // labelPreSndTime
      // 
      this.labelPreSndTime.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelPreSndTime.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelPreSndTime.ForeColor = System.Drawing.Color.White;
      this.labelPreSndTime.Location = new System.Drawing.Point(0, 0);
      this.labelPreSndTime.Name = "labelPreSndTime";
      this.labelPreSndTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelPreSndTime.Size = new System.Drawing.Size(280, 32);
      this.labelPreSndTime.TabIndex = 13;
      this.labelPreSndTime.Text = "プレ送信時間";
      this.labelPreSndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelPreSndTime
      // 
      this.panelPreSndTime.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelPreSndTime.Controls.Add(this.comboPreSndTime);
      this.panelPreSndTime.Controls.Add(this.labelPreSndTime);
      this.panelPreSndTime.Location = new System.Drawing.Point(0, 612);
      this.panelPreSndTime.Name = "panelPreSndTime";
      this.panelPreSndTime.Size = new System.Drawing.Size(659, 32);
      this.panelPreSndTime.TabIndex = 10;
      // 
      // comboPreSndTime
      // 
      this.comboPreSndTime.DropDownHeight = 180;
      this.comboPreSndTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboPreSndTime.FormattingEnabled = true;
      this.comboPreSndTime.IntegralHeight = false;
      this.comboPreSndTime.Location = new System.Drawing.Point(295, 6);
      this.comboPreSndTime.Name = "comboPreSndTime";
      this.comboPreSndTime.Size = new System.Drawing.Size(284, 20);
      this.comboPreSndTime.TabIndex = 14;
      // 
      // labelSndAlm
      // 
      this.labelSndAlm.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelSndAlm.ForeColor = System.Drawing.Color.White;
      this.labelSndAlm.Location = new System.Drawing.Point(0, 544);
      this.labelSndAlm.Name = "labelSndAlm";
      this.labelSndAlm.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelSndAlm.Size = new System.Drawing.Size(659, 32);
      this.labelSndAlm.TabIndex = 18;
      this.labelSndAlm.Text = "アラーム送信";
      this.labelSndAlm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panelSrvDirAlm
      // 
      this.panelSrvDirAlm.BackColor = AdminConsole.PropEditor.MainApp.SettingColor;
      this.panelSrvDirAlm.Controls.Add(this.txtSrvDirAlm);
      this.panelSrvDirAlm.Controls.Add(this.labelSrvDirAlm);
      this.panelSrvDirAlm.Location = new System.Drawing.Point(0, 578);
      this.panelSrvDirAlm.Name = "panelSrvDirAlm";
      this.panelSrvDirAlm.Size = new System.Drawing.Size(659, 32);
      this.panelSrvDirAlm.TabIndex = 9;
      // 
      // txtSrvDirAlm
      // 
      this.txtSrvDirAlm.EnableCopyPaste = true;
      this.txtSrvDirAlm.LimitedMode = true;
      this.txtSrvDirAlm.Location = new System.Drawing.Point(295, 6);
      this.txtSrvDirAlm.Name = "txtSrvDirAlm";
      this.txtSrvDirAlm.Size = new System.Drawing.Size(284, 19);
      this.txtSrvDirAlm.TabIndex = 14;
      this.txtSrvDirAlm.ValidCharcters = "";
      // 
      // labelSrvDirAlm
      // 
      this.labelSrvDirAlm.BackColor = AdminConsole.PropEditor.MainApp.TitleColor;
      this.labelSrvDirAlm.Dock = System.Windows.Forms.DockStyle.Left;
      this.labelSrvDirAlm.ForeColor = System.Drawing.Color.White;
      this.labelSrvDirAlm.Location = new System.Drawing.Point(0, 0);
      this.labelSrvDirAlm.Name = "labelSrvDirAlm";
      this.labelSrvDirAlm.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
      this.labelSrvDirAlm.Size = new System.Drawing.Size(280, 32);
      this.labelSrvDirAlm.TabIndex = 12;
      this.labelSrvDirAlm.Text = "サーバーディレクトリ";
      this.labelSrvDirAlm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // panel1
      // 
      this.panel1.AutoScroll = true;
      this.panel1.BackColor = AdminConsole.PropEditor.MainApp.BaseColor;
      this.panel1.Controls.Add(this.panelAlmErr);
      this.panel1.Controls.Add(this.panelPostSndTime);
      this.panel1.Controls.Add(this.panelPreSndTime);
      this.panel1.Controls.Add(this.panelSrvDirAlm);
      this.panel1.Controls.Add(this.panelNtpSrvAdr);
      this.panel1.Controls.Add(this.labelSndAlm);
      this.panel1.Controls.Add(this.panelUserName);
      this.panel1.Controls.Add(this.panelPassword);
      this.panel1.Controls.Add(this.panelMode);
      this.panel1.Controls.Add(this.labelSndReg);
      this.panel1.Controls.Add(this.panelCamCh);
      this.panel1.Controls.Add(this.panelSendInterval);
      this.panel1.Controls.Add(this.panelSrvDirReg);
      this.panel1.Controls.Add(this.panelSendFileName);
      this.panel1.Location = new System.Drawing.Point(18, 19);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(682, 561);
      this.panel1.TabIndex = 21;
      // 
      // PageRecSrvFtp
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BackColor = AdminConsole.PropEditor.MainApp.BaseColor;
      this.Controls.Add(this.panel1);
      this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.Name = "PageRecSrvFtp";
      this.Size = new System.Drawing.Size(723, 596);
      this.Load += new System.EventHandler(this.PageRecSrvFtp_Load);
      this.panelNtpSrvAdr.ResumeLayout(false);
      this.panelNtpSrvAdr.PerformLayout();
      this.panelPassword.ResumeLayout(false);
      this.panelPassword.PerformLayout();
      this.panelUserName.ResumeLayout(false);
      this.panelUserName.PerformLayout();
      this.panelMode.ResumeLayout(false);
      this.panelMode.PerformLayout();
      this.panelSendFileName.ResumeLayout(false);
      this.panelSendFileName.PerformLayout();
      this.panelSendInterval.ResumeLayout(false);
      this.panelSendInterval.PerformLayout();
      this.panelSrvDirReg.ResumeLayout(false);
      this.panelSrvDirReg.PerformLayout();
      this.panelCamCh.ResumeLayout(false);
      this.panelCamChLink.ResumeLayout(false);
      this.panelPageLink.ResumeLayout(false);
      this.panelPageLink.PerformLayout();
      this.panelAlmErr.ResumeLayout(false);
      this.panelPostSndTime.ResumeLayout(false);
      this.panelPreSndTime.ResumeLayout(false);
      this.panelSrvDirAlm.ResumeLayout(false);
      this.panelSrvDirAlm.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);

		}
		#endregion
	}
}
