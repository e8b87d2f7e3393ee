/*
 * Adds a static route row to the base network settings page: a title label, plus a panel holding a
 * button that opens a modal static route form for MainApp.PropRec. InitializeComponent moves the
 * base DNS panels down, from y=448 to y=550, to make room for the new row at y=404. It also
 * renumbers tab order so the new panel sits at index 5. The constructor then replaces the designer
 * captions with localized words.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// ネットワーク基本設定
    /// </summary>
    public class PageRecNetBasicV12x : PageRecNetBasic
    {
        /// <summary>
        /// ネットワーク基本画面1.2以降の表示項目
        /// </summary>
        protected enum WordIds : int
        {
            /// <summary>
            /// Each value is cast to int and passed to MainApp.WordCtrl.GetWord. Only StaticRoot
            /// and PortForwardingSet are read in this class.
            /// </summary>
            Dummy = 0,
            LinkDownDete = 2271001, // リンクダウン検知
            BandwidthCtr = 2271002, // 帯域シェーピング
            HttpPortNum = 2271003,  // HTTPポート番号
            FtpPortNum = 2271004,   // FTPポート番号
            V4SetUp = 2271005,      // IPv4設定
            CamPort = 2271006,      // 機器ポート
            ClPcPort = 2271007,     // クライアントポート
            MntPort = 2271008,      // 保守ポート
            Dhcp = 2271009,         // DHCP
            IpAdr = 2271010,        // IPアドレス
            SubnetMask = 2271011,   // サブネットマスク
            Gateway = 2271012,      // ゲートウェイアドレス
            LineSpeed = 2271013,    // 回線速度
            Dns = 2271014,          // DNS
            PrimaryAdr = 2271015,   // プライマリアドレス
            SecondaryAdr = 2271016, // セカンダリアドレス
            DomainName = 2271017,   // ドメイン名
            PortForwarding = 2271018, // ポートフォワーディング
            StaticRoot = 2271023, // スタティックルート
            PortForwardingSet = 3000009 //「設定へ」
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecNetBasicV12x()
            : base()
        {
            // This must run first, because it creates the label and button and assigns their
            // designer default captions. Setting the text before it would fail or be overwritten.
            InitializeComponent();

            // 静的テキスト
            labelStaticRoot.Text = MainApp.WordCtrl.GetWord((int)WordIds.StaticRoot);
            // The button reuses the word id whose caption is 「設定へ」 rather than a
            // static-route-specific id.
            btnStaticRootSet.Text = MainApp.WordCtrl.GetWord((int)WordIds.PortForwardingSet);
        }

        #region プロパティを格納するコントロール

        /// <summary>
        /// スタティックルート
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The button sits inside panel1 at offset (96, 5), and its Click opens the static route
        /// dialog.
        /// </summary>
        private System.Windows.Forms.Button btnStaticRootSet;
        /// <summary>
        /// Title cell at (18, 404), 165 wide, so it ends just before panel1 starts at x=185.
        /// </summary>
        private System.Windows.Forms.Label labelStaticRoot;

        #endregion プロパティを格納するコントロール

        //=====================================================================
        // コンポーネントデザイナで生成されたコード
        //=====================================================================
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStaticRootSet = new System.Windows.Forms.Button();
            this.labelStaticRoot = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panelDns
            //
            this.panelDns.Location = new System.Drawing.Point(18, 448);
            this.panelDns.TabIndex = 6;
            //
            // panelPrimaryAdr
            //
            this.panelPrimaryAdr.Location = new System.Drawing.Point(18, 482);
            this.panelPrimaryAdr.TabIndex = 7;
            //
            // panelSecondaryAdr
            //
            this.panelSecondaryAdr.Location = new System.Drawing.Point(18, 516);
            this.panelSecondaryAdr.TabIndex = 8;
            //
            // panelDomainName
            //
            this.panelDomainName.Location = new System.Drawing.Point(18, 550);
            this.panelDomainName.TabIndex = 9;
            //
            // panelLinkDownDetection
            //
            this.panelLinkDownDetection.TabIndex = 0;
            //
            // panelBandwidthCtrl
            //
            this.panelBandwidthCtrl.TabIndex = 1;
            //
            // panelHttpPortNum
            //
            this.panelHttpPortNum.TabIndex = 2;
            //
            // panelFtpPortNum
            //
            this.panelFtpPortNum.TabIndex = 3;
            //
            // panelPortForwarding
            //
            this.panelPortForwarding.TabIndex = 4;
            //
            // panel1
            //
            this.panel1.BackColor = MainApp.SettingColor;
            this.panel1.Controls.Add(this.btnStaticRootSet);
            this.panel1.Location = new System.Drawing.Point(185, 404);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(508, 32);
            this.panel1.TabIndex = 5;
            //
            // btnStaticRootSet
            //
            this.btnStaticRootSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnStaticRootSet.Location = new System.Drawing.Point(96, 5);
            this.btnStaticRootSet.Name = "btnStaticRootSet";
            this.btnStaticRootSet.Size = new System.Drawing.Size(100, 23);
            this.btnStaticRootSet.TabIndex = 13;
            this.btnStaticRootSet.Text = "設定へ";
            this.btnStaticRootSet.UseVisualStyleBackColor = true;
            this.btnStaticRootSet.Click += new System.EventHandler(this.btnStaticRootSet_Click);
            //
            // labelStaticRoot
            //
            this.labelStaticRoot.BackColor = MainApp.TitleColor;
            this.labelStaticRoot.ForeColor = System.Drawing.Color.White;
            this.labelStaticRoot.Location = new System.Drawing.Point(18, 404);
            this.labelStaticRoot.Name = "labelStaticRoot";
            this.labelStaticRoot.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelStaticRoot.Size = new System.Drawing.Size(165, 32);
            this.labelStaticRoot.TabIndex = 12;
            this.labelStaticRoot.Text = "ポートフォワーディング";
            this.labelStaticRoot.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // PageRecNetBasicV12x
            //
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelStaticRoot);
            this.Font = new System.Drawing.Font("Arial", 8F);
            this.Name = "PageRecNetBasicV12x";
            this.Controls.SetChildIndex(this.panelLinkDownDetection, 0);
            this.Controls.SetChildIndex(this.panelBandwidthCtrl, 0);
            this.Controls.SetChildIndex(this.panelHttpPortNum, 0);
            this.Controls.SetChildIndex(this.panelFtpPortNum, 0);
            this.Controls.SetChildIndex(this.panelPortForwarding, 0);
            this.Controls.SetChildIndex(this.panelIpSetUp, 0);
            this.Controls.SetChildIndex(this.panelDhcp, 0);
            this.Controls.SetChildIndex(this.panelIpAdr, 0);
            this.Controls.SetChildIndex(this.panelNetMask, 0);
            this.Controls.SetChildIndex(this.panelGateway, 0);
            this.Controls.SetChildIndex(this.panelLineSpeed, 0);
            this.Controls.SetChildIndex(this.panelDns, 0);
            this.Controls.SetChildIndex(this.panelPrimaryAdr, 0);
            this.Controls.SetChildIndex(this.panelSecondaryAdr, 0);
            this.Controls.SetChildIndex(this.panelDomainName, 0);
            this.Controls.SetChildIndex(this.labelStaticRoot, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 設定ボタンクリック
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントのデータ</param>
        private void btnStaticRootSet_Click(object sender, EventArgs e)
        {
            // 設定画面表示する
            StaticRootForm form = new StaticRootForm(MainApp.PropRec);
            // The dialog is modal, so this handler does not continue until the form closes.
            form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is released
            // explicitly here.
            form.Dispose();
        }
        #endregion
    }
}
