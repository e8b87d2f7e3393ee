using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;

namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// MainForm_4K に対するクラス定義です。
    /// </summary>
    public partial class MainForm_4K
    {
        #region Windows フォーム デザイナによって生成されたコード

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm_4K));
            this.pnlDownloadDetails.Controls.Add(this.tvwDownloadHost);
            resources.ApplyResources(this.pnlDownloadDetails, "pnlDownloadDetails");
            this.pnlDownloadDetails.ForeColor = System.Drawing.Color.Navy;
            this.uiPermissionController1.SetIsManageTarget(this.pnlDownloadDetails, false);
            this.pnlDownloadDetails.Name = "pnlDownloadDetails";
            // 
            // EHDvdBurn
            // 
            resources.ApplyResources(EHDvdBurn, "EHDvdBurn");
            this.EHDvdBurn.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.EHDvdBurn, "");
            this.EHDvdBurn.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.EHDvdBurn, false);
            this.EHDvdBurn.Name = "EHDvdBurn";
            this.EHDvdBurn.Child = this.chkDvdBurn;
            // 
            // EHAudio
            // 
            resources.ApplyResources(this.EHAudio, "EHAudio");
            this.EHAudio.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.EHAudio, "");
            this.EHAudio.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.EHAudio, false);
            this.EHAudio.Name = "EHAudio";
            this.EHAudio.Child = this.chkAudio;
            // 
            // lblDownloadStart
            // 
            resources.ApplyResources(this.lblDownloadStart, "lblDownloadStart");
            this.lblDownloadStart.BackColor = Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadStart, "");
            this.lblDownloadStart.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadStart, false);
            this.lblDownloadStart.Name = "lblDownloadStart";
            this.lblDownloadStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picDownloadStart_MouseClick);
            // 
            // picDownloadStart
            // 
            resources.ApplyResources(this.picDownloadStart, "picDownloadStart");
            this.uiPermissionController1.SetCommandCategoryName(this.picDownloadStart, "");
            this.picDownloadStart.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picDownloadStart, false);
            this.picDownloadStart.Name = "picDownloadStart";
            this.picDownloadStart.TabStop = false;
            this.picDownloadStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picDownloadStart_MouseClick);
            // 
            // lblDownloadColon2
            // 
            resources.ApplyResources(this.lblDownloadColon2, "lblDownloadColon2");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon2, "");
            this.lblDownloadColon2.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon2, false);
            this.lblDownloadColon2.Name = "lblDownloadColon2";
            // 
            // lblDownloadColon3
            // 
            resources.ApplyResources(this.lblDownloadColon3, "lblDownloadColon3");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon3, "");
            this.lblDownloadColon3.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon3, false);
            this.lblDownloadColon3.Name = "lblDownloadColon3";
            // 
            // lblDownloadColon4
            // 
            resources.ApplyResources(this.lblDownloadColon4, "lblDownloadColon4");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon4, "");
            this.lblDownloadColon4.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon4, false);
            this.lblDownloadColon4.Name = "lblDownloadColon4";
            // 
            // lblDownloadColon1
            // 
            resources.ApplyResources(this.lblDownloadColon1, "lblDownloadColon1");
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownloadColon1, "");
            this.lblDownloadColon1.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownloadColon1, false);
            this.lblDownloadColon1.Name = "lblDownloadColon1";
            // 
            // EHViewer
            // 
            resources.ApplyResources(this.EHViewer, "EHViewer");
            this.EHViewer.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.EHViewer, "");
            this.EHViewer.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.EHViewer, false);
            this.EHViewer.Name = "EHViewer";
            this.EHViewer.Child = this.chkViewer;
            // 
            // cboDownloadToSec
            // 
            resources.ApplyResources(this.cboDownloadToSec, "cboDownloadToSec");
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadToSec, "");
            this.cboDownloadToSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadToSec.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadToSec, false);
            this.cboDownloadToSec.Name = "cboDownloadToSec";
            this.cboDownloadToSec.TabStop = false;
            this.cboDownloadToSec.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadFromSec
            // 
            resources.ApplyResources(this.cboDownloadFromSec, "cboDownloadFromSec");
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadFromSec, "");
            this.cboDownloadFromSec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadFromSec.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadFromSec, false);
            this.cboDownloadFromSec.Name = "cboDownloadFromSec";
            this.cboDownloadFromSec.TabStop = false;
            this.cboDownloadFromSec.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // EHReservedSD
            // 
            resources.ApplyResources(EHReservedSD, "EHReservedSD");
            this.EHReservedSD.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.EHReservedSD, "");
            this.EHReservedSD.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.EHReservedSD, false);
            this.EHReservedSD.Name = "EHReservedSD";
            this.EHReservedSD.Child = this.chkReservedSD;
            // 
            // cboDownloadToMinute
            // 
            resources.ApplyResources(this.cboDownloadToMinute, "cboDownloadToMinute");
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadToMinute, "");
            this.cboDownloadToMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadToMinute.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadToMinute, false);
            this.cboDownloadToMinute.Name = "cboDownloadToMinute";
            this.cboDownloadToMinute.TabStop = false;
            this.cboDownloadToMinute.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadToHour
            // 
            resources.ApplyResources(this.cboDownloadToHour, "cboDownloadToHour");
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadToHour, "");
            this.cboDownloadToHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadToHour.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadToHour, false);
            this.cboDownloadToHour.Name = "cboDownloadToHour";
            this.cboDownloadToHour.TabStop = false;
            this.cboDownloadToHour.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadFromMinute
            // 
            resources.ApplyResources(this.cboDownloadFromMinute, "cboDownloadFromMinute");
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadFromMinute, "");
            this.cboDownloadFromMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadFromMinute.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadFromMinute, false);
            this.cboDownloadFromMinute.Name = "cboDownloadFromMinute";
            this.cboDownloadFromMinute.TabStop = false;
            this.cboDownloadFromMinute.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // cboDownloadFromHour
            // 
            resources.ApplyResources(this.cboDownloadFromHour, "cboDownloadFromHour");
            this.uiPermissionController1.SetCommandCategoryName(this.cboDownloadFromHour, "");
            this.cboDownloadFromHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDownloadFromHour.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboDownloadFromHour, false);
            this.cboDownloadFromHour.Name = "cboDownloadFromHour";
            this.cboDownloadFromHour.TabStop = false;
            this.cboDownloadFromHour.SelectionChangeCommitted += new System.EventHandler(this.cboDownloadDateTime_SelectionChangeCommitted);
            // 
            // EHDownloadToDate
            // 
            resources.ApplyResources(EHDownloadToDate, "EHDownloadToDate");
            this.EHDownloadToDate.BackColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetCommandCategoryName(this.EHDownloadToDate, "");
            this.EHDownloadToDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiPermissionController1.SetIsManageTarget(this.EHDownloadToDate, false);
            this.EHDownloadToDate.Name = "EHDownloadToDate";
            this.EHDownloadToDate.Child = this.dtpDownloadToDate;
            // 
            // EHDownloadFromDate
            // 
            resources.ApplyResources(this.EHDownloadFromDate, "EHDownloadFromDate");
            this.EHDownloadFromDate.BackColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetCommandCategoryName(this.EHDownloadFromDate, "");
            this.EHDownloadFromDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uiPermissionController1.SetIsManageTarget(this.EHDownloadFromDate, false);
            this.EHDownloadFromDate.Name = "EHDownloadFromDate";
            this.EHDownloadFromDate.Child = this.dtpDownloadFromDate;
            // 
            // lblToDateTime
            // 
            resources.ApplyResources(this.lblToDateTime, "lblToDateTime");
            this.uiPermissionController1.SetCommandCategoryName(this.lblToDateTime, "");
            this.lblToDateTime.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblToDateTime, false);
            this.lblToDateTime.Name = "lblToDateTime";
            // 
            // lblFromDateTime
            // 
            resources.ApplyResources(this.lblFromDateTime, "lblFromDateTime");
            this.uiPermissionController1.SetCommandCategoryName(this.lblFromDateTime, "");
            this.lblFromDateTime.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblFromDateTime, false);
            this.lblFromDateTime.Name = "lblFromDateTime";
            // 
            // tvwDownloadHost
            // 
            resources.ApplyResources(this.tvwDownloadHost, "tvwDownloadHost");
            this.tvwDownloadHost.BackColor = Color.FromArgb(33, 33, 33);
            this.uiPermissionController1.SetCommandCategoryName(this.tvwDownloadHost, "");
            this.uiPermissionController1.SetIsManageTarget(this.tvwDownloadHost, false);
            this.tvwDownloadHost.Name = "tvwDownloadHost";
            this.tvwDownloadHost.Child = this.tvwDownload;
            // 
            // pnlDownloadTitle
            // 
            this.pnlDownloadTitle.BackColor = Color.FromArgb(51, 51, 51);
            this.pnlDownloadTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlDownloadTitle, "");
            this.pnlDownloadTitle.Controls.Add(this.lblDownLoad);
            this.pnlDownloadTitle.Controls.Add(this.picDownLoad);
            resources.ApplyResources(this.pnlDownloadTitle, "pnlDownloadTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlDownloadTitle, false);
            this.pnlDownloadTitle.Name = "pnlDownloadTitle";
            // 
            // lblDownLoad
            // 
            this.lblDownLoad.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblDownLoad, "");
            resources.ApplyResources(this.lblDownLoad, "lblDownLoad");
            this.lblDownLoad.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblDownLoad, false);
            this.lblDownLoad.Name = "lblDownLoad";
            this.lblDownLoad.Tag = "5";
            this.lblDownLoad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picDownLoad
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picDownLoad, "");
            resources.ApplyResources(this.picDownLoad, "picDownLoad");
            this.picDownLoad.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picDownLoad, false);
            this.picDownLoad.Name = "picDownLoad";
            this.picDownLoad.TabStop = false;
            this.picDownLoad.Tag = "5";
            this.picDownLoad.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlSearch
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSearch, CATEGORY_TYPE_PLAY);
            this.pnlSearch.Controls.Add(this.pnlSearchDetails);
            this.pnlSearch.Controls.Add(this.pnlSearchTitle);
            resources.ApplyResources(this.pnlSearch, "pnlSearch");
            this.uiPermissionController1.SetIsManageTarget(this.pnlSearch, true);
            this.pnlSearch.Name = "pnlSearch";
            // 
            // pnlSearchDetails
            // 
            this.pnlSearchDetails.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSearchDetails, "");
            this.pnlSearchDetails.Controls.Add(this.lvwSearchResult);
            this.pnlSearchDetails.Controls.Add(this.lblSearchResult);
            this.pnlSearchDetails.Controls.Add(this.lblReSearch);
            this.pnlSearchDetails.Controls.Add(this.picReSearch);
            resources.ApplyResources(this.pnlSearchDetails, "pnlSearchDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlSearchDetails, false);
            this.pnlSearchDetails.Name = "pnlSearchDetails";
            // 
            // lvwSearchResult
            // 
            resources.ApplyResources(this.lvwSearchResult, "lvwSearchResult");
            this.lvwSearchResult.BackColor = Color.FromArgb(235, 235, 235);
            this.lvwSearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader18});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwSearchResult, "");
            this.lvwSearchResult.ContextMenuStrip = this.cmnSearchResult;
            this.lvwSearchResult.ForeColor = System.Drawing.Color.Black;
            this.lvwSearchResult.FullRowSelect = true;
            this.lvwSearchResult.HideSelection = false;
            this.uiPermissionController1.SetIsManageTarget(this.lvwSearchResult, false);
            this.lvwSearchResult.MultiSelect = false;
            this.lvwSearchResult.Name = "lvwSearchResult";
            this.lvwSearchResult.TabStop = false;
            this.lvwSearchResult.UseCompatibleStateImageBehavior = false;
            this.lvwSearchResult.View = System.Windows.Forms.View.Details;
            this.lvwSearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwSearchResult_ColumnClick);
            this.lvwSearchResult.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwSearchResult_KeyPress);
            this.lvwSearchResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwSearchResult_MouseClick);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // columnHeader18
            // 
            resources.ApplyResources(this.columnHeader18, "columnHeader18");
            // 
            // lblSearchResult
            // 
            resources.ApplyResources(this.lblSearchResult, "lblSearchResult");
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearchResult, "");
            this.lblSearchResult.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearchResult, false);
            this.lblSearchResult.Name = "lblSearchResult";
            // 
            // lblReSearch
            // 
            resources.ApplyResources(this.lblReSearch, "lblReSearch");
            this.lblReSearch.BackColor = Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblReSearch, "");
            this.lblReSearch.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblReSearch, false);
            this.lblReSearch.Name = "lblReSearch";
            this.lblReSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReSearch_MouseClick);
            // 
            // picReSearch
            // 
            resources.ApplyResources(this.picReSearch, "picReSearch");
            this.uiPermissionController1.SetCommandCategoryName(this.picReSearch, "");
            this.picReSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReSearch, false);
            this.picReSearch.Name = "picReSearch";
            this.picReSearch.TabStop = false;
            this.picReSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReSearch_MouseClick);
            // 
            // pnlSearchTitle
            // 
            this.pnlSearchTitle.BackColor = Color.FromArgb(51, 51, 51);
            this.pnlSearchTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSearchTitle, "");
            this.pnlSearchTitle.Controls.Add(this.lblSearch);
            this.pnlSearchTitle.Controls.Add(this.picSearch);
            resources.ApplyResources(this.pnlSearchTitle, "pnlSearchTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlSearchTitle, false);
            this.pnlSearchTitle.Name = "pnlSearchTitle";
            // 
            // lblSearch
            // 
            this.lblSearch.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearch, "");
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearch, false);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Tag = "4";
            this.lblSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picSearch
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSearch, "");
            resources.ApplyResources(this.picSearch, "picSearch");
            this.picSearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSearch, false);
            this.picSearch.Name = "picSearch";
            this.picSearch.TabStop = false;
            this.picSearch.Tag = "4";
            this.picSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlEasinessPlayBack
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEasinessPlayBack, CATEGORY_TYPE_PLAY);
            this.pnlEasinessPlayBack.Controls.Add(this.pnlEasynessPlayBackDetails);
            this.pnlEasinessPlayBack.Controls.Add(this.pnlEasynessPlayBackTitle);
            resources.ApplyResources(this.pnlEasinessPlayBack, "pnlEasinessPlayBack");
            this.uiPermissionController1.SetIsManageTarget(this.pnlEasinessPlayBack, true);
            this.pnlEasinessPlayBack.Name = "pnlEasinessPlayBack";
            // 
            // pnlEasynessPlayBackDetails
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEasynessPlayBackDetails, "");
            this.pnlEasynessPlayBackDetails.Controls.Add(this.EHmonthCalendar);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.lblGoToDate);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.picGoToDate);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.lblGoToLast);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.picGoToLast);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.EHSdPlay);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.lblEasinessPlayBackTimeColon);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.cboEasinessPlayBackMinute);
            this.pnlEasynessPlayBackDetails.Controls.Add(this.cboEasinessPlayBackHour);
            resources.ApplyResources(this.pnlEasynessPlayBackDetails, "pnlEasynessPlayBackDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlEasynessPlayBackDetails, false);
            this.pnlEasynessPlayBackDetails.Name = "pnlEasynessPlayBackDetails";
            // 
            // EHmonthCalendar
            // 
            this.EHmonthCalendar.BackColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetCommandCategoryName(this.EHmonthCalendar, "");
            resources.ApplyResources(this.EHmonthCalendar, "EHmonthCalendar");
            this.EHmonthCalendar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.uiPermissionController1.SetIsManageTarget(this.EHmonthCalendar, false);
            this.EHmonthCalendar.Name = "EHmonthCalendar";
            this.EHmonthCalendar.Child = this.monthCalendar;
            // 
            // lblGoToDate
            // 
            this.lblGoToDate.BackColor = Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblGoToDate, "");
            resources.ApplyResources(this.lblGoToDate, "lblGoToDate");
            this.lblGoToDate.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblGoToDate, false);
            this.lblGoToDate.Name = "lblGoToDate";
            this.lblGoToDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToDate_MouseClick);
            // 
            // picGoToDate
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picGoToDate, "");
            resources.ApplyResources(this.picGoToDate, "picGoToDate");
            this.uiPermissionController1.SetIsManageTarget(this.picGoToDate, false);
            this.picGoToDate.Name = "picGoToDate";
            this.picGoToDate.TabStop = false;
            this.picGoToDate.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToDate_MouseClick);
            // 
            // lblGoToLast
            // 
            this.lblGoToLast.BackColor = Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblGoToLast, "");
            resources.ApplyResources(this.lblGoToLast, "lblGoToLast");
            this.lblGoToLast.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblGoToLast, false);
            this.lblGoToLast.Name = "lblGoToLast";
            this.lblGoToLast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToLast_MouseClick);
            // 
            // picGoToLast
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picGoToLast, "");
            resources.ApplyResources(this.picGoToLast, "picGoToLast");
            this.uiPermissionController1.SetIsManageTarget(this.picGoToLast, false);
            this.picGoToLast.Name = "picGoToLast";
            this.picGoToLast.TabStop = false;
            this.picGoToLast.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picGoToLast_MouseClick);
            // 
            // EHSdPlay
            // 
            this.EHSdPlay.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.EHSdPlay, "");
            resources.ApplyResources(this.EHSdPlay, "EHSdPlay");
            this.EHSdPlay.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.EHSdPlay, false);
            this.EHSdPlay.Name = "EHSdPlay";
            this.EHSdPlay.Child = this.chkSdPlay;
            // 
            // lblEasinessPlayBackTimeColon
            // 
            resources.ApplyResources(this.lblEasinessPlayBackTimeColon, "lblEasinessPlayBackTimeColon");
            this.uiPermissionController1.SetCommandCategoryName(this.lblEasinessPlayBackTimeColon, "");
            this.lblEasinessPlayBackTimeColon.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblEasinessPlayBackTimeColon, false);
            this.lblEasinessPlayBackTimeColon.Name = "lblEasinessPlayBackTimeColon";
            // 
            // cboEasinessPlayBackMinute
            // 
            this.cboEasinessPlayBackMinute.BackColor = System.Drawing.SystemColors.Window;
            this.uiPermissionController1.SetCommandCategoryName(this.cboEasinessPlayBackMinute, "");
            this.cboEasinessPlayBackMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboEasinessPlayBackMinute, "cboEasinessPlayBackMinute");
            this.cboEasinessPlayBackMinute.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboEasinessPlayBackMinute, false);
            this.cboEasinessPlayBackMinute.Name = "cboEasinessPlayBackMinute";
            this.cboEasinessPlayBackMinute.TabStop = false;
            // 
            // cboEasinessPlayBackHour
            // 
            this.cboEasinessPlayBackHour.BackColor = System.Drawing.SystemColors.Window;
            this.uiPermissionController1.SetCommandCategoryName(this.cboEasinessPlayBackHour, "");
            this.cboEasinessPlayBackHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboEasinessPlayBackHour, "cboEasinessPlayBackHour");
            this.cboEasinessPlayBackHour.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboEasinessPlayBackHour, false);
            this.cboEasinessPlayBackHour.Name = "cboEasinessPlayBackHour";
            this.cboEasinessPlayBackHour.TabStop = false;
            // 
            // pnlEasynessPlayBackTitle
            // 
            this.pnlEasynessPlayBackTitle.BackColor = Color.FromArgb(51, 51, 51);
            this.pnlEasynessPlayBackTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEasynessPlayBackTitle, "");
            this.pnlEasynessPlayBackTitle.Controls.Add(this.lblEasinessPlayBack);
            this.pnlEasynessPlayBackTitle.Controls.Add(this.picEasinessPlayBack);
            resources.ApplyResources(this.pnlEasynessPlayBackTitle, "pnlEasynessPlayBackTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlEasynessPlayBackTitle, false);
            this.pnlEasynessPlayBackTitle.Name = "pnlEasynessPlayBackTitle";
            // 
            // lblEasinessPlayBack
            // 
            this.lblEasinessPlayBack.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblEasinessPlayBack, "");
            resources.ApplyResources(this.lblEasinessPlayBack, "lblEasinessPlayBack");
            this.lblEasinessPlayBack.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblEasinessPlayBack, false);
            this.lblEasinessPlayBack.Name = "lblEasinessPlayBack";
            this.lblEasinessPlayBack.Tag = "3";
            this.lblEasinessPlayBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picEasinessPlayBack
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picEasinessPlayBack, "");
            resources.ApplyResources(this.picEasinessPlayBack, "picEasinessPlayBack");
            this.picEasinessPlayBack.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picEasinessPlayBack, false);
            this.picEasinessPlayBack.Name = "picEasinessPlayBack";
            this.picEasinessPlayBack.TabStop = false;
            this.picEasinessPlayBack.Tag = "3";
            this.picEasinessPlayBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlSequence
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSequence, CATEGORY_TYPE_DEFAULT);
            this.pnlSequence.Controls.Add(this.pnlSequenceDetails);
            this.pnlSequence.Controls.Add(this.pnlSequenceTitle);
            resources.ApplyResources(this.pnlSequence, "pnlSequence");
            this.uiPermissionController1.SetIsManageTarget(this.pnlSequence, true);
            this.pnlSequence.Name = "pnlSequence";
            // 
            // pnlSequenceDetails
            // 
            this.pnlSequenceDetails.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSequenceDetails, "");
            this.pnlSequenceDetails.Controls.Add(this.lblSequenceStart);
            this.pnlSequenceDetails.Controls.Add(this.picSequenceStart);
            this.pnlSequenceDetails.Controls.Add(this.cboSequenceInterval);
            this.pnlSequenceDetails.Controls.Add(this.cboSequenceSelection);
            resources.ApplyResources(this.pnlSequenceDetails, "pnlSequenceDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlSequenceDetails, false);
            this.pnlSequenceDetails.Name = "pnlSequenceDetails";
            // 
            // lblSequenceStart
            // 
            this.lblSequenceStart.BackColor = Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblSequenceStart, "");
            resources.ApplyResources(this.lblSequenceStart, "lblSequenceStart");
            this.lblSequenceStart.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSequenceStart, false);
            this.lblSequenceStart.Name = "lblSequenceStart";
            this.lblSequenceStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSequenceStart_MouseClick);
            // 
            // picSequenceStart
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSequenceStart, "");
            resources.ApplyResources(this.picSequenceStart, "picSequenceStart");
            this.uiPermissionController1.SetIsManageTarget(this.picSequenceStart, false);
            this.picSequenceStart.Name = "picSequenceStart";
            this.picSequenceStart.TabStop = false;
            this.picSequenceStart.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSequenceStart_MouseClick);
            // 
            // cboSequenceInterval
            // 
            this.cboSequenceInterval.BackColor = System.Drawing.SystemColors.Window;
            this.uiPermissionController1.SetCommandCategoryName(this.cboSequenceInterval, "");
            this.cboSequenceInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSequenceInterval, "cboSequenceInterval");
            this.cboSequenceInterval.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboSequenceInterval, false);
            this.cboSequenceInterval.Items.AddRange(new object[] {
                resources.GetString("cboSequenceInterval.Items"),
                resources.GetString("cboSequenceInterval.Items1"),
                resources.GetString("cboSequenceInterval.Items2"),
                resources.GetString("cboSequenceInterval.Items3"),
                resources.GetString("cboSequenceInterval.Items4"),
                resources.GetString("cboSequenceInterval.Items5"),
                resources.GetString("cboSequenceInterval.Items6"),
                resources.GetString("cboSequenceInterval.Items7"),
                resources.GetString("cboSequenceInterval.Items8"),
                resources.GetString("cboSequenceInterval.Items9"),
                resources.GetString("cboSequenceInterval.Items10"),
                resources.GetString("cboSequenceInterval.Items11"),
                resources.GetString("cboSequenceInterval.Items12")});
            this.cboSequenceInterval.Name = "cboSequenceInterval";
            this.cboSequenceInterval.TabStop = false;
            // 
            // cboSequenceSelection
            // 
            this.cboSequenceSelection.BackColor = System.Drawing.SystemColors.Window;
            this.uiPermissionController1.SetCommandCategoryName(this.cboSequenceSelection, "");
            this.cboSequenceSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSequenceSelection, "cboSequenceSelection");
            this.cboSequenceSelection.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboSequenceSelection, false);
            this.cboSequenceSelection.Name = "cboSequenceSelection";
            this.cboSequenceSelection.TabStop = false;
            // 
            // pnlSequenceTitle
            // 
            this.pnlSequenceTitle.BackColor = Color.FromArgb(51, 51, 51);
            this.pnlSequenceTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlSequenceTitle, "");
            this.pnlSequenceTitle.Controls.Add(this.lblSequence);
            this.pnlSequenceTitle.Controls.Add(this.picSequence);
            resources.ApplyResources(this.pnlSequenceTitle, "pnlSequenceTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlSequenceTitle, false);
            this.pnlSequenceTitle.Name = "pnlSequenceTitle";
            // 
            // lblSequence
            // 
            this.lblSequence.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblSequence, "");
            resources.ApplyResources(this.lblSequence, "lblSequence");
            this.lblSequence.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSequence, false);
            this.lblSequence.Name = "lblSequence";
            this.lblSequence.Tag = "2";
            this.lblSequence.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picSequence
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSequence, "");
            resources.ApplyResources(this.picSequence, "picSequence");
            this.picSequence.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSequence, false);
            this.picSequence.Name = "picSequence";
            this.picSequence.TabStop = false;
            this.picSequence.Tag = "2";
            this.picSequence.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlGroup
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlGroup, CATEGORY_TYPE_DEFAULT);
            this.pnlGroup.Controls.Add(this.pnlGroupDetails);
            this.pnlGroup.Controls.Add(this.pnlGroupTitle);
            resources.ApplyResources(this.pnlGroup, "pnlGroup");
            this.uiPermissionController1.SetIsManageTarget(this.pnlGroup, true);
            this.pnlGroup.Name = "pnlGroup";
            // 
            // pnlGroupDetails
            // 
            this.pnlGroupDetails.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlGroupDetails, "");
            this.pnlGroupDetails.Controls.Add(this.lvwGroup);
            this.pnlGroupDetails.Controls.Add(this.lvwSearchGroup);
            this.pnlGroupDetails.Controls.Add(this.lblSearchGroupResult);
            this.pnlGroupDetails.Controls.Add(this.lblSearchGroup);
            this.pnlGroupDetails.Controls.Add(this.picSearchGroup);
            this.pnlGroupDetails.Controls.Add(this.txtSearchGroup);
            resources.ApplyResources(this.pnlGroupDetails, "pnlGroupDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlGroupDetails, false);
            this.pnlGroupDetails.Name = "pnlGroupDetails";
            // 
            // lvwGroup
            // 
            resources.ApplyResources(this.lvwGroup, "lvwGroup");
            this.lvwGroup.BackColor = Color.FromArgb(33, 33, 33);
            this.lvwGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader17});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwGroup, "");
            this.lvwGroup.ForeColor = System.Drawing.Color.White;
            this.lvwGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwGroup.HideSelection = false;
            this.uiPermissionController1.SetIsManageTarget(this.lvwGroup, false);
            this.lvwGroup.MultiSelect = false;
            this.lvwGroup.Name = "lvwGroup";
            this.lvwGroup.TabStop = false;
            this.lvwGroup.UseCompatibleStateImageBehavior = false;
            this.lvwGroup.View = System.Windows.Forms.View.Details;
            this.lvwGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwGroup_KeyPress);
            this.lvwGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwGroup_MouseClick);
            // 
            // columnHeader17
            // 
            resources.ApplyResources(this.columnHeader17, "columnHeader17");
            // 
            // lvwSearchGroup
            // 
            resources.ApplyResources(this.lvwSearchGroup, "lvwSearchGroup");
            this.lvwSearchGroup.BackColor = Color.FromArgb(33, 33, 33);
            this.lvwSearchGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvwSearchGroup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader19});
            this.uiPermissionController1.SetCommandCategoryName(this.lvwSearchGroup, "");
            this.lvwSearchGroup.ForeColor = System.Drawing.Color.White;
            this.lvwSearchGroup.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvwSearchGroup.HideSelection = false;
            this.uiPermissionController1.SetIsManageTarget(this.lvwSearchGroup, false);
            this.lvwSearchGroup.MultiSelect = false;
            this.lvwSearchGroup.Name = "lvwSearchGroup";
            this.lvwSearchGroup.TabStop = false;
            this.lvwSearchGroup.UseCompatibleStateImageBehavior = false;
            this.lvwSearchGroup.View = System.Windows.Forms.View.Details;
            this.lvwSearchGroup.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lvwGroup_KeyPress);
            this.lvwSearchGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwGroup_MouseClick);
            // 
            // columnHeader19
            // 
            resources.ApplyResources(this.columnHeader19, "columnHeader19");
            // 
            // lblSearchGroupResult
            // 
            resources.ApplyResources(this.lblSearchGroupResult, "lblSearchGroupResult");
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearchGroupResult, "");
            this.lblSearchGroupResult.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearchGroupResult, false);
            this.lblSearchGroupResult.Name = "lblSearchGroupResult";
            // 
            // lblSearchGroup
            // 
            resources.ApplyResources(this.lblSearchGroup, "lblSearchGroup");
            this.lblSearchGroup.BackColor = Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearchGroup, "");
            this.lblSearchGroup.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearchGroup, false);
            this.lblSearchGroup.Name = "lblSearchGroup";
            this.lblSearchGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSearchGroup_MouseClick);
            // 
            // picSearchGroup
            // 
            resources.ApplyResources(this.picSearchGroup, "picSearchGroup");
            this.uiPermissionController1.SetCommandCategoryName(this.picSearchGroup, "");
            this.picSearchGroup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSearchGroup, false);
            this.picSearchGroup.Name = "picSearchGroup";
            this.picSearchGroup.TabStop = false;
            this.picSearchGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSearchGroup_MouseClick);
            // 
            // txtSearchGroup
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.txtSearchGroup, "");
            this.uiPermissionController1.SetIsManageTarget(this.txtSearchGroup, false);
            resources.ApplyResources(this.txtSearchGroup, "txtSearchGroup");
            this.txtSearchGroup.Name = "txtSearchGroup";
            this.txtSearchGroup.TextChanged += new System.EventHandler(this.txtSearchGroup_TextChanged);
            // 
            // pnlGroupTitle
            // 
            this.pnlGroupTitle.BackColor = Color.FromArgb(51, 51, 51);
            this.pnlGroupTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlGroupTitle, "");
            this.pnlGroupTitle.Controls.Add(this.lblGroup);
            this.pnlGroupTitle.Controls.Add(this.picGroup);
            resources.ApplyResources(this.pnlGroupTitle, "pnlGroupTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlGroupTitle, false);
            this.pnlGroupTitle.Name = "pnlGroupTitle";
            // 
            // lblGroup
            // 
            this.lblGroup.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblGroup, "");
            resources.ApplyResources(this.lblGroup, "lblGroup");
            this.lblGroup.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblGroup, false);
            this.lblGroup.Name = "lblGroup";
            this.lblGroup.Tag = "1";
            this.lblGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picGroup
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picGroup, "");
            resources.ApplyResources(this.picGroup, "picGroup");
            this.picGroup.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picGroup, false);
            this.picGroup.Name = "picGroup";
            this.picGroup.TabStop = false;
            this.picGroup.Tag = "1";
            this.picGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlEquipmentsTree
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEquipmentsTree, CATEGORY_TYPE_DEFAULT);
            this.pnlEquipmentsTree.Controls.Add(this.pnlEquipmentTreeDetails);
            this.pnlEquipmentsTree.Controls.Add(this.pnlEquipmentTreeTitle);
            resources.ApplyResources(this.pnlEquipmentsTree, "pnlEquipmentsTree");
            this.uiPermissionController1.SetIsManageTarget(this.pnlEquipmentsTree, true);
            this.pnlEquipmentsTree.Name = "pnlEquipmentsTree";
            // 
            // pnlEquipmentTreeDetails
            // 
            this.pnlEquipmentTreeDetails.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEquipmentTreeDetails, "");
            this.pnlEquipmentTreeDetails.Controls.Add(this.lblSearchRecorderResult);
            this.pnlEquipmentTreeDetails.Controls.Add(this.tvwSearchRecorderHost);
            this.pnlEquipmentTreeDetails.Controls.Add(this.txtSearchRecorder);
            this.pnlEquipmentTreeDetails.Controls.Add(this.lblSearchRecorder);
            this.pnlEquipmentTreeDetails.Controls.Add(this.picSearchRecorder);
            this.pnlEquipmentTreeDetails.Controls.Add(this.tvwEquipmentsHost);
            resources.ApplyResources(this.pnlEquipmentTreeDetails, "pnlEquipmentTreeDetails");
            this.uiPermissionController1.SetIsManageTarget(this.pnlEquipmentTreeDetails, false);
            this.pnlEquipmentTreeDetails.Name = "pnlEquipmentTreeDetails";
            // 
            // lblSearchRecorderResult
            // 
            resources.ApplyResources(this.lblSearchRecorderResult, "lblSearchRecorderResult");
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearchRecorderResult, "");
            this.lblSearchRecorderResult.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearchRecorderResult, false);
            this.lblSearchRecorderResult.Name = "lblSearchRecorderResult";
            // 
            // tvwSearchRecorderHost
            // 
            resources.ApplyResources(this.tvwSearchRecorderHost, "tvwSearchRecorderHost");
            this.tvwSearchRecorderHost.BackColor = Color.FromArgb(33, 33, 33);
            this.uiPermissionController1.SetCommandCategoryName(this.tvwSearchRecorderHost, "");
            this.uiPermissionController1.SetIsManageTarget(this.tvwSearchRecorderHost, false);
            this.tvwSearchRecorderHost.Name = "tvwSearchRecorderHost";
            this.tvwSearchRecorderHost.Child = this.tvwSearchRecorder;
            // 
            // txtSearchRecorder
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.txtSearchRecorder, "");
            this.uiPermissionController1.SetIsManageTarget(this.txtSearchRecorder, false);
            resources.ApplyResources(this.txtSearchRecorder, "txtSearchRecorder");
            this.txtSearchRecorder.Name = "txtSearchRecorder";
            this.txtSearchRecorder.TextChanged += new System.EventHandler(this.txtSearchRecorder_TextChanged);
            // 
            // lblSearchRecorder
            // 
            resources.ApplyResources(this.lblSearchRecorder, "lblSearchRecorder");
            this.lblSearchRecorder.BackColor = Color.Transparent;
            this.uiPermissionController1.SetCommandCategoryName(this.lblSearchRecorder, "");
            this.lblSearchRecorder.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblSearchRecorder, false);
            this.lblSearchRecorder.Name = "lblSearchRecorder";
            this.lblSearchRecorder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSearchRecorder_MouseClick);
            // 
            // picSearchRecorder
            // 
            resources.ApplyResources(this.picSearchRecorder, "picSearchRecorder");
            this.uiPermissionController1.SetCommandCategoryName(this.picSearchRecorder, "");
            this.picSearchRecorder.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSearchRecorder, false);
            this.picSearchRecorder.Name = "picSearchRecorder";
            this.picSearchRecorder.TabStop = false;
            this.picSearchRecorder.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSearchRecorder_MouseClick);
            // 
            // tvwEquipmentsHost
            // 
            resources.ApplyResources(this.tvwEquipmentsHost, "tvwEquipmentsHost");
            this.tvwEquipmentsHost.BackColor = Color.FromArgb(33, 33, 33);
            this.uiPermissionController1.SetCommandCategoryName(this.tvwEquipmentsHost, "");
            this.uiPermissionController1.SetIsManageTarget(this.tvwEquipmentsHost, false);
            this.tvwEquipmentsHost.Name = "tvwEquipmentsHost";
            this.tvwEquipmentsHost.Child = this.tvwEquipments;
            // 
            // pnlEquipmentTreeTitle
            // 
            this.pnlEquipmentTreeTitle.BackColor = Color.FromArgb(51, 51, 51);
            this.pnlEquipmentTreeTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uiPermissionController1.SetCommandCategoryName(this.pnlEquipmentTreeTitle, "");
            this.pnlEquipmentTreeTitle.Controls.Add(this.lblEquipmentsTree);
            this.pnlEquipmentTreeTitle.Controls.Add(this.picEquipmentsTree);
            resources.ApplyResources(this.pnlEquipmentTreeTitle, "pnlEquipmentTreeTitle");
            this.uiPermissionController1.SetIsManageTarget(this.pnlEquipmentTreeTitle, false);
            this.pnlEquipmentTreeTitle.Name = "pnlEquipmentTreeTitle";
            // 
            // lblEquipmentsTree
            // 
            this.lblEquipmentsTree.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.lblEquipmentsTree, "");
            resources.ApplyResources(this.lblEquipmentsTree, "lblEquipmentsTree");
            this.lblEquipmentsTree.ForeColor = System.Drawing.Color.White;
            this.uiPermissionController1.SetIsManageTarget(this.lblEquipmentsTree, false);
            this.lblEquipmentsTree.Name = "lblEquipmentsTree";
            this.lblEquipmentsTree.Tag = "0";
            this.lblEquipmentsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // picEquipmentsTree
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picEquipmentsTree, "");
            resources.ApplyResources(this.picEquipmentsTree, "picEquipmentsTree");
            this.picEquipmentsTree.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_openpanel_close_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picEquipmentsTree, false);
            this.picEquipmentsTree.Name = "picEquipmentsTree";
            this.picEquipmentsTree.TabStop = false;
            this.picEquipmentsTree.Tag = "0";
            this.picEquipmentsTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ControlPanel_MouseClick);
            // 
            // pnlPcMorRectEdit
            // 
            this.pnlPcMorRectEdit.BackColor = Color.FromArgb(51, 51, 51);
            this.uiPermissionController1.SetCommandCategoryName(this.pnlPcMorRectEdit, "");
            this.uiPermissionController1.SetIsManageTarget(this.pnlPcMorRectEdit, false);
            resources.ApplyResources(this.pnlPcMorRectEdit, "pnlPcMorRectEdit");
            this.pnlPcMorRectEdit.Name = "pnlPcMorRectEdit";
            // 
            // picpnlVerticalBar
            // 
            this.picpnlVerticalBar.BackgroundImage = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bar_V;
            this.uiPermissionController1.SetCommandCategoryName(this.picpnlVerticalBar, "");
            resources.ApplyResources(this.picpnlVerticalBar, "picpnlVerticalBar");
            this.picpnlVerticalBar.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_tlpControlPanel_close;
            this.uiPermissionController1.SetIsManageTarget(this.picpnlVerticalBar, false);
            this.picpnlVerticalBar.Name = "picpnlVerticalBar";
            this.tlpControl.SetRowSpan(this.picpnlVerticalBar, 10);
            this.picpnlVerticalBar.TabStop = false;
            this.picpnlVerticalBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picpnlVerticalBar_MouseClick);
            this.picpnlVerticalBar.MouseLeave += new System.EventHandler(this.picpnlVerticalBar_MouseLeave);
            this.picpnlVerticalBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picpnlVerticalBar_MouseMove);
            // 
            // tmrStatus
            // 
            this.tmrStatus.Interval = 1000;
            this.tmrStatus.Tick += new System.EventHandler(this.getStatusTimer_Tick);
            // 
            // alarmUpdateTimer
            // 
            this.alarmUpdateTimer.Interval = 3000;
            this.alarmUpdateTimer.Tick += new System.EventHandler(this.alarmUpdateTimer_Tick);
            // 
            // RecButtonMovementTimer
            // 
            this.RecButtonMovementTimer.Interval = 10;
            this.RecButtonMovementTimer.Tick += new System.EventHandler(this.RecButtonMovementTimer_Tick);
            // 
            // tmrExpiration
            // 
            this.tmrExpiration.Interval = 3600000;
            this.tmrExpiration.Tick += new System.EventHandler(this.tmrExpiration_Tick);
            // 
            // tmrFullScreenHide
            // 
            this.tmrFullScreenHide.Interval = 1;
            this.tmrFullScreenHide.Tick += new System.EventHandler(this.tmrFullScreenHide_Tick);
            // 
            // tmrReset
            // 
            this.tmrReset.Tick += new System.EventHandler(this.tmrReset_Tick);
            // 
            // SDRecButtonMovementTimer
            // 
            this.SDRecButtonMovementTimer.Interval = 10;
            this.SDRecButtonMovementTimer.Tick += new System.EventHandler(this.SDRecButtonMovementTimer_Tick);
            // 
            // pnlPosSearch
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.pnlPosSearch, "");
            this.uiPermissionController1.SetIsManageTarget(this.pnlPosSearch, false);
            resources.ApplyResources(this.pnlPosSearch, "pnlPosSearch");
            this.pnlPosSearch.Name = "pnlPosSearch";
            // 
            // pnlHddOperationForPOS
            // 
            this.pnlHddOperationForPOS.BackColor = Color.FromArgb(51, 51, 51);
            resources.ApplyResources(this.pnlHddOperationForPOS, "pnlHddOperationForPOS");
            this.uiPermissionController1.SetCommandCategoryName(this.pnlHddOperationForPOS, CATEGORY_TYPE_PLAY);
            this.pnlHddOperationForPOS.Controls.Add(this.panel7);
            this.pnlHddOperationForPOS.ForeColor = System.Drawing.Color.Black;
            this.uiPermissionController1.SetIsManageTarget(this.pnlHddOperationForPOS, true);
            this.pnlHddOperationForPOS.Name = "pnlHddOperationForPOS";
            // 
            // panel7
            // 
            this.panel7.BackColor = Color.FromArgb(91, 91, 91);
            this.uiPermissionController1.SetCommandCategoryName(this.panel7, "");
            this.panel7.Controls.Add(this.cboJumpIntervalForPOS);
            this.panel7.Controls.Add(this.picHighSpeedPlayForPOS);
            this.panel7.Controls.Add(this.picJumpForPOS);
            this.panel7.Controls.Add(this.picSkipForPOS);
            this.panel7.Controls.Add(this.picReverseSkipForPOS);
            this.panel7.Controls.Add(this.picReverseJumpForPOS);
            this.panel7.Controls.Add(this.picReverseSceneSendingForPOS);
            this.panel7.Controls.Add(this.picTemporaryStopForPOS);
            this.panel7.Controls.Add(this.picSceneSendingForPOS);
            this.panel7.Controls.Add(this.picReversePlayForPOS);
            this.panel7.Controls.Add(this.picPlayForPOS);
            this.panel7.Controls.Add(this.lblJumpIntervalForPOS);
            this.panel7.Controls.Add(this.lblTemporaryStopForPOS);
            this.panel7.Controls.Add(this.lblSceneSendingForPOS);
            this.panel7.Controls.Add(this.lblJumpForPOS);
            this.panel7.Controls.Add(this.lblReversePlayForPOS);
            this.panel7.Controls.Add(this.lblPlayForPOS);
            this.panel7.Controls.Add(this.lblSkipForPOS);
            this.panel7.Controls.Add(this.lblHighSpeedPlayForPOS);
            this.panel7.Controls.Add(this.lblReverseJumpForPOS);
            this.panel7.Controls.Add(this.lblReverseSceneSendingForPOS);
            this.panel7.Controls.Add(this.lblReverseSkipForPOS);
            this.panel7.Controls.Add(this.lblReverseHighSpeedPlayForPOS);
            this.panel7.Controls.Add(this.picReverseHighSpeedPlayForPOS);
            this.uiPermissionController1.SetIsManageTarget(this.panel7, false);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // cboJumpIntervalForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.cboJumpIntervalForPOS, "");
            this.cboJumpIntervalForPOS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboJumpIntervalForPOS, "cboJumpIntervalForPOS");
            this.cboJumpIntervalForPOS.ForeColor = System.Drawing.Color.Black;
            this.cboJumpIntervalForPOS.FormattingEnabled = true;
            this.uiPermissionController1.SetIsManageTarget(this.cboJumpIntervalForPOS, false);
            this.cboJumpIntervalForPOS.Items.AddRange(new object[] {
            resources.GetString("cboJumpIntervalForPOS.Items"),
            resources.GetString("cboJumpIntervalForPOS.Items1"),
            resources.GetString("cboJumpIntervalForPOS.Items2"),
            resources.GetString("cboJumpIntervalForPOS.Items3"),
            resources.GetString("cboJumpIntervalForPOS.Items4"),
            resources.GetString("cboJumpIntervalForPOS.Items5")});
            this.cboJumpIntervalForPOS.Name = "cboJumpIntervalForPOS";
            this.cboJumpIntervalForPOS.TabStop = false;
            // 
            // picHighSpeedPlayForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picHighSpeedPlayForPOS, "");
            resources.ApplyResources(this.picHighSpeedPlayForPOS, "picHighSpeedPlayForPOS");
            this.picHighSpeedPlayForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picHighSpeedPlayForPOS, false);
            this.picHighSpeedPlayForPOS.Name = "picHighSpeedPlayForPOS";
            this.picHighSpeedPlayForPOS.TabStop = false;
            // 
            // picJumpForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picJumpForPOS, "");
            resources.ApplyResources(this.picJumpForPOS, "picJumpForPOS");
            this.picJumpForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picJumpForPOS, false);
            this.picJumpForPOS.Name = "picJumpForPOS";
            this.picJumpForPOS.TabStop = false;
            // 
            // picSkipForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSkipForPOS, "");
            resources.ApplyResources(this.picSkipForPOS, "picSkipForPOS");
            this.picSkipForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSkipForPOS, false);
            this.picSkipForPOS.Name = "picSkipForPOS";
            this.picSkipForPOS.TabStop = false;
            // 
            // picReverseSkipForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseSkipForPOS, "");
            resources.ApplyResources(this.picReverseSkipForPOS, "picReverseSkipForPOS");
            this.picReverseSkipForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_skip2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseSkipForPOS, false);
            this.picReverseSkipForPOS.Name = "picReverseSkipForPOS";
            this.picReverseSkipForPOS.TabStop = false;
            // 
            // picReverseJumpForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseJumpForPOS, "");
            resources.ApplyResources(this.picReverseJumpForPOS, "picReverseJumpForPOS");
            this.picReverseJumpForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_jump_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseJumpForPOS, false);
            this.picReverseJumpForPOS.Name = "picReverseJumpForPOS";
            this.picReverseJumpForPOS.TabStop = false;
            // 
            // picReverseSceneSendingForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picReverseSceneSendingForPOS, "");
            resources.ApplyResources(this.picReverseSceneSendingForPOS, "picReverseSceneSendingForPOS");
            this.picReverseSceneSendingForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp2_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picReverseSceneSendingForPOS, false);
            this.picReverseSceneSendingForPOS.Name = "picReverseSceneSendingForPOS";
            this.picReverseSceneSendingForPOS.TabStop = false;
            // 
            // picTemporaryStopForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picTemporaryStopForPOS, "");
            resources.ApplyResources(this.picTemporaryStopForPOS, "picTemporaryStopForPOS");
            this.picTemporaryStopForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_pause_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picTemporaryStopForPOS, false);
            this.picTemporaryStopForPOS.Name = "picTemporaryStopForPOS";
            this.picTemporaryStopForPOS.TabStop = false;
            // 
            // picSceneSendingForPOS
            // 
            this.uiPermissionController1.SetCommandCategoryName(this.picSceneSendingForPOS, "");
            resources.ApplyResources(this.picSceneSendingForPOS, "picSceneSendingForPOS");
            this.picSceneSendingForPOS.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp_4K;
            this.uiPermissionController1.SetIsManageTarget(this.picSceneSendingForPOS, false);
        }

        #endregion
    }
}
