/*
 * Edits the recording settings of one camera within one recording program in a modal dialog. The
 * constructor stores the program, resolution and camera numbers, replaces the designer captions
 * with words looked up by ID, and keeps the object returned by MainApp.PropRec.Copy(). On load,
 * eight combo boxes are filled and preset from that object; Save writes each combo's selected
 * value back into it under the same setting kind, program and camera, then closes with OK. The
 * caller reads the result through PropRec after an OK result, since this form never writes to
 * MainApp.PropRec itself.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
    /// <summary>
    /// Dialog for one camera in one recording program; it edits quality and rate for manual,
    /// scheduled and event recording, plus pre- and post-event times.
    /// </summary>
    public class SchProgramEditForm : CommonForm
    {
        ///<summary>ワード一覧の列挙体定数</summary>
        protected enum WordIds
        {
            Dummy               = 00,

            /// <summary>
            /// Each ID is cast to int and passed to MainApp.WordCtrl.GetWord in the constructor.
            /// The Japanese note after each entry matches the designer's default caption, which the
            /// looked-up word replaces at run time.
            /// </summary>
            LabelManRec         = 2241025,              // マニュアル録画
            LabelManRecQuality  = 2235001,              // 画質
            LabelManRecRate     = 2235000,              // レート

            LabelSchRec         = 2241026,              // スケジュール録画
            /// <summary>
            /// Duplicate values are allowed in a C# enum; LabelSchRecQuality and LabelSchRecRate
            /// equal the manual IDs and fetch the same words.
            /// </summary>
            LabelSchRecQuality  = 2235001,              // 画質
            LabelSchRecRate     = 2235000,              // レート

            LabelEventRec       = 2241034,              // イベント録画
            LabelEventPreRecTime        = 2241028,      // プレ録画時間
            LabelEventPostRecTime       = 2241029,      // ポスト録画時間

            Save                = 3000003,              // 設定保存
            Cancel              = 110200041,            // キャンセル
        }

        #region フィールド

        ///<summary>プログラム番号</summary>
        protected int m_programNo;
        ///<summary>解像度</summary>
        protected int m_resolution;
        ///<summary>カメラ番号</summary>
        protected int m_cameraNo;

        ///<summary>録画機プロパティ</summary>
        private RecProperties m_recorderProperty;

        #endregion

        ///<summary>プログラム番号を取得する</summary>
        public int ProgramNo
        {
            // Together with CameraNo, this selects which stored entry SetComboBoxDefaultIndex
            // reads on load and SetValue writes on save, for every setting kind.
            get { return m_programNo; }
        }

        ///<summary>解像度を取得する</summary>
        public int Resolution
        {
            // Read only by the Load handler, which passes it to AddComboBoxItems for the three
            // rate lists; Save never writes it.
            get { return m_resolution; }
        }

        ///<summary>カメラ番号を取得する</summary>
        public int CameraNo
        {
            // The Load handler puts CameraNo + 1 in the window title, so a camera number of 0 is
            // shown as No.1 and 3 as No.4.
            get { return m_cameraNo; }
        }

		///<summary>録画機サブ設定プロパティを取得する</summary>
		public RecProperties PropRec
		{
			// Returns the object obtained from MainApp.PropRec.Copy() in the constructor. Both the
			// Load handler and btnSave_Click go through it, so after an OK result it carries the
			// values the user chose.
			get { return m_recorderProperty; }
		}

        ///<summary>コンストラクタ</summary>
        ///<param name="programNo">プログラム番号</param>
        ///<param name="resolution">解像度</param>
        ///<param name="cameraNo">カメラ番号</param>
        public SchProgramEditForm(int programNo, int resolution, int cameraNo)
        {
            // This call must come before any caption assignment below, because it creates the
            // labels and buttons. It also attaches the Load and Click handlers.
            InitializeComponent();

            //内部変数設定
            m_programNo = programNo;
            m_resolution = resolution;
            m_cameraNo = cameraNo;

            //表示テキストの設定
            labelManRec.Text                    = MainApp.WordCtrl.GetWord((int)WordIds.LabelManRec);
            // This caption and the next must be set before the schedule and event quality and rate
            // labels below, because those copy this Text instead of looking up their own words.
            labelManRecQuality.Text             = MainApp.WordCtrl.GetWord((int)WordIds.LabelManRecQuality);
            labelManRecRate.Text                = MainApp.WordCtrl.GetWord((int)WordIds.LabelManRecRate);
            labelSchRec.Text                    = MainApp.WordCtrl.GetWord((int)WordIds.LabelSchRec);
            // Schedule and event rows reuse the manual-row captions instead of their own word IDs,
            // so those captions change only with LabelManRecQuality and LabelManRecRate.
            labelSchRecQuality.Text             = labelManRecQuality.Text;
            labelSchRecRate.Text                = labelManRecRate.Text;
            labelEventRec.Text                  = MainApp.WordCtrl.GetWord((int)WordIds.LabelEventRec);
            labelEventRecQuality.Text           = labelManRecQuality.Text;
            labelEventRecRate.Text              = labelManRecRate.Text;
            labelEventPreRecTime.Text           = MainApp.WordCtrl.GetWord((int)WordIds.LabelEventPreRecTime);
            labelEventPostRecTime.Text          = MainApp.WordCtrl.GetWord((int)WordIds.LabelEventPostRecTime);

            // The button captions replace the designer texts in the same way as the labels.
            btnSave.Text                        = MainApp.WordCtrl.GetWord((int)WordIds.Save);
            btnCancel.Text                      = MainApp.WordCtrl.GetWord((int)WordIds.Cancel);

            //機器設定のコピー作成
            m_recorderProperty = MainApp.PropRec.Copy();
        }

        ///<summary>ロード時の処理</summary>
        protected virtual void SchProgramEditForm_Load(object sender, EventArgs e)
        {
            // タイトル表示（カメラ番号）
            this.Text = string.Format("No.{0}", (CameraNo + 1));

            //各コンポーネントのデータ設定
            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamManualQuality, comboManRecQuality);
            // Each pair must run in this order: AddComboBoxItems fills the list first, then
            // SetComboBoxDefaultIndex selects the entry matching the stored value for this program
            // and camera.
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamManualQuality, ProgramNo, CameraNo, comboManRecQuality);

            // Rate lists take Resolution as an extra argument, while quality and time lists do
            // not, so the rate choices offered depend on the resolution passed to the constructor.
            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamManualRate, Resolution, comboManRecRate);
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamManualRate, ProgramNo, CameraNo, comboManRecRate);


            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamScheduleQuality, comboSchRecQuality);
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamScheduleQuality, ProgramNo, CameraNo, comboSchRecQuality);

            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamScheduleRate, Resolution, comboSchRecRate);
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamScheduleRate, ProgramNo, CameraNo, comboSchRecRate);


            // The event quality combo is bound to SchCamEvtPreQuality and the event rate combo to
            // SchCamEvtPostRate. btnSave_Click writes them back under these same two kinds.
            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPreQuality, comboEventRecQuality);
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPreQuality, ProgramNo, CameraNo, comboEventRecQuality);

            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPostRate, Resolution, comboEventRecRate);
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPostRate, ProgramNo, CameraNo, comboEventRecRate);

            // The pre-event time (139) is loaded after the event rate (141); the numbers need not
            // run in order, but each combo must use the same number here as in btnSave_Click.
            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPreTime, comboEventPreRecTime);
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPreTime, ProgramNo, CameraNo, comboEventPreRecTime);

            AddComboBoxItems(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPostTime, comboEventPostRecTime);
            SetComboBoxDefaultIndex(PropRec, (int)RecProperties.PropRecKind.SchCamEvtPostTime, ProgramNo, CameraNo, comboEventPostRecTime);
        }

        #region コンポーネントのイベントハンドラ

        ///<summary>設定保存ボタンの処理</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            //選択されている値で各プロパティを上書きする
            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamManualQuality, ProgramNo, CameraNo, comboManRecQuality.GetInternalVal());
            // The number passed to SetValue must match the one used to fill the same combo in
            // SchProgramEditForm_Load, or a value would be written to a different setting.
            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamManualRate, ProgramNo, CameraNo, comboManRecRate.GetInternalVal());

            // Every write targets PropRec, the copied settings from the constructor, and is
            // addressed by setting kind, ProgramNo and CameraNo.
            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamScheduleQuality, ProgramNo, CameraNo, comboSchRecQuality.GetInternalVal());
            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamScheduleRate, ProgramNo, CameraNo, comboSchRecRate.GetInternalVal());

            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPreQuality, ProgramNo, CameraNo, comboEventRecQuality.GetInternalVal());
            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPostRate, ProgramNo, CameraNo, comboEventRecRate.GetInternalVal());
            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPreTime, ProgramNo, CameraNo, comboEventPreRecTime.GetInternalVal());
            PropRec.SetValue((int)RecProperties.PropRecKind.SchCamEvtPostTime, ProgramNo, CameraNo, comboEventPostRecTime.GetInternalVal());

            // Setting DialogResult closes a modal dialog, so the form closes only after all eight
            // values are written.
            DialogResult = DialogResult.OK;
        }
        ///<summary>設定キャンセルボタンの処理</summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // No values are written on cancel; the settings copy is simply dropped with the form.
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Each setting row is a Panel holding a caption Label docked left and a ComboBoxExt. The
        /// rows stack every 34 pixels (a 32-pixel panel plus a 2-pixel gap): y 13 manual quality,
        /// 47 manual rate (panel2), 81 schedule quality (panel1), 115 schedule rate, 149 event
        /// quality (panel3), 183 event rate (panelPreRecRate), 217 pre-event time, 251 post-event
        /// time.
        /// </summary>
        private System.Windows.Forms.Panel panelManRec;
        private System.Windows.Forms.Label labelManRecQuality;
        private System.Windows.Forms.Panel panelSchRec;
        private System.Windows.Forms.Label labelSchRecRate;
        private System.Windows.Forms.Panel panelPreRecRate;
        private System.Windows.Forms.Label labelEventRecRate;
        private System.Windows.Forms.Panel panelPreRecTime;
        private System.Windows.Forms.Label labelEventPreRecTime;
        private System.Windows.Forms.Panel panelPostRecTime;
        private System.Windows.Forms.Label labelEventPostRecTime;
        /// <summary>
        /// The Save and Cancel buttons sit at y 295, below the last row, which ends at 283. The
        /// designer sets no DialogResult on them, so their Click handlers set the form's
        /// DialogResult.
        /// </summary>
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Tab order follows the rows. The panels carry TabIndex 1, 2, 4, 5, 7, 8, 9 and 10, the
        /// group captions 0, 3 and 6, and the buttons 11 and 12. Inside each panel the label is 0
        /// and the combo is 1.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelManRecRate;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelSchRecQuality;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelEventRecQuality;
        /// <summary>
        /// The group captions sit at x 18, beside the rows at x 150, and span their rows.
        /// labelManRec and labelSchRec are each 66 high, which covers two rows plus the gap (13 to
        /// 79 for manual). labelEventRec is 134 high, covering the four event rows from 149 to 283.
        /// </summary>
        private System.Windows.Forms.Label labelEventRec;
        private System.Windows.Forms.Label labelManRec;
        private System.Windows.Forms.Label labelSchRec;
        /// <summary>
        /// The combos are protected while the labels and panels are private, so a subclass that
        /// overrides SchProgramEditForm_Load can still fill and read them.
        /// </summary>
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboManRecQuality;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboSchRecRate;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboEventRecRate;
        /// <summary>
        /// The pre-event and post-event time combos get drop-down heights of 200 and 210 pixels,
        /// and the manual and schedule combos get 195, each with IntegralHeight off. The event
        /// quality and event rate combos keep the default height.
        /// </summary>
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboEventPreRecTime;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboEventPostRecTime;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboManRecRate;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboSchRecQuality;
        protected Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt comboEventRecQuality;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null here. The guard
            // therefore skips and only base.Dispose does any work.
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            // This call is outside the if, so the base form releases its own resources whether or
            // not a components container exists.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.panelManRec = new System.Windows.Forms.Panel();
			this.comboManRecQuality = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelManRecQuality = new System.Windows.Forms.Label();
			this.panelSchRec = new System.Windows.Forms.Panel();
			this.comboSchRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelSchRecRate = new System.Windows.Forms.Label();
			this.panelPreRecRate = new System.Windows.Forms.Panel();
			this.comboEventRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelEventRecRate = new System.Windows.Forms.Label();
			this.panelPreRecTime = new System.Windows.Forms.Panel();
			this.comboEventPreRecTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelEventPreRecTime = new System.Windows.Forms.Label();
			this.panelPostRecTime = new System.Windows.Forms.Panel();
			this.comboEventPostRecTime = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelEventPostRecTime = new System.Windows.Forms.Label();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.comboManRecRate = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelManRecRate = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboSchRecQuality = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelSchRecQuality = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.comboEventRecQuality = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
			this.labelEventRecQuality = new System.Windows.Forms.Label();
			this.labelEventRec = new System.Windows.Forms.Label();
			this.labelManRec = new System.Windows.Forms.Label();
			this.labelSchRec = new System.Windows.Forms.Label();
			this.panelManRec.SuspendLayout();
			this.panelSchRec.SuspendLayout();
			this.panelPreRecRate.SuspendLayout();
			this.panelPreRecTime.SuspendLayout();
			this.panelPostRecTime.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelManRec
			// 
			this.panelManRec.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panelManRec.Controls.Add(this.comboManRecQuality);
			this.panelManRec.Controls.Add(this.labelManRecQuality);
			this.panelManRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelManRec.Location = new System.Drawing.Point(150, 13);
			this.panelManRec.Name = "panelManRec";
			this.panelManRec.Size = new System.Drawing.Size(460, 32);
			this.panelManRec.TabIndex = 1;
			// 
			// comboManRecQuality
			// 
			this.comboManRecQuality.DropDownHeight = 195;
			this.comboManRecQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboManRecQuality.FormattingEnabled = true;
			this.comboManRecQuality.IntegralHeight = false;
			this.comboManRecQuality.Location = new System.Drawing.Point(164, 6);
			this.comboManRecQuality.Name = "comboManRecQuality";
			this.comboManRecQuality.Size = new System.Drawing.Size(284, 21);
			this.comboManRecQuality.TabIndex = 1;
			// 
			// labelManRecQuality
			// 
			this.labelManRecQuality.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelManRecQuality.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelManRecQuality.ForeColor = System.Drawing.Color.White;
			this.labelManRecQuality.Location = new System.Drawing.Point(0, 0);
			this.labelManRecQuality.Name = "labelManRecQuality";
			this.labelManRecQuality.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelManRecQuality.Size = new System.Drawing.Size(153, 32);
			this.labelManRecQuality.TabIndex = 0;
			this.labelManRecQuality.Text = "画質";
			this.labelManRecQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelSchRec
			// 
			this.panelSchRec.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panelSchRec.Controls.Add(this.comboSchRecRate);
			this.panelSchRec.Controls.Add(this.labelSchRecRate);
			this.panelSchRec.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelSchRec.Location = new System.Drawing.Point(150, 115);
			this.panelSchRec.Name = "panelSchRec";
			this.panelSchRec.Size = new System.Drawing.Size(460, 32);
			this.panelSchRec.TabIndex = 5;
			// 
			// comboSchRecRate
			// 
			this.comboSchRecRate.DropDownHeight = 195;
			this.comboSchRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSchRecRate.FormattingEnabled = true;
			this.comboSchRecRate.IntegralHeight = false;
			this.comboSchRecRate.Location = new System.Drawing.Point(164, 6);
			this.comboSchRecRate.Name = "comboSchRecRate";
			this.comboSchRecRate.Size = new System.Drawing.Size(284, 21);
			this.comboSchRecRate.TabIndex = 1;
			// 
			// labelSchRecRate
			// 
			this.labelSchRecRate.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelSchRecRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelSchRecRate.ForeColor = System.Drawing.Color.White;
			this.labelSchRecRate.Location = new System.Drawing.Point(0, 0);
			this.labelSchRecRate.Name = "labelSchRecRate";
			this.labelSchRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelSchRecRate.Size = new System.Drawing.Size(153, 32);
			this.labelSchRecRate.TabIndex = 0;
			this.labelSchRecRate.Text = "レート";
			this.labelSchRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPreRecRate
			// 
			this.panelPreRecRate.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panelPreRecRate.Controls.Add(this.comboEventRecRate);
			this.panelPreRecRate.Controls.Add(this.labelEventRecRate);
			this.panelPreRecRate.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelPreRecRate.Location = new System.Drawing.Point(150, 183);
			this.panelPreRecRate.Name = "panelPreRecRate";
			this.panelPreRecRate.Size = new System.Drawing.Size(460, 32);
			this.panelPreRecRate.TabIndex = 8;
			// 
			// comboEventRecRate
			// 
			this.comboEventRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboEventRecRate.FormattingEnabled = true;
			this.comboEventRecRate.Location = new System.Drawing.Point(164, 6);
			this.comboEventRecRate.Name = "comboEventRecRate";
			this.comboEventRecRate.Size = new System.Drawing.Size(284, 21);
			this.comboEventRecRate.TabIndex = 1;
			// 
			// labelEventRecRate
			// 
			this.labelEventRecRate.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelEventRecRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelEventRecRate.ForeColor = System.Drawing.Color.White;
			this.labelEventRecRate.Location = new System.Drawing.Point(0, 0);
			this.labelEventRecRate.Name = "labelEventRecRate";
			this.labelEventRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelEventRecRate.Size = new System.Drawing.Size(153, 32);
			this.labelEventRecRate.TabIndex = 0;
			this.labelEventRecRate.Text = "レート";
			this.labelEventRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPreRecTime
			// 
			this.panelPreRecTime.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panelPreRecTime.Controls.Add(this.comboEventPreRecTime);
			this.panelPreRecTime.Controls.Add(this.labelEventPreRecTime);
			this.panelPreRecTime.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelPreRecTime.Location = new System.Drawing.Point(150, 217);
			this.panelPreRecTime.Name = "panelPreRecTime";
			this.panelPreRecTime.Size = new System.Drawing.Size(460, 32);
			this.panelPreRecTime.TabIndex = 9;
			// 
			// comboEventPreRecTime
			// 
			this.comboEventPreRecTime.DropDownHeight = 200;
			this.comboEventPreRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboEventPreRecTime.FormattingEnabled = true;
			this.comboEventPreRecTime.IntegralHeight = false;
			this.comboEventPreRecTime.Location = new System.Drawing.Point(164, 6);
			this.comboEventPreRecTime.Name = "comboEventPreRecTime";
			this.comboEventPreRecTime.Size = new System.Drawing.Size(284, 21);
			this.comboEventPreRecTime.TabIndex = 1;
			// 
			// labelEventPreRecTime
			// 
			this.labelEventPreRecTime.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelEventPreRecTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelEventPreRecTime.ForeColor = System.Drawing.Color.White;
			this.labelEventPreRecTime.Location = new System.Drawing.Point(0, 0);
			this.labelEventPreRecTime.Name = "labelEventPreRecTime";
			this.labelEventPreRecTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelEventPreRecTime.Size = new System.Drawing.Size(153, 32);
			this.labelEventPreRecTime.TabIndex = 0;
			this.labelEventPreRecTime.Text = "プレ録画時間";
			this.labelEventPreRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panelPostRecTime
			// 
			this.panelPostRecTime.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panelPostRecTime.Controls.Add(this.comboEventPostRecTime);
			this.panelPostRecTime.Controls.Add(this.labelEventPostRecTime);
			this.panelPostRecTime.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panelPostRecTime.Location = new System.Drawing.Point(150, 251);
			this.panelPostRecTime.Name = "panelPostRecTime";
			this.panelPostRecTime.Size = new System.Drawing.Size(460, 32);
			this.panelPostRecTime.TabIndex = 10;
			// 
			// comboEventPostRecTime
			// 
			this.comboEventPostRecTime.DropDownHeight = 210;
			this.comboEventPostRecTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboEventPostRecTime.FormattingEnabled = true;
			this.comboEventPostRecTime.IntegralHeight = false;
			this.comboEventPostRecTime.Location = new System.Drawing.Point(164, 6);
			this.comboEventPostRecTime.Name = "comboEventPostRecTime";
			this.comboEventPostRecTime.Size = new System.Drawing.Size(284, 21);
			this.comboEventPostRecTime.TabIndex = 1;
			// 
			// labelEventPostRecTime
			// 
			this.labelEventPostRecTime.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelEventPostRecTime.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelEventPostRecTime.ForeColor = System.Drawing.Color.White;
			this.labelEventPostRecTime.Location = new System.Drawing.Point(0, 0);
			this.labelEventPostRecTime.Name = "labelEventPostRecTime";
			this.labelEventPostRecTime.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelEventPostRecTime.Size = new System.Drawing.Size(153, 32);
			this.labelEventPostRecTime.TabIndex = 0;
			this.labelEventPostRecTime.Text = "ポスト録画時間";
			this.labelEventPostRecTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSave
			// 
			this.btnSave.BackColor = System.Drawing.SystemColors.Control;
			this.btnSave.Location = new System.Drawing.Point(424, 295);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(87, 25);
			this.btnSave.TabIndex = 11;
			this.btnSave.Text = "設定保存";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.Location = new System.Drawing.Point(519, 295);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(87, 25);
			this.btnCancel.TabIndex = 12;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panel2.Controls.Add(this.comboManRecRate);
			this.panel2.Controls.Add(this.labelManRecRate);
			this.panel2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel2.Location = new System.Drawing.Point(150, 47);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(460, 32);
			this.panel2.TabIndex = 2;
			// 
			// comboManRecRate
			// 
			this.comboManRecRate.DropDownHeight = 195;
			this.comboManRecRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboManRecRate.FormattingEnabled = true;
			this.comboManRecRate.IntegralHeight = false;
			this.comboManRecRate.Location = new System.Drawing.Point(164, 6);
			this.comboManRecRate.Name = "comboManRecRate";
			this.comboManRecRate.Size = new System.Drawing.Size(284, 21);
			this.comboManRecRate.TabIndex = 1;
			// 
			// labelManRecRate
			// 
			this.labelManRecRate.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelManRecRate.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelManRecRate.ForeColor = System.Drawing.Color.White;
			this.labelManRecRate.Location = new System.Drawing.Point(0, 0);
			this.labelManRecRate.Name = "labelManRecRate";
			this.labelManRecRate.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelManRecRate.Size = new System.Drawing.Size(153, 32);
			this.labelManRecRate.TabIndex = 0;
			this.labelManRecRate.Text = "レート";
			this.labelManRecRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panel1.Controls.Add(this.comboSchRecQuality);
			this.panel1.Controls.Add(this.labelSchRecQuality);
			this.panel1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel1.Location = new System.Drawing.Point(150, 81);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(460, 32);
			this.panel1.TabIndex = 4;
			// 
			// comboSchRecQuality
			// 
			this.comboSchRecQuality.DropDownHeight = 195;
			this.comboSchRecQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboSchRecQuality.FormattingEnabled = true;
			this.comboSchRecQuality.IntegralHeight = false;
			this.comboSchRecQuality.Location = new System.Drawing.Point(164, 6);
			this.comboSchRecQuality.Name = "comboSchRecQuality";
			this.comboSchRecQuality.Size = new System.Drawing.Size(284, 21);
			this.comboSchRecQuality.TabIndex = 1;
			// 
			// labelSchRecQuality
			// 
			this.labelSchRecQuality.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelSchRecQuality.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelSchRecQuality.ForeColor = System.Drawing.Color.White;
			this.labelSchRecQuality.Location = new System.Drawing.Point(0, 0);
			this.labelSchRecQuality.Name = "labelSchRecQuality";
			this.labelSchRecQuality.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelSchRecQuality.Size = new System.Drawing.Size(153, 32);
			this.labelSchRecQuality.TabIndex = 0;
			this.labelSchRecQuality.Text = "画質";
			this.labelSchRecQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel3
			// 
			this.panel3.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.SettingColor;
			this.panel3.Controls.Add(this.comboEventRecQuality);
			this.panel3.Controls.Add(this.labelEventRecQuality);
			this.panel3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.panel3.Location = new System.Drawing.Point(150, 149);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(460, 32);
			this.panel3.TabIndex = 7;
			// 
			// comboEventRecQuality
			// 
			this.comboEventRecQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboEventRecQuality.FormattingEnabled = true;
			this.comboEventRecQuality.Location = new System.Drawing.Point(164, 6);
			this.comboEventRecQuality.Name = "comboEventRecQuality";
			this.comboEventRecQuality.Size = new System.Drawing.Size(284, 21);
			this.comboEventRecQuality.TabIndex = 1;
			// 
			// labelEventRecQuality
			// 
			this.labelEventRecQuality.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelEventRecQuality.Dock = System.Windows.Forms.DockStyle.Left;
			this.labelEventRecQuality.ForeColor = System.Drawing.Color.White;
			this.labelEventRecQuality.Location = new System.Drawing.Point(0, 0);
			this.labelEventRecQuality.Name = "labelEventRecQuality";
			this.labelEventRecQuality.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelEventRecQuality.Size = new System.Drawing.Size(153, 32);
			this.labelEventRecQuality.TabIndex = 0;
			this.labelEventRecQuality.Text = "画質";
			this.labelEventRecQuality.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelEventRec
			// 
			this.labelEventRec.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelEventRec.ForeColor = System.Drawing.Color.White;
			this.labelEventRec.Location = new System.Drawing.Point(18, 149);
			this.labelEventRec.Name = "labelEventRec";
			this.labelEventRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelEventRec.Size = new System.Drawing.Size(130, 134);
			this.labelEventRec.TabIndex = 6;
			this.labelEventRec.Text = "イベント録画";
			this.labelEventRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelManRec
			// 
			this.labelManRec.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelManRec.ForeColor = System.Drawing.Color.White;
			this.labelManRec.Location = new System.Drawing.Point(18, 13);
			this.labelManRec.Name = "labelManRec";
			this.labelManRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelManRec.Size = new System.Drawing.Size(130, 66);
			this.labelManRec.TabIndex = 0;
			this.labelManRec.Text = "マニュアル録画";
			this.labelManRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSchRec
			// 
			this.labelSchRec.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.TitleColor;
			this.labelSchRec.ForeColor = System.Drawing.Color.White;
			this.labelSchRec.Location = new System.Drawing.Point(18, 81);
			this.labelSchRec.Name = "labelSchRec";
			this.labelSchRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelSchRec.Size = new System.Drawing.Size(130, 66);
			this.labelSchRec.TabIndex = 3;
			this.labelSchRec.Text = "スケジュール録画";
			this.labelSchRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SchProgramEditForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = global::Lorvolin.Bus.AdminConsole.PropEditor.MainApp.BaseColor;
			this.ClientSize = new System.Drawing.Size(625, 332);
			this.Controls.Add(this.labelSchRec);
			this.Controls.Add(this.labelManRec);
			this.Controls.Add(this.labelEventRec);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.panelPostRecTime);
			this.Controls.Add(this.panelPreRecTime);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panelPreRecRate);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelSchRec);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelManRec);
			this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "SchProgramEditForm";
			this.Load += new System.EventHandler(this.SchProgramEditForm_Load);
			this.panelManRec.ResumeLayout(false);
			this.panelSchRec.ResumeLayout(false);
			this.panelPreRecRate.ResumeLayout(false);
			this.panelPreRecTime.ResumeLayout(false);
			this.panelPostRecTime.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion
        #endregion


    }
}
