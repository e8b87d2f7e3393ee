using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.PropEditor;
namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    public partial class PageRecUsrLevel : CommonPageSetup
    {
        // 各機能画面の一時保存用配列
        protected Int32[] m_IDIndex;
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLevelList = new System.Windows.Forms.Panel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.labelLv1 = new System.Windows.Forms.Label();
            this.labelLv2 = new System.Windows.Forms.Label();
            this.labelLv3 = new System.Windows.Forms.Label();
            this.labelLv4 = new System.Windows.Forms.Label();
            this.panelSettingLv1 = new System.Windows.Forms.Panel();
            this.chkboxSettingLv1 = new System.Windows.Forms.CheckBox();
            this.labelSetting = new System.Windows.Forms.Label();
            this.panelEasyLv1 = new System.Windows.Forms.Panel();
            this.chkboxEasyLv1 = new System.Windows.Forms.CheckBox();
            this.panelCamSettingLv1 = new System.Windows.Forms.Panel();
            this.chkboxCamSettingLv1 = new System.Windows.Forms.CheckBox();
            this.panelSvrSettingLv1 = new System.Windows.Forms.Panel();
            this.chkboxSvrSettingLv1 = new System.Windows.Forms.CheckBox();
            this.panelNetWkSettingLv1 = new System.Windows.Forms.Panel();
            this.chkboxNetWkSettingLv1 = new System.Windows.Forms.CheckBox();
            this.panelUsrSettingLv1 = new System.Windows.Forms.Panel();
            this.chkboxUsrSettingLv1 = new System.Windows.Forms.CheckBox();
            this.panelMntSettingLv1 = new System.Windows.Forms.Panel();
            this.chkboxMntSettingLv1 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlLv1 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlLv1 = new System.Windows.Forms.CheckBox();
            this.panelAlarmLogLv1 = new System.Windows.Forms.Panel();
            this.chkboxAlarmLogLv1 = new System.Windows.Forms.CheckBox();
            this.panelAccessLogLv1 = new System.Windows.Forms.Panel();
            this.chkboxAccessLogLv1 = new System.Windows.Forms.CheckBox();
            this.panelEveLogLv1 = new System.Windows.Forms.Panel();
            this.chkboxEveLogLv1 = new System.Windows.Forms.CheckBox();
            this.panelNetWkLogLv1 = new System.Windows.Forms.Panel();
            this.chkboxNetWkLogLv1 = new System.Windows.Forms.CheckBox();
            this.panelAlarmResetLv1 = new System.Windows.Forms.Panel();
            this.chkboxAlarmResetLv1 = new System.Windows.Forms.CheckBox();
            this.panelErrResetLv1 = new System.Windows.Forms.Panel();
            this.chkboxErrResetLv1 = new System.Windows.Forms.CheckBox();
            this.panelAlarmSuspendLv1 = new System.Windows.Forms.Panel();
            this.chkboxAlarmSuspendLv1 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlCpyLv1 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlCpyLv1 = new System.Windows.Forms.CheckBox();
            this.panelManualRecLv1 = new System.Windows.Forms.Panel();
            this.chkboxManualRecLv1 = new System.Windows.Forms.CheckBox();
            this.panelPlaybkOpeLv1 = new System.Windows.Forms.Panel();
            this.chkboxPlaybkOpeLv1 = new System.Windows.Forms.CheckBox();
            this.labelEasy = new System.Windows.Forms.Label();
            this.labelCamSetting = new System.Windows.Forms.Label();
            this.labelSvrSetting = new System.Windows.Forms.Label();
            this.labelNetWkSetting = new System.Windows.Forms.Label();
            this.labelUsrSetting = new System.Windows.Forms.Label();
            this.labelMntSetting = new System.Windows.Forms.Label();
            this.labelCamCtrl = new System.Windows.Forms.Label();
            this.labelAlarmLog = new System.Windows.Forms.Label();
            this.labelAccessLog = new System.Windows.Forms.Label();
            this.labelEveLog = new System.Windows.Forms.Label();
            this.labelNetWkLog = new System.Windows.Forms.Label();
            this.labelAlarmReset = new System.Windows.Forms.Label();
            this.labelErrReset = new System.Windows.Forms.Label();
            this.labelAlarmSuspend = new System.Windows.Forms.Label();
            this.labelCamCtrlCpy = new System.Windows.Forms.Label();
            this.labelManualRec = new System.Windows.Forms.Label();
            this.labelPlaybkOpe = new System.Windows.Forms.Label();
            this.panelSettingLv2 = new System.Windows.Forms.Panel();
            this.chkboxSettingLv2 = new System.Windows.Forms.CheckBox();
            this.panelEasyLv2 = new System.Windows.Forms.Panel();
            this.chkboxEasyLv2 = new System.Windows.Forms.CheckBox();
            this.panelCamSettingLv2 = new System.Windows.Forms.Panel();
            this.chkboxCamSettingLv2 = new System.Windows.Forms.CheckBox();
            this.panelSvrSettingLv2 = new System.Windows.Forms.Panel();
            this.chkboxSvrSettingLv2 = new System.Windows.Forms.CheckBox();
            this.panelNetWkSettingLv2 = new System.Windows.Forms.Panel();
            this.chkboxNetWkSettingLv2 = new System.Windows.Forms.CheckBox();
            this.panelUsrSettingLv2 = new System.Windows.Forms.Panel();
            this.chkboxUsrSettingLv2 = new System.Windows.Forms.CheckBox();
            this.panelMntSettingLv2 = new System.Windows.Forms.Panel();
            this.chkboxMntSettingLv2 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlLv2 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlLv2 = new System.Windows.Forms.CheckBox();
            this.panelAlarmLogLv2 = new System.Windows.Forms.Panel();
            this.chkboxAlarmLogLv2 = new System.Windows.Forms.CheckBox();
            this.panelAccessLogLv2 = new System.Windows.Forms.Panel();
            this.chkboxAccessLogLv2 = new System.Windows.Forms.CheckBox();
            this.panelEveLogLv2 = new System.Windows.Forms.Panel();
            this.chkboxEveLogLv2 = new System.Windows.Forms.CheckBox();
            this.panelNetWkLogLv2 = new System.Windows.Forms.Panel();
            this.chkboxNetWkLogLv2 = new System.Windows.Forms.CheckBox();
            this.panelAlarmResetLv2 = new System.Windows.Forms.Panel();
            this.chkboxAlarmResetLv2 = new System.Windows.Forms.CheckBox();
            this.panelErrResetLv2 = new System.Windows.Forms.Panel();
            this.chkboxErrResetLv2 = new System.Windows.Forms.CheckBox();
            this.panelAlarmSuspendLv2 = new System.Windows.Forms.Panel();
            this.chkboxAlarmSuspendLv2 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlCpyLv2 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlCpyLv2 = new System.Windows.Forms.CheckBox();
            this.panelManualRecLv2 = new System.Windows.Forms.Panel();
            this.chkboxManualRecLv2 = new System.Windows.Forms.CheckBox();
            this.panelPlaybkOpeLv2 = new System.Windows.Forms.Panel();
            this.chkboxPlaybkOpeLv2 = new System.Windows.Forms.CheckBox();
            this.panelSettingLv3 = new System.Windows.Forms.Panel();
            this.chkboxSettingLv3 = new System.Windows.Forms.CheckBox();
            this.panelEasyLv3 = new System.Windows.Forms.Panel();
            this.chkboxEasyLv3 = new System.Windows.Forms.CheckBox();
            this.panelCamSettingLv3 = new System.Windows.Forms.Panel();
            this.chkboxCamSettingLv3 = new System.Windows.Forms.CheckBox();
            this.panelSvrSettingLv3 = new System.Windows.Forms.Panel();
            this.chkboxSvrSettingLv3 = new System.Windows.Forms.CheckBox();
            this.panelNetWkSettingLv3 = new System.Windows.Forms.Panel();
            this.chkboxNetWkSettingLv3 = new System.Windows.Forms.CheckBox();
            this.panelUsrSettingLv3 = new System.Windows.Forms.Panel();
            this.chkboxUsrSettingLv3 = new System.Windows.Forms.CheckBox();
            this.panelMntSettingLv3 = new System.Windows.Forms.Panel();
            this.chkboxMntSettingLv3 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlLv3 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlLv3 = new System.Windows.Forms.CheckBox();
            this.panelAlarmLogLv3 = new System.Windows.Forms.Panel();
            this.chkboxAlarmLogLv3 = new System.Windows.Forms.CheckBox();
            this.panelAccessLogLv3 = new System.Windows.Forms.Panel();
            this.chkboxAccessLogLv3 = new System.Windows.Forms.CheckBox();
            this.panelEveLogLv3 = new System.Windows.Forms.Panel();
            this.chkboxEveLogLv3 = new System.Windows.Forms.CheckBox();
            this.panelNetWkLogLv3 = new System.Windows.Forms.Panel();
            this.chkboxNetWkLogLv3 = new System.Windows.Forms.CheckBox();
            this.panelAlarmResetLv3 = new System.Windows.Forms.Panel();
            this.chkboxAlarmResetLv3 = new System.Windows.Forms.CheckBox();
            this.panelErrResetLv3 = new System.Windows.Forms.Panel();
            this.chkboxErrResetLv3 = new System.Windows.Forms.CheckBox();
            this.panelAlarmSuspendLv3 = new System.Windows.Forms.Panel();
            this.chkboxAlarmSuspendLv3 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlCpyLv3 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlCpyLv3 = new System.Windows.Forms.CheckBox();
            this.panelManualRecLv3 = new System.Windows.Forms.Panel();
            this.chkboxManualRecLv3 = new System.Windows.Forms.CheckBox();
            this.panelPlaybkOpeLv3 = new System.Windows.Forms.Panel();
            this.chkboxPlaybkOpeLv3 = new System.Windows.Forms.CheckBox();
            this.panelSettingLv4 = new System.Windows.Forms.Panel();
            this.chkboxSettingLv4 = new System.Windows.Forms.CheckBox();
            this.panelEasyLv4 = new System.Windows.Forms.Panel();
            this.chkboxEasyLv4 = new System.Windows.Forms.CheckBox();
            this.panelCamSettingLv4 = new System.Windows.Forms.Panel();
            this.chkboxCamSettingLv4 = new System.Windows.Forms.CheckBox();
            this.panelSvrSettingLv4 = new System.Windows.Forms.Panel();
            this.chkboxSvrSettingLv4 = new System.Windows.Forms.CheckBox();
            this.panelNetWkSettingLv4 = new System.Windows.Forms.Panel();
            this.chkboxNetWkSettingLv4 = new System.Windows.Forms.CheckBox();
            this.panelUsrSettingLv4 = new System.Windows.Forms.Panel();
            this.chkboxUsrSettingLv4 = new System.Windows.Forms.CheckBox();
            this.panelMntSettingLv4 = new System.Windows.Forms.Panel();
            this.chkboxMntSettingLv4 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlLv4 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlLv4 = new System.Windows.Forms.CheckBox();
            this.panelAlarmLogLv4 = new System.Windows.Forms.Panel();
            this.chkboxAlarmLogLv4 = new System.Windows.Forms.CheckBox();
            this.panelAccessLogLv4 = new System.Windows.Forms.Panel();
            this.chkboxAccessLogLv4 = new System.Windows.Forms.CheckBox();
            this.panelEveLogLv4 = new System.Windows.Forms.Panel();
            this.chkboxEveLogLv4 = new System.Windows.Forms.CheckBox();
            this.panelNetWkLogLv4 = new System.Windows.Forms.Panel();
            this.chkboxNetWkLogLv4 = new System.Windows.Forms.CheckBox();
            this.panelAlarmResetLv4 = new System.Windows.Forms.Panel();
            this.chkboxAlarmResetLv4 = new System.Windows.Forms.CheckBox();
            this.panelErrResetLv4 = new System.Windows.Forms.Panel();
            this.chkboxErrResetLv4 = new System.Windows.Forms.CheckBox();
            this.panelAlarmSuspendLv4 = new System.Windows.Forms.Panel();
            this.chkboxAlarmSuspendLv4 = new System.Windows.Forms.CheckBox();
            this.panelCamCtrlCpyLv4 = new System.Windows.Forms.Panel();
            this.chkboxCamCtrlCpyLv4 = new System.Windows.Forms.CheckBox();
            this.panelManualRecLv4 = new System.Windows.Forms.Panel();
            this.chkboxManualRecLv4 = new System.Windows.Forms.CheckBox();
            this.panelPlaybkOpeLv4 = new System.Windows.Forms.Panel();
            this.chkboxPlaybkOpeLv4 = new System.Windows.Forms.CheckBox();
            this.panelUsrLevelList = new System.Windows.Forms.Panel();
            this.panelLevelList.SuspendLayout();
            this.panelSettingLv1.SuspendLayout();
            this.panelEasyLv1.SuspendLayout();
            this.panelCamSettingLv1.SuspendLayout();
            this.panelSvrSettingLv1.SuspendLayout();
            this.panelNetWkSettingLv1.SuspendLayout();
            this.panelUsrSettingLv1.SuspendLayout();
            this.panelMntSettingLv1.SuspendLayout();
            this.panelCamCtrlLv1.SuspendLayout();
            this.panelAlarmLogLv1.SuspendLayout();
            this.panelAccessLogLv1.SuspendLayout();
            this.panelEveLogLv1.SuspendLayout();
            this.panelNetWkLogLv1.SuspendLayout();
            this.panelAlarmResetLv1.SuspendLayout();
            this.panelErrResetLv1.SuspendLayout();
            this.panelAlarmSuspendLv1.SuspendLayout();
            this.panelCamCtrlCpyLv1.SuspendLayout();
            this.panelManualRecLv1.SuspendLayout();
            this.panelPlaybkOpeLv1.SuspendLayout();
            this.panelSettingLv2.SuspendLayout();
            this.panelEasyLv2.SuspendLayout();
            this.panelCamSettingLv2.SuspendLayout();
            this.panelSvrSettingLv2.SuspendLayout();
            this.panelNetWkSettingLv2.SuspendLayout();
            this.panelUsrSettingLv2.SuspendLayout();
            this.panelMntSettingLv2.SuspendLayout();
            this.panelCamCtrlLv2.SuspendLayout();
            this.panelAlarmLogLv2.SuspendLayout();
            this.panelAccessLogLv2.SuspendLayout();
            this.panelEveLogLv2.SuspendLayout();
            this.panelNetWkLogLv2.SuspendLayout();
            this.panelAlarmResetLv2.SuspendLayout();
            this.panelErrResetLv2.SuspendLayout();
            this.panelAlarmSuspendLv2.SuspendLayout();
            this.panelCamCtrlCpyLv2.SuspendLayout();
            this.panelManualRecLv2.SuspendLayout();
            this.panelPlaybkOpeLv2.SuspendLayout();
            this.panelSettingLv3.SuspendLayout();
            this.panelEasyLv3.SuspendLayout();
            this.panelCamSettingLv3.SuspendLayout();
            this.panelSvrSettingLv3.SuspendLayout();
            this.panelNetWkSettingLv3.SuspendLayout();
            this.panelUsrSettingLv3.SuspendLayout();
            this.panelMntSettingLv3.SuspendLayout();
            this.panelCamCtrlLv3.SuspendLayout();
            this.panelAlarmLogLv3.SuspendLayout();
            this.panelAccessLogLv3.SuspendLayout();
            this.panelEveLogLv3.SuspendLayout();
            this.panelNetWkLogLv3.SuspendLayout();
            this.panelAlarmResetLv3.SuspendLayout();
            this.panelErrResetLv3.SuspendLayout();
            this.panelAlarmSuspendLv3.SuspendLayout();
            this.panelCamCtrlCpyLv3.SuspendLayout();
            this.panelManualRecLv3.SuspendLayout();
            this.panelPlaybkOpeLv3.SuspendLayout();
            this.panelSettingLv4.SuspendLayout();
            this.panelEasyLv4.SuspendLayout();
            this.panelCamSettingLv4.SuspendLayout();
            this.panelSvrSettingLv4.SuspendLayout();
            this.panelNetWkSettingLv4.SuspendLayout();
            this.panelUsrSettingLv4.SuspendLayout();
            this.panelMntSettingLv4.SuspendLayout();
            this.panelCamCtrlLv4.SuspendLayout();
            this.panelAlarmLogLv4.SuspendLayout();
            this.panelAccessLogLv4.SuspendLayout();
            this.panelEveLogLv4.SuspendLayout();
            this.panelNetWkLogLv4.SuspendLayout();
            this.panelAlarmResetLv4.SuspendLayout();
            this.panelErrResetLv4.SuspendLayout();
            this.panelAlarmSuspendLv4.SuspendLayout();
            this.panelCamCtrlCpyLv4.SuspendLayout();
            this.panelManualRecLv4.SuspendLayout();
            this.panelPlaybkOpeLv4.SuspendLayout();
            this.panelUsrLevelList.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLevelList
            // 
            this.panelLevelList.BackColor = MainApp.BaseColor;
            this.panelLevelList.Controls.Add(this.labelTitle);
            this.panelLevelList.Controls.Add(this.labelLv1);
            this.panelLevelList.Controls.Add(this.labelLv2);
            this.panelLevelList.Controls.Add(this.labelLv3);
            this.panelLevelList.Controls.Add(this.labelLv4);
            this.panelLevelList.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelLevelList.Location = new System.Drawing.Point(3, 3);
            this.panelLevelList.Name = "panelLevelList";
            this.panelLevelList.Size = new System.Drawing.Size(620, 32);
            this.panelLevelList.TabIndex = 4;
            // 
            // labelTitle
            // 
            this.labelTitle.BackColor = MainApp.TitleColor;
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelTitle.Size = new System.Drawing.Size(280, 32);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLv1
            // 
            this.labelLv1.BackColor = MainApp.TitleColor;
            this.labelLv1.ForeColor = System.Drawing.Color.White;
            this.labelLv1.Location = new System.Drawing.Point(282, 0);
            this.labelLv1.Name = "labelLv1";
            this.labelLv1.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLv1.Size = new System.Drawing.Size(83, 32);
            this.labelLv1.TabIndex = 0;
            this.labelLv1.Text = "LV1";
            this.labelLv1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLv2
            // 
            this.labelLv2.BackColor = MainApp.TitleColor;
            this.labelLv2.ForeColor = System.Drawing.Color.White;
            this.labelLv2.Location = new System.Drawing.Point(367, 0);
            this.labelLv2.Name = "labelLv2";
            this.labelLv2.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLv2.Size = new System.Drawing.Size(83, 32);
            this.labelLv2.TabIndex = 0;
            this.labelLv2.Text = "LV2";
            this.labelLv2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLv3
            // 
            this.labelLv3.BackColor = MainApp.TitleColor;
            this.labelLv3.ForeColor = System.Drawing.Color.White;
            this.labelLv3.Location = new System.Drawing.Point(452, 0);
            this.labelLv3.Name = "labelLv3";
            this.labelLv3.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLv3.Size = new System.Drawing.Size(83, 32);
            this.labelLv3.TabIndex = 0;
            this.labelLv3.Text = "LV3";
            this.labelLv3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelLv4
            // 
            this.labelLv4.BackColor = MainApp.TitleColor;
            this.labelLv4.ForeColor = System.Drawing.Color.White;
            this.labelLv4.Location = new System.Drawing.Point(537, 0);
            this.labelLv4.Name = "labelLv4";
            this.labelLv4.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelLv4.Size = new System.Drawing.Size(83, 32);
            this.labelLv4.TabIndex = 0;
            this.labelLv4.Text = "LV4";
            this.labelLv4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // panelSettingLv1
            // 
            this.panelSettingLv1.BackColor = MainApp.SettingColor;
            this.panelSettingLv1.Controls.Add(this.chkboxSettingLv1);
            this.panelSettingLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSettingLv1.Location = new System.Drawing.Point(285, 37);
            this.panelSettingLv1.Name = "panelSettingLv1";
            this.panelSettingLv1.Size = new System.Drawing.Size(83, 32);
            this.panelSettingLv1.TabIndex = 1;
            // 
            // chkboxSettingLv1
            // 
            this.chkboxSettingLv1.AutoSize = true;
            this.chkboxSettingLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxSettingLv1.Name = "chkboxSettingLv1";
            this.chkboxSettingLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxSettingLv1.TabIndex = 0;
            this.chkboxSettingLv1.UseVisualStyleBackColor = true;
            // 
            // labelSetting
            // 
            this.labelSetting.BackColor = MainApp.TitleColor;
            this.labelSetting.ForeColor = System.Drawing.Color.White;
            this.labelSetting.Location = new System.Drawing.Point(3, 37);
            this.labelSetting.Name = "labelSetting";
            this.labelSetting.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelSetting.Size = new System.Drawing.Size(280, 32);
            this.labelSetting.TabIndex = 0;
            this.labelSetting.Text = "設定";
            this.labelSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelEasyLv1
            // 
            this.panelEasyLv1.BackColor = MainApp.SettingColor;
            this.panelEasyLv1.Controls.Add(this.chkboxEasyLv1);
            this.panelEasyLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEasyLv1.Location = new System.Drawing.Point(285, 71);
            this.panelEasyLv1.Name = "panelEasyLv1";
            this.panelEasyLv1.Size = new System.Drawing.Size(83, 32);
            this.panelEasyLv1.TabIndex = 5;
            // 
            // chkboxEasyLv1
            // 
            this.chkboxEasyLv1.AutoSize = true;
            this.chkboxEasyLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxEasyLv1.Name = "chkboxEasyLv1";
            this.chkboxEasyLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxEasyLv1.TabIndex = 0;
            this.chkboxEasyLv1.UseVisualStyleBackColor = true;

            // 
            // panelCamSettingLv1
            // 
            this.panelCamSettingLv1.BackColor = MainApp.SettingColor;
            this.panelCamSettingLv1.Controls.Add(this.chkboxCamSettingLv1);
            this.panelCamSettingLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamSettingLv1.Location = new System.Drawing.Point(285, 105);
            this.panelCamSettingLv1.Name = "panelCamSettingLv1";
            this.panelCamSettingLv1.Size = new System.Drawing.Size(83, 32);
            this.panelCamSettingLv1.TabIndex = 9;
            // 
            // chkboxCamSettingLv1
            // 
            this.chkboxCamSettingLv1.AutoSize = true;
            this.chkboxCamSettingLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamSettingLv1.Name = "chkboxCamSettingLv1";
            this.chkboxCamSettingLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamSettingLv1.TabIndex = 0;
            this.chkboxCamSettingLv1.UseVisualStyleBackColor = true;
            // 
            // panelSvrSettingLv1
            // 
            this.panelSvrSettingLv1.BackColor = MainApp.SettingColor;
            this.panelSvrSettingLv1.Controls.Add(this.chkboxSvrSettingLv1);
            this.panelSvrSettingLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSvrSettingLv1.Location = new System.Drawing.Point(285, 139);
            this.panelSvrSettingLv1.Name = "panelSvrSettingLv1";
            this.panelSvrSettingLv1.Size = new System.Drawing.Size(83, 32);
            this.panelSvrSettingLv1.TabIndex = 13;
            // 
            // chkboxSvrSettingLv1
            // 
            this.chkboxSvrSettingLv1.AutoSize = true;
            this.chkboxSvrSettingLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxSvrSettingLv1.Name = "chkboxSvrSettingLv1";
            this.chkboxSvrSettingLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxSvrSettingLv1.TabIndex = 0;
            this.chkboxSvrSettingLv1.UseVisualStyleBackColor = true;
            // 
            // panelNetWkSettingLv1
            // 
            this.panelNetWkSettingLv1.BackColor = MainApp.SettingColor;
            this.panelNetWkSettingLv1.Controls.Add(this.chkboxNetWkSettingLv1);
            this.panelNetWkSettingLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkSettingLv1.Location = new System.Drawing.Point(285, 173);
            this.panelNetWkSettingLv1.Name = "panelNetWkSettingLv1";
            this.panelNetWkSettingLv1.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkSettingLv1.TabIndex = 17;
            // 
            // chkboxNetWkSettingLv1
            // 
            this.chkboxNetWkSettingLv1.AutoSize = true;
            this.chkboxNetWkSettingLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkSettingLv1.Name = "chkboxNetWkSettingLv1";
            this.chkboxNetWkSettingLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkSettingLv1.TabIndex = 0;
            this.chkboxNetWkSettingLv1.UseVisualStyleBackColor = true;
            // 
            // panelUsrSettingLv1
            // 
            this.panelUsrSettingLv1.BackColor = MainApp.SettingColor;
            this.panelUsrSettingLv1.Controls.Add(this.chkboxUsrSettingLv1);
            this.panelUsrSettingLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelUsrSettingLv1.Location = new System.Drawing.Point(285, 207);
            this.panelUsrSettingLv1.Name = "panelUsrSettingLv1";
            this.panelUsrSettingLv1.Size = new System.Drawing.Size(83, 32);
            this.panelUsrSettingLv1.TabIndex = 21;
            // 
            // chkboxUsrSettingLv1
            // 
            this.chkboxUsrSettingLv1.AutoSize = true;
            this.chkboxUsrSettingLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxUsrSettingLv1.Name = "chkboxUsrSettingLv1";
            this.chkboxUsrSettingLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxUsrSettingLv1.TabIndex = 0;
            this.chkboxUsrSettingLv1.UseVisualStyleBackColor = true;
            // 
            // panelMntSettingLv1
            // 
            this.panelMntSettingLv1.BackColor = MainApp.SettingColor;
            this.panelMntSettingLv1.Controls.Add(this.chkboxMntSettingLv1);
            this.panelMntSettingLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelMntSettingLv1.Location = new System.Drawing.Point(285, 241);
            this.panelMntSettingLv1.Name = "panelMntSettingLv1";
            this.panelMntSettingLv1.Size = new System.Drawing.Size(83, 32);
            this.panelMntSettingLv1.TabIndex = 25;
            // 
            // chkboxMntSettingLv1
            // 
            this.chkboxMntSettingLv1.AutoSize = true;
            this.chkboxMntSettingLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxMntSettingLv1.Name = "chkboxMntSettingLv1";
            this.chkboxMntSettingLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxMntSettingLv1.TabIndex = 0;
            this.chkboxMntSettingLv1.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlLv1
            // 
            this.panelCamCtrlLv1.BackColor = MainApp.SettingColor;
            this.panelCamCtrlLv1.Controls.Add(this.chkboxCamCtrlLv1);
            this.panelCamCtrlLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlLv1.Location = new System.Drawing.Point(285, 275);
            this.panelCamCtrlLv1.Name = "panelCamCtrlLv1";
            this.panelCamCtrlLv1.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlLv1.TabIndex = 29;
            // 
            // chkboxCamCtrlLv1
            // 
            this.chkboxCamCtrlLv1.AutoSize = true;
            this.chkboxCamCtrlLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlLv1.Name = "chkboxCamCtrlLv1";
            this.chkboxCamCtrlLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlLv1.TabIndex = 0;
            this.chkboxCamCtrlLv1.UseVisualStyleBackColor = true;
            // 
            // panelAlarmLogLv1
            // 
            this.panelAlarmLogLv1.BackColor = MainApp.SettingColor;
            this.panelAlarmLogLv1.Controls.Add(this.chkboxAlarmLogLv1);
            this.panelAlarmLogLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmLogLv1.Location = new System.Drawing.Point(285, 309);
            this.panelAlarmLogLv1.Name = "panelAlarmLogLv1";
            this.panelAlarmLogLv1.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmLogLv1.TabIndex = 33;
            // 
            // chkboxAlarmLogLv1
            // 
            this.chkboxAlarmLogLv1.AutoSize = true;
            this.chkboxAlarmLogLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmLogLv1.Name = "chkboxAlarmLogLv1";
            this.chkboxAlarmLogLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmLogLv1.TabIndex = 0;
            this.chkboxAlarmLogLv1.UseVisualStyleBackColor = true;
            // 
            // panelAccessLogLv1
            // 
            this.panelAccessLogLv1.BackColor = MainApp.SettingColor;
            this.panelAccessLogLv1.Controls.Add(this.chkboxAccessLogLv1);
            this.panelAccessLogLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAccessLogLv1.Location = new System.Drawing.Point(285, 343);
            this.panelAccessLogLv1.Name = "panelAccessLogLv1";
            this.panelAccessLogLv1.Size = new System.Drawing.Size(83, 32);
            this.panelAccessLogLv1.TabIndex = 37;
            // 
            // chkboxAccessLogLv1
            // 
            this.chkboxAccessLogLv1.AutoSize = true;
            this.chkboxAccessLogLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxAccessLogLv1.Name = "chkboxAccessLogLv1";
            this.chkboxAccessLogLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxAccessLogLv1.TabIndex = 0;
            this.chkboxAccessLogLv1.UseVisualStyleBackColor = true;
            // 
            // panelEveLogLv1
            // 
            this.panelEveLogLv1.BackColor = MainApp.SettingColor;
            this.panelEveLogLv1.Controls.Add(this.chkboxEveLogLv1);
            this.panelEveLogLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEveLogLv1.Location = new System.Drawing.Point(285, 377);
            this.panelEveLogLv1.Name = "panelEveLogLv1";
            this.panelEveLogLv1.Size = new System.Drawing.Size(83, 32);
            this.panelEveLogLv1.TabIndex = 41;
            // 
            // chkboxEveLogLv1
            // 
            this.chkboxEveLogLv1.AutoSize = true;
            this.chkboxEveLogLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxEveLogLv1.Name = "chkboxEveLogLv1";
            this.chkboxEveLogLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxEveLogLv1.TabIndex = 0;
            this.chkboxEveLogLv1.UseVisualStyleBackColor = true;
            // 
            // panelNetWkLogLv1
            // 
            this.panelNetWkLogLv1.BackColor = MainApp.SettingColor;
            this.panelNetWkLogLv1.Controls.Add(this.chkboxNetWkLogLv1);
            this.panelNetWkLogLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkLogLv1.Location = new System.Drawing.Point(285, 411);
            this.panelNetWkLogLv1.Name = "panelNetWkLogLv1";
            this.panelNetWkLogLv1.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkLogLv1.TabIndex = 45;
            // 
            // chkboxNetWkLogLv1
            // 
            this.chkboxNetWkLogLv1.AutoSize = true;
            this.chkboxNetWkLogLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkLogLv1.Name = "chkboxNetWkLogLv1";
            this.chkboxNetWkLogLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkLogLv1.TabIndex = 0;
            this.chkboxNetWkLogLv1.UseVisualStyleBackColor = true;
            // 
            // panelAlarmResetLv1
            // 
            this.panelAlarmResetLv1.BackColor = MainApp.SettingColor;
            this.panelAlarmResetLv1.Controls.Add(this.chkboxAlarmResetLv1);
            this.panelAlarmResetLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmResetLv1.Location = new System.Drawing.Point(285, 445);
            this.panelAlarmResetLv1.Name = "panelAlarmResetLv1";
            this.panelAlarmResetLv1.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmResetLv1.TabIndex = 49;
            // 
            // chkboxAlarmResetLv1
            // 
            this.chkboxAlarmResetLv1.AutoSize = true;
            this.chkboxAlarmResetLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmResetLv1.Name = "chkboxAlarmResetLv1";
            this.chkboxAlarmResetLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmResetLv1.TabIndex = 0;
            this.chkboxAlarmResetLv1.UseVisualStyleBackColor = true;
            // 
            // panelErrResetLv1
            // 
            this.panelErrResetLv1.BackColor = MainApp.SettingColor;
            this.panelErrResetLv1.Controls.Add(this.chkboxErrResetLv1);
            this.panelErrResetLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelErrResetLv1.Location = new System.Drawing.Point(285, 479);
            this.panelErrResetLv1.Name = "panelErrResetLv1";
            this.panelErrResetLv1.Size = new System.Drawing.Size(83, 32);
            this.panelErrResetLv1.TabIndex = 53;
            // 
            // chkboxErrResetLv1
            // 
            this.chkboxErrResetLv1.AutoSize = true;
            this.chkboxErrResetLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxErrResetLv1.Name = "chkboxErrResetLv1";
            this.chkboxErrResetLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxErrResetLv1.TabIndex = 0;
            this.chkboxErrResetLv1.UseVisualStyleBackColor = true;
            // 
            // panelAlarmSuspendLv1
            // 
            this.panelAlarmSuspendLv1.BackColor = MainApp.SettingColor;
            this.panelAlarmSuspendLv1.Controls.Add(this.chkboxAlarmSuspendLv1);
            this.panelAlarmSuspendLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmSuspendLv1.Location = new System.Drawing.Point(285, 513);
            this.panelAlarmSuspendLv1.Name = "panelAlarmSuspendLv1";
            this.panelAlarmSuspendLv1.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmSuspendLv1.TabIndex = 57;
            // 
            // chkboxAlarmSuspendLv1
            // 
            this.chkboxAlarmSuspendLv1.AutoSize = true;
            this.chkboxAlarmSuspendLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmSuspendLv1.Name = "chkboxAlarmSuspendLv1";
            this.chkboxAlarmSuspendLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmSuspendLv1.TabIndex = 0;
            this.chkboxAlarmSuspendLv1.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlCpyLv1
            // 
            this.panelCamCtrlCpyLv1.BackColor = MainApp.SettingColor;
            this.panelCamCtrlCpyLv1.Controls.Add(this.chkboxCamCtrlCpyLv1);
            this.panelCamCtrlCpyLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlCpyLv1.Location = new System.Drawing.Point(285, 547);
            this.panelCamCtrlCpyLv1.Name = "panelCamCtrlCpyLv1";
            this.panelCamCtrlCpyLv1.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlCpyLv1.TabIndex = 61;
            // 
            // chkboxCamCtrlCpyLv1
            // 
            this.chkboxCamCtrlCpyLv1.AutoSize = true;
            this.chkboxCamCtrlCpyLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlCpyLv1.Name = "chkboxCamCtrlCpyLv1";
            this.chkboxCamCtrlCpyLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlCpyLv1.TabIndex = 0;
            this.chkboxCamCtrlCpyLv1.UseVisualStyleBackColor = true;
            // 
            // panelManualRecLv1
            // 
            this.panelManualRecLv1.BackColor = MainApp.SettingColor;
            this.panelManualRecLv1.Controls.Add(this.chkboxManualRecLv1);
            this.panelManualRecLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelManualRecLv1.Location = new System.Drawing.Point(285, 581);
            this.panelManualRecLv1.Name = "panelManualRecLv1";
            this.panelManualRecLv1.Size = new System.Drawing.Size(83, 32);
            this.panelManualRecLv1.TabIndex = 65;
            // 
            // chkboxManualRecLv1
            // 
            this.chkboxManualRecLv1.AutoSize = true;
            this.chkboxManualRecLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxManualRecLv1.Name = "chkboxManualRecLv1";
            this.chkboxManualRecLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxManualRecLv1.TabIndex = 0;
            this.chkboxManualRecLv1.UseVisualStyleBackColor = true;
            // 
            // panelPlaybkOpeLv1
            // 
            this.panelPlaybkOpeLv1.BackColor = MainApp.SettingColor;
            this.panelPlaybkOpeLv1.Controls.Add(this.chkboxPlaybkOpeLv1);
            this.panelPlaybkOpeLv1.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPlaybkOpeLv1.Location = new System.Drawing.Point(285, 615);
            this.panelPlaybkOpeLv1.Name = "panelPlaybkOpeLv1";
            this.panelPlaybkOpeLv1.Size = new System.Drawing.Size(83, 32);
            this.panelPlaybkOpeLv1.TabIndex = 69;
            // 
            // chkboxPlaybkOpeLv1
            // 
            this.chkboxPlaybkOpeLv1.AutoSize = true;
            this.chkboxPlaybkOpeLv1.Location = new System.Drawing.Point(34, 9);
            this.chkboxPlaybkOpeLv1.Name = "chkboxPlaybkOpeLv1";
            this.chkboxPlaybkOpeLv1.Size = new System.Drawing.Size(15, 14);
            this.chkboxPlaybkOpeLv1.TabIndex = 0;
            this.chkboxPlaybkOpeLv1.UseVisualStyleBackColor = true;
            // 
            // labelEasy
            // 
            this.labelEasy.BackColor = MainApp.TitleColor;
            this.labelEasy.ForeColor = System.Drawing.Color.White;
            this.labelEasy.Location = new System.Drawing.Point(3, 71);
            this.labelEasy.Name = "labelEasy";
            this.labelEasy.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelEasy.Size = new System.Drawing.Size(280, 32);
            this.labelEasy.TabIndex = 0;
            this.labelEasy.Text = "簡単設定";
            this.labelEasy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCamSetting
            // 
            this.labelCamSetting.BackColor = MainApp.TitleColor;
            this.labelCamSetting.ForeColor = System.Drawing.Color.White;
            this.labelCamSetting.Location = new System.Drawing.Point(3, 105);
            this.labelCamSetting.Name = "labelCamSetting";
            this.labelCamSetting.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelCamSetting.Size = new System.Drawing.Size(280, 32);
            this.labelCamSetting.TabIndex = 0;
            this.labelCamSetting.Text = "カメラ設定";
            this.labelCamSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSvrSetting
            // 
            this.labelSvrSetting.BackColor = MainApp.TitleColor;
            this.labelSvrSetting.ForeColor = System.Drawing.Color.White;
            this.labelSvrSetting.Location = new System.Drawing.Point(3, 139);
            this.labelSvrSetting.Name = "labelSvrSetting";
            this.labelSvrSetting.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelSvrSetting.Size = new System.Drawing.Size(280, 32);
            this.labelSvrSetting.TabIndex = 0;
            this.labelSvrSetting.Text = "サーバー設定";
            this.labelSvrSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNetWkSetting
            // 
            this.labelNetWkSetting.BackColor = MainApp.TitleColor;
            this.labelNetWkSetting.ForeColor = System.Drawing.Color.White;
            this.labelNetWkSetting.Location = new System.Drawing.Point(3, 173);
            this.labelNetWkSetting.Name = "labelNetWkSetting";
            this.labelNetWkSetting.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelNetWkSetting.Size = new System.Drawing.Size(280, 32);
            this.labelNetWkSetting.TabIndex = 0;
            this.labelNetWkSetting.Text = "ネットワーク設定";
            this.labelNetWkSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelUsrSetting
            // 
            this.labelUsrSetting.BackColor = MainApp.TitleColor;
            this.labelUsrSetting.ForeColor = System.Drawing.Color.White;
            this.labelUsrSetting.Location = new System.Drawing.Point(3, 207);
            this.labelUsrSetting.Name = "labelUsrSetting";
            this.labelUsrSetting.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelUsrSetting.Size = new System.Drawing.Size(280, 32);
            this.labelUsrSetting.TabIndex = 0;
            this.labelUsrSetting.Text = "ユーザ管理設定";
            this.labelUsrSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelMntSetting
            // 
            this.labelMntSetting.BackColor = MainApp.TitleColor;
            this.labelMntSetting.ForeColor = System.Drawing.Color.White;
            this.labelMntSetting.Location = new System.Drawing.Point(3, 241);
            this.labelMntSetting.Name = "labelMntSetting";
            this.labelMntSetting.Padding = new System.Windows.Forms.Padding(30, 0, 5, 0);
            this.labelMntSetting.Size = new System.Drawing.Size(280, 32);
            this.labelMntSetting.TabIndex = 0;
            this.labelMntSetting.Text = "メンテナンス設定";
            this.labelMntSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCamCtrl
            // 
            this.labelCamCtrl.BackColor = MainApp.TitleColor;
            this.labelCamCtrl.ForeColor = System.Drawing.Color.White;
            this.labelCamCtrl.Location = new System.Drawing.Point(3, 275);
            this.labelCamCtrl.Name = "labelCamCtrl";
            this.labelCamCtrl.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamCtrl.Size = new System.Drawing.Size(280, 32);
            this.labelCamCtrl.TabIndex = 0;
            this.labelCamCtrl.Text = "カメラ制御";
            this.labelCamCtrl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAlarmLog
            // 
            this.labelAlarmLog.BackColor = MainApp.TitleColor;
            this.labelAlarmLog.ForeColor = System.Drawing.Color.White;
            this.labelAlarmLog.Location = new System.Drawing.Point(3, 309);
            this.labelAlarmLog.Name = "labelAlarmLog";
            this.labelAlarmLog.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAlarmLog.Size = new System.Drawing.Size(280, 32);
            this.labelAlarmLog.TabIndex = 0;
            this.labelAlarmLog.Text = "障害ログ参照";
            this.labelAlarmLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAccessLog
            // 
            this.labelAccessLog.BackColor = MainApp.TitleColor;
            this.labelAccessLog.ForeColor = System.Drawing.Color.White;
            this.labelAccessLog.Location = new System.Drawing.Point(3, 343);
            this.labelAccessLog.Name = "labelAccessLog";
            this.labelAccessLog.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAccessLog.Size = new System.Drawing.Size(280, 32);
            this.labelAccessLog.TabIndex = 0;
            this.labelAccessLog.Text = "アクセスログ参照";
            this.labelAccessLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelEveLog
            // 
            this.labelEveLog.BackColor = MainApp.TitleColor;
            this.labelEveLog.ForeColor = System.Drawing.Color.White;
            this.labelEveLog.Location = new System.Drawing.Point(3, 377);
            this.labelEveLog.Name = "labelEveLog";
            this.labelEveLog.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelEveLog.Size = new System.Drawing.Size(280, 32);
            this.labelEveLog.TabIndex = 0;
            this.labelEveLog.Text = "イベントログ参照";
            this.labelEveLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNetWkLog
            // 
            this.labelNetWkLog.BackColor = MainApp.TitleColor;
            this.labelNetWkLog.ForeColor = System.Drawing.Color.White;
            this.labelNetWkLog.Location = new System.Drawing.Point(3, 411);
            this.labelNetWkLog.Name = "labelNetWkLog";
            this.labelNetWkLog.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelNetWkLog.Size = new System.Drawing.Size(280, 32);
            this.labelNetWkLog.TabIndex = 0;
            this.labelNetWkLog.Text = "ネットワークログ参照";
            this.labelNetWkLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAlarmReset
            // 
            this.labelAlarmReset.BackColor = MainApp.TitleColor;
            this.labelAlarmReset.ForeColor = System.Drawing.Color.White;
            this.labelAlarmReset.Location = new System.Drawing.Point(3, 445);
            this.labelAlarmReset.Name = "labelAlarmReset";
            this.labelAlarmReset.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAlarmReset.Size = new System.Drawing.Size(280, 32);
            this.labelAlarmReset.TabIndex = 0;
            this.labelAlarmReset.Text = "アラーム復帰";
            this.labelAlarmReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelErrReset
            // 
            this.labelErrReset.BackColor = MainApp.TitleColor;
            this.labelErrReset.ForeColor = System.Drawing.Color.White;
            this.labelErrReset.Location = new System.Drawing.Point(3, 479);
            this.labelErrReset.Name = "labelErrReset";
            this.labelErrReset.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelErrReset.Size = new System.Drawing.Size(280, 32);
            this.labelErrReset.TabIndex = 0;
            this.labelErrReset.Text = "エラー復帰";
            this.labelErrReset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelAlarmSuspend
            // 
            this.labelAlarmSuspend.BackColor = MainApp.TitleColor;
            this.labelAlarmSuspend.ForeColor = System.Drawing.Color.White;
            this.labelAlarmSuspend.Location = new System.Drawing.Point(3, 513);
            this.labelAlarmSuspend.Name = "labelAlarmSuspend";
            this.labelAlarmSuspend.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelAlarmSuspend.Size = new System.Drawing.Size(280, 32);
            this.labelAlarmSuspend.TabIndex = 0;
            this.labelAlarmSuspend.Text = "アラーム抑止";
            this.labelAlarmSuspend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelCamCtrlCpy
            // 
            this.labelCamCtrlCpy.BackColor = MainApp.TitleColor;
            this.labelCamCtrlCpy.ForeColor = System.Drawing.Color.White;
            this.labelCamCtrlCpy.Location = new System.Drawing.Point(3, 547);
            this.labelCamCtrlCpy.Name = "labelCamCtrlCpy";
            this.labelCamCtrlCpy.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelCamCtrlCpy.Size = new System.Drawing.Size(280, 32);
            this.labelCamCtrlCpy.TabIndex = 0;
            this.labelCamCtrlCpy.Text = "コピー";
            this.labelCamCtrlCpy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelManualRec
            // 
            this.labelManualRec.BackColor = MainApp.TitleColor;
            this.labelManualRec.ForeColor = System.Drawing.Color.White;
            this.labelManualRec.Location = new System.Drawing.Point(3, 581);
            this.labelManualRec.Name = "labelManualRec";
            this.labelManualRec.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelManualRec.Size = new System.Drawing.Size(280, 32);
            this.labelManualRec.TabIndex = 0;
            this.labelManualRec.Text = "マニュアル録画";
            this.labelManualRec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPlaybkOpe
            // 
            this.labelPlaybkOpe.BackColor = MainApp.TitleColor;
            this.labelPlaybkOpe.ForeColor = System.Drawing.Color.White;
            this.labelPlaybkOpe.Location = new System.Drawing.Point(3, 615);
            this.labelPlaybkOpe.Name = "labelPlaybkOpe";
            this.labelPlaybkOpe.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.labelPlaybkOpe.Size = new System.Drawing.Size(280, 32);
            this.labelPlaybkOpe.TabIndex = 0;
            this.labelPlaybkOpe.Text = "再生";
            this.labelPlaybkOpe.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelSettingLv2
            // 
            this.panelSettingLv2.BackColor = MainApp.SettingColor;
            this.panelSettingLv2.Controls.Add(this.chkboxSettingLv2);
            this.panelSettingLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSettingLv2.Location = new System.Drawing.Point(370, 37);
            this.panelSettingLv2.Name = "panelSettingLv2";
            this.panelSettingLv2.Size = new System.Drawing.Size(83, 32);
            this.panelSettingLv2.TabIndex = 2;
            // 
            // chkboxSettingLv2
            // 
            this.chkboxSettingLv2.AutoSize = true;
            this.chkboxSettingLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxSettingLv2.Name = "chkboxSettingLv2";
            this.chkboxSettingLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxSettingLv2.TabIndex = 0;
            this.chkboxSettingLv2.UseVisualStyleBackColor = true;
            // 
            // panelEasyLv2
            // 
            this.panelEasyLv2.BackColor = MainApp.SettingColor;
            this.panelEasyLv2.Controls.Add(this.chkboxEasyLv2);
            this.panelEasyLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEasyLv2.Location = new System.Drawing.Point(370, 71);
            this.panelEasyLv2.Name = "panelEasyLv2";
            this.panelEasyLv2.Size = new System.Drawing.Size(83, 32);
            this.panelEasyLv2.TabIndex = 6;
            // 
            // chkboxEasyLv2
            // 
            this.chkboxEasyLv2.AutoSize = true;
            this.chkboxEasyLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxEasyLv2.Name = "chkboxEasyLv2";
            this.chkboxEasyLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxEasyLv2.TabIndex = 0;
            this.chkboxEasyLv2.UseVisualStyleBackColor = true;
            // 
            // panelCamSettingLv2
            // 
            this.panelCamSettingLv2.BackColor = MainApp.SettingColor;
            this.panelCamSettingLv2.Controls.Add(this.chkboxCamSettingLv2);
            this.panelCamSettingLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamSettingLv2.Location = new System.Drawing.Point(370, 105);
            this.panelCamSettingLv2.Name = "panelCamSettingLv2";
            this.panelCamSettingLv2.Size = new System.Drawing.Size(83, 32);
            this.panelCamSettingLv2.TabIndex = 10;
            // 
            // chkboxCamSettingLv2
            // 
            this.chkboxCamSettingLv2.AutoSize = true;
            this.chkboxCamSettingLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamSettingLv2.Name = "chkboxCamSettingLv2";
            this.chkboxCamSettingLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamSettingLv2.TabIndex = 0;
            this.chkboxCamSettingLv2.UseVisualStyleBackColor = true;
            // 
            // panelSvrSettingLv2
            // 
            this.panelSvrSettingLv2.BackColor = MainApp.SettingColor;
            this.panelSvrSettingLv2.Controls.Add(this.chkboxSvrSettingLv2);
            this.panelSvrSettingLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSvrSettingLv2.Location = new System.Drawing.Point(370, 139);
            this.panelSvrSettingLv2.Name = "panelSvrSettingLv2";
            this.panelSvrSettingLv2.Size = new System.Drawing.Size(83, 32);
            this.panelSvrSettingLv2.TabIndex = 14;
            // 
            // chkboxSvrSettingLv2
            // 
            this.chkboxSvrSettingLv2.AutoSize = true;
            this.chkboxSvrSettingLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxSvrSettingLv2.Name = "chkboxSvrSettingLv2";
            this.chkboxSvrSettingLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxSvrSettingLv2.TabIndex = 0;
            this.chkboxSvrSettingLv2.UseVisualStyleBackColor = true;
            // 
            // panelNetWkSettingLv2
            // 
            this.panelNetWkSettingLv2.BackColor = MainApp.SettingColor;
            this.panelNetWkSettingLv2.Controls.Add(this.chkboxNetWkSettingLv2);
            this.panelNetWkSettingLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkSettingLv2.Location = new System.Drawing.Point(370, 173);
            this.panelNetWkSettingLv2.Name = "panelNetWkSettingLv2";
            this.panelNetWkSettingLv2.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkSettingLv2.TabIndex = 18;
            // 
            // chkboxNetWkSettingLv2
            // 
            this.chkboxNetWkSettingLv2.AutoSize = true;
            this.chkboxNetWkSettingLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkSettingLv2.Name = "chkboxNetWkSettingLv2";
            this.chkboxNetWkSettingLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkSettingLv2.TabIndex = 0;
            this.chkboxNetWkSettingLv2.UseVisualStyleBackColor = true;
            // 
            // panelUsrSettingLv2
            // 
            this.panelUsrSettingLv2.BackColor = MainApp.SettingColor;
            this.panelUsrSettingLv2.Controls.Add(this.chkboxUsrSettingLv2);
            this.panelUsrSettingLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelUsrSettingLv2.Location = new System.Drawing.Point(370, 207);
            this.panelUsrSettingLv2.Name = "panelUsrSettingLv2";
            this.panelUsrSettingLv2.Size = new System.Drawing.Size(83, 32);
            this.panelUsrSettingLv2.TabIndex = 22;
            // 
            // chkboxUsrSettingLv2
            // 
            this.chkboxUsrSettingLv2.AutoSize = true;
            this.chkboxUsrSettingLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxUsrSettingLv2.Name = "chkboxUsrSettingLv2";
            this.chkboxUsrSettingLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxUsrSettingLv2.TabIndex = 0;
            this.chkboxUsrSettingLv2.UseVisualStyleBackColor = true;
            // 
            // panelMntSettingLv2
            // 
            this.panelMntSettingLv2.BackColor = MainApp.SettingColor;
            this.panelMntSettingLv2.Controls.Add(this.chkboxMntSettingLv2);
            this.panelMntSettingLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelMntSettingLv2.Location = new System.Drawing.Point(370, 241);
            this.panelMntSettingLv2.Name = "panelMntSettingLv2";
            this.panelMntSettingLv2.Size = new System.Drawing.Size(83, 32);
            this.panelMntSettingLv2.TabIndex = 26;
            // 
            // chkboxMntSettingLv2
            // 
            this.chkboxMntSettingLv2.AutoSize = true;
            this.chkboxMntSettingLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxMntSettingLv2.Name = "chkboxMntSettingLv2";
            this.chkboxMntSettingLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxMntSettingLv2.TabIndex = 0;
            this.chkboxMntSettingLv2.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlLv2
            // 
            this.panelCamCtrlLv2.BackColor = MainApp.SettingColor;
            this.panelCamCtrlLv2.Controls.Add(this.chkboxCamCtrlLv2);
            this.panelCamCtrlLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlLv2.Location = new System.Drawing.Point(370, 275);
            this.panelCamCtrlLv2.Name = "panelCamCtrlLv2";
            this.panelCamCtrlLv2.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlLv2.TabIndex = 30;
            // 
            // chkboxCamCtrlLv2
            // 
            this.chkboxCamCtrlLv2.AutoSize = true;
            this.chkboxCamCtrlLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlLv2.Name = "chkboxCamCtrlLv2";
            this.chkboxCamCtrlLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlLv2.TabIndex = 0;
            this.chkboxCamCtrlLv2.UseVisualStyleBackColor = true;
            // 
            // panelAlarmLogLv2
            // 
            this.panelAlarmLogLv2.BackColor = MainApp.SettingColor;
            this.panelAlarmLogLv2.Controls.Add(this.chkboxAlarmLogLv2);
            this.panelAlarmLogLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmLogLv2.Location = new System.Drawing.Point(370, 309);
            this.panelAlarmLogLv2.Name = "panelAlarmLogLv2";
            this.panelAlarmLogLv2.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmLogLv2.TabIndex = 34;
            // 
            // chkboxAlarmLogLv2
            // 
            this.chkboxAlarmLogLv2.AutoSize = true;
            this.chkboxAlarmLogLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmLogLv2.Name = "chkboxAlarmLogLv2";
            this.chkboxAlarmLogLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmLogLv2.TabIndex = 0;
            this.chkboxAlarmLogLv2.UseVisualStyleBackColor = true;
            // 
            // panelAccessLogLv2
            // 
            this.panelAccessLogLv2.BackColor = MainApp.SettingColor;
            this.panelAccessLogLv2.Controls.Add(this.chkboxAccessLogLv2);
            this.panelAccessLogLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAccessLogLv2.Location = new System.Drawing.Point(370, 343);
            this.panelAccessLogLv2.Name = "panelAccessLogLv2";
            this.panelAccessLogLv2.Size = new System.Drawing.Size(83, 32);
            this.panelAccessLogLv2.TabIndex = 38;
            // 
            // chkboxAccessLogLv2
            // 
            this.chkboxAccessLogLv2.AutoSize = true;
            this.chkboxAccessLogLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxAccessLogLv2.Name = "chkboxAccessLogLv2";
            this.chkboxAccessLogLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxAccessLogLv2.TabIndex = 0;
            this.chkboxAccessLogLv2.UseVisualStyleBackColor = true;
            // 
            // panelEveLogLv2
            // 
            this.panelEveLogLv2.BackColor = MainApp.SettingColor;
            this.panelEveLogLv2.Controls.Add(this.chkboxEveLogLv2);
            this.panelEveLogLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEveLogLv2.Location = new System.Drawing.Point(370, 377);
            this.panelEveLogLv2.Name = "panelEveLogLv2";
            this.panelEveLogLv2.Size = new System.Drawing.Size(83, 32);
            this.panelEveLogLv2.TabIndex = 42;
            // 
            // chkboxEveLogLv2
            // 
            this.chkboxEveLogLv2.AutoSize = true;
            this.chkboxEveLogLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxEveLogLv2.Name = "chkboxEveLogLv2";
            this.chkboxEveLogLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxEveLogLv2.TabIndex = 0;
            this.chkboxEveLogLv2.UseVisualStyleBackColor = true;
            // 
            // panelNetWkLogLv2
            // 
            this.panelNetWkLogLv2.BackColor = MainApp.SettingColor;
            this.panelNetWkLogLv2.Controls.Add(this.chkboxNetWkLogLv2);
            this.panelNetWkLogLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkLogLv2.Location = new System.Drawing.Point(370, 411);
            this.panelNetWkLogLv2.Name = "panelNetWkLogLv2";
            this.panelNetWkLogLv2.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkLogLv2.TabIndex = 46;
            // 
            // chkboxNetWkLogLv2
            // 
            this.chkboxNetWkLogLv2.AutoSize = true;
            this.chkboxNetWkLogLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkLogLv2.Name = "chkboxNetWkLogLv2";
            this.chkboxNetWkLogLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkLogLv2.TabIndex = 0;
            this.chkboxNetWkLogLv2.UseVisualStyleBackColor = true;
            // 
            // panelAlarmResetLv2
            // 
            this.panelAlarmResetLv2.BackColor = MainApp.SettingColor;
            this.panelAlarmResetLv2.Controls.Add(this.chkboxAlarmResetLv2);
            this.panelAlarmResetLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmResetLv2.Location = new System.Drawing.Point(370, 445);
            this.panelAlarmResetLv2.Name = "panelAlarmResetLv2";
            this.panelAlarmResetLv2.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmResetLv2.TabIndex = 50;
            // 
            // chkboxAlarmResetLv2
            // 
            this.chkboxAlarmResetLv2.AutoSize = true;
            this.chkboxAlarmResetLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmResetLv2.Name = "chkboxAlarmResetLv2";
            this.chkboxAlarmResetLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmResetLv2.TabIndex = 0;
            this.chkboxAlarmResetLv2.UseVisualStyleBackColor = true;
            // 
            // panelErrResetLv2
            // 
            this.panelErrResetLv2.BackColor = MainApp.SettingColor;
            this.panelErrResetLv2.Controls.Add(this.chkboxErrResetLv2);
            this.panelErrResetLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelErrResetLv2.Location = new System.Drawing.Point(370, 479);
            this.panelErrResetLv2.Name = "panelErrResetLv2";
            this.panelErrResetLv2.Size = new System.Drawing.Size(83, 32);
            this.panelErrResetLv2.TabIndex = 54;
            // 
            // chkboxErrResetLv2
            // 
            this.chkboxErrResetLv2.AutoSize = true;
            this.chkboxErrResetLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxErrResetLv2.Name = "chkboxErrResetLv2";
            this.chkboxErrResetLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxErrResetLv2.TabIndex = 0;
            this.chkboxErrResetLv2.UseVisualStyleBackColor = true;
            // 
            // panelAlarmSuspendLv2
            // 
            this.panelAlarmSuspendLv2.BackColor = MainApp.SettingColor;
            this.panelAlarmSuspendLv2.Controls.Add(this.chkboxAlarmSuspendLv2);
            this.panelAlarmSuspendLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmSuspendLv2.Location = new System.Drawing.Point(370, 513);
            this.panelAlarmSuspendLv2.Name = "panelAlarmSuspendLv2";
            this.panelAlarmSuspendLv2.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmSuspendLv2.TabIndex = 58;
            // 
            // chkboxAlarmSuspendLv2
            // 
            this.chkboxAlarmSuspendLv2.AutoSize = true;
            this.chkboxAlarmSuspendLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmSuspendLv2.Name = "chkboxAlarmSuspendLv2";
            this.chkboxAlarmSuspendLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmSuspendLv2.TabIndex = 0;
            this.chkboxAlarmSuspendLv2.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlCpyLv2
            // 
            this.panelCamCtrlCpyLv2.BackColor = MainApp.SettingColor;
            this.panelCamCtrlCpyLv2.Controls.Add(this.chkboxCamCtrlCpyLv2);
            this.panelCamCtrlCpyLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlCpyLv2.Location = new System.Drawing.Point(370, 547);
            this.panelCamCtrlCpyLv2.Name = "panelCamCtrlCpyLv2";
            this.panelCamCtrlCpyLv2.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlCpyLv2.TabIndex = 62;
            // 
            // chkboxCamCtrlCpyLv2
            // 
            this.chkboxCamCtrlCpyLv2.AutoSize = true;
            this.chkboxCamCtrlCpyLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlCpyLv2.Name = "chkboxCamCtrlCpyLv2";
            this.chkboxCamCtrlCpyLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlCpyLv2.TabIndex = 0;
            this.chkboxCamCtrlCpyLv2.UseVisualStyleBackColor = true;
            // 
            // panelManualRecLv2
            // 
            this.panelManualRecLv2.BackColor = MainApp.SettingColor;
            this.panelManualRecLv2.Controls.Add(this.chkboxManualRecLv2);
            this.panelManualRecLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelManualRecLv2.Location = new System.Drawing.Point(370, 581);
            this.panelManualRecLv2.Name = "panelManualRecLv2";
            this.panelManualRecLv2.Size = new System.Drawing.Size(83, 32);
            this.panelManualRecLv2.TabIndex = 66;
            // 
            // chkboxManualRecLv2
            // 
            this.chkboxManualRecLv2.AutoSize = true;
            this.chkboxManualRecLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxManualRecLv2.Name = "chkboxManualRecLv2";
            this.chkboxManualRecLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxManualRecLv2.TabIndex = 0;
            this.chkboxManualRecLv2.UseVisualStyleBackColor = true;
            // 
            // panelPlaybkOpeLv2
            // 
            this.panelPlaybkOpeLv2.BackColor = MainApp.SettingColor;
            this.panelPlaybkOpeLv2.Controls.Add(this.chkboxPlaybkOpeLv2);
            this.panelPlaybkOpeLv2.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPlaybkOpeLv2.Location = new System.Drawing.Point(370, 615);
            this.panelPlaybkOpeLv2.Name = "panelPlaybkOpeLv2";
            this.panelPlaybkOpeLv2.Size = new System.Drawing.Size(83, 32);
            this.panelPlaybkOpeLv2.TabIndex = 70;
            // 
            // chkboxPlaybkOpeLv2
            // 
            this.chkboxPlaybkOpeLv2.AutoSize = true;
            this.chkboxPlaybkOpeLv2.Location = new System.Drawing.Point(34, 9);
            this.chkboxPlaybkOpeLv2.Name = "chkboxPlaybkOpeLv2";
            this.chkboxPlaybkOpeLv2.Size = new System.Drawing.Size(15, 14);
            this.chkboxPlaybkOpeLv2.TabIndex = 0;
            this.chkboxPlaybkOpeLv2.UseVisualStyleBackColor = true;
            // 
            // panelSettingLv3
            // 
            this.panelSettingLv3.BackColor = MainApp.SettingColor;
            this.panelSettingLv3.Controls.Add(this.chkboxSettingLv3);
            this.panelSettingLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSettingLv3.Location = new System.Drawing.Point(455, 37);
            this.panelSettingLv3.Name = "panelSettingLv3";
            this.panelSettingLv3.Size = new System.Drawing.Size(83, 32);
            this.panelSettingLv3.TabIndex = 3;
            // 
            // chkboxSettingLv3
            // 
            this.chkboxSettingLv3.AutoSize = true;
            this.chkboxSettingLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxSettingLv3.Name = "chkboxSettingLv3";
            this.chkboxSettingLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxSettingLv3.TabIndex = 0;
            this.chkboxSettingLv3.UseVisualStyleBackColor = true;
            // 
            // panelEasyLv3
            // 
            this.panelEasyLv3.BackColor = MainApp.SettingColor;
            this.panelEasyLv3.Controls.Add(this.chkboxEasyLv3);
            this.panelEasyLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEasyLv3.Location = new System.Drawing.Point(455, 71);
            this.panelEasyLv3.Name = "panelEasyLv3";
            this.panelEasyLv3.Size = new System.Drawing.Size(83, 32);
            this.panelEasyLv3.TabIndex = 7;
            // 
            // chkboxEasyLv3
            // 
            this.chkboxEasyLv3.AutoSize = true;
            this.chkboxEasyLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxEasyLv3.Name = "chkboxEasyLv3";
            this.chkboxEasyLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxEasyLv3.TabIndex = 0;
            this.chkboxEasyLv3.UseVisualStyleBackColor = true;
            // 
            // panelCamSettingLv3
            // 
            this.panelCamSettingLv3.BackColor = MainApp.SettingColor;
            this.panelCamSettingLv3.Controls.Add(this.chkboxCamSettingLv3);
            this.panelCamSettingLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamSettingLv3.Location = new System.Drawing.Point(455, 105);
            this.panelCamSettingLv3.Name = "panelCamSettingLv3";
            this.panelCamSettingLv3.Size = new System.Drawing.Size(83, 32);
            this.panelCamSettingLv3.TabIndex = 11;
            // 
            // chkboxCamSettingLv3
            // 
            this.chkboxCamSettingLv3.AutoSize = true;
            this.chkboxCamSettingLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamSettingLv3.Name = "chkboxCamSettingLv3";
            this.chkboxCamSettingLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamSettingLv3.TabIndex = 0;
            this.chkboxCamSettingLv3.UseVisualStyleBackColor = true;
            // 
            // panelSvrSettingLv3
            // 
            this.panelSvrSettingLv3.BackColor = MainApp.SettingColor;
            this.panelSvrSettingLv3.Controls.Add(this.chkboxSvrSettingLv3);
            this.panelSvrSettingLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSvrSettingLv3.Location = new System.Drawing.Point(455, 139);
            this.panelSvrSettingLv3.Name = "panelSvrSettingLv3";
            this.panelSvrSettingLv3.Size = new System.Drawing.Size(83, 32);
            this.panelSvrSettingLv3.TabIndex = 15;
            // 
            // chkboxSvrSettingLv3
            // 
            this.chkboxSvrSettingLv3.AutoSize = true;
            this.chkboxSvrSettingLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxSvrSettingLv3.Name = "chkboxSvrSettingLv3";
            this.chkboxSvrSettingLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxSvrSettingLv3.TabIndex = 0;
            this.chkboxSvrSettingLv3.UseVisualStyleBackColor = true;
            // 
            // panelNetWkSettingLv3
            // 
            this.panelNetWkSettingLv3.BackColor = MainApp.SettingColor;
            this.panelNetWkSettingLv3.Controls.Add(this.chkboxNetWkSettingLv3);
            this.panelNetWkSettingLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkSettingLv3.Location = new System.Drawing.Point(455, 173);
            this.panelNetWkSettingLv3.Name = "panelNetWkSettingLv3";
            this.panelNetWkSettingLv3.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkSettingLv3.TabIndex = 19;
            // 
            // chkboxNetWkSettingLv3
            // 
            this.chkboxNetWkSettingLv3.AutoSize = true;
            this.chkboxNetWkSettingLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkSettingLv3.Name = "chkboxNetWkSettingLv3";
            this.chkboxNetWkSettingLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkSettingLv3.TabIndex = 0;
            this.chkboxNetWkSettingLv3.UseVisualStyleBackColor = true;
            // 
            // panelUsrSettingLv3
            // 
            this.panelUsrSettingLv3.BackColor = MainApp.SettingColor;
            this.panelUsrSettingLv3.Controls.Add(this.chkboxUsrSettingLv3);
            this.panelUsrSettingLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelUsrSettingLv3.Location = new System.Drawing.Point(455, 207);
            this.panelUsrSettingLv3.Name = "panelUsrSettingLv3";
            this.panelUsrSettingLv3.Size = new System.Drawing.Size(83, 32);
            this.panelUsrSettingLv3.TabIndex = 23;
            // 
            // chkboxUsrSettingLv3
            // 
            this.chkboxUsrSettingLv3.AutoSize = true;
            this.chkboxUsrSettingLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxUsrSettingLv3.Name = "chkboxUsrSettingLv3";
            this.chkboxUsrSettingLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxUsrSettingLv3.TabIndex = 0;
            this.chkboxUsrSettingLv3.UseVisualStyleBackColor = true;
            // 
            // panelMntSettingLv3
            // 
            this.panelMntSettingLv3.BackColor = MainApp.SettingColor;
            this.panelMntSettingLv3.Controls.Add(this.chkboxMntSettingLv3);
            this.panelMntSettingLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelMntSettingLv3.Location = new System.Drawing.Point(455, 241);
            this.panelMntSettingLv3.Name = "panelMntSettingLv3";
            this.panelMntSettingLv3.Size = new System.Drawing.Size(83, 32);
            this.panelMntSettingLv3.TabIndex = 27;
            // 
            // chkboxMntSettingLv3
            // 
            this.chkboxMntSettingLv3.AutoSize = true;
            this.chkboxMntSettingLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxMntSettingLv3.Name = "chkboxMntSettingLv3";
            this.chkboxMntSettingLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxMntSettingLv3.TabIndex = 0;
            this.chkboxMntSettingLv3.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlLv3
            // 
            this.panelCamCtrlLv3.BackColor = MainApp.SettingColor;
            this.panelCamCtrlLv3.Controls.Add(this.chkboxCamCtrlLv3);
            this.panelCamCtrlLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlLv3.Location = new System.Drawing.Point(455, 275);
            this.panelCamCtrlLv3.Name = "panelCamCtrlLv3";
            this.panelCamCtrlLv3.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlLv3.TabIndex = 31;
            // 
            // chkboxCamCtrlLv3
            // 
            this.chkboxCamCtrlLv3.AutoSize = true;
            this.chkboxCamCtrlLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlLv3.Name = "chkboxCamCtrlLv3";
            this.chkboxCamCtrlLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlLv3.TabIndex = 0;
            this.chkboxCamCtrlLv3.UseVisualStyleBackColor = true;
            // 
            // panelAlarmLogLv3
            // 
            this.panelAlarmLogLv3.BackColor = MainApp.SettingColor;
            this.panelAlarmLogLv3.Controls.Add(this.chkboxAlarmLogLv3);
            this.panelAlarmLogLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmLogLv3.Location = new System.Drawing.Point(455, 309);
            this.panelAlarmLogLv3.Name = "panelAlarmLogLv3";
            this.panelAlarmLogLv3.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmLogLv3.TabIndex = 35;
            // 
            // chkboxAlarmLogLv3
            // 
            this.chkboxAlarmLogLv3.AutoSize = true;
            this.chkboxAlarmLogLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmLogLv3.Name = "chkboxAlarmLogLv3";
            this.chkboxAlarmLogLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmLogLv3.TabIndex = 0;
            this.chkboxAlarmLogLv3.UseVisualStyleBackColor = true;
            // 
            // panelAccessLogLv3
            // 
            this.panelAccessLogLv3.BackColor = MainApp.SettingColor;
            this.panelAccessLogLv3.Controls.Add(this.chkboxAccessLogLv3);
            this.panelAccessLogLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAccessLogLv3.Location = new System.Drawing.Point(455, 343);
            this.panelAccessLogLv3.Name = "panelAccessLogLv3";
            this.panelAccessLogLv3.Size = new System.Drawing.Size(83, 32);
            this.panelAccessLogLv3.TabIndex = 39;
            // 
            // chkboxAccessLogLv3
            // 
            this.chkboxAccessLogLv3.AutoSize = true;
            this.chkboxAccessLogLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxAccessLogLv3.Name = "chkboxAccessLogLv3";
            this.chkboxAccessLogLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxAccessLogLv3.TabIndex = 0;
            this.chkboxAccessLogLv3.UseVisualStyleBackColor = true;
            // 
            // panelEveLogLv3
            // 
            this.panelEveLogLv3.BackColor = MainApp.SettingColor;
            this.panelEveLogLv3.Controls.Add(this.chkboxEveLogLv3);
            this.panelEveLogLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEveLogLv3.Location = new System.Drawing.Point(455, 377);
            this.panelEveLogLv3.Name = "panelEveLogLv3";
            this.panelEveLogLv3.Size = new System.Drawing.Size(83, 32);
            this.panelEveLogLv3.TabIndex = 43;
            // 
            // chkboxEveLogLv3
            // 
            this.chkboxEveLogLv3.AutoSize = true;
            this.chkboxEveLogLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxEveLogLv3.Name = "chkboxEveLogLv3";
            this.chkboxEveLogLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxEveLogLv3.TabIndex = 0;
            this.chkboxEveLogLv3.UseVisualStyleBackColor = true;
            // 
            // panelNetWkLogLv3
            // 
            this.panelNetWkLogLv3.BackColor = MainApp.SettingColor;
            this.panelNetWkLogLv3.Controls.Add(this.chkboxNetWkLogLv3);
            this.panelNetWkLogLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkLogLv3.Location = new System.Drawing.Point(455, 411);
            this.panelNetWkLogLv3.Name = "panelNetWkLogLv3";
            this.panelNetWkLogLv3.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkLogLv3.TabIndex = 47;
            // 
            // chkboxNetWkLogLv3
            // 
            this.chkboxNetWkLogLv3.AutoSize = true;
            this.chkboxNetWkLogLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkLogLv3.Name = "chkboxNetWkLogLv3";
            this.chkboxNetWkLogLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkLogLv3.TabIndex = 0;
            this.chkboxNetWkLogLv3.UseVisualStyleBackColor = true;
            // 
            // panelAlarmResetLv3
            // 
            this.panelAlarmResetLv3.BackColor = MainApp.SettingColor;
            this.panelAlarmResetLv3.Controls.Add(this.chkboxAlarmResetLv3);
            this.panelAlarmResetLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmResetLv3.Location = new System.Drawing.Point(455, 445);
            this.panelAlarmResetLv3.Name = "panelAlarmResetLv3";
            this.panelAlarmResetLv3.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmResetLv3.TabIndex = 51;
            // 
            // chkboxAlarmResetLv3
            // 
            this.chkboxAlarmResetLv3.AutoSize = true;
            this.chkboxAlarmResetLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmResetLv3.Name = "chkboxAlarmResetLv3";
            this.chkboxAlarmResetLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmResetLv3.TabIndex = 0;
            this.chkboxAlarmResetLv3.UseVisualStyleBackColor = true;
            // 
            // panelErrResetLv3
            // 
            this.panelErrResetLv3.BackColor = MainApp.SettingColor;
            this.panelErrResetLv3.Controls.Add(this.chkboxErrResetLv3);
            this.panelErrResetLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelErrResetLv3.Location = new System.Drawing.Point(455, 479);
            this.panelErrResetLv3.Name = "panelErrResetLv3";
            this.panelErrResetLv3.Size = new System.Drawing.Size(83, 32);
            this.panelErrResetLv3.TabIndex = 55;
            // 
            // chkboxErrResetLv3
            // 
            this.chkboxErrResetLv3.AutoSize = true;
            this.chkboxErrResetLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxErrResetLv3.Name = "chkboxErrResetLv3";
            this.chkboxErrResetLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxErrResetLv3.TabIndex = 0;
            this.chkboxErrResetLv3.UseVisualStyleBackColor = true;
            // 
            // panelAlarmSuspendLv3
            // 
            this.panelAlarmSuspendLv3.BackColor = MainApp.SettingColor;
            this.panelAlarmSuspendLv3.Controls.Add(this.chkboxAlarmSuspendLv3);
            this.panelAlarmSuspendLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmSuspendLv3.Location = new System.Drawing.Point(455, 513);
            this.panelAlarmSuspendLv3.Name = "panelAlarmSuspendLv3";
            this.panelAlarmSuspendLv3.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmSuspendLv3.TabIndex = 59;
            // 
            // chkboxAlarmSuspendLv3
            // 
            this.chkboxAlarmSuspendLv3.AutoSize = true;
            this.chkboxAlarmSuspendLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmSuspendLv3.Name = "chkboxAlarmSuspendLv3";
            this.chkboxAlarmSuspendLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmSuspendLv3.TabIndex = 0;
            this.chkboxAlarmSuspendLv3.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlCpyLv3
            // 
            this.panelCamCtrlCpyLv3.BackColor = MainApp.SettingColor;
            this.panelCamCtrlCpyLv3.Controls.Add(this.chkboxCamCtrlCpyLv3);
            this.panelCamCtrlCpyLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlCpyLv3.Location = new System.Drawing.Point(455, 547);
            this.panelCamCtrlCpyLv3.Name = "panelCamCtrlCpyLv3";
            this.panelCamCtrlCpyLv3.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlCpyLv3.TabIndex = 63;
            // 
            // chkboxCamCtrlCpyLv3
            // 
            this.chkboxCamCtrlCpyLv3.AutoSize = true;
            this.chkboxCamCtrlCpyLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlCpyLv3.Name = "chkboxCamCtrlCpyLv3";
            this.chkboxCamCtrlCpyLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlCpyLv3.TabIndex = 0;
            this.chkboxCamCtrlCpyLv3.UseVisualStyleBackColor = true;
            // 
            // panelManualRecLv3
            // 
            this.panelManualRecLv3.BackColor = MainApp.SettingColor;
            this.panelManualRecLv3.Controls.Add(this.chkboxManualRecLv3);
            this.panelManualRecLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelManualRecLv3.Location = new System.Drawing.Point(455, 581);
            this.panelManualRecLv3.Name = "panelManualRecLv3";
            this.panelManualRecLv3.Size = new System.Drawing.Size(83, 32);
            this.panelManualRecLv3.TabIndex = 67;
            // 
            // chkboxManualRecLv3
            // 
            this.chkboxManualRecLv3.AutoSize = true;
            this.chkboxManualRecLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxManualRecLv3.Name = "chkboxManualRecLv3";
            this.chkboxManualRecLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxManualRecLv3.TabIndex = 0;
            this.chkboxManualRecLv3.UseVisualStyleBackColor = true;
            // 
            // panelPlaybkOpeLv3
            // 
            this.panelPlaybkOpeLv3.BackColor = MainApp.SettingColor;
            this.panelPlaybkOpeLv3.Controls.Add(this.chkboxPlaybkOpeLv3);
            this.panelPlaybkOpeLv3.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPlaybkOpeLv3.Location = new System.Drawing.Point(455, 615);
            this.panelPlaybkOpeLv3.Name = "panelPlaybkOpeLv3";
            this.panelPlaybkOpeLv3.Size = new System.Drawing.Size(83, 32);
            this.panelPlaybkOpeLv3.TabIndex = 71;
            // 
            // chkboxPlaybkOpeLv3
            // 
            this.chkboxPlaybkOpeLv3.AutoSize = true;
            this.chkboxPlaybkOpeLv3.Location = new System.Drawing.Point(34, 9);
            this.chkboxPlaybkOpeLv3.Name = "chkboxPlaybkOpeLv3";
            this.chkboxPlaybkOpeLv3.Size = new System.Drawing.Size(15, 14);
            this.chkboxPlaybkOpeLv3.TabIndex = 0;
            this.chkboxPlaybkOpeLv3.UseVisualStyleBackColor = true;
            // 
            // panelSettingLv4
            // 
            this.panelSettingLv4.BackColor = MainApp.SettingColor;
            this.panelSettingLv4.Controls.Add(this.chkboxSettingLv4);
            this.panelSettingLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSettingLv4.Location = new System.Drawing.Point(540, 37);
            this.panelSettingLv4.Name = "panelSettingLv4";
            this.panelSettingLv4.Size = new System.Drawing.Size(83, 32);
            this.panelSettingLv4.TabIndex = 4;
            // 
            // chkboxSettingLv4
            // 
            this.chkboxSettingLv4.AutoSize = true;
            this.chkboxSettingLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxSettingLv4.Name = "chkboxSettingLv4";
            this.chkboxSettingLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxSettingLv4.TabIndex = 0;
            this.chkboxSettingLv4.UseVisualStyleBackColor = true;
            // 
            // panelEasyLv4
            // 
            this.panelEasyLv4.BackColor = MainApp.SettingColor;
            this.panelEasyLv4.Controls.Add(this.chkboxEasyLv4);
            this.panelEasyLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEasyLv4.Location = new System.Drawing.Point(540, 71);
            this.panelEasyLv4.Name = "panelEasyLv4";
            this.panelEasyLv4.Size = new System.Drawing.Size(83, 32);
            this.panelEasyLv4.TabIndex = 8;
            // 
            // chkboxEasyLv4
            // 
            this.chkboxEasyLv4.AutoSize = true;
            this.chkboxEasyLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxEasyLv4.Name = "chkboxEasyLv4";
            this.chkboxEasyLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxEasyLv4.TabIndex = 0;
            this.chkboxEasyLv4.UseVisualStyleBackColor = true;
            // 
            // panelCamSettingLv4
            // 
            this.panelCamSettingLv4.BackColor = MainApp.SettingColor;
            this.panelCamSettingLv4.Controls.Add(this.chkboxCamSettingLv4);
            this.panelCamSettingLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamSettingLv4.Location = new System.Drawing.Point(540, 105);
            this.panelCamSettingLv4.Name = "panelCamSettingLv4";
            this.panelCamSettingLv4.Size = new System.Drawing.Size(83, 32);
            this.panelCamSettingLv4.TabIndex = 12;
            // 
            // chkboxCamSettingLv4
            // 
            this.chkboxCamSettingLv4.AutoSize = true;
            this.chkboxCamSettingLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamSettingLv4.Name = "chkboxCamSettingLv4";
            this.chkboxCamSettingLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamSettingLv4.TabIndex = 0;
            this.chkboxCamSettingLv4.UseVisualStyleBackColor = true;
            // 
            // panelSvrSettingLv4
            // 
            this.panelSvrSettingLv4.BackColor = MainApp.SettingColor;
            this.panelSvrSettingLv4.Controls.Add(this.chkboxSvrSettingLv4);
            this.panelSvrSettingLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelSvrSettingLv4.Location = new System.Drawing.Point(540, 139);
            this.panelSvrSettingLv4.Name = "panelSvrSettingLv4";
            this.panelSvrSettingLv4.Size = new System.Drawing.Size(83, 32);
            this.panelSvrSettingLv4.TabIndex = 16;
            // 
            // chkboxSvrSettingLv4
            // 
            this.chkboxSvrSettingLv4.AutoSize = true;
            this.chkboxSvrSettingLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxSvrSettingLv4.Name = "chkboxSvrSettingLv4";
            this.chkboxSvrSettingLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxSvrSettingLv4.TabIndex = 0;
            this.chkboxSvrSettingLv4.UseVisualStyleBackColor = true;
            // 
            // panelNetWkSettingLv4
            // 
            this.panelNetWkSettingLv4.BackColor = MainApp.SettingColor;
            this.panelNetWkSettingLv4.Controls.Add(this.chkboxNetWkSettingLv4);
            this.panelNetWkSettingLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkSettingLv4.Location = new System.Drawing.Point(540, 173);
            this.panelNetWkSettingLv4.Name = "panelNetWkSettingLv4";
            this.panelNetWkSettingLv4.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkSettingLv4.TabIndex = 20;
            // 
            // chkboxNetWkSettingLv4
            // 
            this.chkboxNetWkSettingLv4.AutoSize = true;
            this.chkboxNetWkSettingLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkSettingLv4.Name = "chkboxNetWkSettingLv4";
            this.chkboxNetWkSettingLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkSettingLv4.TabIndex = 0;
            this.chkboxNetWkSettingLv4.UseVisualStyleBackColor = true;
            // 
            // panelUsrSettingLv4
            // 
            this.panelUsrSettingLv4.BackColor = MainApp.SettingColor;
            this.panelUsrSettingLv4.Controls.Add(this.chkboxUsrSettingLv4);
            this.panelUsrSettingLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelUsrSettingLv4.Location = new System.Drawing.Point(540, 207);
            this.panelUsrSettingLv4.Name = "panelUsrSettingLv4";
            this.panelUsrSettingLv4.Size = new System.Drawing.Size(83, 32);
            this.panelUsrSettingLv4.TabIndex = 24;
            // 
            // chkboxUsrSettingLv4
            // 
            this.chkboxUsrSettingLv4.AutoSize = true;
            this.chkboxUsrSettingLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxUsrSettingLv4.Name = "chkboxUsrSettingLv4";
            this.chkboxUsrSettingLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxUsrSettingLv4.TabIndex = 0;
            this.chkboxUsrSettingLv4.UseVisualStyleBackColor = true;
            // 
            // panelMntSettingLv4
            // 
            this.panelMntSettingLv4.BackColor = MainApp.SettingColor;
            this.panelMntSettingLv4.Controls.Add(this.chkboxMntSettingLv4);
            this.panelMntSettingLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelMntSettingLv4.Location = new System.Drawing.Point(540, 241);
            this.panelMntSettingLv4.Name = "panelMntSettingLv4";
            this.panelMntSettingLv4.Size = new System.Drawing.Size(83, 32);
            this.panelMntSettingLv4.TabIndex = 28;
            // 
            // chkboxMntSettingLv4
            // 
            this.chkboxMntSettingLv4.AutoSize = true;
            this.chkboxMntSettingLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxMntSettingLv4.Name = "chkboxMntSettingLv4";
            this.chkboxMntSettingLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxMntSettingLv4.TabIndex = 0;
            this.chkboxMntSettingLv4.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlLv4
            // 
            this.panelCamCtrlLv4.BackColor = MainApp.SettingColor;
            this.panelCamCtrlLv4.Controls.Add(this.chkboxCamCtrlLv4);
            this.panelCamCtrlLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlLv4.Location = new System.Drawing.Point(540, 275);
            this.panelCamCtrlLv4.Name = "panelCamCtrlLv4";
            this.panelCamCtrlLv4.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlLv4.TabIndex = 32;
            // 
            // chkboxCamCtrlLv4
            // 
            this.chkboxCamCtrlLv4.AutoSize = true;
            this.chkboxCamCtrlLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlLv4.Name = "chkboxCamCtrlLv4";
            this.chkboxCamCtrlLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlLv4.TabIndex = 0;
            this.chkboxCamCtrlLv4.UseVisualStyleBackColor = true;
            // 
            // panelAlarmLogLv4
            // 
            this.panelAlarmLogLv4.BackColor = MainApp.SettingColor;
            this.panelAlarmLogLv4.Controls.Add(this.chkboxAlarmLogLv4);
            this.panelAlarmLogLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmLogLv4.Location = new System.Drawing.Point(540, 309);
            this.panelAlarmLogLv4.Name = "panelAlarmLogLv4";
            this.panelAlarmLogLv4.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmLogLv4.TabIndex = 36;
            // 
            // chkboxAlarmLogLv4
            // 
            this.chkboxAlarmLogLv4.AutoSize = true;
            this.chkboxAlarmLogLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmLogLv4.Name = "chkboxAlarmLogLv4";
            this.chkboxAlarmLogLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmLogLv4.TabIndex = 0;
            this.chkboxAlarmLogLv4.UseVisualStyleBackColor = true;
            // 
            // panelAccessLogLv4
            // 
            this.panelAccessLogLv4.BackColor = MainApp.SettingColor;
            this.panelAccessLogLv4.Controls.Add(this.chkboxAccessLogLv4);
            this.panelAccessLogLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAccessLogLv4.Location = new System.Drawing.Point(540, 343);
            this.panelAccessLogLv4.Name = "panelAccessLogLv4";
            this.panelAccessLogLv4.Size = new System.Drawing.Size(83, 32);
            this.panelAccessLogLv4.TabIndex = 40;
            // 
            // chkboxAccessLogLv4
            // 
            this.chkboxAccessLogLv4.AutoSize = true;
            this.chkboxAccessLogLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxAccessLogLv4.Name = "chkboxAccessLogLv4";
            this.chkboxAccessLogLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxAccessLogLv4.TabIndex = 0;
            this.chkboxAccessLogLv4.UseVisualStyleBackColor = true;
            // 
            // panelEveLogLv4
            // 
            this.panelEveLogLv4.BackColor = MainApp.SettingColor;
            this.panelEveLogLv4.Controls.Add(this.chkboxEveLogLv4);
            this.panelEveLogLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelEveLogLv4.Location = new System.Drawing.Point(540, 377);
            this.panelEveLogLv4.Name = "panelEveLogLv4";
            this.panelEveLogLv4.Size = new System.Drawing.Size(83, 32);
            this.panelEveLogLv4.TabIndex = 44;
            // 
            // chkboxEveLogLv4
            // 
            this.chkboxEveLogLv4.AutoSize = true;
            this.chkboxEveLogLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxEveLogLv4.Name = "chkboxEveLogLv4";
            this.chkboxEveLogLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxEveLogLv4.TabIndex = 0;
            this.chkboxEveLogLv4.UseVisualStyleBackColor = true;
            // 
            // panelNetWkLogLv4
            // 
            this.panelNetWkLogLv4.BackColor = MainApp.SettingColor;
            this.panelNetWkLogLv4.Controls.Add(this.chkboxNetWkLogLv4);
            this.panelNetWkLogLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelNetWkLogLv4.Location = new System.Drawing.Point(540, 411);
            this.panelNetWkLogLv4.Name = "panelNetWkLogLv4";
            this.panelNetWkLogLv4.Size = new System.Drawing.Size(83, 32);
            this.panelNetWkLogLv4.TabIndex = 48;
            // 
            // chkboxNetWkLogLv4
            // 
            this.chkboxNetWkLogLv4.AutoSize = true;
            this.chkboxNetWkLogLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxNetWkLogLv4.Name = "chkboxNetWkLogLv4";
            this.chkboxNetWkLogLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxNetWkLogLv4.TabIndex = 0;
            this.chkboxNetWkLogLv4.UseVisualStyleBackColor = true;
            // 
            // panelAlarmResetLv4
            // 
            this.panelAlarmResetLv4.BackColor = MainApp.SettingColor;
            this.panelAlarmResetLv4.Controls.Add(this.chkboxAlarmResetLv4);
            this.panelAlarmResetLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmResetLv4.Location = new System.Drawing.Point(540, 445);
            this.panelAlarmResetLv4.Name = "panelAlarmResetLv4";
            this.panelAlarmResetLv4.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmResetLv4.TabIndex = 52;
            // 
            // chkboxAlarmResetLv4
            // 
            this.chkboxAlarmResetLv4.AutoSize = true;
            this.chkboxAlarmResetLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmResetLv4.Name = "chkboxAlarmResetLv4";
            this.chkboxAlarmResetLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmResetLv4.TabIndex = 0;
            this.chkboxAlarmResetLv4.UseVisualStyleBackColor = true;
            // 
            // panelErrResetLv4
            // 
            this.panelErrResetLv4.BackColor = MainApp.SettingColor;
            this.panelErrResetLv4.Controls.Add(this.chkboxErrResetLv4);
            this.panelErrResetLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelErrResetLv4.Location = new System.Drawing.Point(540, 479);
            this.panelErrResetLv4.Name = "panelErrResetLv4";
            this.panelErrResetLv4.Size = new System.Drawing.Size(83, 32);
            this.panelErrResetLv4.TabIndex = 56;
            // 
            // chkboxErrResetLv4
            // 
            this.chkboxErrResetLv4.AutoSize = true;
            this.chkboxErrResetLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxErrResetLv4.Name = "chkboxErrResetLv4";
            this.chkboxErrResetLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxErrResetLv4.TabIndex = 0;
            this.chkboxErrResetLv4.UseVisualStyleBackColor = true;
            // 
            // panelAlarmSuspendLv4
            // 
            this.panelAlarmSuspendLv4.BackColor = MainApp.SettingColor;
            this.panelAlarmSuspendLv4.Controls.Add(this.chkboxAlarmSuspendLv4);
            this.panelAlarmSuspendLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelAlarmSuspendLv4.Location = new System.Drawing.Point(540, 513);
            this.panelAlarmSuspendLv4.Name = "panelAlarmSuspendLv4";
            this.panelAlarmSuspendLv4.Size = new System.Drawing.Size(83, 32);
            this.panelAlarmSuspendLv4.TabIndex = 60;
            // 
            // chkboxAlarmSuspendLv4
            // 
            this.chkboxAlarmSuspendLv4.AutoSize = true;
            this.chkboxAlarmSuspendLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxAlarmSuspendLv4.Name = "chkboxAlarmSuspendLv4";
            this.chkboxAlarmSuspendLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxAlarmSuspendLv4.TabIndex = 0;
            this.chkboxAlarmSuspendLv4.UseVisualStyleBackColor = true;
            // 
            // panelCamCtrlCpyLv4
            // 
            this.panelCamCtrlCpyLv4.BackColor = MainApp.SettingColor;
            this.panelCamCtrlCpyLv4.Controls.Add(this.chkboxCamCtrlCpyLv4);
            this.panelCamCtrlCpyLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelCamCtrlCpyLv4.Location = new System.Drawing.Point(540, 547);
            this.panelCamCtrlCpyLv4.Name = "panelCamCtrlCpyLv4";
            this.panelCamCtrlCpyLv4.Size = new System.Drawing.Size(83, 32);
            this.panelCamCtrlCpyLv4.TabIndex = 64;
            // 
            // chkboxCamCtrlCpyLv4
            // 
            this.chkboxCamCtrlCpyLv4.AutoSize = true;
            this.chkboxCamCtrlCpyLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxCamCtrlCpyLv4.Name = "chkboxCamCtrlCpyLv4";
            this.chkboxCamCtrlCpyLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxCamCtrlCpyLv4.TabIndex = 0;
            this.chkboxCamCtrlCpyLv4.UseVisualStyleBackColor = true;
            // 
            // panelManualRecLv4
            // 
            this.panelManualRecLv4.BackColor = MainApp.SettingColor;
            this.panelManualRecLv4.Controls.Add(this.chkboxManualRecLv4);
            this.panelManualRecLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelManualRecLv4.Location = new System.Drawing.Point(540, 581);
            this.panelManualRecLv4.Name = "panelManualRecLv4";
            this.panelManualRecLv4.Size = new System.Drawing.Size(83, 32);
            this.panelManualRecLv4.TabIndex = 68;
            // 
            // chkboxManualRecLv4
            // 
            this.chkboxManualRecLv4.AutoSize = true;
            this.chkboxManualRecLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxManualRecLv4.Name = "chkboxManualRecLv4";
            this.chkboxManualRecLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxManualRecLv4.TabIndex = 0;
            this.chkboxManualRecLv4.UseVisualStyleBackColor = true;
            // 
            // panelPlaybkOpeLv4
            // 
            this.panelPlaybkOpeLv4.BackColor = MainApp.SettingColor;
            this.panelPlaybkOpeLv4.Controls.Add(this.chkboxPlaybkOpeLv4);
            this.panelPlaybkOpeLv4.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.panelPlaybkOpeLv4.Location = new System.Drawing.Point(540, 615);
            this.panelPlaybkOpeLv4.Name = "panelPlaybkOpeLv4";
            this.panelPlaybkOpeLv4.Size = new System.Drawing.Size(83, 32);
            this.panelPlaybkOpeLv4.TabIndex = 72;
            // 
            // chkboxPlaybkOpeLv4
            // 
            this.chkboxPlaybkOpeLv4.AutoSize = true;
            this.chkboxPlaybkOpeLv4.Location = new System.Drawing.Point(34, 9);
            this.chkboxPlaybkOpeLv4.Name = "chkboxPlaybkOpeLv4";
            this.chkboxPlaybkOpeLv4.Size = new System.Drawing.Size(15, 14);
            this.chkboxPlaybkOpeLv4.TabIndex = 0;
            this.chkboxPlaybkOpeLv4.UseVisualStyleBackColor = true;
            // 
            // panelUsrLevelList
            // 
            this.panelUsrLevelList.AutoScroll = true;
            this.panelUsrLevelList.Controls.Add(this.panelLevelList);
            this.panelUsrLevelList.Controls.Add(this.panelSettingLv1);
            this.panelUsrLevelList.Controls.Add(this.labelPlaybkOpe);
            this.panelUsrLevelList.Controls.Add(this.panelSettingLv2);
            this.panelUsrLevelList.Controls.Add(this.labelManualRec);
            this.panelUsrLevelList.Controls.Add(this.panelSettingLv3);
            this.panelUsrLevelList.Controls.Add(this.labelCamCtrlCpy);
            this.panelUsrLevelList.Controls.Add(this.panelSettingLv4);
            this.panelUsrLevelList.Controls.Add(this.labelAlarmSuspend);
            this.panelUsrLevelList.Controls.Add(this.panelEasyLv1);
            this.panelUsrLevelList.Controls.Add(this.labelErrReset);
            this.panelUsrLevelList.Controls.Add(this.panelEasyLv2);
            this.panelUsrLevelList.Controls.Add(this.labelAlarmReset);
            this.panelUsrLevelList.Controls.Add(this.panelEasyLv3);
            this.panelUsrLevelList.Controls.Add(this.labelNetWkLog);
            this.panelUsrLevelList.Controls.Add(this.panelEasyLv4);
            this.panelUsrLevelList.Controls.Add(this.labelEveLog);
            this.panelUsrLevelList.Controls.Add(this.panelCamSettingLv1);
            this.panelUsrLevelList.Controls.Add(this.labelAccessLog);
            this.panelUsrLevelList.Controls.Add(this.panelCamSettingLv2);
            this.panelUsrLevelList.Controls.Add(this.labelAlarmLog);
            this.panelUsrLevelList.Controls.Add(this.panelCamSettingLv3);
            this.panelUsrLevelList.Controls.Add(this.labelCamCtrl);
            this.panelUsrLevelList.Controls.Add(this.panelCamSettingLv4);
            this.panelUsrLevelList.Controls.Add(this.labelMntSetting);
            this.panelUsrLevelList.Controls.Add(this.panelSvrSettingLv1);
            this.panelUsrLevelList.Controls.Add(this.labelUsrSetting);
            this.panelUsrLevelList.Controls.Add(this.panelSvrSettingLv2);
            this.panelUsrLevelList.Controls.Add(this.labelNetWkSetting);
            this.panelUsrLevelList.Controls.Add(this.panelSvrSettingLv3);
            this.panelUsrLevelList.Controls.Add(this.labelSvrSetting);
            this.panelUsrLevelList.Controls.Add(this.panelSvrSettingLv4);
            this.panelUsrLevelList.Controls.Add(this.labelCamSetting);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkSettingLv1);
            this.panelUsrLevelList.Controls.Add(this.labelEasy);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkSettingLv2);
            this.panelUsrLevelList.Controls.Add(this.labelSetting);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkSettingLv3);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkSettingLv4);
            this.panelUsrLevelList.Controls.Add(this.panelUsrSettingLv1);
            this.panelUsrLevelList.Controls.Add(this.panelUsrSettingLv2);
            this.panelUsrLevelList.Controls.Add(this.panelUsrSettingLv3);
            this.panelUsrLevelList.Controls.Add(this.panelPlaybkOpeLv4);
            this.panelUsrLevelList.Controls.Add(this.panelUsrSettingLv4);
            this.panelUsrLevelList.Controls.Add(this.panelPlaybkOpeLv3);
            this.panelUsrLevelList.Controls.Add(this.panelMntSettingLv1);
            this.panelUsrLevelList.Controls.Add(this.panelPlaybkOpeLv2);
            this.panelUsrLevelList.Controls.Add(this.panelMntSettingLv2);
            this.panelUsrLevelList.Controls.Add(this.panelPlaybkOpeLv1);
            this.panelUsrLevelList.Controls.Add(this.panelMntSettingLv3);
            this.panelUsrLevelList.Controls.Add(this.panelManualRecLv4);
            this.panelUsrLevelList.Controls.Add(this.panelMntSettingLv4);
            this.panelUsrLevelList.Controls.Add(this.panelManualRecLv3);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlLv1);
            this.panelUsrLevelList.Controls.Add(this.panelManualRecLv2);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlLv2);
            this.panelUsrLevelList.Controls.Add(this.panelManualRecLv1);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlLv3);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlCpyLv4);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlLv4);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlCpyLv3);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmLogLv1);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlCpyLv2);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmLogLv2);
            this.panelUsrLevelList.Controls.Add(this.panelCamCtrlCpyLv1);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmLogLv3);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmSuspendLv4);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmLogLv4);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmSuspendLv3);
            this.panelUsrLevelList.Controls.Add(this.panelAccessLogLv1);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmSuspendLv2);
            this.panelUsrLevelList.Controls.Add(this.panelAccessLogLv2);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmSuspendLv1);
            this.panelUsrLevelList.Controls.Add(this.panelAccessLogLv3);
            this.panelUsrLevelList.Controls.Add(this.panelErrResetLv4);
            this.panelUsrLevelList.Controls.Add(this.panelAccessLogLv4);
            this.panelUsrLevelList.Controls.Add(this.panelErrResetLv3);
            this.panelUsrLevelList.Controls.Add(this.panelEveLogLv1);
            this.panelUsrLevelList.Controls.Add(this.panelErrResetLv2);
            this.panelUsrLevelList.Controls.Add(this.panelEveLogLv2);
            this.panelUsrLevelList.Controls.Add(this.panelErrResetLv1);
            this.panelUsrLevelList.Controls.Add(this.panelEveLogLv3);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmResetLv4);
            this.panelUsrLevelList.Controls.Add(this.panelEveLogLv4);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmResetLv3);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkLogLv1);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmResetLv2);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkLogLv2);
            this.panelUsrLevelList.Controls.Add(this.panelAlarmResetLv1);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkLogLv3);
            this.panelUsrLevelList.Controls.Add(this.panelNetWkLogLv4);
            this.panelUsrLevelList.Location = new System.Drawing.Point(18, 20);
            this.panelUsrLevelList.Name = "panelUsrLevelList";
            this.panelUsrLevelList.Size = new System.Drawing.Size(658, 545);
            this.panelUsrLevelList.TabIndex = 5;
            // 
            // PageRecUsrLevel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = MainApp.BaseColor;
            this.Controls.Add(this.panelUsrLevelList);
            this.Font = new System.Drawing.Font("ＭＳ Ｐゴシック", 9.75F);
            this.Name = "PageRecUsrLevel";
            this.Load += new System.EventHandler(this.PageRecUsrLevel_Load);
            this.panelLevelList.ResumeLayout(false);
            this.panelSettingLv1.ResumeLayout(false);
            this.panelSettingLv1.PerformLayout();
            this.panelEasyLv1.ResumeLayout(false);
            this.panelEasyLv1.PerformLayout();
            this.panelCamSettingLv1.ResumeLayout(false);
            this.panelCamSettingLv1.PerformLayout();
            this.panelSvrSettingLv1.ResumeLayout(false);
            this.panelSvrSettingLv1.PerformLayout();
            this.panelNetWkSettingLv1.ResumeLayout(false);
            this.panelNetWkSettingLv1.PerformLayout();
            this.panelUsrSettingLv1.ResumeLayout(false);
            this.panelUsrSettingLv1.PerformLayout();
            this.panelMntSettingLv1.ResumeLayout(false);
            this.panelMntSettingLv1.PerformLayout();
            this.panelCamCtrlLv1.ResumeLayout(false);
            this.panelCamCtrlLv1.PerformLayout();
            this.panelAlarmLogLv1.ResumeLayout(false);
            this.panelAlarmLogLv1.PerformLayout();
            this.panelAccessLogLv1.ResumeLayout(false);
            this.panelAccessLogLv1.PerformLayout();
            this.panelEveLogLv1.ResumeLayout(false);
            this.panelEveLogLv1.PerformLayout();
            this.panelNetWkLogLv1.ResumeLayout(false);
            this.panelNetWkLogLv1.PerformLayout();
            this.panelAlarmResetLv1.ResumeLayout(false);
            this.panelAlarmResetLv1.PerformLayout();
            this.panelErrResetLv1.ResumeLayout(false);
            this.panelErrResetLv1.PerformLayout();
            this.panelAlarmSuspendLv1.ResumeLayout(false);
            this.panelAlarmSuspendLv1.PerformLayout();
            this.panelCamCtrlCpyLv1.ResumeLayout(false);
            this.panelCamCtrlCpyLv1.PerformLayout();
            this.panelManualRecLv1.ResumeLayout(false);
            this.panelManualRecLv1.PerformLayout();
            this.panelPlaybkOpeLv1.ResumeLayout(false);
            this.panelPlaybkOpeLv1.PerformLayout();
            this.panelSettingLv2.ResumeLayout(false);
            this.panelSettingLv2.PerformLayout();
            this.panelEasyLv2.ResumeLayout(false);
            this.panelEasyLv2.PerformLayout();
            this.panelCamSettingLv2.ResumeLayout(false);
            this.panelCamSettingLv2.PerformLayout();
            this.panelSvrSettingLv2.ResumeLayout(false);
            this.panelSvrSettingLv2.PerformLayout();
            this.panelNetWkSettingLv2.ResumeLayout(false);
            this.panelNetWkSettingLv2.PerformLayout();
            this.panelUsrSettingLv2.ResumeLayout(false);
            this.panelUsrSettingLv2.PerformLayout();
            this.panelMntSettingLv2.ResumeLayout(false);
            this.panelMntSettingLv2.PerformLayout();
            this.panelCamCtrlLv2.ResumeLayout(false);
            this.panelCamCtrlLv2.PerformLayout();
            this.panelAlarmLogLv2.ResumeLayout(false);
            this.panelAlarmLogLv2.PerformLayout();
            this.panelAccessLogLv2.ResumeLayout(false);
            this.panelAccessLogLv2.PerformLayout();
            this.panelEveLogLv2.ResumeLayout(false);
            this.panelEveLogLv2.PerformLayout();
            this.panelNetWkLogLv2.ResumeLayout(false);
            this.panelNetWkLogLv2.PerformLayout();
            this.panelAlarmResetLv2.ResumeLayout(false);
            this.panelAlarmResetLv2.PerformLayout();
            this.panelErrResetLv2.ResumeLayout(false);
            this.panelErrResetLv2.PerformLayout();
            this.panelAlarmSuspendLv2.ResumeLayout(false);
            this.panelAlarmSuspendLv2.PerformLayout();
            this.panelCamCtrlCpyLv2.ResumeLayout(false);
            this.panelCamCtrlCpyLv2.PerformLayout();
            this.panelManualRecLv2.ResumeLayout(false);
            this.panelManualRecLv2.PerformLayout();
            this.panelPlaybkOpeLv2.ResumeLayout(false);
            this.panelPlaybkOpeLv2.PerformLayout();
            this.panelSettingLv3.ResumeLayout(false);
            this.panelSettingLv3.PerformLayout();
            this.panelEasyLv3.ResumeLayout(false);
            this.panelEasyLv3.PerformLayout();
            this.panelCamSettingLv3.ResumeLayout(false);
            this.panelCamSettingLv3.PerformLayout();
            this.panelSvrSettingLv3.ResumeLayout(false);
            this.panelSvrSettingLv3.PerformLayout();
            this.panelNetWkSettingLv3.ResumeLayout(false);
            this.panelNetWkSettingLv3.PerformLayout();
            this.panelUsrSettingLv3.ResumeLayout(false);
            this.panelUsrSettingLv3.PerformLayout();
            this.panelMntSettingLv3.ResumeLayout(false);
            this.panelMntSettingLv3.PerformLayout();
            this.panelCamCtrlLv3.ResumeLayout(false);
            this.panelCamCtrlLv3.PerformLayout();
            this.panelAlarmLogLv3.ResumeLayout(false);
            this.panelAlarmLogLv3.PerformLayout();
            this.panelAccessLogLv3.ResumeLayout(false);
            this.panelAccessLogLv3.PerformLayout();
            this.panelEveLogLv3.ResumeLayout(false);
            this.panelEveLogLv3.PerformLayout();
            this.panelNetWkLogLv3.ResumeLayout(false);
            this.panelNetWkLogLv3.PerformLayout();
            this.panelAlarmResetLv3.ResumeLayout(false);
            this.panelAlarmResetLv3.PerformLayout();
            this.panelErrResetLv3.ResumeLayout(false);
            this.panelErrResetLv3.PerformLayout();
            this.panelAlarmSuspendLv3.ResumeLayout(false);
            this.panelAlarmSuspendLv3.PerformLayout();
            this.panelCamCtrlCpyLv3.ResumeLayout(false);
            this.panelCamCtrlCpyLv3.PerformLayout();
            this.panelManualRecLv3.ResumeLayout(false);
            this.panelManualRecLv3.PerformLayout();
            this.panelPlaybkOpeLv3.ResumeLayout(false);
            this.panelPlaybkOpeLv3.PerformLayout();
            this.panelSettingLv4.ResumeLayout(false);
            this.panelSettingLv4.PerformLayout();
            this.panelEasyLv4.ResumeLayout(false);
            this.panelEasyLv4.PerformLayout();
            this.panelCamSettingLv4.ResumeLayout(false);
            this.panelCamSettingLv4.PerformLayout();
            this.panelSvrSettingLv4.ResumeLayout(false);
            this.panelSvrSettingLv4.PerformLayout();
            this.panelNetWkSettingLv4.ResumeLayout(false);
            this.panelNetWkSettingLv4.PerformLayout();
            this.panelUsrSettingLv4.ResumeLayout(false);
            this.panelUsrSettingLv4.PerformLayout();
            this.panelMntSettingLv4.ResumeLayout(false);
            this.panelMntSettingLv4.PerformLayout();
            this.panelCamCtrlLv4.ResumeLayout(false);
            this.panelCamCtrlLv4.PerformLayout();
            this.panelAlarmLogLv4.ResumeLayout(false);
            this.panelAlarmLogLv4.PerformLayout();
            this.panelAccessLogLv4.ResumeLayout(false);
            this.panelAccessLogLv4.PerformLayout();
            this.panelEveLogLv4.ResumeLayout(false);
            this.panelEveLogLv4.PerformLayout();
            this.panelNetWkLogLv4.ResumeLayout(false);
            this.panelNetWkLogLv4.PerformLayout();
            this.panelAlarmResetLv4.ResumeLayout(false);
            this.panelAlarmResetLv4.PerformLayout();
            this.panelErrResetLv4.ResumeLayout(false);
            this.panelErrResetLv4.PerformLayout();
            this.panelAlarmSuspendLv4.ResumeLayout(false);
            this.panelAlarmSuspendLv4.PerformLayout();
            this.panelCamCtrlCpyLv4.ResumeLayout(false);
            this.panelCamCtrlCpyLv4.PerformLayout();
            this.panelManualRecLv4.ResumeLayout(false);
            this.panelManualRecLv4.PerformLayout();
            this.panelPlaybkOpeLv4.ResumeLayout(false);
            this.panelPlaybkOpeLv4.PerformLayout();
            this.panelUsrLevelList.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        // レベルリストタイトルパネル
        private System.Windows.Forms.Panel panelLevelList;
        // 項目ラベル
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Label labelLv4;
        private System.Windows.Forms.Label labelLv1;
        private System.Windows.Forms.Label labelLv2;
        private System.Windows.Forms.Label labelLv3;
        // レベル設定ボタン
        private System.Windows.Forms.Panel panelSettingLv1;
        private System.Windows.Forms.Label labelSetting;
        private System.Windows.Forms.CheckBox chkboxSettingLv1;
        private System.Windows.Forms.Panel panelEasyLv1;
        private System.Windows.Forms.CheckBox chkboxEasyLv1;
        private System.Windows.Forms.Panel panelCamSettingLv1;
        private System.Windows.Forms.CheckBox chkboxCamSettingLv1;
        private System.Windows.Forms.Panel panelSvrSettingLv1;
        private System.Windows.Forms.CheckBox chkboxSvrSettingLv1;
        private System.Windows.Forms.Panel panelNetWkSettingLv1;
        private System.Windows.Forms.CheckBox chkboxNetWkSettingLv1;
        private System.Windows.Forms.Panel panelUsrSettingLv1;
        private System.Windows.Forms.CheckBox chkboxUsrSettingLv1;
        private System.Windows.Forms.Panel panelMntSettingLv1;
        private System.Windows.Forms.CheckBox chkboxMntSettingLv1;
        private System.Windows.Forms.Panel panelCamCtrlLv1;
        private System.Windows.Forms.CheckBox chkboxCamCtrlLv1;
        private System.Windows.Forms.Panel panelAlarmLogLv1;
        private System.Windows.Forms.CheckBox chkboxAlarmLogLv1;
        private System.Windows.Forms.Panel panelAccessLogLv1;
        private System.Windows.Forms.CheckBox chkboxAccessLogLv1;
        private System.Windows.Forms.Panel panelEveLogLv1;
        private System.Windows.Forms.CheckBox chkboxEveLogLv1;
        private System.Windows.Forms.Panel panelNetWkLogLv1;
        private System.Windows.Forms.CheckBox chkboxNetWkLogLv1;
        private System.Windows.Forms.Panel panelAlarmResetLv1;
        private System.Windows.Forms.CheckBox chkboxAlarmResetLv1;
        private System.Windows.Forms.Panel panelErrResetLv1;
        private System.Windows.Forms.CheckBox chkboxErrResetLv1;
        private System.Windows.Forms.Panel panelAlarmSuspendLv1;
        private System.Windows.Forms.CheckBox chkboxAlarmSuspendLv1;
        private System.Windows.Forms.Panel panelCamCtrlCpyLv1;
        private System.Windows.Forms.CheckBox chkboxCamCtrlCpyLv1;
        private System.Windows.Forms.Panel panelManualRecLv1;
        private System.Windows.Forms.CheckBox chkboxManualRecLv1;
        private System.Windows.Forms.Panel panelPlaybkOpeLv1;
        private System.Windows.Forms.CheckBox chkboxPlaybkOpeLv1;
        private System.Windows.Forms.Label labelEasy;
        private System.Windows.Forms.Label labelCamSetting;
        private System.Windows.Forms.Label labelSvrSetting;
        private System.Windows.Forms.Label labelNetWkSetting;
        private System.Windows.Forms.Label labelUsrSetting;
        private System.Windows.Forms.Label labelMntSetting;
        private System.Windows.Forms.Label labelCamCtrl;
        private System.Windows.Forms.Label labelAlarmLog;
        private System.Windows.Forms.Label labelAccessLog;
        private System.Windows.Forms.Label labelEveLog;
        private System.Windows.Forms.Label labelNetWkLog;
        private System.Windows.Forms.Label labelAlarmReset;
        private System.Windows.Forms.Label labelErrReset;
        private System.Windows.Forms.Label labelAlarmSuspend;
        private System.Windows.Forms.Label labelCamCtrlCpy;
        private System.Windows.Forms.Label labelManualRec;
        private System.Windows.Forms.Label labelPlaybkOpe;
        private System.Windows.Forms.Panel panelSettingLv2;
        private System.Windows.Forms.CheckBox chkboxSettingLv2;
        private System.Windows.Forms.Panel panelEasyLv2;
        private System.Windows.Forms.CheckBox chkboxEasyLv2;
        private System.Windows.Forms.Panel panelCamSettingLv2;
        private System.Windows.Forms.CheckBox chkboxCamSettingLv2;
        private System.Windows.Forms.Panel panelSvrSettingLv2;
        private System.Windows.Forms.CheckBox chkboxSvrSettingLv2;
        private System.Windows.Forms.Panel panelNetWkSettingLv2;
        private System.Windows.Forms.CheckBox chkboxNetWkSettingLv2;
        private System.Windows.Forms.Panel panelUsrSettingLv2;
        private System.Windows.Forms.CheckBox chkboxUsrSettingLv2;
        private System.Windows.Forms.Panel panelMntSettingLv2;
        private System.Windows.Forms.CheckBox chkboxMntSettingLv2;
        private System.Windows.Forms.Panel panelCamCtrlLv2;
        private System.Windows.Forms.CheckBox chkboxCamCtrlLv2;
        private System.Windows.Forms.Panel panelAlarmLogLv2;
        private System.Windows.Forms.CheckBox chkboxAlarmLogLv2;
        private System.Windows.Forms.Panel panelAccessLogLv2;
        private System.Windows.Forms.CheckBox chkboxAccessLogLv2;
        private System.Windows.Forms.Panel panelEveLogLv2;
        private System.Windows.Forms.CheckBox chkboxEveLogLv2;
        private System.Windows.Forms.Panel panelNetWkLogLv2;
        private System.Windows.Forms.CheckBox chkboxNetWkLogLv2;
        private System.Windows.Forms.Panel panelAlarmResetLv2;
        private System.Windows.Forms.CheckBox chkboxAlarmResetLv2;
        private System.Windows.Forms.Panel panelErrResetLv2;
        private System.Windows.Forms.CheckBox chkboxErrResetLv2;
        private System.Windows.Forms.Panel panelAlarmSuspendLv2;
        private System.Windows.Forms.CheckBox chkboxAlarmSuspendLv2;
        private System.Windows.Forms.Panel panelCamCtrlCpyLv2;
        private System.Windows.Forms.CheckBox chkboxCamCtrlCpyLv2;
        private System.Windows.Forms.Panel panelManualRecLv2;
        private System.Windows.Forms.CheckBox chkboxManualRecLv2;
        private System.Windows.Forms.Panel panelPlaybkOpeLv2;
        private System.Windows.Forms.CheckBox chkboxPlaybkOpeLv2;
        private System.Windows.Forms.Panel panelSettingLv3;
        private System.Windows.Forms.CheckBox chkboxSettingLv3;
        private System.Windows.Forms.Panel panelEasyLv3;
        private System.Windows.Forms.CheckBox chkboxEasyLv3;
        private System.Windows.Forms.Panel panelCamSettingLv3;
        private System.Windows.Forms.CheckBox chkboxCamSettingLv3;
        private System.Windows.Forms.Panel panelSvrSettingLv3;
        private System.Windows.Forms.CheckBox chkboxSvrSettingLv3;
        private System.Windows.Forms.Panel panelNetWkSettingLv3;
        private System.Windows.Forms.CheckBox chkboxNetWkSettingLv3;
        private System.Windows.Forms.Panel panelUsrSettingLv3;
        private System.Windows.Forms.CheckBox chkboxUsrSettingLv3;
        private System.Windows.Forms.Panel panelMntSettingLv3;
        private System.Windows.Forms.CheckBox chkboxMntSettingLv3;
        private System.Windows.Forms.Panel panelCamCtrlLv3;
        private System.Windows.Forms.CheckBox chkboxCamCtrlLv3;
        private System.Windows.Forms.Panel panelAlarmLogLv3;
        private System.Windows.Forms.CheckBox chkboxAlarmLogLv3;
        private System.Windows.Forms.Panel panelAccessLogLv3;
        private System.Windows.Forms.CheckBox chkboxAccessLogLv3;
        private System.Windows.Forms.Panel panelEveLogLv3;
        private System.Windows.Forms.CheckBox chkboxEveLogLv3;
        private System.Windows.Forms.Panel panelNetWkLogLv3;
        private System.Windows.Forms.CheckBox chkboxNetWkLogLv3;
        private System.Windows.Forms.Panel panelAlarmResetLv3;
        private System.Windows.Forms.CheckBox chkboxAlarmResetLv3;
        private System.Windows.Forms.Panel panelErrResetLv3;
        private System.Windows.Forms.CheckBox chkboxErrResetLv3;
        private System.Windows.Forms.Panel panelAlarmSuspendLv3;
        private System.Windows.Forms.CheckBox chkboxAlarmSuspendLv3;
        private System.Windows.Forms.Panel panelCamCtrlCpyLv3;
        private System.Windows.Forms.CheckBox chkboxCamCtrlCpyLv3;
        private System.Windows.Forms.Panel panelManualRecLv3;
        private System.Windows.Forms.CheckBox chkboxManualRecLv3;
        private System.Windows.Forms.Panel panelPlaybkOpeLv3;
        private System.Windows.Forms.CheckBox chkboxPlaybkOpeLv3;
        private System.Windows.Forms.Panel panelSettingLv4;
        private System.Windows.Forms.CheckBox chkboxSettingLv4;
        private System.Windows.Forms.Panel panelEasyLv4;
        private System.Windows.Forms.CheckBox chkboxEasyLv4;
        private System.Windows.Forms.Panel panelCamSettingLv4;
        private System.Windows.Forms.CheckBox chkboxCamSettingLv4;
        private System.Windows.Forms.Panel panelSvrSettingLv4;
        private System.Windows.Forms.CheckBox chkboxSvrSettingLv4;
        private System.Windows.Forms.Panel panelNetWkSettingLv4;
        private System.Windows.Forms.CheckBox chkboxNetWkSettingLv4;
        private System.Windows.Forms.Panel panelUsrSettingLv4;
        private System.Windows.Forms.CheckBox chkboxUsrSettingLv4;
        private System.Windows.Forms.Panel panelMntSettingLv4;
        private System.Windows.Forms.CheckBox chkboxMntSettingLv4;
        private System.Windows.Forms.Panel panelCamCtrlLv4;
        private System.Windows.Forms.CheckBox chkboxCamCtrlLv4;
        private System.Windows.Forms.Panel panelAlarmLogLv4;
        private System.Windows.Forms.CheckBox chkboxAlarmLogLv4;
        private System.Windows.Forms.Panel panelAccessLogLv4;
        private System.Windows.Forms.CheckBox chkboxAccessLogLv4;
        private System.Windows.Forms.Panel panelEveLogLv4;
        private System.Windows.Forms.CheckBox chkboxEveLogLv4;
        private System.Windows.Forms.Panel panelNetWkLogLv4;
        private System.Windows.Forms.CheckBox chkboxNetWkLogLv4;
        private System.Windows.Forms.Panel panelAlarmResetLv4;
        private System.Windows.Forms.CheckBox chkboxAlarmResetLv4;
        private System.Windows.Forms.Panel panelErrResetLv4;
        private System.Windows.Forms.CheckBox chkboxErrResetLv4;
        private System.Windows.Forms.Panel panelAlarmSuspendLv4;
        private System.Windows.Forms.CheckBox chkboxAlarmSuspendLv4;
        private System.Windows.Forms.Panel panelCamCtrlCpyLv4;
        private System.Windows.Forms.CheckBox chkboxCamCtrlCpyLv4;
        private System.Windows.Forms.Panel panelManualRecLv4;
        private System.Windows.Forms.CheckBox chkboxManualRecLv4;
        private System.Windows.Forms.Panel panelPlaybkOpeLv4;
        private System.Windows.Forms.CheckBox chkboxPlaybkOpeLv4;

        // ユーザーレベルリストパネル
        private System.Windows.Forms.Panel panelUsrLevelList;
    }
}
