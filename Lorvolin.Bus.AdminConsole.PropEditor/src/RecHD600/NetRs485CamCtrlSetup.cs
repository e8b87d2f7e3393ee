/*
 * Edits the control target of each camera port on a working copy of the recorder properties. The
 * constructor sets the localized captions and takes a copy of MainApp.PropRec. Load reads the port
 * count and builds one row per port from a hidden template row. Save checks every row's value,
 * writes all of them into the copy, and only then lets the dialog close with OK. Callers read the
 * edited copy through PropRec.
 */
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcForms;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecHD600
{
/// <summary>
/// Rs485ｶﾒﾗ制御設定 ﾀﾞｲｱﾛｸﾞ
/// </summary>
public class NetRs485CamCtrlSetup : CommonForm
{
	//ND250から(PropEditorのコード全面改修のため一部は作り直し)

    /// <summary>
    /// 画面ID
    /// </summary>
    protected enum WordIds
    {
        /// <summary>ダミー</summary>
        Dummy = 0
       , Title                      = 2256001 //Rs485ｶﾒﾗ制御設定
       , LabelCamera                = 2233004	//カメラ
       , LabelCtrlTarget            = 2256150	//制御対象
       , ButtonSave					= 3000003	//設定保存
       , lblBtnCancel               = 110200041	
    }

    /// <summary>
    /// 制御対象とするモニター
    /// </summary>
    private enum  Monitor
    {
          No1 = 0
        , No2
        , Max
    }
    /// <summary>
    /// フォーム・コントロール設定テーブル配列
    /// </summary>
    private ComboBoxExt[] m_controls;

    #region フィールド
    /// <summary>記録再生装置ﾌﾟﾛﾊﾟﾃｨ</summary>
    RecProperties m_recorderProperty;

    /// <summary>Camera Port 数</summary>
    int m_cameraPortCount;
    #endregion

    #region コントロール
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Panel panelCamList;
    private System.Windows.Forms.Panel panelCamera;
    private LabelExt labelCameraNo;
    private System.Windows.Forms.Panel panelTitle;
    private LabelExt labelCtrlTarget;
    private LabelExt labelCamera;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Panel panelCtrlTarget;
    private ComboBoxExt comboCtrlTarget;
    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public NetRs485CamCtrlSetup()
    {
        // This must run first, because it creates the labels and buttons that receive captions
        // below.
        InitializeComponent();

        //Windowsフォーム デザイン用
        this.Text = MainApp.WordCtrl.GetWord((int)WordIds.Title);//Rs485ｶﾒﾗ制御設定
        labelCamera.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCamera);//カメラ
        labelCtrlTarget.Text = MainApp.WordCtrl.GetWord((int)WordIds.LabelCtrlTarget);//制御対象
        btnSave.Text = MainApp.WordCtrl.GetWord((int)WordIds.ButtonSave);//設定保存
        btnCancel.Text = MainApp.WordCtrl.GetWord((int)WordIds.lblBtnCancel);//キャンセル
        //panelCameraは、実際には存在しないものを、コピー元用として、画面では非表示にしておく。
        panelCamera.Visible = false;

        // 作業用の記録再生装置ﾌﾟﾛﾊﾟﾃｨを作成
        m_recorderProperty = MainApp.PropRec.Copy();
    }
	
    #endregion

    #region プロパティ
    /// <summary>
    /// 記録再生装置ﾌﾟﾛﾊﾟﾃｨを取得する
    /// </summary>
    public RecProperties PropRec
    {
        // This returns the working copy, not MainApp.PropRec, so saved edits are only visible
        // through this property.
        get { return m_recorderProperty; }
    }
    #endregion

    #region ダイアログイベント

    /// <summary>
    /// Load 時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void NetRs485CamCtrlSetup_Load(object sender, EventArgs e)
    {
        // The port count is read from the global properties, but the row values come from the
        // working copy. A lookup failure throws GeneralError and aborts the load.
        m_cameraPortCount = 0;
        int result = MainApp.PropRec.GetArrayLength(RecProperties.GTagID.CameraPort, ref m_cameraPortCount);
		if (result != (int)ErrorCode.None)
		{
			throw new AdminConsoleException((int)ErrorCode.GeneralError);
		}

        //要素の数だけ配列を作成
        m_controls = new ComboBoxExt[m_cameraPortCount];

        //制御対象、項目の選択肢数は変らないので、一回だけ、コンボボックスに項目を追加
        CommonForm.AddComboBoxItems(RecProperties.GTagID.CameraPort, comboCtrlTarget);

        //コントロールの追加を繰り返す
        int dummyValue = 0;
        for (int i =0; i < m_cameraPortCount; i++)
        {
            //部品作成
            Panel newPanelCam = new Panel();
            // Rows stack under the hidden template's position, one per port, with a 1-pixel gap: y
            // = i * (29 + 1) + 36. Port 0 sits at 36, port 2 at 96.
            newPanelCam.Location = new System.Drawing.Point(panelCamera.Location.X, i * (panelCamera.Height + 1) + panelCamera.Location.Y);
            newPanelCam.Size = panelCamera.Size;
            newPanelCam.BorderStyle = panelCamera.BorderStyle;
            LabelExt newCam = labelCameraNo.Clone();
            newCam.Text = (i + 1).ToString();
            // Each row gets its own cloned panel and combo box, so m_controls[i] maps one-to-one
            // to CameraPort index i.
            Panel newPanel = this.ClonePanel(panelCtrlTarget);
            ComboBoxExt newControl = comboCtrlTarget.Clone();
            newPanel.Controls.Add(newControl);
            // The port's current value from the working copy selects the combo entry through
            // SetInternalVal.
            PropRec.GetValue(RecProperties.GTagID.CameraPort, i, ref dummyValue);
            newControl.SetInternalVal(dummyValue);

            //組み立て
            newPanelCam.Controls.Add(newCam);
            newPanelCam.Controls.Add(newPanel);
            panelCamList.Controls.Add(newPanelCam);
            
            //配列登録
            m_controls[i] = newControl;
        }

    }
    /// <summary>
    /// 機能：プロパティを検査する
    /// </summary>
    /// <returns>
    /// bool : 検査結果(正常であれば、trueを返す / 異常であれば、falseを返す)
    /// </returns>
    private bool CheckProperties()
    {
        int result = 0;
        // The loop bound depends on m_controls, which is created in Load, so Load must have run
        // before saving.
        int count = m_controls.Length;
        try
        {

            //カメラポート数分
            for (int i = 0; i < count; i++)
            {
                //入力チェック
                result = PropRec.CheckValue(RecProperties.GTagID.CameraPort, m_controls[i].GetInternalVal());
                if (result != (int)ErrorCode.None)
                {
                    // Passing the combo box with the exception lets the catch report the error
                    // against that row. Checking stops at the first failing port.
                    throw new AdminConsoleException((int)ErrorCode.GeneralError, m_controls[i]);
                }
            }

        }
        catch (AdminConsoleException errorException)
        {
            // 入力エラー
            CommonControl.Error(this, errorException.ErrorControl, errorException.ErrorCode);
            // False makes btnSave_Click return while DialogResult is still None, so the dialog
            // stays open.
            return false;
        }

        return true;
    }

    /// <summary>
    /// プロパティを保存する
    /// </summary>
    private void SaveProperties()
    {
        //本数分ループ
        int count = m_controls.Length;
        // The working copy is written only after every port has passed CheckProperties, so it is
        // never partly updated by a rejected save.
        for (int i = 0; i < count; i++)
        {
            //値をセット
            PropRec.SetValue(RecProperties.GTagID.CameraPort, i, m_controls[i].GetInternalVal());
        }
    }

    /// <summary>
    /// 機能：ボタンクリック時
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSave_Click(object sender, EventArgs e)
    {
        base.DialogResult = DialogResult.None;

        //プロパティを入力チェック
        if (!CheckProperties())
        {
            return;
        }
        //プロパティを保存
        this.SaveProperties();

        base.DialogResult = DialogResult.OK;
    }
    #endregion

    #region dispose

    /// <summary>使用されているリソースに後処理を実行します。</summary>
    protected override void Dispose(bool disposing)
    {
        // components is released only on explicit disposal and only when it was assigned.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion

    #region コード
    /// <summary>
    /// Layout: panelTitle is the header row, and panelCamera at (2,36), 395x29, is the row template
    /// that Load clones for each port.
    /// </summary>
    private void InitializeComponent()
    {
        this.panelCamList = new System.Windows.Forms.Panel();
        this.panelCamera = new System.Windows.Forms.Panel();
        this.panelCtrlTarget = new System.Windows.Forms.Panel();
        this.comboCtrlTarget = new Lorvolin.Bus.AdminConsole.AcForms.ComboBoxExt();
        this.labelCameraNo = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
        this.panelTitle = new System.Windows.Forms.Panel();
        this.labelCtrlTarget = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
        this.labelCamera = new Lorvolin.Bus.AdminConsole.AcForms.LabelExt();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnSave = new System.Windows.Forms.Button();
        this.panelCamList.SuspendLayout();
        this.panelCamera.SuspendLayout();
        this.panelCtrlTarget.SuspendLayout();
        this.panelTitle.SuspendLayout();
        this.SuspendLayout();
        // 
        // panelCamList
        // 
        this.panelCamList.BackColor = MainApp.SettingColor;
        this.panelCamList.Controls.Add(this.panelCamera);
        this.panelCamList.Controls.Add(this.panelTitle);
        this.panelCamList.Location = new System.Drawing.Point(18, 20);
        this.panelCamList.Name = "panelCamList";
        this.panelCamList.Size = new System.Drawing.Size(399, 517);
        this.panelCamList.TabIndex = 0;
        // 
        // panelCamera
        // 
        this.panelCamera.BackColor = MainApp.SettingColor;
        this.panelCamera.Controls.Add(this.panelCtrlTarget);
        this.panelCamera.Controls.Add(this.labelCameraNo);
        this.panelCamera.Location = new System.Drawing.Point(2, 36);
        this.panelCamera.Name = "panelCamera";
        this.panelCamera.Size = new System.Drawing.Size(395, 29);
        this.panelCamera.TabIndex = 1;
        // 
        // panelCtrlTarget
        // 
        this.panelCtrlTarget.BackColor = MainApp.SettingColor;
        this.panelCtrlTarget.Controls.Add(this.comboCtrlTarget);
        this.panelCtrlTarget.Location = new System.Drawing.Point(133, 1);
        this.panelCtrlTarget.Name = "panelCtrlTarget";
        this.panelCtrlTarget.Size = new System.Drawing.Size(263, 29);
        this.panelCtrlTarget.TabIndex = 1;
        // 
        // comboCtrlTarget
        // 
        this.comboCtrlTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.comboCtrlTarget.FormattingEnabled = true;
        this.comboCtrlTarget.Location = new System.Drawing.Point(53, 4);
        this.comboCtrlTarget.Name = "comboCtrlTarget";
        this.comboCtrlTarget.Size = new System.Drawing.Size(159, 21);
        this.comboCtrlTarget.TabIndex = 0;
        // 
        // labelCameraNo
        // 
        this.labelCameraNo.BackColor = MainApp.TitleColor;
        this.labelCameraNo.Dock = System.Windows.Forms.DockStyle.Left;
        this.labelCameraNo.ForeColor = System.Drawing.Color.White;
        this.labelCameraNo.Location = new System.Drawing.Point(0, 0);
        this.labelCameraNo.Name = "labelCameraNo";
        this.labelCameraNo.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
        this.labelCameraNo.Size = new System.Drawing.Size(131, 29);
        this.labelCameraNo.TabIndex = 0;
        this.labelCameraNo.Text = "1";
        this.labelCameraNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // panelTitle
        // 
        this.panelTitle.BackColor = MainApp.SettingColor;
        this.panelTitle.Controls.Add(this.labelCtrlTarget);
        this.panelTitle.Controls.Add(this.labelCamera);
        this.panelTitle.Location = new System.Drawing.Point(2, 1);
        this.panelTitle.Name = "panelTitle";
        this.panelTitle.Size = new System.Drawing.Size(396, 34);
        this.panelTitle.TabIndex = 0;
        // 
        // labelCtrlTarget
        // 
        this.labelCtrlTarget.BackColor = MainApp.TitleColor;
        this.labelCtrlTarget.ForeColor = System.Drawing.Color.White;
        this.labelCtrlTarget.Location = new System.Drawing.Point(133, 0);
        this.labelCtrlTarget.Margin = new System.Windows.Forms.Padding(0);
        this.labelCtrlTarget.Name = "labelCtrlTarget";
        this.labelCtrlTarget.Size = new System.Drawing.Size(262, 34);
        this.labelCtrlTarget.TabIndex = 1;
        this.labelCtrlTarget.Text = "制御対象";
        this.labelCtrlTarget.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // labelCamera
        // 
        this.labelCamera.AutoEllipsis = true;
        this.labelCamera.BackColor = MainApp.TitleColor;
        this.labelCamera.Dock = System.Windows.Forms.DockStyle.Left;
        this.labelCamera.ForeColor = System.Drawing.Color.White;
        this.labelCamera.Location = new System.Drawing.Point(0, 0);
        this.labelCamera.Name = "labelCamera";
        this.labelCamera.Size = new System.Drawing.Size(131, 34);
        this.labelCamera.TabIndex = 0;
        this.labelCamera.Text = "カメラ";
        this.labelCamera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // btnCancel
        // 
        this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(330, 551);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(87, 25);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "キャンセル";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // btnSave
        // 
        this.btnSave.BackColor = System.Drawing.SystemColors.Control;
        this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.btnSave.Location = new System.Drawing.Point(235, 551);
        this.btnSave.Name = "btnSave";
        this.btnSave.Size = new System.Drawing.Size(87, 25);
        this.btnSave.TabIndex = 1;
        this.btnSave.Text = "設定保存";
        this.btnSave.UseVisualStyleBackColor = true;
        this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
        // 
        // NetRs485CamCtrlSetup
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.AutoScroll = true;
        this.BackColor = MainApp.BaseColor;
        this.ClientSize = new System.Drawing.Size(432, 592);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnSave);
        this.Controls.Add(this.panelCamList);
        this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Name = "NetRs485CamCtrlSetup";
        this.Load += new System.EventHandler(this.NetRs485CamCtrlSetup_Load);
        this.panelCamList.ResumeLayout(false);
        this.panelCamera.ResumeLayout(false);
        this.panelCtrlTarget.ResumeLayout(false);
        this.panelTitle.ResumeLayout(false);
        this.ResumeLayout(false);

    }
    #endregion
}
}
