/*
 * Edits port-forwarding settings in a dialog: an on/off radio pair and 64 port numbers, shown 32
 * at a time on two pages that are picked with link labels. The constructor sizes the backing array
 * m_TxtNumCam and sets the localized captions. Load clones hidden template panels into a grid of 4
 * columns by 8 rows, wraps each cell in a PortSetInfo and then shows page 0. Switching pages and
 * saving both run CheckPortNum first and then SetItem, which copies the visible boxes into the
 * current page's half of m_TxtNumCam. After each page change, GetItem copies that half back into
 * the boxes. On OK the results are left in RadioPortForwarding and TxtNumCam.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using System.Text;
using System.Windows.Forms;


namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// クラス：ポートフォワーディング設定画面
    /// </summary>
    public class PortForwardingForm : CommonForm
    {
        /// <summary>ポートセット情報[32個]</summary>
        protected PortSetInfo[] m_portSetting;

        /// <summary>ページリンク ラベル</summary>
        private LinkLabel[] m_pageLinks;

        /// <summary>ページ数</summary>
        protected int m_pageNo;

        /// <summary>画面でのポートフォワーディングの設定ラジオ ボタンの値</summary>
        protected bool m_RadioPortForwarding;

        /// <summary>ポートフォワーディング番号リスト</summary>
        protected int[] m_TxtNumCam;

        /// <summary>
        /// ポートフォワーディング設定ラジオボタンの値
        /// </summary>
        public bool RadioPortForwarding
        {
            // Load reads this value to set the radios. Only a successful btnSave_Click writes it
            // back, so after Cancel it still holds what the caller set.
            get { return m_RadioPortForwarding; }
            set { m_RadioPortForwarding = value; }
        }

        /// <summary>
        /// ポートフォワーディング番号
        /// </summary>
        public int[] TxtNumCam
        {
            // The setter stores the caller's array itself. SetItem then writes into it in place,
            // so the caller's array is changed even before the dialog returns.
            get { return m_TxtNumCam; }
            set { m_TxtNumCam = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PortForwardingForm()
        {
            // Must run first, because every label, button and link label used below is created
            // inside it.
            InitializeComponent();

            // The order of this array fixes the page number that each link stands for.
            m_pageLinks = new LinkLabel[] { linkLabelPage1, linkLabelPage2, };
            for (int index = 0; index < m_pageLinks.Length; index++)
            {
                // Both links share one handler, which tells them apart only by the Tag set on the
                // next line.
                m_pageLinks[index].LinkClicked += new LinkLabelLinkClickedEventHandler(ClickedLinkLabel);
                // The Tag is read back as the page index in ClickedLinkLabel.
                m_pageLinks[index].Tag = index;
            }

            // プロパティの文字列配列サイズを取得する
            int ArraySize = 0;
            // The array length comes from the property definition. A caller that sets TxtNumCam
            // replaces this array, and the paging code then indexes that one.
            MainApp.PropRec.GetArrayLength(PropRecND400.RecPropertyId.PortForwardingArray, ref ArraySize);
            // A new array has every entry 0. Unless the caller supplies values, GetItem shows 0 in
            // every box.
            m_TxtNumCam = new int[ArraySize];

            // 文字列を設定する
            this.labelPortForwarding.Text = MainApp.WordCtrl.GetWord((int)(WordIds.PortForwarding));
            // Each caption is looked up by its numeric word id and replaces the Japanese text set
            // in InitializeComponent.
            this.labelPortSetup.Text = MainApp.WordCtrl.GetWord((int)(WordIds.PortSetup));
            this.labelCam.Text = MainApp.WordCtrl.GetWord((int)(WordIds.Cam));
            this.labelPort.Text = MainApp.WordCtrl.GetWord((int)(WordIds.Port));
            this.labelCamNo.Text = MainApp.WordCtrl.GetWord((int)(WordIds.CamNo));
            this.btnSave.Text = MainApp.WordCtrl.GetWord((int)(WordIds.Save));
            this.btnCancel.Text = MainApp.WordCtrl.GetWord((int)(WordIds.Cancel));
            // The radio captions come from the property's own option strings rather than from the
            // word table.
            this.radioPortForwardingOn.Text = MainApp.PropRec.GetString(PropRecND400.RecPropertyId.PortForwording, PropRecND400.PortForwordingType.On);
            this.radioPortForwardingOff.Text = MainApp.PropRec.GetString(PropRecND400.RecPropertyId.PortForwording, PropRecND400.PortForwordingType.Off);

            // 雛形パネルを非表示にする
            this.panelTitle.Visible = false;
            // The hidden panels serve only as templates. Load copies their size, position and
            // border for every cell.
            this.panelTbl.Visible = false;
        }


        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生送信先</param>
        /// <param name="e">イベント状態データ</param>
        private void PortForwardingForm_Load(Object sender, EventArgs e)
        {
            int PortForwardingNumColumns;          // タイトルの列数
            int PortForwardingNumRaws;             // 行数
            Panel panel;                           // 列数ごとの文字パネル
            LabelExt labelTitle;                   // 列数ごとのタイトル
            LabelExt label;                        // 文字数ごとのタイトル

            // ポートフォワーディングフォームの作成
            for (PortForwardingNumColumns = 0; PortForwardingNumColumns < (int)NumDefines.ColumnNum; PortForwardingNumColumns++)
            {
                // Only the header row is built here: one title panel per column, all on the
                // template's Y position.
                panel = new Panel();
                // Each title is one panelTitle width plus a 2-pixel gap to the right of the last.
                // Column 2 starts at 2 × 142 + 0 + 2 × 2 = 288.
                panel.Location = new Point(PortForwardingNumColumns * (this.panelTitle.Width) + this.panelTitle.Location.X + PortForwardingNumColumns * ((int)NumDefines.PnlIntvlHorizon), this.panelTitle.Location.Y);
                panel.Size = this.panelTitle.Size;
                panel.BorderStyle = this.panelTitle.BorderStyle;

                // The header labels are cloned after the constructor has set the localized
                // captions on the templates.
                labelTitle = this.labelCam.Clone();
                label = this.labelPort.Clone();

                panel.Controls.Add(labelTitle);
                panel.Controls.Add(label);

                // Titles and cells go into the same auto-scrolling panel, so they scroll together.
                panelPortForwardingFormTbl.Controls.Add(panel);
            }


            // 文字リストの作成
            m_portSetting = new PortSetInfo[(int)NumDefines.NumOfPage];

            // 文字リストの文字制限をかける
            TextProperty prop = new TextProperty();
            // One text property limits every port box, so all 32 boxes share one length and input
            // mode.
            MainApp.PropRec.GetTextProperty(PropRecND400.RecPropertyId.PortForwarding, ref prop);

            // Cells are filled column by column. Index RowNum × column + row numbers them down
            // each column, so column 1, row 0 is index 8 and shows 9 on page 0.
            for (PortForwardingNumColumns = 0; PortForwardingNumColumns < (int)NumDefines.ColumnNum; PortForwardingNumColumns++)
            {
                for (PortForwardingNumRaws = 0; PortForwardingNumRaws < (int)NumDefines.RowNum; PortForwardingNumRaws++)
                {
                    Panel pnMain = new Panel();
                    // The same spacing is used vertically. Row 3 sits at 3 × (32 + 2) + 102 = 204.
                    pnMain.Location = new Point(PortForwardingNumColumns * (this.panelTbl.Width) + this.panelTbl.Location.X + PortForwardingNumColumns * (((int)NumDefines.PnlIntvlHorizon)), PortForwardingNumRaws * (this.panelTbl.Height + (int)NumDefines.PnlIntvlVertica) + this.panelTbl.Location.Y);
                    pnMain.Size = this.panelTbl.Size;
                    pnMain.BorderStyle = this.panelTbl.BorderStyle;

                    // Each cell gets its own number label, cloned from the hidden labelCamNo
                    // template.
                    LabelExt lablContent = this.labelCamNo.Clone();
                    Panel pnSub = new Panel();

                    // The inner panel copies the template's location relative to its parent, so it
                    // sits at x 62 in every cell, just right of the 60-pixel number label.
                    pnSub.Location = this.panelPortTbl.Location;
                    pnSub.Size = this.panelPortTbl.Size;
                    pnSub.Text = this.panelPortTbl.Text;
                    pnSub.ForeColor = this.panelPortTbl.ForeColor;
                    pnSub.Padding = this.panelPortTbl.Padding;
                    pnSub.BackColor = MainApp.SettingColor;

                    // Every cloned box gets the TextChanged handler, so any edit re-evaluates
                    // whether Save is enabled.
                    TextBoxExt txtPort = this.txtPort.Clone();
                    txtPort.TextChanged += new System.EventHandler(m_portSettingTxtPort_TextChanged);

                    pnSub.Controls.Add(txtPort);

                    pnMain.Controls.Add(lablContent);
                    pnMain.Controls.Add(pnSub);

                    panelPortForwardingFormTbl.Controls.Add(pnMain);

                    // パターンのリストを生成
                    m_portSetting[(int)NumDefines.RowNum * PortForwardingNumColumns + PortForwardingNumRaws]
                        = new PortSetInfo(pnMain, lablContent, pnSub, txtPort);
                    m_portSetting[(int)NumDefines.RowNum * PortForwardingNumColumns + PortForwardingNumRaws].TxtPort.LimitedMode = prop.LimitedMode;
                    m_portSetting[(int)NumDefines.RowNum * PortForwardingNumColumns + PortForwardingNumRaws].TxtPort.MaxLength = prop.MaxLen;
                    // The character pattern is passed only when the property defines one.
                    if (string.IsNullOrEmpty(prop.PattenChar))
                    {
                        m_portSetting[(int)NumDefines.RowNum * PortForwardingNumColumns + PortForwardingNumRaws].TxtPort.SetInputMode(prop.PattenMode);
                    }
                    else
                    {
                        m_portSetting[(int)NumDefines.RowNum * PortForwardingNumColumns + PortForwardingNumRaws].TxtPort.SetInputMode(prop.PattenMode, prop.PattenChar);
                    }
                }
            }

            // These labels are overwritten by ChangeItemPage straight after, which also takes the
            // page into account.
            int i;
            for (i = 0; i < m_portSetting.Length; i++)
            {
                int NextID = i + 1;
                m_portSetting[i].LabelIndex.Text = NextID.ToString();
            }

            // The caller must set RadioPortForwarding before the form loads, because the radios
            // are set from it only here.
            radioPortForwardingOn.Checked = m_RadioPortForwarding;
            radioPortForwardingOff.Checked = !m_RadioPortForwarding;

            // ページ再描画
            ChangeItemPage();
            // 設定を再表示
            GetItem();
        }

        /// <summary>
        /// リンクラベルイベント
        /// </summary>
        /// <param name="sender">イベント発生送信先</param>
        /// <param name="e">イベント状態データ</param>
        private void ClickedLinkLabel(Object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both validation and saving must come before m_pageNo changes. SetItem uses m_pageNo
            // to pick its half of m_TxtNumCam, so saving after the change would write this page's
            // boxes into the other page's slots.
            if (!CheckPortNum())
            {
                // On failure the page stays as it was. CheckPortNum has already shown the error
                // against the offending box.
                return;
            }

            SetItem();

            //クリックされたLinkLabelのページ番号を取得する
            LinkLabel targetLabel = (LinkLabel)sender;
            // Tag holds the page index set in the constructor: 0 for "1 - 32" and 1 for "33 - 64".
            m_pageNo = (int)targetLabel.Tag;

            // ページ再描画
            ChangeItemPage();
            // 設定を再表示
            GetItem();
        }

        /// <summary>
        /// ページ再描画
        /// </summary>
        private void ChangeItemPage()
        {
            int i;
            // Only the number labels change here. The text boxes still hold the previous page's
            // text until GetItem runs after this call.
            for (i = 0; i < m_portSetting.Length; i++)
            {
                // Example: on page 1, box 0 shows 1 × 32 + 0 + 1 = 33, and box 31 shows 64.
                int NextID = (m_pageNo * (int)NumDefines.NumOfPage) + i + 1;
                m_portSetting[i].LabelIndex.Text = NextID.ToString();
            }

            // All links are enabled again first, so only the current page's link ends up disabled.
            for (int j = 0; j < m_pageLinks.Length; j++)
            {
                // A LinkLabel can hold several link ranges, and every one is toggled so the whole
                // label acts as one link.
                for (int linkIndex = 0; linkIndex < m_pageLinks[j].Links.Count; linkIndex++)
                {
                    m_pageLinks[j].Links[linkIndex].Enabled = true;
                }

                m_pageLinks[j].TabStop = true;
                m_pageLinks[j].LinkBehavior = LinkBehavior.SystemDefault;
            }
            // The current page's link is disabled, left out of tab order and never underlined,
            // marking which page is shown.
            for (int k = 0; k < m_pageLinks[this.m_pageNo].Links.Count; k++)
            {
                m_pageLinks[this.m_pageNo].Links[k].Enabled = false;
            }

            m_pageLinks[this.m_pageNo].TabStop = false;
            m_pageLinks[this.m_pageNo].LinkBehavior = LinkBehavior.NeverUnderline;
        }

        /// <summary>
        /// ポートフォワーディング設定保存ボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生送信先</param>
        /// <param name="e">イベント状態データ</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int errId = 0;

            // ポートの重複チェック
            if (!CheckPortNum())
            {
                // Returning without setting DialogResult keeps the dialog open. The port check
                // runs before the on/off check, so a port error is reported first and nothing is
                // stored.
                return;
            }

            // オン/オフ
            errId = MainApp.PropRec.CheckValue(PropRecND400.RecPropertyId.PortForwording, radioPortForwardingOn.Checked);

            // エラー確認
            if (errId != 0)
            {
                // Errors about the on/off value are reported on the Off radio button.
                CommonControl.Error(this, this.radioPortForwardingOff, errId);
                // The dialog stays open here too, and neither m_RadioPortForwarding nor
                // m_TxtNumCam has been touched yet.
                return;
            }

            // The shown page must be stored before the form closes, or edits on that page would
            // not reach TxtNumCam.
            SetItem();

            // 内部値の保存
            // 設定値を変数に保存し、設定ダイアログを終了
            m_RadioPortForwarding = radioPortForwardingOn.Checked;

            // DialogResultをOKに変更し、自動でCloseが呼ばれ画面が閉じる。
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// ポートフォワーディング設定キャンセルボタンイベント
        /// </summary>
        /// <param name="sender">イベント発生送信先</param>
        /// <param name="e">イベント状態データ</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // 設定ダイアログを終了
            // DialogResultをCancelに変更し、自動でCloseが呼ばれ画面が閉じる。
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// ポートチェック
        /// </summary>
        /// <returns>重複していない場合、TRUEを返却する</returns>
        private bool CheckPortNum()
        {
            // エラーIDを格納する
            int errorId = 0;
            // sum is the offset into m_TxtNumCam of the page that is not shown: 32 on page 0 and 0
            // on page 1.
            int sum = 0;
            // ErrorNum is never reset between boxes, but the method returns as soon as it is
            // nonzero after a box's inner loop, so it only ever describes the box being reported.
            int ErrorNum = 0;
            int Num1 = 0;
            int Num2 = 0;

            // 他ページの比較位置を決める
            if (!Convert.ToBoolean(m_pageNo))
            {
                sum = m_portSetting.Length;
            }

            // Each box is compared with all 32 boxes on this page and with all 32 stored values of
            // the other page. The first box, in index order, that has a match or is out of range
            // is the one reported.
            for (int i = 0; i < m_portSetting.Length; i++)
            {
                for (int j = 0; j < m_portSetting.Length; j++)
                {
                    // ポートの重複チェック
                    int.TryParse(m_portSetting[i].TxtPort.Text, out Num1);
                    // TryParse leaves 0 for text that is not a number, so such a box compares as
                    // port 0 in both tests.
                    int.TryParse(m_portSetting[j].TxtPort.Text, out Num2);

                    if (j != i)
                    {
                        if (Num1 == Num2)
                        {
                            ErrorNum = Libc200Define.ErrorId.PortSameId;
                        }
                    }

                    // 他ページのポートとの重複チェック
                    if (Num1 == m_TxtNumCam[j + sum])
                    {
                        // Example on page 0: if box 5 holds 8080 and m_TxtNumCam[40] also holds
                        // 8080, the match comes at j = 8, because 8 + 32 = 40.
                        ErrorNum = Libc200Define.ErrorId.PortSameId;
                    }
                }

                // 重複エラー
                if (ErrorNum != 0)
                {
                    // The error is tied to box i, the box whose value matched, not to the box or
                    // stored entry it matched against.
                    CommonControl.Error(this, m_portSetting[i].TxtPort, ErrorNum);
                    return false;
                }

                // 設定範囲チェック
                errorId = MainApp.PropRec.CheckValue(PropRecND400.RecPropertyId.PortForwarding, m_portSetting[i].TxtPort.Text);

                // エラー確認
                if (errorId != 0)
                {
                    // 設定範囲エラー
                    CommonControl.Error(this, m_portSetting[i].TxtPort, errorId);
                    // The range check uses the raw text, so it decides for itself how empty or
                    // non-numeric input is treated.
                    return false;
                }
            }

            // Reached only when every box on the page passed both the duplicate check and the
            // range check.
            return true;
        }

        /// <summary>
        /// 入力イベント
        /// </summary>
        /// <param name="sender">イベント発生送信先</param>
        /// <param name="e">イベント状態データ</param>
        private void m_portSettingTxtPort_TextChanged(object sender, EventArgs e)
        {
            // Save stays disabled while any of the 32 boxes on the shown page is empty.
            btnSave.Enabled = true;

            // Only the boxes on the visible page are checked. The other page's values live in
            // m_TxtNumCam and are not looked at.
            for (int i = 0; i < m_portSetting.Length; i++)
            {
                if (m_portSetting[i].TxtPort.Text == "")
                {
                    btnSave.Enabled = false;
                    return;
                }
            }
        }

        /// <summary>
        /// 入力設定を変数に保存
        /// </summary>
        private void SetItem()
        {
            // Page 0 writes entries 0..31 and page 1 writes entries 32..63, so m_TxtNumCam needs
            // at least 64 entries. int.Parse throws on text that is not a number. Here it is
            // reached only after CheckPortNum has passed.
            int SaveIndex = m_pageNo * m_portSetting.Length;
            // SaveIndex is 0 on page 0 and 32 on page 1, because m_portSetting always has 32
            // entries.
            for (int i = 0; i < m_portSetting.Length; i++)
            {
                // Example: on page 1, box 3 is written to entry 35.
                m_TxtNumCam[SaveIndex + i] = int.Parse(m_portSetting[i].TxtPort.Text);
            }
        }

        /// <summary>
        /// 保存値を設定に反映
        /// </summary>
        private void GetItem()
        {
            // This reverses SetItem for the current page: page 1 fills boxes 0..31 from entries
            // 32..63.
            int SaveIndex = m_pageNo * m_portSetting.Length;
            // The same SaveIndex as SetItem, so a page that is saved and then shown again
            // round-trips through the same 32 entries.
            for (int i = 0; i < m_portSetting.Length; i++)
            {
                // Setting Text raises TextChanged on each box, so Save's enabled state is
                // re-evaluated as the boxes are filled one by one.
                m_portSetting[i].TxtPort.Text = (m_TxtNumCam[SaveIndex + i]).ToString();
            }
        }


        /// <summary>
        /// コンポーネントを使用するすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, that is, on an explicit Dispose
            // and not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class always gets the call, so the controls it owns are released even when
            // components is null.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelPortForwardingFormTbl = new System.Windows.Forms.Panel();
            this.panelPortForwarding = new System.Windows.Forms.Panel();
            this.radioPortForwardingOff = new System.Windows.Forms.RadioButton();
            this.radioPortForwardingOn = new System.Windows.Forms.RadioButton();
            this.labelPortForwarding = new System.Windows.Forms.Label();
            this.labelPortSetup = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.labelCam = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.labelPort = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.panelTbl = new System.Windows.Forms.Panel();
            this.panelPortTbl = new System.Windows.Forms.Panel();
            this.txtPort = new Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt();
            this.labelCamNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.panelPageLink = new System.Windows.Forms.Panel();
            this.linkLabelPage2 = new System.Windows.Forms.LinkLabel();
            this.linkLabelPage1 = new System.Windows.Forms.LinkLabel();
            this.panelPortForwardingFormTbl.SuspendLayout();
            this.panelPortForwarding.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelTbl.SuspendLayout();
            this.panelPortTbl.SuspendLayout();
            this.panelPageLink.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPortForwardingFormTbl
            // 
            this.panelPortForwardingFormTbl.AutoScroll = true;
            this.panelPortForwardingFormTbl.Controls.Add(this.panelPortForwarding);
            this.panelPortForwardingFormTbl.Controls.Add(this.labelPortSetup);
            this.panelPortForwardingFormTbl.Controls.Add(this.panelTitle);
            this.panelPortForwardingFormTbl.Controls.Add(this.panelTbl);
            this.panelPortForwardingFormTbl.Location = new System.Drawing.Point(18, 8);
            this.panelPortForwardingFormTbl.Name = "panelPortForwardingFormTbl";
            this.panelPortForwardingFormTbl.Size = new System.Drawing.Size(574, 376);
            this.panelPortForwardingFormTbl.TabIndex = 14;
            // 
            // panelPortForwarding
            // 
            this.panelPortForwarding.BackColor = MainApp.SettingColor;
            this.panelPortForwarding.Controls.Add(this.radioPortForwardingOff);
            this.panelPortForwarding.Controls.Add(this.radioPortForwardingOn);
            this.panelPortForwarding.Controls.Add(this.labelPortForwarding);
            this.panelPortForwarding.Location = new System.Drawing.Point(0, 0);
            this.panelPortForwarding.Name = "panelPortForwarding";
            this.panelPortForwarding.Size = new System.Drawing.Size(574, 32);
            this.panelPortForwarding.TabIndex = 1;
            // 
            // radioPortForwardingOff
            // 
            this.radioPortForwardingOff.AutoSize = true;
            this.radioPortForwardingOff.BackColor = MainApp.SettingColor;
            this.radioPortForwardingOff.Enabled = false;
            this.radioPortForwardingOff.Location = new System.Drawing.Point(407, 8);
            this.radioPortForwardingOff.Name = "radioPortForwardingOff";
            this.radioPortForwardingOff.Size = new System.Drawing.Size(42, 17);
            this.radioPortForwardingOff.TabIndex = 9;
            this.radioPortForwardingOff.Text = "Off";
            this.radioPortForwardingOff.UseVisualStyleBackColor = false;
            // 
            // radioPortForwardingOn
            // 
            this.radioPortForwardingOn.AutoSize = true;
            this.radioPortForwardingOn.BackColor = MainApp.SettingColor;
            this.radioPortForwardingOn.Checked = true;
            this.radioPortForwardingOn.Enabled = false;
            this.radioPortForwardingOn.Location = new System.Drawing.Point(273, 8);
            this.radioPortForwardingOn.Name = "radioPortForwardingOn";
            this.radioPortForwardingOn.Size = new System.Drawing.Size(41, 17);
            this.radioPortForwardingOn.TabIndex = 8;
            this.radioPortForwardingOn.TabStop = true;
            this.radioPortForwardingOn.Text = "On";
            this.radioPortForwardingOn.UseVisualStyleBackColor = false;
            // 
            // labelPortForwarding
            // 
            this.labelPortForwarding.BackColor = MainApp.TitleColor;
            this.labelPortForwarding.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelPortForwarding.ForeColor = System.Drawing.Color.White;
            this.labelPortForwarding.Location = new System.Drawing.Point(0, 0);
            this.labelPortForwarding.Name = "labelPortForwarding";
            this.labelPortForwarding.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPortForwarding.Size = new System.Drawing.Size(258, 32);
            this.labelPortForwarding.TabIndex = 13;
            this.labelPortForwarding.Text = "ポートフォワーディング設定";
            this.labelPortForwarding.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPortSetup
            // 
            this.labelPortSetup.BackColor = MainApp.TitleColor;
            this.labelPortSetup.ForeColor = System.Drawing.Color.White;
            this.labelPortSetup.Location = new System.Drawing.Point(0, 34);
            this.labelPortSetup.Name = "labelPortSetup";
            this.labelPortSetup.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPortSetup.Size = new System.Drawing.Size(574, 32);
            this.labelPortSetup.TabIndex = 13;
            this.labelPortSetup.Text = "ポート設定";
            this.labelPortSetup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelTitle
            // 
            this.panelTitle.BackColor = MainApp.BaseColor;
            this.panelTitle.Controls.Add(this.labelCam);
            this.panelTitle.Controls.Add(this.labelPort);
            this.panelTitle.Location = new System.Drawing.Point(0, 68);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new System.Drawing.Size(142, 32);
            this.panelTitle.TabIndex = 2;
            // 
            // labelCam
            // 
            this.labelCam.BackColor = MainApp.TitleColor;
            this.labelCam.ForeColor = System.Drawing.Color.White;
            this.labelCam.Location = new System.Drawing.Point(0, 0);
            this.labelCam.Name = "labelCam";
            this.labelCam.Size = new System.Drawing.Size(60, 32);
            this.labelCam.TabIndex = 13;
            this.labelCam.Text = "カメラ";
            this.labelCam.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelPort
            // 
            this.labelPort.BackColor = MainApp.TitleColor;
            this.labelPort.ForeColor = System.Drawing.Color.White;
            this.labelPort.Location = new System.Drawing.Point(62, 0);
            this.labelPort.Name = "labelPort";
            this.labelPort.Size = new System.Drawing.Size(80, 32);
            this.labelPort.TabIndex = 13;
            this.labelPort.Text = "ポート番号";
            this.labelPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelTbl
            // 
            this.panelTbl.BackColor = MainApp.BaseColor;
            this.panelTbl.Controls.Add(this.panelPortTbl);
            this.panelTbl.Controls.Add(this.labelCamNo);
            this.panelTbl.Location = new System.Drawing.Point(0, 102);
            this.panelTbl.Name = "panelTbl";
            this.panelTbl.Size = new System.Drawing.Size(142, 32);
            this.panelTbl.TabIndex = 2;
            // 
            // panelPortTbl
            // 
            this.panelPortTbl.BackColor = MainApp.SettingColor;
            this.panelPortTbl.Controls.Add(this.txtPort);
            this.panelPortTbl.Location = new System.Drawing.Point(62, 0);
            this.panelPortTbl.Name = "panelPortTbl";
            this.panelPortTbl.Size = new System.Drawing.Size(80, 32);
            this.panelPortTbl.TabIndex = 15;
            // 
            // txtPort
            // 
            this.txtPort.EnableCopyPaste = true;
            this.txtPort.Enabled = false;
            this.txtPort.LimitedMode = true;
            this.txtPort.Location = new System.Drawing.Point(10, 6);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(60, 20);
            this.txtPort.TabIndex = 14;
            // 
            // labelCamNo
            // 
            this.labelCamNo.BackColor = MainApp.TitleColor;
            this.labelCamNo.ForeColor = System.Drawing.Color.White;
            this.labelCamNo.Location = new System.Drawing.Point(0, 0);
            this.labelCamNo.Name = "labelCamNo";
            this.labelCamNo.Size = new System.Drawing.Size(60, 32);
            this.labelCamNo.TabIndex = 13;
            this.labelCamNo.Text = "a";
            this.labelCamNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
            this.btnCancel.Location = new System.Drawing.Point(505, 438);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 25);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Location = new System.Drawing.Point(410, 438);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(87, 25);
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "設定保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // panelPageLink
            // 
            this.panelPageLink.Controls.Add(this.linkLabelPage2);
            this.panelPageLink.Controls.Add(this.linkLabelPage1);
            this.panelPageLink.Location = new System.Drawing.Point(194, 399);
            this.panelPageLink.Name = "panelPageLink";
            this.panelPageLink.Size = new System.Drawing.Size(224, 23);
            this.panelPageLink.TabIndex = 23;
            // 
            // linkLabelPage2
            // 
            this.linkLabelPage2.AutoSize = true;
            this.linkLabelPage2.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage2.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage2.Location = new System.Drawing.Point(135, 5);
            this.linkLabelPage2.Name = "linkLabelPage2";
            this.linkLabelPage2.Size = new System.Drawing.Size(50, 13);
            this.linkLabelPage2.TabIndex = 16;
            this.linkLabelPage2.TabStop = true;
            this.linkLabelPage2.Text = "33 - 64";
            // 
            // linkLabelPage1
            // 
            this.linkLabelPage1.AutoSize = true;
            this.linkLabelPage1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabelPage1.LinkColor = System.Drawing.Color.White;
            this.linkLabelPage1.Location = new System.Drawing.Point(44, 5);
            this.linkLabelPage1.Name = "linkLabelPage1";
            this.linkLabelPage1.Size = new System.Drawing.Size(43, 13);
            this.linkLabelPage1.TabIndex = 0;
            this.linkLabelPage1.TabStop = true;
            this.linkLabelPage1.Text = "1 - 32";
            // 
            // PortForwardingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = MainApp.BaseColor;
            this.ClientSize = new System.Drawing.Size(614, 483);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.panelPageLink);
            this.Controls.Add(this.panelPortForwardingFormTbl);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PortForwardingForm";
            this.Load += new System.EventHandler(this.PortForwardingForm_Load);
            this.panelPortForwardingFormTbl.ResumeLayout(false);
            this.panelPortForwarding.ResumeLayout(false);
            this.panelPortForwarding.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTbl.ResumeLayout(false);
            this.panelPortTbl.ResumeLayout(false);
            this.panelPortTbl.PerformLayout();
            this.panelPageLink.ResumeLayout(false);
            this.panelPageLink.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelPortForwardingFormTbl;
        private System.Windows.Forms.Label labelPortForwarding;
        private System.Windows.Forms.RadioButton radioPortForwardingOn;
        /// <summary>
        /// Used as the anchor for the error message when the on/off value fails its check in
        /// btnSave_Click.
        /// </summary>
        private System.Windows.Forms.RadioButton radioPortForwardingOff;
        private System.Windows.Forms.Panel panelPortForwarding;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelPort;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCam;
        /// <summary>
        /// Template for one column header. The constructor hides it, and Load copies its size,
        /// border and position for each column.
        /// </summary>
        private System.Windows.Forms.Panel panelTitle;
        private Lorvolin.Bus.AdminConsole.AcForms.LabelExt labelCamNo;
        /// <summary>
        /// Template for the inner panel that holds a port box. Load copies only its properties,
        /// while its txtPort child is cloned separately.
        /// </summary>
        private System.Windows.Forms.Panel panelPortTbl;
        /// <summary>
        /// Source of every port box clone in the grid. InitializeComponent leaves this template
        /// disabled.
        /// </summary>
        private Lorvolin.Bus.AdminConsole.AcForms.TextBoxExt txtPort;
        /// <summary>
        /// Template for one grid cell. Its width, height and location drive the cell spacing
        /// computed in Load.
        /// </summary>
        private System.Windows.Forms.Panel panelTbl;
        private System.Windows.Forms.Label labelPortSetup;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// InitializeComponent leaves Save hidden. Its Enabled state is then driven by the
        /// TextChanged handler on the port boxes.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panelPageLink;
        private System.Windows.Forms.LinkLabel linkLabelPage2;
        private System.Windows.Forms.LinkLabel linkLabelPage1;


        /// <summary>
        /// ポートフォワーディング設定情報
        /// </summary>
        public class PortSetInfo
        {
            /// <summary>全体パネル</summary>
            protected Panel m_panelItem;

            /// <summary>設定インデックス</summary>
            protected Label m_labelIndex;

            /// <summary>ポートパネル</summary>
            protected Panel m_panelPort;

            /// <summary>ポートテキストボックス</summary>
            protected TextBoxExt m_txtPort;

            /// <summary>
            /// 全体パネル
            /// </summary>
            public Panel PanelItem
            {
                get { return m_panelItem; }
                set { m_panelItem = value; }
            }

            /// <summary>
            /// 設定インデックス
            /// </summary>
            public Label LabelIndex
            {
                // ChangeItemPage rewrites this label's text on every page switch, so it always
                // shows the camera number for the current page.
                get { return m_labelIndex; }
                set { m_labelIndex = value; }
            }

            /// <summary>
            /// ポートパネル
            /// </summary>
            public Panel PanelPort
            {
                get { return m_panelPort; }
                set { m_panelPort = value; }
            }

            /// <summary>
            /// ポートテキストボックス
            /// </summary>
            public TextBoxExt TxtPort
            {
                // CheckPortNum, SetItem, GetItem and the TextChanged handler all reach the cell's
                // port box through this property.
                get { return m_txtPort; }
                set { m_txtPort = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public PortSetInfo()
            {
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="pnList">全体パネル</param>
            /// <param name="lbIndex">インデックスラベル</param>
            /// <param name="pnPort">ポートパネル</param>
            /// <param name="txPort">ポートテキストボックス</param>
            public PortSetInfo(Panel pnList, Label lbIndex, Panel pnPort, TextBoxExt txPort)
            {
                m_panelItem = pnList;
                // LabelIndex is assigned through its property and the other members through their
                // fields. The property setter only stores the value, so the effect is the same.
                LabelIndex = lbIndex;
                m_panelPort = pnPort;
                m_txtPort = txPort;
            }
        }

        /// <summary>ポートフォワーディング定義</summary>
        protected enum NumDefines
        {
            /// <summary>ダミー</summary>
            Dummy,

            /// <summary>行数</summary>
            RowNum = 8,

            /// <summary>列数</summary>
            ColumnNum = 4,

            /// <summary>水平方向表示設定の間隔   </summary>
            PnlIntvlHorizon = 2,

            /// <summary>垂直方向表示設定の間隔   </summary>
            PnlIntvlVertica = 2,

            /// <summary>1ページ数   </summary>
            NumOfPage = 32,
        }

        /// <summary>ワードID</summary>
        protected enum WordIds
        {
            /// <summary>ダミー</summary>
            Dummy,
            /// <summary>2271019：ポートフォワード設定</summary>
            PortForwarding = 2271019,
            /// <summary>2271021：ポート設定</summary>
            PortSetup = 2271021,
            /// <summary>2271020：カメラ</summary>
            Cam = 2271020,
            /// <summary>2271022：ポート番号</summary>
            Port = 2271022,
            /// <summary>2100014：カメラNo</summary>
            CamNo = 2100014,
            /// <summary>3000003：設定保存</summary>
            Save = 3000003,
            /// <summary>110200041：キャンセル</summary>
            Cancel = 110200041,
        }
    }
}
