/*
 * A settings page showing a title and six rows, each a panel holding a caption label and a
 * drop-down list. SetPageData walks the rows of the inherited PageDataDS table and uses each row's
 * ItemID (282 to 288) to pick the control that gets its title and, for 283 to 288, its combo
 * contents. GetPageData walks the same rows the other way and writes each combo's internal value
 * back into its row. The constructor must build the controls before restyling them, because the
 * styling code dereferences every field that InitializeComponent creates.
 */
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditorNV.Properties;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// Overrides SetPageData and GetPageData from PageBaseView, so the base class drives when the
    /// rows are loaded and read back.
    /// </summary>
    public class PageSystemManageView : PageBaseView
	{
        // ---------------------------------------------------------------------
        // Private Fields
        // ---------------------------------------------------------------------
        //コンテナ
		private System.ComponentModel.IContainer components;
        
        //ラベル
        private System.Windows.Forms.Label lbl_SystemManage_Title;      //システム設定

        /// <summary>
        /// Each setting is a triplet: the panel holds its combo at x=254 and its label at x=0, and
        /// only the combo and label are touched by the data code.
        /// </summary>
        private System.Windows.Forms.Panel pnl_ErrorOut;                //障害出力時間
		private AcForms.ComboBoxExt cmb_ErrorOut;
        private System.Windows.Forms.Label lbl_ErrorOut;

        private System.Windows.Forms.Panel pnl_ErrorBuzzer;             //障害ブザー鳴動時間
		private AcForms.ComboBoxExt cmb_ErrorBuzzer;
        private System.Windows.Forms.Label lbl_ErrorBuzzer;

        private System.Windows.Forms.Panel pnl_NwLinkCheck;             //ネットワークリンク外れ検出
		private AcForms.ComboBoxExt cmb_NwLinkCheck;
        private System.Windows.Forms.Label lbl_NwLinkCheck;

        private System.Windows.Forms.Panel pnl_HourMeterWarn;           //HDD稼働時間警告
		private AcForms.ComboBoxExt cmb_HourMeterWarn;
        private System.Windows.Forms.Label lbl_HourMeterWarn;

        private System.Windows.Forms.Panel pnl_HDDAutoDel;              //データ自動消去
		private AcForms.ComboBoxExt cmb_HDDAutoDel;
		private System.Windows.Forms.Label lbl_HDDAutoDel;

		private System.Windows.Forms.Panel pnl_AutoSetTime;             //カメラ時刻自動同期
		private AcForms.ComboBoxExt cmb_AutoSetTime;
		private System.Windows.Forms.Label lbl_AutoSetTime;

        /// <summary>
		/// コンストラクタ
		/// </summary>
        public PageSystemManageView()
        {
            // InitializeView must follow this call; reversed, the panel and label fields would
            // still be null and the first colour assignment would throw.
            InitializeComponent();
            InitializeView();
        }
        
        /// <summary>
		/// 描画周り
		/// </summary>
        private void InitializeView()
        {
            // These Settings colours replace the ones set in InitializeComponent, so changing
            // colours in the designer has no visible effect at run time.
            this.BackColor = Settings.Default.ConfigArea_BackColor;
            this.ForeColor = Settings.Default.ConfigArea_FontColor;

            // 設定エリア
            pnl_ErrorOut.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_ErrorOut.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

			pnl_ErrorBuzzer.BackColor = Settings.Default.ConfigArea_Config_BackColor;
			pnl_ErrorBuzzer.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            pnl_NwLinkCheck.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_NwLinkCheck.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            pnl_HourMeterWarn.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_HourMeterWarn.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            pnl_HDDAutoDel.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_HDDAutoDel.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            pnl_AutoSetTime.BackColor = Settings.Default.ConfigArea_Config_BackColor;
            pnl_AutoSetTime.ForeColor = Settings.Default.ConfigArea_Config_FontColor;

            // システム設定
            lbl_SystemManage_Title.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_SystemManage_Title.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            // Row captions take the title colours, not the panel colours, so they match the page
            // heading.
            lbl_ErrorOut.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_ErrorOut.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

			lbl_ErrorBuzzer.BackColor = Settings.Default.ConfigArea_Title_BackColor;
			lbl_ErrorBuzzer.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            lbl_NwLinkCheck.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_NwLinkCheck.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            lbl_HourMeterWarn.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_HourMeterWarn.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            lbl_HDDAutoDel.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_HDDAutoDel.ForeColor = Settings.Default.ConfigArea_Title_FontColor;

            lbl_AutoSetTime.BackColor = Settings.Default.ConfigArea_Title_BackColor;
            lbl_AutoSetTime.ForeColor = Settings.Default.ConfigArea_Title_FontColor;
        }
        
		/// <summary>
		/// 設定項目データのセット
		/// </summary>
		protected override void SetPageData()
		{
			// Rows whose ItemID is not listed are ignored. If an ID is absent, its label keeps the
			// designer text and its combo is never filled. If an ID appears twice, the later row
			// wins.
			foreach (PageDataDS.PageDataDTRow dr in this.PageDataDS.PageDataDT.Rows)
			{
				switch ( dr.ItemID )
				{
                    // Item 282 is heading-only, so it sets text but has no combo and is skipped in
                    // GetPageData.
                    case 282:
                        lbl_SystemManage_Title.Text = dr.Title;
                        break;

                    case 283:   //障害出力時間
						lbl_ErrorOut.Text = dr.Title;
                        // The combo is passed by ref together with its whole row, so SetComboData
                        // can work from any column of that row.
                        SetComboData(ref cmb_ErrorOut, dr);
                        break;

                    case 284:   //障害ブザー鳴動時間
                        lbl_ErrorBuzzer.Text = dr.Title;
                        SetComboData(ref cmb_ErrorBuzzer, dr);
						break;

                    case 285:   //ネットワークリンク外れ検出
                        lbl_NwLinkCheck.Text = dr.Title;
                        SetComboData(ref cmb_NwLinkCheck, dr);
                        break;

                    case 286:   //HDD稼働時間警告
                        lbl_HourMeterWarn.Text = dr.Title;
                        SetComboData(ref cmb_HourMeterWarn, dr);
						break;
					case 287:   //HDD自動削除
						lbl_HDDAutoDel.Text = dr.Title;
						SetComboData(ref cmb_HDDAutoDel, dr);
						break;
					case 288:   //カメラ時刻自動同期
						lbl_AutoSetTime.Text = dr.Title;
						SetComboData(ref cmb_AutoSetTime, dr);
						break;
				}
			}
		}

		/// <summary>
		/// 設定項目データの取得
		/// </summary>
		/// <param name="pageDataDS"></param>
		/// <returns>true 成功 false 失敗</returns>
		public override bool GetPageData(ref PageDataDS pageDataDS)
		{
			// Nothing in the loop changes ret, so the method returns true whatever the combos
			// hold.
			bool ret = true;

			// Values are written into the rows of this page's own dataset, the same rows
			// SetPageData read, so untouched columns such as Title are kept.
			foreach ( PageDataDS.PageDataDTRow dr in this.PageDataDS.PageDataDT.Rows)
			{
				switch ( dr.ItemID )
				{
                    case 283:   //障害出力時間
                        dr.Value = cmb_ErrorOut.GetInternalVal();
                        break;

                    case 284:   //障害ブザー鳴動時間
                        dr.Value = cmb_ErrorBuzzer.GetInternalVal();
						break;

                    case 285:   //ネットワークリンク外れ検出
                        dr.Value = cmb_NwLinkCheck.GetInternalVal();
                        break;

                    case 286:   //HDD稼働時間警告
                        dr.Value = cmb_HourMeterWarn.GetInternalVal();
                        break;

					case 287:   //HDD自動削除
						dr.Value = cmb_HDDAutoDel.GetInternalVal();
						break;

					case 288:   //カメラ時刻自動同期
						dr.Value = cmb_AutoSetTime.GetInternalVal();
						break;
				}
			}

			// The caller's reference is replaced by this page's dataset. After the call the caller
			// holds the same instance whose rows were just edited, not the object it passed in.
			pageDataDS = this.PageDataDS;
			return ret;
		}

        protected override void Dispose(bool disposing)
		{
            // The container is disposed only on an explicit Dispose and only when one exists. The
            // base call runs in every case so inherited resources are released too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // メソッド
        private void InitializeComponent()
        {
            this.lbl_SystemManage_Title = new System.Windows.Forms.Label();
            this.pnl_ErrorOut = new System.Windows.Forms.Panel();
            this.cmb_ErrorOut = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_ErrorOut = new System.Windows.Forms.Label();
            this.pnl_ErrorBuzzer = new System.Windows.Forms.Panel();
            this.cmb_ErrorBuzzer = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_ErrorBuzzer = new System.Windows.Forms.Label();
            this.pnl_NwLinkCheck = new System.Windows.Forms.Panel();
            this.cmb_NwLinkCheck = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_NwLinkCheck = new System.Windows.Forms.Label();
            this.pnl_HourMeterWarn = new System.Windows.Forms.Panel();
            this.cmb_HourMeterWarn = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_HourMeterWarn = new System.Windows.Forms.Label();
            this.pnl_HDDAutoDel = new System.Windows.Forms.Panel();
            this.cmb_HDDAutoDel = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_HDDAutoDel = new System.Windows.Forms.Label();
            this.pnl_AutoSetTime = new System.Windows.Forms.Panel();
            this.cmb_AutoSetTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
            this.lbl_AutoSetTime = new System.Windows.Forms.Label();
            this.pnl_ErrorOut.SuspendLayout();
            this.pnl_ErrorBuzzer.SuspendLayout();
            this.pnl_NwLinkCheck.SuspendLayout();
            this.pnl_HourMeterWarn.SuspendLayout();
            this.pnl_HDDAutoDel.SuspendLayout();
            this.pnl_AutoSetTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl_SystemManage_Title
            // 
            this.lbl_SystemManage_Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_SystemManage_Title.ForeColor = System.Drawing.Color.White;
            this.lbl_SystemManage_Title.Location = new System.Drawing.Point(10, 10);
            this.lbl_SystemManage_Title.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_SystemManage_Title.Name = "lbl_SystemManage_Title";
            this.lbl_SystemManage_Title.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_SystemManage_Title.Size = new System.Drawing.Size(675, 31);
            this.lbl_SystemManage_Title.TabIndex = 40;
            this.lbl_SystemManage_Title.Text = "システム設定";
            this.lbl_SystemManage_Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_ErrorOut
            // 
            this.pnl_ErrorOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_ErrorOut.Controls.Add(this.cmb_ErrorOut);
            this.pnl_ErrorOut.Controls.Add(this.lbl_ErrorOut);
            this.pnl_ErrorOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_ErrorOut.Location = new System.Drawing.Point(10, 43);
            this.pnl_ErrorOut.Name = "pnl_ErrorOut";
            this.pnl_ErrorOut.Size = new System.Drawing.Size(675, 31);
            this.pnl_ErrorOut.TabIndex = 0;
            // 
            // cmb_ErrorOut
            // 
            this.cmb_ErrorOut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ErrorOut.FormattingEnabled = true;
            this.cmb_ErrorOut.Location = new System.Drawing.Point(254, 4);
            this.cmb_ErrorOut.Name = "cmb_ErrorOut";
            this.cmb_ErrorOut.Size = new System.Drawing.Size(245, 23);
            this.cmb_ErrorOut.TabIndex = 0;
            // 
            // lbl_ErrorOut
            // 
            this.lbl_ErrorOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_ErrorOut.ForeColor = System.Drawing.Color.White;
            this.lbl_ErrorOut.Location = new System.Drawing.Point(0, 0);
            this.lbl_ErrorOut.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorOut.Name = "lbl_ErrorOut";
            this.lbl_ErrorOut.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_ErrorOut.Size = new System.Drawing.Size(250, 31);
            this.lbl_ErrorOut.TabIndex = 36;
            this.lbl_ErrorOut.Text = "障害出力時間";
            this.lbl_ErrorOut.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_ErrorBuzzer
            // 
            this.pnl_ErrorBuzzer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_ErrorBuzzer.Controls.Add(this.cmb_ErrorBuzzer);
            this.pnl_ErrorBuzzer.Controls.Add(this.lbl_ErrorBuzzer);
            this.pnl_ErrorBuzzer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_ErrorBuzzer.Location = new System.Drawing.Point(10, 76);
            this.pnl_ErrorBuzzer.Name = "pnl_ErrorBuzzer";
            this.pnl_ErrorBuzzer.Size = new System.Drawing.Size(675, 31);
            this.pnl_ErrorBuzzer.TabIndex = 1;
            // 
            // cmb_ErrorBuzzer
            // 
            this.cmb_ErrorBuzzer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_ErrorBuzzer.FormattingEnabled = true;
            this.cmb_ErrorBuzzer.Location = new System.Drawing.Point(254, 4);
            this.cmb_ErrorBuzzer.Name = "cmb_ErrorBuzzer";
            this.cmb_ErrorBuzzer.Size = new System.Drawing.Size(245, 23);
            this.cmb_ErrorBuzzer.TabIndex = 0;
            // 
            // lbl_ErrorBuzzer
            // 
            this.lbl_ErrorBuzzer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_ErrorBuzzer.ForeColor = System.Drawing.Color.White;
            this.lbl_ErrorBuzzer.Location = new System.Drawing.Point(0, 0);
            this.lbl_ErrorBuzzer.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_ErrorBuzzer.Name = "lbl_ErrorBuzzer";
            this.lbl_ErrorBuzzer.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_ErrorBuzzer.Size = new System.Drawing.Size(250, 31);
            this.lbl_ErrorBuzzer.TabIndex = 36;
            this.lbl_ErrorBuzzer.Text = "障害ブザー鳴動時間";
            this.lbl_ErrorBuzzer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_NwLinkCheck
            // 
            this.pnl_NwLinkCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_NwLinkCheck.Controls.Add(this.cmb_NwLinkCheck);
            this.pnl_NwLinkCheck.Controls.Add(this.lbl_NwLinkCheck);
            this.pnl_NwLinkCheck.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_NwLinkCheck.Location = new System.Drawing.Point(10, 109);
            this.pnl_NwLinkCheck.Name = "pnl_NwLinkCheck";
            this.pnl_NwLinkCheck.Size = new System.Drawing.Size(675, 31);
            this.pnl_NwLinkCheck.TabIndex = 2;
            // 
            // cmb_NwLinkCheck
            // 
            this.cmb_NwLinkCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_NwLinkCheck.FormattingEnabled = true;
            this.cmb_NwLinkCheck.Location = new System.Drawing.Point(254, 4);
            this.cmb_NwLinkCheck.Name = "cmb_NwLinkCheck";
            this.cmb_NwLinkCheck.Size = new System.Drawing.Size(245, 23);
            this.cmb_NwLinkCheck.TabIndex = 0;
            // 
            // lbl_NwLinkCheck
            // 
            this.lbl_NwLinkCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_NwLinkCheck.ForeColor = System.Drawing.Color.White;
            this.lbl_NwLinkCheck.Location = new System.Drawing.Point(0, 0);
            this.lbl_NwLinkCheck.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_NwLinkCheck.Name = "lbl_NwLinkCheck";
            this.lbl_NwLinkCheck.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_NwLinkCheck.Size = new System.Drawing.Size(250, 31);
            this.lbl_NwLinkCheck.TabIndex = 36;
            this.lbl_NwLinkCheck.Text = "ネットワークリンク外れ検出";
            this.lbl_NwLinkCheck.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_HourMeterWarn
            // 
            this.pnl_HourMeterWarn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_HourMeterWarn.Controls.Add(this.cmb_HourMeterWarn);
            this.pnl_HourMeterWarn.Controls.Add(this.lbl_HourMeterWarn);
            this.pnl_HourMeterWarn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_HourMeterWarn.Location = new System.Drawing.Point(10, 142);
            this.pnl_HourMeterWarn.Name = "pnl_HourMeterWarn";
            this.pnl_HourMeterWarn.Size = new System.Drawing.Size(675, 31);
            this.pnl_HourMeterWarn.TabIndex = 3;
            // 
            // cmb_HourMeterWarn
            // 
            this.cmb_HourMeterWarn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_HourMeterWarn.FormattingEnabled = true;
            this.cmb_HourMeterWarn.Location = new System.Drawing.Point(254, 4);
            this.cmb_HourMeterWarn.Name = "cmb_HourMeterWarn";
            this.cmb_HourMeterWarn.Size = new System.Drawing.Size(245, 23);
            this.cmb_HourMeterWarn.TabIndex = 0;
            // 
            // lbl_HourMeterWarn
            // 
            this.lbl_HourMeterWarn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_HourMeterWarn.ForeColor = System.Drawing.Color.White;
            this.lbl_HourMeterWarn.Location = new System.Drawing.Point(0, 0);
            this.lbl_HourMeterWarn.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_HourMeterWarn.Name = "lbl_HourMeterWarn";
            this.lbl_HourMeterWarn.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_HourMeterWarn.Size = new System.Drawing.Size(250, 31);
            this.lbl_HourMeterWarn.TabIndex = 36;
            this.lbl_HourMeterWarn.Text = "HDD稼働時間警告";
            this.lbl_HourMeterWarn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_HDDAutoDel
            // 
            this.pnl_HDDAutoDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_HDDAutoDel.Controls.Add(this.cmb_HDDAutoDel);
            this.pnl_HDDAutoDel.Controls.Add(this.lbl_HDDAutoDel);
            this.pnl_HDDAutoDel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_HDDAutoDel.Location = new System.Drawing.Point(10, 175);
            this.pnl_HDDAutoDel.Name = "pnl_HDDAutoDel";
            this.pnl_HDDAutoDel.Size = new System.Drawing.Size(675, 31);
            this.pnl_HDDAutoDel.TabIndex = 4;
            // 
            // cmb_HDDAutoDel
            // 
            this.cmb_HDDAutoDel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_HDDAutoDel.FormattingEnabled = true;
            this.cmb_HDDAutoDel.Location = new System.Drawing.Point(254, 4);
            this.cmb_HDDAutoDel.Name = "cmb_HDDAutoDel";
            this.cmb_HDDAutoDel.Size = new System.Drawing.Size(245, 23);
            this.cmb_HDDAutoDel.TabIndex = 0;
            // 
            // lbl_HDDAutoDel
            // 
            this.lbl_HDDAutoDel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_HDDAutoDel.ForeColor = System.Drawing.Color.White;
            this.lbl_HDDAutoDel.Location = new System.Drawing.Point(0, 0);
            this.lbl_HDDAutoDel.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_HDDAutoDel.Name = "lbl_HDDAutoDel";
            this.lbl_HDDAutoDel.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_HDDAutoDel.Size = new System.Drawing.Size(250, 31);
            this.lbl_HDDAutoDel.TabIndex = 36;
            this.lbl_HDDAutoDel.Text = "データ自動消去";
            this.lbl_HDDAutoDel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnl_AutoSetTime
            // 
            this.pnl_AutoSetTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(213)))), ((int)(((byte)(233)))));
            this.pnl_AutoSetTime.Controls.Add(this.cmb_AutoSetTime);
            this.pnl_AutoSetTime.Controls.Add(this.lbl_AutoSetTime);
            this.pnl_AutoSetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnl_AutoSetTime.Location = new System.Drawing.Point(10, 208);
            this.pnl_AutoSetTime.Name = "pnl_AutoSetTime";
            this.pnl_AutoSetTime.Size = new System.Drawing.Size(675, 31);
            this.pnl_AutoSetTime.TabIndex = 5;
            // 
            // cmb_AutoSetTime
            // 
            this.cmb_AutoSetTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_AutoSetTime.FormattingEnabled = true;
            this.cmb_AutoSetTime.Location = new System.Drawing.Point(254, 4);
            this.cmb_AutoSetTime.Name = "cmb_AutoSetTime";
            this.cmb_AutoSetTime.Size = new System.Drawing.Size(245, 23);
            this.cmb_AutoSetTime.TabIndex = 0;
            // 
            // lbl_AutoSetTime
            // 
            this.lbl_AutoSetTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(38)))), ((int)(((byte)(64)))), ((int)(((byte)(93)))));
            this.lbl_AutoSetTime.ForeColor = System.Drawing.Color.White;
            this.lbl_AutoSetTime.Location = new System.Drawing.Point(0, 0);
            this.lbl_AutoSetTime.Margin = new System.Windows.Forms.Padding(1);
            this.lbl_AutoSetTime.Name = "lbl_AutoSetTime";
            this.lbl_AutoSetTime.Padding = new System.Windows.Forms.Padding(10, 0, 5, 0);
            this.lbl_AutoSetTime.Size = new System.Drawing.Size(250, 31);
            this.lbl_AutoSetTime.TabIndex = 36;
            this.lbl_AutoSetTime.Text = "カメラ時刻自動同期";
            this.lbl_AutoSetTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageSystemManageView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.pnl_AutoSetTime);
            this.Controls.Add(this.pnl_HDDAutoDel);
            this.Controls.Add(this.pnl_HourMeterWarn);
            this.Controls.Add(this.pnl_NwLinkCheck);
            this.Controls.Add(this.pnl_ErrorBuzzer);
            this.Controls.Add(this.lbl_SystemManage_Title);
            this.Controls.Add(this.pnl_ErrorOut);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageSystemManageView";
            this.Size = new System.Drawing.Size(700, 400);
            this.pnl_ErrorOut.ResumeLayout(false);
            this.pnl_ErrorBuzzer.ResumeLayout(false);
            this.pnl_NwLinkCheck.ResumeLayout(false);
            this.pnl_HourMeterWarn.ResumeLayout(false);
            this.pnl_HDDAutoDel.ResumeLayout(false);
            this.pnl_AutoSetTime.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
