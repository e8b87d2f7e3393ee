#define ASX_DEBUG
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using System.ComponentModel;
using System.Timers;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    ///===============================================================================
    /// <summary>
    ///     調査報告書登録画面クラス
    /// </summary>
    ///===============================================================================
    public partial class ReportEntryForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every control with layout suspended and each grid and picture box in BeginInit,
        /// so nothing lays out until all children are added. Both date pickers share one
        /// ValueChanged handler, and the play-time timer ticks every 500 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEntryForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tmrPlayTime = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.progressBarSearch = new System.Windows.Forms.ProgressBar();
            this.lblSearching = new System.Windows.Forms.Label();
            this.lvwReportList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.dgvEntry1 = new System.Windows.Forms.DataGridView();
            this.clmTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmWeek = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmPlace = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clmContents = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmLogSeq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.dgvEntry2 = new System.Windows.Forms.DataGridView();
            this.dgvEntry3 = new System.Windows.Forms.DataGridView();
            this.clmNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.lblReportEntryDeleteRecord = new System.Windows.Forms.Label();
            this.picReportEntryDeleteRecord = new System.Windows.Forms.PictureBox();
            this.lblReportEntryExit = new System.Windows.Forms.Label();
            this.picReportEntryExit = new System.Windows.Forms.PictureBox();
            this.lblReportEntryOutputFile = new System.Windows.Forms.Label();
            this.picReportEntryOutputFile = new System.Windows.Forms.PictureBox();
            this.lblReportEntryUpdateData = new System.Windows.Forms.Label();
            this.picReportEntryUpdateData = new System.Windows.Forms.PictureBox();
            this.clbGroup = new System.Windows.Forms.CheckedListBox();
            this.clbAge = new System.Windows.Forms.CheckedListBox();
            this.clbResult = new System.Windows.Forms.CheckedListBox();
            this.clbLogContents = new System.Windows.Forms.CheckedListBox();
            this.clbCountry = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.lblCountry = new System.Windows.Forms.Label();
            this.lblBetween = new System.Windows.Forms.Label();
            this.lblLogContents = new System.Windows.Forms.Label();
            this.lblPlace = new System.Windows.Forms.Label();
            this.lblDayOfWeek = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.clbPlace = new System.Windows.Forms.CheckedListBox();
            this.chkSatur = new System.Windows.Forms.CheckBox();
            this.chkFri = new System.Windows.Forms.CheckBox();
            this.chkThurs = new System.Windows.Forms.CheckBox();
            this.chkWednes = new System.Windows.Forms.CheckBox();
            this.chkTues = new System.Windows.Forms.CheckBox();
            this.chkMon = new System.Windows.Forms.CheckBox();
            this.chkSun = new System.Windows.Forms.CheckBox();
            this.dtpSearchToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpSearchFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblReportEntryDispAll = new System.Windows.Forms.Label();
            this.picReportEntryDispAll = new System.Windows.Forms.PictureBox();
            this.lblReportEntrySearch = new System.Windows.Forms.Label();
            this.picReportEntrySearch = new System.Windows.Forms.PictureBox();
            this.lblReportEntryInputItemClear = new System.Windows.Forms.Label();
            this.picReportEntryInputItemClear = new System.Windows.Forms.PictureBox();
            this.lblSort = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.uiaImageArea = new Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC2();
            this.picReportPostMark = new System.Windows.Forms.PictureBox();
            this.lblElectricZoomX4 = new System.Windows.Forms.Label();
            this.picElectricZoomX4 = new System.Windows.Forms.PictureBox();
            this.lblElectricZoomX2 = new System.Windows.Forms.Label();
            this.picElectricZoomX2 = new System.Windows.Forms.PictureBox();
            this.lblElectricZoomX1 = new System.Windows.Forms.Label();
            this.picElectricZoomX1 = new System.Windows.Forms.PictureBox();
            this.lblSaveStillPicture = new System.Windows.Forms.Label();
            this.picSaveStillPicture = new System.Windows.Forms.PictureBox();
            this.lblSaveRecordFile = new System.Windows.Forms.Label();
            this.picSaveRecordFile = new System.Windows.Forms.PictureBox();
            this.trkPlayTime = new System.Windows.Forms.TrackBar();
            this.pnlCameraOperationDetails = new System.Windows.Forms.Panel();
            this.picHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.picReverseSceneSending = new System.Windows.Forms.PictureBox();
            this.picTemporaryStop = new System.Windows.Forms.PictureBox();
            this.picStop = new System.Windows.Forms.PictureBox();
            this.picSceneSending = new System.Windows.Forms.PictureBox();
            this.picReversePlay = new System.Windows.Forms.PictureBox();
            this.picPlay = new System.Windows.Forms.PictureBox();
            this.lblTemporaryStop = new System.Windows.Forms.Label();
            this.lblStop = new System.Windows.Forms.Label();
            this.lblSceneSending = new System.Windows.Forms.Label();
            this.lblReversePlay = new System.Windows.Forms.Label();
            this.lblPlay = new System.Windows.Forms.Label();
            this.lblHighSpeedPlay = new System.Windows.Forms.Label();
            this.lblReverseSceneSending = new System.Windows.Forms.Label();
            this.lblReversehighSpeedPlay = new System.Windows.Forms.Label();
            this.picReverseHighSpeedPlay = new System.Windows.Forms.PictureBox();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.clmSex = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmCountry = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmAge = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmGroup = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.clmResult = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry1)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry3)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryDeleteRecord)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryOutputFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryUpdateData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryDispAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntrySearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryInputItemClear)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picReportPostMark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picElectricZoomX4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picElectricZoomX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picElectricZoomX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaveStillPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaveRecordFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkPlayTime)).BeginInit();
            this.pnlCameraOperationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).BeginInit();
            this.SuspendLayout();
            // 
            // tmrPlayTime
            // 
            this.tmrPlayTime.Interval = 500;
            this.tmrPlayTime.Tick += new System.EventHandler(this.tmrPlayTime_Tick);
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer1.TabStop = false;
            // 
            // splitContainer2
            // 
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.TabStop = false;
            // 
            // splitContainer3
            // 
            resources.ApplyResources(this.splitContainer3, "splitContainer3");
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.progressBarSearch);
            this.splitContainer3.Panel1.Controls.Add(this.lblSearching);
            this.splitContainer3.Panel1.Controls.Add(this.lvwReportList);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer3.TabStop = false;
            // 
            // progressBarSearch
            // 
            resources.ApplyResources(this.progressBarSearch, "progressBarSearch");
            this.progressBarSearch.MarqueeAnimationSpeed = 1000;
            this.progressBarSearch.Name = "progressBarSearch";
            this.progressBarSearch.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lblSearching
            // 
            resources.ApplyResources(this.lblSearching, "lblSearching");
            this.lblSearching.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSearching.Name = "lblSearching";
            // 
            // lvwReportList
            // 
            this.lvwReportList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            resources.ApplyResources(this.lvwReportList, "lvwReportList");
            this.lvwReportList.FullRowSelect = true;
            this.lvwReportList.GridLines = true;
            this.lvwReportList.Name = "lvwReportList";
            this.lvwReportList.UseCompatibleStateImageBehavior = false;
            this.lvwReportList.View = System.Windows.Forms.View.Details;
            this.lvwReportList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwReportList_ColumnClick);
            this.lvwReportList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvwReportList_ItemSelectionChanged);
            this.lvwReportList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lvwReportList_KeyUp);
            this.lvwReportList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvwReportList_MouseClick);
            this.lvwReportList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvwReportList_MouseDoubleClick);
            this.lvwReportList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lvwReportList_MouseDown);
            this.lvwReportList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvwReportList_MouseMove);
            this.lvwReportList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwReportList_MouseUp);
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
            // columnHeader5
            // 
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            // 
            // columnHeader6
            // 
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            // 
            // columnHeader7
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            // 
            // splitContainer6
            // 
            resources.ApplyResources(this.splitContainer6, "splitContainer6");
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.dgvEntry1);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer6.TabStop = false;
            // 
            // dgvEntry1
            // 
            this.dgvEntry1.AllowUserToAddRows = false;
            this.dgvEntry1.AllowUserToDeleteRows = false;
            this.dgvEntry1.AllowUserToResizeColumns = false;
            this.dgvEntry1.AllowUserToResizeRows = false;
            this.dgvEntry1.BackgroundColor = System.Drawing.Color.White;
            this.dgvEntry1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEntry1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmTime,
            this.clmWeek,
            this.clmType,
            this.clmPlace,
            this.clmContents,
            this.clmLogSeq});
            resources.ApplyResources(this.dgvEntry1, "dgvEntry1");
            this.dgvEntry1.MultiSelect = false;
            this.dgvEntry1.Name = "dgvEntry1";
            this.dgvEntry1.RowHeadersVisible = false;
            this.dgvEntry1.RowTemplate.Height = 21;
            this.dgvEntry1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEntry1_CellEnter);
            // 
            // clmTime
            // 
            this.clmTime.DataPropertyName = "propTime";
            this.clmTime.FillWeight = 140F;
            resources.ApplyResources(this.clmTime, "clmTime");
            this.clmTime.Name = "clmTime";
            this.clmTime.ReadOnly = true;
            this.clmTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmWeek
            // 
            this.clmWeek.DataPropertyName = "propWeek";
            resources.ApplyResources(this.clmWeek, "clmWeek");
            this.clmWeek.Name = "clmWeek";
            this.clmWeek.ReadOnly = true;
            this.clmWeek.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmType
            // 
            this.clmType.DataPropertyName = "propType";
            resources.ApplyResources(this.clmType, "clmType");
            this.clmType.Name = "clmType";
            this.clmType.ReadOnly = true;
            this.clmType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmPlace
            // 
            this.clmPlace.DataPropertyName = "propPlace";
            resources.ApplyResources(this.clmPlace, "clmPlace");
            this.clmPlace.Name = "clmPlace";
            this.clmPlace.ReadOnly = true;
            this.clmPlace.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clmContents
            // 
            this.clmContents.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmContents.DataPropertyName = "propContents";
            this.clmContents.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.clmContents, "clmContents");
            this.clmContents.Items.AddRange(new object[] {
            " ",
            "盗難",
            "盗難（推定）",
            "盗難（常習者）",
            "タグ解除モレ",
            "入店時",
            "同一人物",
            "持ち回り",
            "誤報",
            "従業員発報",
            "教育",
            "不明"});
            this.clmContents.Name = "clmContents";
            // 
            // clmLogSeq
            // 
            this.clmLogSeq.DataPropertyName = "propLogSeq";
            resources.ApplyResources(this.clmLogSeq, "clmLogSeq");
            this.clmLogSeq.Name = "clmLogSeq";
            this.clmLogSeq.ReadOnly = true;
            this.clmLogSeq.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // splitContainer7
            // 
            resources.ApplyResources(this.splitContainer7, "splitContainer7");
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.dgvEntry2);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.dgvEntry3);
            this.splitContainer7.TabStop = false;
            // 
            // dgvEntry2
            // 
            this.dgvEntry2.AllowUserToAddRows = false;
            this.dgvEntry2.AllowUserToDeleteRows = false;
            this.dgvEntry2.AllowUserToResizeColumns = false;
            this.dgvEntry2.AllowUserToResizeRows = false;
            this.dgvEntry2.BackgroundColor = System.Drawing.Color.White;
            this.dgvEntry2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEntry2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmSex,
            this.clmCountry,
            this.clmAge,
            this.clmGroup,
            this.clmResult});
            resources.ApplyResources(this.dgvEntry2, "dgvEntry2");
            this.dgvEntry2.MultiSelect = false;
            this.dgvEntry2.Name = "dgvEntry2";
            this.dgvEntry2.RowHeadersVisible = false;
            this.dgvEntry2.RowTemplate.Height = 21;
            this.dgvEntry2.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEntry2_CellEnter);
            // 
            // dgvEntry3
            // 
            this.dgvEntry3.AllowUserToAddRows = false;
            this.dgvEntry3.AllowUserToDeleteRows = false;
            this.dgvEntry3.AllowUserToResizeColumns = false;
            this.dgvEntry3.AllowUserToResizeRows = false;
            this.dgvEntry3.BackgroundColor = System.Drawing.Color.White;
            this.dgvEntry3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEntry3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clmNote});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvEntry3.DefaultCellStyle = dataGridViewCellStyle3;
            resources.ApplyResources(this.dgvEntry3, "dgvEntry3");
            this.dgvEntry3.MultiSelect = false;
            this.dgvEntry3.Name = "dgvEntry3";
            this.dgvEntry3.RowHeadersVisible = false;
            this.dgvEntry3.RowTemplate.Height = 21;
            this.dgvEntry3.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEntry3_CellEnter);
            // 
            // clmNote
            // 
            this.clmNote.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.clmNote.DataPropertyName = "propNote";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopLeft;
            this.clmNote.DefaultCellStyle = dataGridViewCellStyle4;
            resources.ApplyResources(this.clmNote, "clmNote");
            this.clmNote.MaxInputLength = 256;
            this.clmNote.Name = "clmNote";
            this.clmNote.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.clmNote.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // splitContainer4
            // 
            resources.ApplyResources(this.splitContainer4, "splitContainer4");
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.lblReportEntryDeleteRecord);
            this.splitContainer4.Panel1.Controls.Add(this.picReportEntryDeleteRecord);
            this.splitContainer4.Panel1.Controls.Add(this.lblReportEntryExit);
            this.splitContainer4.Panel1.Controls.Add(this.picReportEntryExit);
            this.splitContainer4.Panel1.Controls.Add(this.lblReportEntryOutputFile);
            this.splitContainer4.Panel1.Controls.Add(this.picReportEntryOutputFile);
            this.splitContainer4.Panel1.Controls.Add(this.lblReportEntryUpdateData);
            this.splitContainer4.Panel1.Controls.Add(this.picReportEntryUpdateData);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.splitContainer4.Panel2.Controls.Add(this.clbGroup);
            this.splitContainer4.Panel2.Controls.Add(this.clbAge);
            this.splitContainer4.Panel2.Controls.Add(this.clbResult);
            this.splitContainer4.Panel2.Controls.Add(this.clbLogContents);
            this.splitContainer4.Panel2.Controls.Add(this.clbCountry);
            this.splitContainer4.Panel2.Controls.Add(this.label3);
            this.splitContainer4.Panel2.Controls.Add(this.label2);
            this.splitContainer4.Panel2.Controls.Add(this.label1);
            this.splitContainer4.Panel2.Controls.Add(this.cbxType);
            this.splitContainer4.Panel2.Controls.Add(this.lblType);
            this.splitContainer4.Panel2.Controls.Add(this.lblCountry);
            this.splitContainer4.Panel2.Controls.Add(this.lblBetween);
            this.splitContainer4.Panel2.Controls.Add(this.lblLogContents);
            this.splitContainer4.Panel2.Controls.Add(this.lblPlace);
            this.splitContainer4.Panel2.Controls.Add(this.lblDayOfWeek);
            this.splitContainer4.Panel2.Controls.Add(this.lblPeriod);
            this.splitContainer4.Panel2.Controls.Add(this.clbPlace);
            this.splitContainer4.Panel2.Controls.Add(this.chkSatur);
            this.splitContainer4.Panel2.Controls.Add(this.chkFri);
            this.splitContainer4.Panel2.Controls.Add(this.chkThurs);
            this.splitContainer4.Panel2.Controls.Add(this.chkWednes);
            this.splitContainer4.Panel2.Controls.Add(this.chkTues);
            this.splitContainer4.Panel2.Controls.Add(this.chkMon);
            this.splitContainer4.Panel2.Controls.Add(this.chkSun);
            this.splitContainer4.Panel2.Controls.Add(this.dtpSearchToDate);
            this.splitContainer4.Panel2.Controls.Add(this.dtpSearchFromDate);
            this.splitContainer4.Panel2.Controls.Add(this.lblReportEntryDispAll);
            this.splitContainer4.Panel2.Controls.Add(this.picReportEntryDispAll);
            this.splitContainer4.Panel2.Controls.Add(this.lblReportEntrySearch);
            this.splitContainer4.Panel2.Controls.Add(this.picReportEntrySearch);
            this.splitContainer4.Panel2.Controls.Add(this.lblReportEntryInputItemClear);
            this.splitContainer4.Panel2.Controls.Add(this.picReportEntryInputItemClear);
            this.splitContainer4.Panel2.Controls.Add(this.lblSort);
            this.splitContainer4.TabStop = false;
            // 
            // lblReportEntryDeleteRecord
            // 
            resources.ApplyResources(this.lblReportEntryDeleteRecord, "lblReportEntryDeleteRecord");
            this.lblReportEntryDeleteRecord.BackColor = System.Drawing.Color.Transparent;
            this.lblReportEntryDeleteRecord.ForeColor = System.Drawing.Color.White;
            this.lblReportEntryDeleteRecord.Name = "lblReportEntryDeleteRecord";
            this.lblReportEntryDeleteRecord.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryDeleteRecord_MouseClick);
            // 
            // picReportEntryDeleteRecord
            // 
            resources.ApplyResources(this.picReportEntryDeleteRecord, "picReportEntryDeleteRecord");
            this.picReportEntryDeleteRecord.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picReportEntryDeleteRecord.Name = "picReportEntryDeleteRecord";
            this.picReportEntryDeleteRecord.TabStop = false;
            this.picReportEntryDeleteRecord.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryDeleteRecord_MouseClick);
            // 
            // lblReportEntryExit
            // 
            resources.ApplyResources(this.lblReportEntryExit, "lblReportEntryExit");
            this.lblReportEntryExit.BackColor = System.Drawing.Color.Transparent;
            this.lblReportEntryExit.ForeColor = System.Drawing.Color.White;
            this.lblReportEntryExit.Name = "lblReportEntryExit";
            this.lblReportEntryExit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryExit_MouseClick);
            // 
            // picReportEntryExit
            // 
            resources.ApplyResources(this.picReportEntryExit, "picReportEntryExit");
            this.picReportEntryExit.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picReportEntryExit.Name = "picReportEntryExit";
            this.picReportEntryExit.TabStop = false;
            this.picReportEntryExit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryExit_MouseClick);
            // 
            // lblReportEntryOutputFile
            // 
            resources.ApplyResources(this.lblReportEntryOutputFile, "lblReportEntryOutputFile");
            this.lblReportEntryOutputFile.BackColor = System.Drawing.Color.Transparent;
            this.lblReportEntryOutputFile.ForeColor = System.Drawing.Color.White;
            this.lblReportEntryOutputFile.Name = "lblReportEntryOutputFile";
            this.lblReportEntryOutputFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryOutputFile_MouseClick);
            // 
            // picReportEntryOutputFile
            // 
            resources.ApplyResources(this.picReportEntryOutputFile, "picReportEntryOutputFile");
            this.picReportEntryOutputFile.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picReportEntryOutputFile.Name = "picReportEntryOutputFile";
            this.picReportEntryOutputFile.TabStop = false;
            this.picReportEntryOutputFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryOutputFile_MouseClick);
            // 
            // lblReportEntryUpdateData
            // 
            resources.ApplyResources(this.lblReportEntryUpdateData, "lblReportEntryUpdateData");
            this.lblReportEntryUpdateData.BackColor = System.Drawing.Color.Transparent;
            this.lblReportEntryUpdateData.ForeColor = System.Drawing.Color.White;
            this.lblReportEntryUpdateData.Name = "lblReportEntryUpdateData";
            this.lblReportEntryUpdateData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryUpdateData_MouseClick);
            // 
            // picReportEntryUpdateData
            // 
            resources.ApplyResources(this.picReportEntryUpdateData, "picReportEntryUpdateData");
            this.picReportEntryUpdateData.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picReportEntryUpdateData.Name = "picReportEntryUpdateData";
            this.picReportEntryUpdateData.TabStop = false;
            this.picReportEntryUpdateData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryUpdateData_MouseClick);
            // 
            // clbGroup
            // 
            this.clbGroup.CheckOnClick = true;
            this.clbGroup.FormattingEnabled = true;
            resources.ApplyResources(this.clbGroup, "clbGroup");
            this.clbGroup.Name = "clbGroup";
            // 
            // clbAge
            // 
            this.clbAge.CheckOnClick = true;
            this.clbAge.FormattingEnabled = true;
            resources.ApplyResources(this.clbAge, "clbAge");
            this.clbAge.Name = "clbAge";
            // 
            // clbResult
            // 
            this.clbResult.CheckOnClick = true;
            this.clbResult.FormattingEnabled = true;
            resources.ApplyResources(this.clbResult, "clbResult");
            this.clbResult.Name = "clbResult";
            // 
            // clbLogContents
            // 
            this.clbLogContents.CheckOnClick = true;
            this.clbLogContents.FormattingEnabled = true;
            resources.ApplyResources(this.clbLogContents, "clbLogContents");
            this.clbLogContents.Name = "clbLogContents";
            // 
            // clbCountry
            // 
            this.clbCountry.CheckOnClick = true;
            this.clbCountry.FormattingEnabled = true;
            resources.ApplyResources(this.clbCountry, "clbCountry");
            this.clbCountry.Name = "clbCountry";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Name = "label1";
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FormattingEnabled = true;
            resources.ApplyResources(this.cbxType, "cbxType");
            this.cbxType.Items.AddRange(new object[] {
            resources.GetString("cbxType.Items"),
            resources.GetString("cbxType.Items1"),
            resources.GetString("cbxType.Items2"),
            resources.GetString("cbxType.Items3"),
            resources.GetString("cbxType.Items4")});
            this.cbxType.Name = "cbxType";
            this.cbxType.SelectedIndexChanged += new System.EventHandler(this.cbxType_SelectedIndexChanged);
            // 
            // lblType
            // 
            resources.ApplyResources(this.lblType, "lblType");
            this.lblType.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblType.Name = "lblType";
            // 
            // lblCountry
            // 
            resources.ApplyResources(this.lblCountry, "lblCountry");
            this.lblCountry.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblCountry.Name = "lblCountry";
            // 
            // lblBetween
            // 
            resources.ApplyResources(this.lblBetween, "lblBetween");
            this.lblBetween.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblBetween.Name = "lblBetween";
            // 
            // lblLogContents
            // 
            resources.ApplyResources(this.lblLogContents, "lblLogContents");
            this.lblLogContents.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblLogContents.Name = "lblLogContents";
            // 
            // lblPlace
            // 
            resources.ApplyResources(this.lblPlace, "lblPlace");
            this.lblPlace.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblPlace.Name = "lblPlace";
            // 
            // lblDayOfWeek
            // 
            resources.ApplyResources(this.lblDayOfWeek, "lblDayOfWeek");
            this.lblDayOfWeek.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblDayOfWeek.Name = "lblDayOfWeek";
            // 
            // lblPeriod
            // 
            resources.ApplyResources(this.lblPeriod, "lblPeriod");
            this.lblPeriod.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblPeriod.Name = "lblPeriod";
            // 
            // clbPlace
            // 
            this.clbPlace.CheckOnClick = true;
            this.clbPlace.FormattingEnabled = true;
            resources.ApplyResources(this.clbPlace, "clbPlace");
            this.clbPlace.Name = "clbPlace";
            // 
            // chkSatur
            // 
            resources.ApplyResources(this.chkSatur, "chkSatur");
            this.chkSatur.Checked = true;
            this.chkSatur.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSatur.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkSatur.Name = "chkSatur";
            this.chkSatur.UseVisualStyleBackColor = true;
            // 
            // chkFri
            // 
            resources.ApplyResources(this.chkFri, "chkFri");
            this.chkFri.Checked = true;
            this.chkFri.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkFri.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkFri.Name = "chkFri";
            this.chkFri.UseVisualStyleBackColor = true;
            // 
            // chkThurs
            // 
            resources.ApplyResources(this.chkThurs, "chkThurs");
            this.chkThurs.Checked = true;
            this.chkThurs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkThurs.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkThurs.Name = "chkThurs";
            this.chkThurs.UseVisualStyleBackColor = true;
            // 
            // chkWednes
            // 
            resources.ApplyResources(this.chkWednes, "chkWednes");
            this.chkWednes.Checked = true;
            this.chkWednes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWednes.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkWednes.Name = "chkWednes";
            this.chkWednes.UseVisualStyleBackColor = true;
            // 
            // chkTues
            // 
            resources.ApplyResources(this.chkTues, "chkTues");
            this.chkTues.Checked = true;
            this.chkTues.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkTues.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkTues.Name = "chkTues";
            this.chkTues.UseVisualStyleBackColor = true;
            // 
            // chkMon
            // 
            resources.ApplyResources(this.chkMon, "chkMon");
            this.chkMon.Checked = true;
            this.chkMon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMon.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkMon.Name = "chkMon";
            this.chkMon.UseVisualStyleBackColor = true;
            // 
            // chkSun
            // 
            resources.ApplyResources(this.chkSun, "chkSun");
            this.chkSun.Checked = true;
            this.chkSun.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSun.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.chkSun.Name = "chkSun";
            this.chkSun.UseVisualStyleBackColor = true;
            // 
            // dtpSearchToDate
            // 
            this.dtpSearchToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpSearchToDate, "dtpSearchToDate");
            this.dtpSearchToDate.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dtpSearchToDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpSearchToDate.Name = "dtpSearchToDate";
            this.dtpSearchToDate.Value = new System.DateTime(2011, 12, 20, 0, 0, 0, 0);
            this.dtpSearchToDate.ValueChanged += new System.EventHandler(this.dtpSearchFromDate_ValueChanged);
            // 
            // dtpSearchFromDate
            // 
            this.dtpSearchFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.dtpSearchFromDate, "dtpSearchFromDate");
            this.dtpSearchFromDate.MaxDate = new System.DateTime(2034, 12, 31, 0, 0, 0, 0);
            this.dtpSearchFromDate.MinDate = new System.DateTime(2005, 1, 1, 0, 0, 0, 0);
            this.dtpSearchFromDate.Name = "dtpSearchFromDate";
            this.dtpSearchFromDate.Value = new System.DateTime(2011, 12, 20, 0, 0, 0, 0);
            this.dtpSearchFromDate.ValueChanged += new System.EventHandler(this.dtpSearchFromDate_ValueChanged);
            // 
            // lblReportEntryDispAll
            // 
            resources.ApplyResources(this.lblReportEntryDispAll, "lblReportEntryDispAll");
            this.lblReportEntryDispAll.BackColor = System.Drawing.Color.Transparent;
            this.lblReportEntryDispAll.ForeColor = System.Drawing.Color.White;
            this.lblReportEntryDispAll.Name = "lblReportEntryDispAll";
            this.lblReportEntryDispAll.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryDispAll_MouseClick);
            // 
            // picReportEntryDispAll
            // 
            resources.ApplyResources(this.picReportEntryDispAll, "picReportEntryDispAll");
            this.picReportEntryDispAll.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2;
            this.picReportEntryDispAll.Name = "picReportEntryDispAll";
            this.picReportEntryDispAll.TabStop = false;
            this.picReportEntryDispAll.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryDispAll_MouseClick);
            // 
            // lblReportEntrySearch
            // 
            resources.ApplyResources(this.lblReportEntrySearch, "lblReportEntrySearch");
            this.lblReportEntrySearch.BackColor = System.Drawing.Color.Transparent;
            this.lblReportEntrySearch.ForeColor = System.Drawing.Color.White;
            this.lblReportEntrySearch.Name = "lblReportEntrySearch";
            this.lblReportEntrySearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntrySearch_MouseClick);
            // 
            // picReportEntrySearch
            // 
            resources.ApplyResources(this.picReportEntrySearch, "picReportEntrySearch");
            this.picReportEntrySearch.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2;
            this.picReportEntrySearch.Name = "picReportEntrySearch";
            this.picReportEntrySearch.TabStop = false;
            this.picReportEntrySearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntrySearch_MouseClick);
            // 
            // lblReportEntryInputItemClear
            // 
            resources.ApplyResources(this.lblReportEntryInputItemClear, "lblReportEntryInputItemClear");
            this.lblReportEntryInputItemClear.BackColor = System.Drawing.Color.Transparent;
            this.lblReportEntryInputItemClear.ForeColor = System.Drawing.Color.White;
            this.lblReportEntryInputItemClear.Name = "lblReportEntryInputItemClear";
            this.lblReportEntryInputItemClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryInputItemClear_MouseClick);
            // 
            // picReportEntryInputItemClear
            // 
            resources.ApplyResources(this.picReportEntryInputItemClear, "picReportEntryInputItemClear");
            this.picReportEntryInputItemClear.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_set2;
            this.picReportEntryInputItemClear.Name = "picReportEntryInputItemClear";
            this.picReportEntryInputItemClear.TabStop = false;
            this.picReportEntryInputItemClear.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReportEntryInputItemClear_MouseClick);
            // 
            // lblSort
            // 
            resources.ApplyResources(this.lblSort, "lblSort");
            this.lblSort.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblSort.Name = "lblSort";
            // 
            // splitContainer5
            // 
            resources.ApplyResources(this.splitContainer5, "splitContainer5");
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.uiaImageArea);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.picReportPostMark);
            this.splitContainer5.Panel2.Controls.Add(this.lblElectricZoomX4);
            this.splitContainer5.Panel2.Controls.Add(this.picElectricZoomX4);
            this.splitContainer5.Panel2.Controls.Add(this.lblElectricZoomX2);
            this.splitContainer5.Panel2.Controls.Add(this.picElectricZoomX2);
            this.splitContainer5.Panel2.Controls.Add(this.lblElectricZoomX1);
            this.splitContainer5.Panel2.Controls.Add(this.picElectricZoomX1);
            this.splitContainer5.Panel2.Controls.Add(this.lblSaveStillPicture);
            this.splitContainer5.Panel2.Controls.Add(this.picSaveStillPicture);
            this.splitContainer5.Panel2.Controls.Add(this.lblSaveRecordFile);
            this.splitContainer5.Panel2.Controls.Add(this.picSaveRecordFile);
            this.splitContainer5.Panel2.Controls.Add(this.trkPlayTime);
            this.splitContainer5.Panel2.Controls.Add(this.pnlCameraOperationDetails);
            this.splitContainer5.TabStop = false;
            // 
            // uiaImageArea
            // 
            this.uiaImageArea.AreaPosition = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC2.AreaPositionType.Center;
            this.uiaImageArea.AudioAreaStop = 0;
            this.uiaImageArea.AvmdAreaMode = 0;
            this.uiaImageArea.AvmdFrameColorAfter = 0;
            this.uiaImageArea.AvmdFrameColorBefore = 0;
            this.uiaImageArea.AvmdFrameConfigIdCategory = 0;
            this.uiaImageArea.AvmdFrameSize = 0;
            this.uiaImageArea.AvmdFrameValid = 0;
            this.uiaImageArea.AvmdTraceLineColor = 0;
            this.uiaImageArea.AvmdTraceLineSize = 0;
            this.uiaImageArea.BackColor = System.Drawing.Color.Black;
            this.uiaImageArea.ClickScreenChanges = false;
            this.uiaImageArea.ColorOutLine = ((uint)(4284440415u));
            resources.ApplyResources(this.uiaImageArea, "uiaImageArea");
            this.uiaImageArea.FishEyeDecodeMode = 0;
            this.uiaImageArea.ForeColor = System.Drawing.SystemColors.WindowFrame;
            this.uiaImageArea.ImageDisplayMethod = 0;
            this.uiaImageArea.Monitor = Lorvolin.Bus.Asx.Logic.AsDB.AsLogicMain.AppType.ASCENSION;
            this.uiaImageArea.Mute = 0;
            this.uiaImageArea.Name = "uiaImageArea";
            this.uiaImageArea.PlayState = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC2.PlayStateType.Live;
            this.uiaImageArea.Playtime = ((Lorvolin.Bus.Asx.FW.DateLib.AsDateTime)(resources.GetObject("uiaImageArea.Playtime")));
            this.uiaImageArea.SelectAreaElectronicZoom = Lorvolin.Bus.Asx.Gui.MainAP.ImageAreaUC2.ElectronicZoomType.OneTimes;
            this.uiaImageArea.Sequence = false;
            this.uiaImageArea.SmoothFastPlayModeReg = 0;
            this.uiaImageArea.TabStop = false;
            this.uiaImageArea.TraceLineTime = 0;
            this.uiaImageArea.TraceLineValid = 0;
            this.uiaImageArea.Volume = 0;
            // 
            // picReportPostMark
            // 
            this.picReportPostMark.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.postmark_arrow;
            resources.ApplyResources(this.picReportPostMark, "picReportPostMark");
            this.picReportPostMark.Name = "picReportPostMark";
            this.picReportPostMark.TabStop = false;
            // 
            // lblElectricZoomX4
            // 
            resources.ApplyResources(this.lblElectricZoomX4, "lblElectricZoomX4");
            this.lblElectricZoomX4.BackColor = System.Drawing.Color.Transparent;
            this.lblElectricZoomX4.ForeColor = System.Drawing.Color.White;
            this.lblElectricZoomX4.Name = "lblElectricZoomX4";
            this.lblElectricZoomX4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picElectricZoomX4_MouseClick);
            // 
            // picElectricZoomX4
            // 
            resources.ApplyResources(this.picElectricZoomX4, "picElectricZoomX4");
            this.picElectricZoomX4.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picElectricZoomX4.Name = "picElectricZoomX4";
            this.picElectricZoomX4.TabStop = false;
            this.picElectricZoomX4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picElectricZoomX4_MouseClick);
            // 
            // lblElectricZoomX2
            // 
            resources.ApplyResources(this.lblElectricZoomX2, "lblElectricZoomX2");
            this.lblElectricZoomX2.BackColor = System.Drawing.Color.Transparent;
            this.lblElectricZoomX2.ForeColor = System.Drawing.Color.White;
            this.lblElectricZoomX2.Name = "lblElectricZoomX2";
            this.lblElectricZoomX2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picElectricZoomX2_MouseClick);
            // 
            // picElectricZoomX2
            // 
            resources.ApplyResources(this.picElectricZoomX2, "picElectricZoomX2");
            this.picElectricZoomX2.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picElectricZoomX2.Name = "picElectricZoomX2";
            this.picElectricZoomX2.TabStop = false;
            this.picElectricZoomX2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picElectricZoomX2_MouseClick);
            // 
            // lblElectricZoomX1
            // 
            resources.ApplyResources(this.lblElectricZoomX1, "lblElectricZoomX1");
            this.lblElectricZoomX1.BackColor = System.Drawing.Color.Transparent;
            this.lblElectricZoomX1.ForeColor = System.Drawing.Color.White;
            this.lblElectricZoomX1.Name = "lblElectricZoomX1";
            this.lblElectricZoomX1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picElectricZoomX1_MouseClick);
            // 
            // picElectricZoomX1
            // 
            resources.ApplyResources(this.picElectricZoomX1, "picElectricZoomX1");
            this.picElectricZoomX1.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picElectricZoomX1.Name = "picElectricZoomX1";
            this.picElectricZoomX1.TabStop = false;
            this.picElectricZoomX1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picElectricZoomX1_MouseClick);
            // 
            // lblSaveStillPicture
            // 
            resources.ApplyResources(this.lblSaveStillPicture, "lblSaveStillPicture");
            this.lblSaveStillPicture.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveStillPicture.ForeColor = System.Drawing.Color.White;
            this.lblSaveStillPicture.Name = "lblSaveStillPicture";
            this.lblSaveStillPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSaveStillPicture_MouseClick);
            // 
            // picSaveStillPicture
            // 
            resources.ApplyResources(this.picSaveStillPicture, "picSaveStillPicture");
            this.picSaveStillPicture.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picSaveStillPicture.Name = "picSaveStillPicture";
            this.picSaveStillPicture.TabStop = false;
            this.picSaveStillPicture.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSaveStillPicture_MouseClick);
            // 
            // lblSaveRecordFile
            // 
            resources.ApplyResources(this.lblSaveRecordFile, "lblSaveRecordFile");
            this.lblSaveRecordFile.BackColor = System.Drawing.Color.Transparent;
            this.lblSaveRecordFile.ForeColor = System.Drawing.Color.White;
            this.lblSaveRecordFile.Name = "lblSaveRecordFile";
            this.lblSaveRecordFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSaveRecordFile_MouseClick);
            // 
            // picSaveRecordFile
            // 
            resources.ApplyResources(this.picSaveRecordFile, "picSaveRecordFile");
            this.picSaveRecordFile.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_b_gray_s;
            this.picSaveRecordFile.Name = "picSaveRecordFile";
            this.picSaveRecordFile.TabStop = false;
            this.picSaveRecordFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSaveRecordFile_MouseClick);
            // 
            // trkPlayTime
            // 
            resources.ApplyResources(this.trkPlayTime, "trkPlayTime");
            this.trkPlayTime.Maximum = 600000000;
            this.trkPlayTime.Name = "trkPlayTime";
            this.trkPlayTime.TabStop = false;
            this.trkPlayTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trkPlayTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.trkPlayTime_MouseClick);
            this.trkPlayTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trkPlayTime_MouseDown);
            this.trkPlayTime.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trkPlayTime_MouseUp);
            // 
            // pnlCameraOperationDetails
            // 
            this.pnlCameraOperationDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
            this.pnlCameraOperationDetails.Controls.Add(this.picHighSpeedPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.picReverseSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.picTemporaryStop);
            this.pnlCameraOperationDetails.Controls.Add(this.picStop);
            this.pnlCameraOperationDetails.Controls.Add(this.picSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.picReversePlay);
            this.pnlCameraOperationDetails.Controls.Add(this.picPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblTemporaryStop);
            this.pnlCameraOperationDetails.Controls.Add(this.lblStop);
            this.pnlCameraOperationDetails.Controls.Add(this.lblSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReversePlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblHighSpeedPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReverseSceneSending);
            this.pnlCameraOperationDetails.Controls.Add(this.lblReversehighSpeedPlay);
            this.pnlCameraOperationDetails.Controls.Add(this.picReverseHighSpeedPlay);
            resources.ApplyResources(this.pnlCameraOperationDetails, "pnlCameraOperationDetails");
            this.pnlCameraOperationDetails.Name = "pnlCameraOperationDetails";
            // 
            // picHighSpeedPlay
            // 
            resources.ApplyResources(this.picHighSpeedPlay, "picHighSpeedPlay");
            this.picHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff2;
            this.picHighSpeedPlay.Name = "picHighSpeedPlay";
            this.picHighSpeedPlay.TabStop = false;
            this.picHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picHighSpeedPlay_MouseClick);
            // 
            // picReverseSceneSending
            // 
            resources.ApplyResources(this.picReverseSceneSending, "picReverseSceneSending");
            this.picReverseSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp2;
            this.picReverseSceneSending.Name = "picReverseSceneSending";
            this.picReverseSceneSending.TabStop = false;
            this.picReverseSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseSceneSending_MouseClick);
            // 
            // picTemporaryStop
            // 
            resources.ApplyResources(this.picTemporaryStop, "picTemporaryStop");
            this.picTemporaryStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_pause;
            this.picTemporaryStop.Name = "picTemporaryStop";
            this.picTemporaryStop.TabStop = false;
            this.picTemporaryStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picTemporaryStop_MouseClick);
            // 
            // picStop
            // 
            resources.ApplyResources(this.picStop, "picStop");
            this.picStop.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_stop;
            this.picStop.Name = "picStop";
            this.picStop.TabStop = false;
            this.picStop.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picStop_MouseClick);
            // 
            // picSceneSending
            // 
            resources.ApplyResources(this.picSceneSending, "picSceneSending");
            this.picSceneSending.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_sp;
            this.picSceneSending.Name = "picSceneSending";
            this.picSceneSending.TabStop = false;
            this.picSceneSending.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picSceneSending_MouseClick);
            // 
            // picReversePlay
            // 
            resources.ApplyResources(this.picReversePlay, "picReversePlay");
            this.picReversePlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play;
            this.picReversePlay.Name = "picReversePlay";
            this.picReversePlay.TabStop = false;
            this.picReversePlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReversePlay_MouseClick);
            // 
            // picPlay
            // 
            resources.ApplyResources(this.picPlay, "picPlay");
            this.picPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_play2;
            this.picPlay.Name = "picPlay";
            this.picPlay.TabStop = false;
            this.picPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picPlay_MouseClick);
            // 
            // lblTemporaryStop
            // 
            resources.ApplyResources(this.lblTemporaryStop, "lblTemporaryStop");
            this.lblTemporaryStop.ForeColor = System.Drawing.Color.White;
            this.lblTemporaryStop.Name = "lblTemporaryStop";
            // 
            // lblStop
            // 
            resources.ApplyResources(this.lblStop, "lblStop");
            this.lblStop.ForeColor = System.Drawing.Color.White;
            this.lblStop.Name = "lblStop";
            // 
            // lblSceneSending
            // 
            resources.ApplyResources(this.lblSceneSending, "lblSceneSending");
            this.lblSceneSending.ForeColor = System.Drawing.Color.White;
            this.lblSceneSending.Name = "lblSceneSending";
            // 
            // lblReversePlay
            // 
            resources.ApplyResources(this.lblReversePlay, "lblReversePlay");
            this.lblReversePlay.ForeColor = System.Drawing.Color.White;
            this.lblReversePlay.Name = "lblReversePlay";
            // 
            // lblPlay
            // 
            resources.ApplyResources(this.lblPlay, "lblPlay");
            this.lblPlay.ForeColor = System.Drawing.Color.White;
            this.lblPlay.Name = "lblPlay";
            // 
            // lblHighSpeedPlay
            // 
            resources.ApplyResources(this.lblHighSpeedPlay, "lblHighSpeedPlay");
            this.lblHighSpeedPlay.ForeColor = System.Drawing.Color.White;
            this.lblHighSpeedPlay.Name = "lblHighSpeedPlay";
            // 
            // lblReverseSceneSending
            // 
            resources.ApplyResources(this.lblReverseSceneSending, "lblReverseSceneSending");
            this.lblReverseSceneSending.ForeColor = System.Drawing.Color.White;
            this.lblReverseSceneSending.Name = "lblReverseSceneSending";
            // 
            // lblReversehighSpeedPlay
            // 
            resources.ApplyResources(this.lblReversehighSpeedPlay, "lblReversehighSpeedPlay");
            this.lblReversehighSpeedPlay.ForeColor = System.Drawing.Color.White;
            this.lblReversehighSpeedPlay.Name = "lblReversehighSpeedPlay";
            // 
            // picReverseHighSpeedPlay
            // 
            resources.ApplyResources(this.picReverseHighSpeedPlay, "picReverseHighSpeedPlay");
            this.picReverseHighSpeedPlay.Image = global::Lorvolin.Bus.Asx.Gui.MainAP.Properties.Resources.bk_7_but_ff;
            this.picReverseHighSpeedPlay.Name = "picReverseHighSpeedPlay";
            this.picReverseHighSpeedPlay.TabStop = false;
            this.picReverseHighSpeedPlay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picReverseHighSpeedPlay_MouseClick);
            // 
            // columnHeader8
            // 
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            // 
            // clmSex
            // 
            this.clmSex.DataPropertyName = "propSex";
            this.clmSex.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.clmSex, "clmSex");
            this.clmSex.Items.AddRange(new object[] {
            " ",
            "男",
            "女",
            "男女",
            "不明"});
            this.clmSex.Name = "clmSex";
            // 
            // clmCountry
            // 
            this.clmCountry.DataPropertyName = "propCountry";
            this.clmCountry.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.clmCountry, "clmCountry");
            this.clmCountry.Items.AddRange(new object[] {
            " ",
            "日本",
            "外国"});
            this.clmCountry.Name = "clmCountry";
            // 
            // clmAge
            // 
            this.clmAge.DataPropertyName = "propAge";
            this.clmAge.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.clmAge, "clmAge");
            this.clmAge.Items.AddRange(new object[] {
            " ",
            "１０代未満",
            "１０代",
            "２０代",
            "３０代",
            "４０代",
            "５０代",
            "６０代",
            "７０代以上",
            "その他"});
            this.clmAge.Name = "clmAge";
            // 
            // clmGroup
            // 
            this.clmGroup.DataPropertyName = "propGroup";
            this.clmGroup.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.clmGroup, "clmGroup");
            this.clmGroup.Items.AddRange(new object[] {
            " ",
            "単独",
            "複数",
            "夫婦",
            "親子",
            "その他"});
            this.clmGroup.Name = "clmGroup";
            // 
            // clmResult
            // 
            this.clmResult.DataPropertyName = "propResult";
            this.clmResult.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.clmResult, "clmResult");
            this.clmResult.Name = "clmResult";
            // 
            // ReportEntryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportEntryForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ReportEntryForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ReportEntryForm_FormClosed);
            this.Shown += new System.EventHandler(this.ReportEntryForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry1)).EndInit();
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEntry3)).EndInit();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryDeleteRecord)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryOutputFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryUpdateData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryDispAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntrySearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReportEntryInputItemClear)).EndInit();
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.Panel2.PerformLayout();
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picReportPostMark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picElectricZoomX4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picElectricZoomX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picElectricZoomX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaveStillPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSaveRecordFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkPlayTime)).EndInit();
            this.pnlCameraOperationDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHighSpeedPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseSceneSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTemporaryStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSceneSending)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReversePlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPlay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picReverseHighSpeedPlay)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
