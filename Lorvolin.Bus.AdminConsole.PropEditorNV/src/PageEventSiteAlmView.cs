/*
 * A settings page for site alarms. It holds an operation-mode combo, an alarm-history combo and a
 * grid of per-camera rows, each with a recording-camera combo, a preset text box and an output
 * combo. The constructor builds the designer controls, then InitializeView clones the first row to
 * make the rest and records every row in m_dicViewItem by index. SetPageData dispatches the page's
 * data rows by ItemID to fill titles and controls, and GetPageData writes control values back,
 * validating presets. The bulk combos push their selection into every row and then clear
 * themselves.
 */
using Lorvolin.Bus.AdminConsole.AcForms;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Lorvolin.Bus.AdminConsole.PropEditorNV.Define;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
	public class PageEventSiteAlmView : PageBaseView
	{
		#region constructor
		public PageEventSiteAlmView()
		{
			InitializeComponent();
			// Must follow InitializeComponent, because the extra rows are cloned from the
			// designer's first-row controls and positioned relative to them.
			InitializeView();
		}
		#endregion

		#region initialize
		private void InitializeView()
        {
            BackColor = Properties.Settings.Default.ConfigArea_BackColor;
            ForeColor = Properties.Settings.Default.ConfigArea_FontColor;
            // Runs before the cloned rows exist, so it only reaches the designer controls; the
            // cloned rows copy their colors from the template label and panels instead.
            SetCtrlColors(this.Controls);

			// アイテムの準備
			m_dicViewItem = new Dictionary<int, ViewItemData>();
			// Row 0 reuses the designer controls themselves rather than clones.
			ViewItemData itemData = new ViewItemData();

			// 1行目分
			itemData.RecCam = cmb_NoCamRec;
			itemData.Preset = txt_NoCamPreset;
			itemData.AlmOut = cmb_NoAlmOut;
			m_dicViewItem.Add(0, itemData);

			// コントロールTagに対応する録画カメラアイテムをセット
			cmb_NoCamRec.Tag = itemData;

			// Each extra row sits 32 pixels below the previous one; for intCnt = 2 the label reads
			// "3" and its top is the template's Y (216) plus 64, i.e. 280.
			for (int intCnt = 1; intCnt < RecCamNum; intCnt++) {
				// 録番号ラベル
				Label lblNo = new Label();
				lblNo.Text = string.Format("{0}", intCnt + 1);
				lblNo.BackColor = lbl_NoSite_Title.BackColor;
				lblNo.ForeColor = lbl_NoSite_Title.ForeColor;
				lblNo.TextAlign = lbl_NoSite_Title.TextAlign;
				lblNo.Size = lbl_NoSite_Title.Size;
				lblNo.Location = new Point(lbl_NoSite_Title.Location.X, lbl_NoSite_Title.Location.Y + 32 * intCnt);
				this.Controls.Add(lblNo);

				// 録画カメラ
				ComboBoxExt cmbRecCam = cmb_NoCamRec.Clone();
                ((ComboBox)cmbRecCam).SelectedIndexChanged += new EventHandler(cmb_NoCamRec_SelectedIndexChanged);
				// The cloned recording combo gets the same handler that the designer wires to row
				// 0, so every row reacts to its own selection.
				Panel pnlRec = new Panel();
				pnlRec.BackColor = pnl_NoCamRec.BackColor;
				pnlRec.ForeColor = pnl_NoCamRec.ForeColor;
				pnlRec.Size = pnl_NoCamRec.Size;
				pnlRec.Location = new Point(pnl_NoCamRec.Location.X, pnl_NoCamRec.Location.Y + 32 * intCnt);
				pnlRec.Controls.Add(cmbRecCam);
				this.Controls.Add(pnlRec);

				// プリセット
				TextBoxExt txtPreset = txt_NoCamPreset.Clone();
				Panel pnlPreset = new Panel();
				pnlPreset.BackColor = pnl_NoCamPreset.BackColor;
				pnlPreset.ForeColor = pnl_NoCamPreset.ForeColor;
				pnlPreset.Size = pnl_NoCamPreset.Size;
				pnlPreset.Location = new Point(pnl_NoCamPreset.Location.X, pnl_NoCamPreset.Location.Y + 32 * intCnt);
				pnlPreset.Controls.Add(txtPreset);
				this.Controls.Add(pnlPreset);

				// 端子出力
				ComboBoxExt cmbAlmOut = cmb_NoAlmOut.Clone();
				Panel pnlAlmOut = new Panel();
				pnlAlmOut.BackColor = pnl_NoAlmOut.BackColor;
				pnlAlmOut.ForeColor = pnl_NoAlmOut.ForeColor;
				pnlAlmOut.Size = pnl_NoAlmOut.Size;
				pnlAlmOut.Location = new Point(pnl_NoAlmOut.Location.X, pnl_NoAlmOut.Location.Y + 32 * intCnt);
				pnlAlmOut.Controls.Add(cmbAlmOut);
				this.Controls.Add(pnlAlmOut);

				// アイテムの準備
				itemData = new ViewItemData();
				itemData.RecCam = cmbRecCam;
				itemData.Preset = txtPreset;
				itemData.AlmOut = cmbAlmOut;

				// コントロールTagに対応する録画カメラアイテムをセット
				cmbRecCam.Tag = itemData;
				// Keys run 0 to RecCamNum - 1 and match the indexes of the per-camera value arrays
				// in the data rows.
				m_dicViewItem.Add(intCnt, itemData);
			}
		}

		protected override void ApplyStandardFormProperty()
		{
			// The same combo width is applied for every language.
			const int PROPEDITOR_COMBOBOX_WIDTH = 500;

			//表示言語が中国語の場合
			if (AcCommon.SharedInstance.Language == AcCommon.WordingCtrl.LanguageType.CHINESE)
			{
				// W020-0900 プロパティ設定ツールのフォント修正対応
				UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
				//コンボボックス幅調整
				SetComboboxProperties(this, PROPEDITOR_COMBOBOX_WIDTH);
			}
			else
			{
				// Only the Chinese branch drops the standard font size by one point; all other
				// languages use it unchanged.
				UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize);
				//コンボボックス幅調整
				SetComboboxProperties(this, PROPEDITOR_COMBOBOX_WIDTH);
			}
		}
		#endregion

		#region setdata
		protected override void SetPageData()
		{
			// This starting array is replaced by each per-camera row's own value before it is
			// read.
			int[] val = new int[Define.RecCamNum];

			// Rows are handled by ItemID; IDs with no case here are skipped, so their controls
			// keep whatever they held.
			foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
			{
				ComboBoxExt cmb;

				switch (row.ItemID)
				{
					case (int)EventSiteAlmID.Site: // カメラサイトアラーム
						lbl_SiteAlm_Title.Text = row.Title;
						break;

					case (int)EventSiteAlmID.AlmMode: // 動作モード
						lbl_SiteAlmAlmMode.Text = row.Title;
						SetComboData(ref cmb_SiteAlmAlmMode, row);
						break;

					case (int)EventSiteAlmID.LogWrite: // アラーム履歴
						lbl_SiteAlmLogWrite.Text = row.Title;
						SetComboData(ref cmb_SiteAlmLogWrite, row);
						break;

					case (int)EventSiteAlmID.SetLine: // カメラ別設定
						lbl_SiteAlmSetup_Title.Text = row.Title;
						break;

					case (int)EventSiteAlmID.Cam: // カメラ
						lbl_Cam_Title.Text = row.Title;
						break;

					case (int)EventSiteAlmID.Rec: // 録画カメラ
						lbl_NoCamRec_Title.Text = row.Title;

						// 録画カメラ 一括設定
						SetComboData(ref cmb_NoCamRec_All, row, -1);

						// カメラ単位のデータをセットする
						val = (int[])row.Value;
						// row.Value must be an int array with at least RecCamNum entries, one per
						// row in m_dicViewItem.
						for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
						{
							ViewItemData itemData = m_dicViewItem[intCnt];
							cmb = itemData.RecCam;
							SetComboData(ref cmb, row, val[intCnt]);
						}

						break;

					case (int)EventSiteAlmID.Preset: // プリセット
						lbl_NoCamPreset_Title.Text = row.Title;

						val = (int[])row.Value;

						for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
						{
							ViewItemData itemData = m_dicViewItem[intCnt];
							TextBoxExt txt = itemData.Preset;

							SetTextProcData(ref txt, row);

							string strVal = string.Empty;

							//0の場合は空文字でセットする
							if (val[intCnt] != 0)
							{
								strVal = val[intCnt].ToString();
							}

							SetTextData(ref txt, row, strVal);
						}

						break;

					case (int)EventSiteAlmID.Out: // 端子出力
						lbl_NoAlmOut_Title.Text = row.Title;

						// 端子出力 一括設定
						SetComboData(ref cmb_NoAlmOut_All, row, -1);

						// カメラ単位のデータをセットする
						val = (int[])row.Value;
						for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
						{
							ViewItemData itemData = m_dicViewItem[intCnt];
							cmb = itemData.AlmOut;
							SetComboData(ref cmb, row, val[intCnt]);
						}

						break;
				}
			}
		}
		#endregion

		#region getdata
		/// <summary>
		/// Copies control values back into the page's data rows and hands that dataset out through
		/// the ref parameter. It stops at the first invalid preset and returns false. Rows handled
		/// before the failure keep their new values.
		/// </summary>
		public override bool GetPageData(ref PageDataDS pageDataDS)
		{
			bool bRet = true;
			int[] intVal = new int[Define.RecCamNum];

			foreach (PageDataDS.PageDataDTRow row in PageDataDS.PageDataDT.Rows)
			{
				switch (row.ItemID)
				{
					case (int)EventSiteAlmID.AlmMode: // 動作モード
						row.Value = cmb_SiteAlmAlmMode.GetInternalVal();
						break;

					case (int)EventSiteAlmID.LogWrite: // アラーム履歴
						row.Value = cmb_SiteAlmLogWrite.GetInternalVal();
						break;

					case (int)EventSiteAlmID.Rec: // 録画カメラ
						// A fresh array per case keeps each row's Value from sharing one array
						// with another row.
						intVal = new int[Define.RecCamNum];
						for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
						{
							ViewItemData itemData = m_dicViewItem[intCnt];
							ComboBoxExt cmb = itemData.RecCam;
							intVal[intCnt] = cmb.GetInternalVal();
						}

						// カメラ毎の録画カメラをセット
						row.Value = intVal;
						break;

					case (int)EventSiteAlmID.Preset: // プリセット
						intVal = new int[Define.RecCamNum];
						for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
						{
							ViewItemData itemData = m_dicViewItem[intCnt];
							TextBoxExt txt = itemData.Preset;
							string strVal = txt.Text;
							int intTmp;

							// An empty box maps to 0, the same value SetPageData shows as empty.
							if (string.IsNullOrEmpty(strVal)) {
								intVal[intCnt] = 0;
							} else if (int.TryParse(strVal, out intTmp)) {
								// Only 1 to 256 is accepted once text is present, so a typed "0"
								// fails even though 0 is what an empty box produces; "300" fails
								// here and "abc" fails TryParse below.
								if (intTmp < 1 || intTmp > 256) {
									// ﾌｫｰｶｽをあてる
									txt.Focus();
									bRet = false;
									// This break leaves only the camera loop; the check after the
									// switch ends the row loop.
									break;
								}

								intVal[intCnt] = intTmp;
							} else {
								// ﾌｫｰｶｽをあてる
								txt.Focus();
								bRet = false;
								break;
							}
						}

						// On failure the preset row keeps its previous Value.
						if (bRet)
						{
							row.Value = intVal;
						}
						break;

					case (int)EventSiteAlmID.Out: // 端子出力
						intVal = new int[Define.RecCamNum];
						for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
						{
							ViewItemData itemData = m_dicViewItem[intCnt];
							ComboBoxExt cmb = itemData.AlmOut;
							intVal[intCnt] = cmb.GetInternalVal();
						}

						// カメラ毎の端子出力をセット
						row.Value = intVal;
						break;
				}
				if (!bRet)
				{
					break;
				}
			}
			// The dataset is handed out even when validation failed, with whatever rows were
			// already updated.
			pageDataDS = PageDataDS;
			return bRet;
		}
		#endregion

		#region event
		/// <summary>
		/// Copies the bulk combo's list position, not its value, into every row, and each row's own
		/// handler then updates that row's preset box.
		/// </summary>
		private void cmb_NoCamRec_All_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxExt cmb = (ComboBoxExt)sender;

			if (cmb.SelectedIndex != -1)
			{
				for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
				{
					ViewItemData itemData = m_dicViewItem[intCnt];
					ComboBoxExt cmbRec = itemData.RecCam;
					cmbRec.SelectedIndex = cmb.SelectedIndex;
				}

				// Resetting to -1 raises this event again, and the guard above makes that second
				// call do nothing.
				cmb.SelectedIndex = -1;
			}
		}

		private void cmb_NoAlmOut_All_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxExt cmb = (ComboBoxExt)sender;

			if (cmb.SelectedIndex != -1)
			{
				for (int intCnt = 0; intCnt < Define.RecCamNum; intCnt++)
				{
					ViewItemData itemData = m_dicViewItem[intCnt];
					ComboBoxExt cmbOut = itemData.AlmOut;
					cmbOut.SelectedIndex = cmb.SelectedIndex;
				}

				cmb.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Tag holds the ViewItemData set in InitializeView, which links this combo to the preset
		/// box in the same row.
		/// </summary>
		private void cmb_NoCamRec_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBoxExt cmb = (ComboBoxExt)sender;
			ViewItemData itemData = (ViewItemData)cmb.Tag;

			// Internal values 99 and 0 both empty and disable the row's preset, and any other
			// value enables it without changing its text.
			if (cmb.GetInternalVal() == 99)
			{
				itemData.Preset.Text = string.Empty;
				itemData.Preset.Enabled = false;
			}
			else if (cmb.GetInternalVal() == 0)
			{
				itemData.Preset.Text = string.Empty;
				itemData.Preset.Enabled = false;
			} else
			{
				itemData.Preset.Enabled = true;
			}
		}
		#endregion

		#region Basic
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The first-row controls placed here at Y 216 are the templates InitializeView clones for
		/// the remaining rows.
		/// </summary>
		private void InitializeComponent()
        {
            this.lbl_NoSite_Title = new System.Windows.Forms.Label();
            this.pnl_NoCamRec = new System.Windows.Forms.Panel();
            this.cmb_NoCamRec = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_NoCamPreset = new System.Windows.Forms.Panel();
            this.txt_NoCamPreset = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.pnl_NoAlmOut = new System.Windows.Forms.Panel();
            this.cmb_NoAlmOut = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_NoAlmOut_All = new System.Windows.Forms.Panel();
            this.cmb_NoAlmOut_All = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.pnl_NoCamRec_All = new System.Windows.Forms.Panel();
            this.cmb_NoCamRec_All = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_NoAlmOut_Title = new System.Windows.Forms.Label();
            this.lbl_NoCamPreset_Title = new System.Windows.Forms.Label();
            this.lbl_NoCamRec_Title = new System.Windows.Forms.Label();
            this.lbl_Cam_Title = new System.Windows.Forms.Label();
            this.lbl_SiteAlmSetup_Title = new System.Windows.Forms.Label();
            this.pnl_SiteAlmLogWrite = new System.Windows.Forms.Panel();
            this.cmb_SiteAlmLogWrite = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_SiteAlmLogWrite = new System.Windows.Forms.Label();
            this.pnl_SiteAlmAlmMode = new System.Windows.Forms.Panel();
            this.cmb_SiteAlmAlmMode = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_SiteAlmAlmMode = new System.Windows.Forms.Label();
            this.lbl_SiteAlm_Title = new System.Windows.Forms.Label();
            this.pnl_NoCamRec.SuspendLayout();
            this.pnl_NoCamPreset.SuspendLayout();
            this.pnl_NoAlmOut.SuspendLayout();
            this.pnl_NoAlmOut_All.SuspendLayout();
            this.pnl_NoCamRec_All.SuspendLayout();
            this.pnl_SiteAlmLogWrite.SuspendLayout();
            this.pnl_SiteAlmAlmMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_NoSite_Title
            // 
            this.lbl_NoSite_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoSite_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoSite_Title.Location = new System.Drawing.Point(10, 216);
            this.lbl_NoSite_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoSite_Title.Name = "lbl_NoSite_Title";
            this.lbl_NoSite_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoSite_Title.Size = new System.Drawing.Size(80, 31);
            this.lbl_NoSite_Title.TabIndex = 73;
            this.lbl_NoSite_Title.Tag = "LABEL";
            this.lbl_NoSite_Title.Text = "1";
            this.lbl_NoSite_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnl_NoCamRec
            // 
            this.pnl_NoCamRec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoCamRec.Controls.Add(this.cmb_NoCamRec);
            this.pnl_NoCamRec.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoCamRec.Location = new System.Drawing.Point(92, 216);
            this.pnl_NoCamRec.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoCamRec.Name = "pnl_NoCamRec";
            this.pnl_NoCamRec.Size = new System.Drawing.Size(203, 31);
            this.pnl_NoCamRec.TabIndex = 4;
            this.pnl_NoCamRec.Tag = "PANEL";
            // 
            // cmb_NoCamRec
            // 
            this.cmb_NoCamRec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoCamRec.FormattingEnabled = true;
            this.cmb_NoCamRec.Location = new System.Drawing.Point(26, 4);
            this.cmb_NoCamRec.Name = "cmb_NoCamRec";
            this.cmb_NoCamRec.Size = new System.Drawing.Size(150, 23);
            this.cmb_NoCamRec.TabIndex = 0;
            this.cmb_NoCamRec.SelectedIndexChanged += new System.EventHandler(this.cmb_NoCamRec_SelectedIndexChanged);
            // 
            // pnl_NoCamPreset
            // 
            this.pnl_NoCamPreset.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoCamPreset.Controls.Add(this.txt_NoCamPreset);
            this.pnl_NoCamPreset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoCamPreset.Location = new System.Drawing.Point(297, 216);
            this.pnl_NoCamPreset.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoCamPreset.Name = "pnl_NoCamPreset";
            this.pnl_NoCamPreset.Size = new System.Drawing.Size(128, 31);
            this.pnl_NoCamPreset.TabIndex = 5;
            this.pnl_NoCamPreset.Tag = "PANEL";
            // 
            // txt_NoCamPreset
            // 
            this.txt_NoCamPreset.EnableCopyPaste = true;
            this.txt_NoCamPreset.LimitedMode = true;
            this.txt_NoCamPreset.Location = new System.Drawing.Point(16, 5);
            this.txt_NoCamPreset.Name = "txt_NoCamPreset";
            this.txt_NoCamPreset.Size = new System.Drawing.Size(96, 21);
            this.txt_NoCamPreset.TabIndex = 0;
            this.txt_NoCamPreset.ValidCharcters = "";
            // 
            // pnl_NoAlmOut
            // 
            this.pnl_NoAlmOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NoAlmOut.Controls.Add(this.cmb_NoAlmOut);
            this.pnl_NoAlmOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoAlmOut.Location = new System.Drawing.Point(427, 216);
            this.pnl_NoAlmOut.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoAlmOut.Name = "pnl_NoAlmOut";
            this.pnl_NoAlmOut.Size = new System.Drawing.Size(128, 31);
            this.pnl_NoAlmOut.TabIndex = 6;
            this.pnl_NoAlmOut.Tag = "PANEL";
            // 
            // cmb_NoAlmOut
            // 
            this.cmb_NoAlmOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoAlmOut.FormattingEnabled = true;
            this.cmb_NoAlmOut.Location = new System.Drawing.Point(16, 4);
            this.cmb_NoAlmOut.Name = "cmb_NoAlmOut";
            this.cmb_NoAlmOut.Size = new System.Drawing.Size(91, 23);
            this.cmb_NoAlmOut.TabIndex = 0;
            // 
            // pnl_NoAlmOut_All
            // 
            this.pnl_NoAlmOut_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.pnl_NoAlmOut_All.Controls.Add(this.cmb_NoAlmOut_All);
            this.pnl_NoAlmOut_All.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoAlmOut_All.Location = new System.Drawing.Point(427, 183);
            this.pnl_NoAlmOut_All.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoAlmOut_All.Name = "pnl_NoAlmOut_All";
            this.pnl_NoAlmOut_All.Size = new System.Drawing.Size(128, 31);
            this.pnl_NoAlmOut_All.TabIndex = 3;
            this.pnl_NoAlmOut_All.Tag = "LABEL";
            // 
            // cmb_NoAlmOut_All
            // 
            this.cmb_NoAlmOut_All.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoAlmOut_All.FormattingEnabled = true;
            this.cmb_NoAlmOut_All.Location = new System.Drawing.Point(16, 4);
            this.cmb_NoAlmOut_All.Name = "cmb_NoAlmOut_All";
            this.cmb_NoAlmOut_All.Size = new System.Drawing.Size(91, 23);
            this.cmb_NoAlmOut_All.TabIndex = 0;
            this.cmb_NoAlmOut_All.SelectedIndexChanged += new System.EventHandler(this.cmb_NoAlmOut_All_SelectedIndexChanged);
            // 
            // pnl_NoCamRec_All
            // 
            this.pnl_NoCamRec_All.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.pnl_NoCamRec_All.Controls.Add(this.cmb_NoCamRec_All);
            this.pnl_NoCamRec_All.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NoCamRec_All.Location = new System.Drawing.Point(92, 183);
            this.pnl_NoCamRec_All.Margin = new System.Windows.Forms.Padding(1);
            this.pnl_NoCamRec_All.Name = "pnl_NoCamRec_All";
            this.pnl_NoCamRec_All.Size = new System.Drawing.Size(203, 31);
            this.pnl_NoCamRec_All.TabIndex = 2;
            this.pnl_NoCamRec_All.Tag = "LABEL";
            // 
            // cmb_NoCamRec_All
            // 
            this.cmb_NoCamRec_All.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NoCamRec_All.FormattingEnabled = true;
            this.cmb_NoCamRec_All.Location = new System.Drawing.Point(26, 4);
            this.cmb_NoCamRec_All.Name = "cmb_NoCamRec_All";
            this.cmb_NoCamRec_All.Size = new System.Drawing.Size(150, 23);
            this.cmb_NoCamRec_All.TabIndex = 0;
            this.cmb_NoCamRec_All.SelectedIndexChanged += new System.EventHandler(this.cmb_NoCamRec_All_SelectedIndexChanged);
            // 
            // lbl_NoAlmOut_Title
            // 
            this.lbl_NoAlmOut_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoAlmOut_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoAlmOut_Title.Location = new System.Drawing.Point(427, 150);
            this.lbl_NoAlmOut_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoAlmOut_Title.Name = "lbl_NoAlmOut_Title";
            this.lbl_NoAlmOut_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoAlmOut_Title.Size = new System.Drawing.Size(128, 31);
            this.lbl_NoAlmOut_Title.TabIndex = 67;
            this.lbl_NoAlmOut_Title.Tag = "LABEL";
            this.lbl_NoAlmOut_Title.Text = "端子出力";
            this.lbl_NoAlmOut_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NoCamPreset_Title
            // 
            this.lbl_NoCamPreset_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoCamPreset_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoCamPreset_Title.Location = new System.Drawing.Point(297, 150);
            this.lbl_NoCamPreset_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoCamPreset_Title.Name = "lbl_NoCamPreset_Title";
            this.lbl_NoCamPreset_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoCamPreset_Title.Size = new System.Drawing.Size(128, 64);
            this.lbl_NoCamPreset_Title.TabIndex = 66;
            this.lbl_NoCamPreset_Title.Tag = "LABEL";
            this.lbl_NoCamPreset_Title.Text = "プリセット";
            this.lbl_NoCamPreset_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_NoCamRec_Title
            // 
            this.lbl_NoCamRec_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NoCamRec_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_NoCamRec_Title.Location = new System.Drawing.Point(92, 150);
            this.lbl_NoCamRec_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NoCamRec_Title.Name = "lbl_NoCamRec_Title";
            this.lbl_NoCamRec_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_NoCamRec_Title.Size = new System.Drawing.Size(203, 31);
            this.lbl_NoCamRec_Title.TabIndex = 64;
            this.lbl_NoCamRec_Title.Tag = "LABEL";
            this.lbl_NoCamRec_Title.Text = "録画カメラ";
            this.lbl_NoCamRec_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_Cam_Title
            // 
            this.lbl_Cam_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_Cam_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_Cam_Title.Location = new System.Drawing.Point(10, 150);
            this.lbl_Cam_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_Cam_Title.Name = "lbl_Cam_Title";
            this.lbl_Cam_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_Cam_Title.Size = new System.Drawing.Size(80, 64);
            this.lbl_Cam_Title.TabIndex = 62;
            this.lbl_Cam_Title.Tag = "LABEL";
            this.lbl_Cam_Title.Text = "カメラ";
            this.lbl_Cam_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_SiteAlmSetup_Title
            // 
            this.lbl_SiteAlmSetup_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SiteAlmSetup_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_SiteAlmSetup_Title.Location = new System.Drawing.Point(10, 117);
            this.lbl_SiteAlmSetup_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SiteAlmSetup_Title.Name = "lbl_SiteAlmSetup_Title";
            this.lbl_SiteAlmSetup_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_SiteAlmSetup_Title.Size = new System.Drawing.Size(545, 31);
            this.lbl_SiteAlmSetup_Title.TabIndex = 60;
            this.lbl_SiteAlmSetup_Title.Tag = "LABEL";
            this.lbl_SiteAlmSetup_Title.Text = "カメラ別設定";
            this.lbl_SiteAlmSetup_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_SiteAlmLogWrite
            // 
            this.pnl_SiteAlmLogWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_SiteAlmLogWrite.Controls.Add(this.cmb_SiteAlmLogWrite);
            this.pnl_SiteAlmLogWrite.Controls.Add(this.lbl_SiteAlmLogWrite);
            this.pnl_SiteAlmLogWrite.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_SiteAlmLogWrite.Location = new System.Drawing.Point(10, 76);
            this.pnl_SiteAlmLogWrite.Name = "pnl_SiteAlmLogWrite";
            this.pnl_SiteAlmLogWrite.Size = new System.Drawing.Size(675, 31);
            this.pnl_SiteAlmLogWrite.TabIndex = 1;
            this.pnl_SiteAlmLogWrite.Tag = "PANEL";
            // 
            // cmb_SiteAlmLogWrite
            // 
            this.cmb_SiteAlmLogWrite.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SiteAlmLogWrite.FormattingEnabled = true;
            this.cmb_SiteAlmLogWrite.Location = new System.Drawing.Point(254, 4);
            this.cmb_SiteAlmLogWrite.Name = "cmb_SiteAlmLogWrite";
            this.cmb_SiteAlmLogWrite.Size = new System.Drawing.Size(245, 23);
            this.cmb_SiteAlmLogWrite.TabIndex = 0;
            // 
            // lbl_SiteAlmLogWrite
            // 
            this.lbl_SiteAlmLogWrite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SiteAlmLogWrite.ForeColor = System.Drawing.Color.White;
            this.lbl_SiteAlmLogWrite.Location = new System.Drawing.Point(0, 0);
            this.lbl_SiteAlmLogWrite.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SiteAlmLogWrite.Name = "lbl_SiteAlmLogWrite";
            this.lbl_SiteAlmLogWrite.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SiteAlmLogWrite.Size = new System.Drawing.Size(250, 31);
            this.lbl_SiteAlmLogWrite.TabIndex = 36;
            this.lbl_SiteAlmLogWrite.Tag = "LABEL";
            this.lbl_SiteAlmLogWrite.Text = "アラーム履歴";
            this.lbl_SiteAlmLogWrite.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_SiteAlmAlmMode
            // 
            this.pnl_SiteAlmAlmMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_SiteAlmAlmMode.Controls.Add(this.cmb_SiteAlmAlmMode);
            this.pnl_SiteAlmAlmMode.Controls.Add(this.lbl_SiteAlmAlmMode);
            this.pnl_SiteAlmAlmMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_SiteAlmAlmMode.Location = new System.Drawing.Point(10, 43);
            this.pnl_SiteAlmAlmMode.Name = "pnl_SiteAlmAlmMode";
            this.pnl_SiteAlmAlmMode.Size = new System.Drawing.Size(675, 31);
            this.pnl_SiteAlmAlmMode.TabIndex = 0;
            this.pnl_SiteAlmAlmMode.Tag = "PANEL";
            // 
            // cmb_SiteAlmAlmMode
            // 
            this.cmb_SiteAlmAlmMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_SiteAlmAlmMode.FormattingEnabled = true;
            this.cmb_SiteAlmAlmMode.Location = new System.Drawing.Point(254, 4);
            this.cmb_SiteAlmAlmMode.Name = "cmb_SiteAlmAlmMode";
            this.cmb_SiteAlmAlmMode.Size = new System.Drawing.Size(245, 23);
            this.cmb_SiteAlmAlmMode.TabIndex = 0;
            // 
            // lbl_SiteAlmAlmMode
            // 
            this.lbl_SiteAlmAlmMode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SiteAlmAlmMode.ForeColor = System.Drawing.Color.White;
            this.lbl_SiteAlmAlmMode.Location = new System.Drawing.Point(0, 0);
            this.lbl_SiteAlmAlmMode.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SiteAlmAlmMode.Name = "lbl_SiteAlmAlmMode";
            this.lbl_SiteAlmAlmMode.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_SiteAlmAlmMode.Size = new System.Drawing.Size(250, 31);
            this.lbl_SiteAlmAlmMode.TabIndex = 36;
            this.lbl_SiteAlmAlmMode.Tag = "LABEL";
            this.lbl_SiteAlmAlmMode.Text = "動作モード";
            this.lbl_SiteAlmAlmMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_SiteAlm_Title
            // 
            this.lbl_SiteAlm_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SiteAlm_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_SiteAlm_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_SiteAlm_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SiteAlm_Title.Name = "lbl_SiteAlm_Title";
            this.lbl_SiteAlm_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_SiteAlm_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_SiteAlm_Title.TabIndex = 57;
            this.lbl_SiteAlm_Title.Tag = "LABEL";
            this.lbl_SiteAlm_Title.Text = "カメラサイトアラーム詳細設定";
            this.lbl_SiteAlm_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageEventSiteAlmView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.Controls.Add(this.lbl_NoSite_Title);
            this.Controls.Add(this.pnl_NoCamRec);
            this.Controls.Add(this.pnl_NoCamPreset);
            this.Controls.Add(this.pnl_NoAlmOut);
            this.Controls.Add(this.pnl_NoAlmOut_All);
            this.Controls.Add(this.pnl_NoCamRec_All);
            this.Controls.Add(this.lbl_NoAlmOut_Title);
            this.Controls.Add(this.lbl_NoCamPreset_Title);
            this.Controls.Add(this.lbl_NoCamRec_Title);
            this.Controls.Add(this.lbl_Cam_Title);
            this.Controls.Add(this.lbl_SiteAlmSetup_Title);
            this.Controls.Add(this.pnl_SiteAlmLogWrite);
            this.Controls.Add(this.pnl_SiteAlmAlmMode);
            this.Controls.Add(this.lbl_SiteAlm_Title);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PageEventSiteAlmView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_NoCamRec.ResumeLayout(false);
            this.pnl_NoCamPreset.ResumeLayout(false);
            this.pnl_NoCamPreset.PerformLayout();
            this.pnl_NoAlmOut.ResumeLayout(false);
            this.pnl_NoAlmOut_All.ResumeLayout(false);
            this.pnl_NoCamRec_All.ResumeLayout(false);
            this.pnl_SiteAlmLogWrite.ResumeLayout(false);
            this.pnl_SiteAlmAlmMode.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region 変数
		/// <summary>
		/// Filled in InitializeView with one entry per camera row; SetPageData, GetPageData and the
		/// bulk handlers all index it from 0 to RecCamNum - 1.
		/// </summary>
		private Dictionary<int, ViewItemData> m_dicViewItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_NoSite_Title;
        private System.Windows.Forms.Panel pnl_NoCamRec;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_NoCamRec;
        private System.Windows.Forms.Panel pnl_NoCamPreset;
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txt_NoCamPreset;
        private System.Windows.Forms.Panel pnl_NoAlmOut;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_NoAlmOut;
        private System.Windows.Forms.Panel pnl_NoAlmOut_All;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_NoAlmOut_All;
        private System.Windows.Forms.Panel pnl_NoCamRec_All;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_NoCamRec_All;
        private System.Windows.Forms.Label lbl_NoAlmOut_Title;
        private System.Windows.Forms.Label lbl_NoCamPreset_Title;
        private System.Windows.Forms.Label lbl_NoCamRec_Title;
        private System.Windows.Forms.Label lbl_Cam_Title;
        private System.Windows.Forms.Label lbl_SiteAlmSetup_Title;
        private System.Windows.Forms.Panel pnl_SiteAlmLogWrite;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_SiteAlmLogWrite;
        private System.Windows.Forms.Label lbl_SiteAlmLogWrite;
        private System.Windows.Forms.Panel pnl_SiteAlmAlmMode;
        private Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt cmb_SiteAlmAlmMode;
        private System.Windows.Forms.Label lbl_SiteAlmAlmMode;
        private System.Windows.Forms.Label lbl_SiteAlm_Title;
        #endregion

		#region ViewItemDataクラス
		/// <summary>
		/// Groups one row's three input controls so a handler or data loop can reach them by row
		/// index or through the recording combo's Tag.
		/// </summary>
		private class ViewItemData
		{
			public ComboBoxExt RecCam { get; set; }
			public TextBoxExt Preset { get; set; }
			public ComboBoxExt AlmOut { get; set; }
		}
		#endregion
	}
}
