/*
 * Builds the site alarm settings page, loads its values from MainApp.PropRec and writes changed
 * values back. On load it clones the hidden template header and row controls into two columns of
 * eight rows, giving sixteen rows that show one page of the camera settings, and shows one link
 * per page of sixteen cameras. GetItem fills the rows and SetItem stores them, both at property
 * index m_pageNo * 16 + slot. A link click validates and stores the current page before changing
 * m_pageNo, then relabels and reloads the rows. SaveProperties checks everything before any write
 * and flags PropRec as changed when a value differs.
 */
using System;
using System.Windows.Forms;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.PropEditor.RecND400
{
    /// <summary>
    /// サイトアラームの設定ページのUIクラス
    /// </summary>
    public partial class PageRecEveSite : CommonPageSetup
    {
        #region 表示や処理に使用するメッセージ・辞書ID

        /// <summary>
        /// 本ページで必要な数値
        /// </summary>
        protected enum NumDefines
        {
            /// <summary>
            /// RowNum * ColumnNum must equal NumOfPage: ChangeItemPage numbers rows with NumOfPage,
            /// while SetItem and GetItem index by the row array length (8 * 2 = 16), so both agree
            /// only while these match.
            /// </summary>
            Dummy = 0,
            RowNum = 8,
            ColumnNum = 2,
            NumOfPage = 16
        }

        /// <summary>
        /// 本ページで必要な文言
        /// </summary>
        protected enum WordIds
        {
            Dummy = 0,// 0
            /// <summary>
            /// Each id is passed to MainApp.WordCtrl.GetWord in the constructor to get the shown
            /// text for the matching label.
            /// </summary>
            SiteAlarm = 2233001,
            PortNum = 2233002,
            SiteAlarmTbl = 2233003,
            Cam = 2233004,
            RecCam = 2233005,
            Preset = 2233006,
            OutputTrm = 2233007,
            CamNo = 2100014
        }
        #endregion

        #region メンバ変数

        /// <summary>
        /// サイトアラーム設定用
        /// </summary>
        protected AlarmSetInfo[] m_almSiteSetting;

        /// <summary>
        /// 最下部のページング用
        /// </summary>
        protected System.Windows.Forms.LinkLabel[] m_pageLinks;

        /// <summary>
        ///  表示対象ページを保持
        /// </summary>
        protected int m_pageNo;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PageRecEveSite() 
        {
            InitializeComponent();

            // 文言表示
            labelSiteAlarm.Text = MainApp.WordCtrl.GetWord((int)WordIds.SiteAlarm);
            // Designer texts are replaced here, so the shown wording comes from the word table
            // rather than the designer.
            labelPortNum.Text = MainApp.WordCtrl.GetWord((int)WordIds.PortNum);
            labelSiteAlarmTbl.Text = MainApp.WordCtrl.GetWord((int)WordIds.SiteAlarmTbl);
            labelCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.Cam);
            labelRecCam.Text = MainApp.WordCtrl.GetWord((int)WordIds.RecCam);
            labelPreset.Text = MainApp.WordCtrl.GetWord((int)WordIds.Preset);
            labelOutputTrm.Text = MainApp.WordCtrl.GetWord((int)WordIds.OutputTrm);
            labelCamNo.Text = MainApp.WordCtrl.GetWord((int)WordIds.CamNo);
            // The radio captions are the SiteAlarm property's display strings for value 1 (on) and
            // value 0 (off).
            radioSiteAlarmOn.Text = MainApp.PropRec.GetString(RecPropIndex.SiteAlarm, 1);
            radioSiteAlarmOff.Text = MainApp.PropRec.GetString(RecPropIndex.SiteAlarm, 0);

            // The array order sets the page number: the link at position i gets Tag i, which
            // PageIndex_LinkClick reads as the page to show.
            m_pageLinks = new[] { 
                linkLabelPage1, linkLabelPage2, linkLabelPage3, linkLabelPage4 };

            for (int i = 0; i < m_pageLinks.Length; i++)
            {
                // All links share one handler and are told apart only by their Tag.
                m_pageLinks[i].LinkClicked += new LinkLabelLinkClickedEventHandler(PageIndex_LinkClick);
                m_pageLinks[i].Tag = i;
            }

            // These panels are only templates for the clones made in the load handler, so they
            // stay hidden and only the copies show.
            panelTitle.Visible = false;
            panelSiteAlarmLst.Visible = false;
        }
        #endregion

        #region 親クラスのオーバーライドメソッド
        /// <summary>
        /// 標準表示形式の適用
        /// </summary>
        protected override void ApplyStandardFormProperty()
        {
            // 中国語の文言で右側のフレームが隠れないように、77%固定
            if (AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Ch1
                ||AcCommon.SharedInstance.Language == WordingCtrl.LanguageType.Ch2)
            {
                // パネル内すべてのコントロールへの処理を再帰にて実行
                UpdateFontAll(this, AcCommon.SharedInstance.StdFontFaceName, AcCommon.SharedInstance.StdFontSize - 1);
                // For Ch1 and Ch2 the fonts are set one point below the standard size and the base
                // method is not called.
                SetComboboxProperties(this, 500);
            }
            else
            {
                // 親ページのメソッドを展開
                base.ApplyStandardFormProperty();
            }
        }
        #endregion

        #region 表示時に行う処理
        /// <summary>
        /// ロードイベント
        /// </summary>
        private void PageRecEveSite_Load(object sender, EventArgs e)
        {
            // Filled by GetOption through ref, and reused for both option lists below.
            int[] opt = null;//プロパティ情報からの比較値格納用
            int propIndex;//プロパティ定数格納用

            //タイトル部の複製
            //右側は横方向にずらして生成
            for (int i = 0; i < (int)NumDefines.ColumnNum; i++)
            {
                // One header copy per column: with the template at X 10 and width 335, column 0
                // sits at X 10 and column 1 at X 345, both at the template's Y of 38.
                Panel p = new Panel();
                p.Location = new System.Drawing.Point(
                    i * panelTitle.Width + panelTitle.Location.X, panelTitle.Location.Y);
                p.Size = panelTitle.Size;
                p.BorderStyle = panelTitle.BorderStyle;
                p.TabIndex = 0;
                
                //ラベルはすべて作り直し
                AcForms.LabelExt lCam = labelCam.Clone();
                AcForms.LabelExt lRecCam = labelRecCam.Clone();
                AcForms.LabelExt lPreset = labelPreset.Clone();
                AcForms.LabelExt lOutTrm = labelOutputTrm.Clone();

                p.Controls.Add(lCam);
                p.Controls.Add(lRecCam);
                p.Controls.Add(lPreset);
                p.Controls.Add(lOutTrm);

                panelSiteAlarmTbl.Controls.Add(p);
            }

            //8行x2列 = 16行分のパネルと接続情報保持用配列作成
            m_almSiteSetting = new AlarmSetInfo[(int)NumDefines.RowNum*(int)NumDefines.ColumnNum];

            //ポート番号
            CommonControl.SetTextProperty(
                RecPropIndex.PortNum, txtPortNum);

            //カメラプリセット番号
            CommonControl.SetTextProperty(
                RecPropIndex.CamPriset, txtPreset);

            //録画カメラ
            propIndex = RecPropIndex.RecCmr;
            // The template combo box is filled with each option value and its display string
            // before the row loop below clones it.
            MainApp.PropRec.GetOption(propIndex, ref opt);
            for (int i = 0; i < opt.Length; i++)
            {
                comboRecCam.Add(opt[i], MainApp.PropRec.GetString(propIndex, opt[i]));
            }

            //出力端子
            propIndex = RecPropIndex.OutTrm;
            MainApp.PropRec.GetOption(propIndex, ref opt);
            for (int i = 0; i < opt.Length; i++)
            {
                comboOutputTrm.Add(opt[i], MainApp.PropRec.GetString(propIndex, opt[i]));
            }

            //アラーム設定リスト部作成
            //右側は横方向にずらして生成
            for (int col = 0; col < (int)NumDefines.ColumnNum; col++)
            {
                // Rows are offset by height plus 2 pixels: with the template at Y 82 and height
                // 32, row 7 sits at 7 * 34 + 82 = 320.
                for (int row = 0; row < (int)NumDefines.RowNum; row++)
                {
                    Panel p = new Panel();
                    p.Location = new System.Drawing.Point(
                        col * panelSiteAlarmLst.Width + panelSiteAlarmLst.Location.X,
                        row * (panelSiteAlarmLst.Height + 2) + panelSiteAlarmLst.Location.Y);
                    p.Size = panelSiteAlarmLst.Size;
                    p.BorderStyle = panelSiteAlarmLst.BorderStyle;
                    p.TabIndex = 0;

                    //ラベルと入力部はすべて作り直し
                    AcForms.LabelExt labelCamNo = this.labelCamNo.Clone();
                    AcForms.ComboBoxExt comboRecCam = this.comboRecCam.Clone();
                    AcForms.TextBoxExt txtPreset = this.txtPreset.Clone();
                    AcForms.ComboBoxExt comboOutputTrm = this.comboOutputTrm.Clone();


                    p.Controls.Add(labelCamNo);
                    p.Controls.Add(comboRecCam);
                    p.Controls.Add(txtPreset);
                    p.Controls.Add(comboOutputTrm);

                    // Slot col * 8 + row puts the left column in slots 0–7 and the right column in
                    // 8–15, so on page 0 the right column's first row is numbered 9.
                    panelSiteAlarmTbl.Controls.Add(p);

                    //保持情報作成
                    m_almSiteSetting[col * (int)NumDefines.RowNum + row] = 
                        new AlarmSetInfo(
                            p,
                            labelCamNo,
                            comboRecCam,
                            txtPreset,
                            comboOutputTrm);

                }
            }


            //サイトアラーム―ON/OFF
            bool onOff = false;
            // Both radios are set explicitly, so the designer default of On is overridden by the
            // stored value.
            MainApp.PropRec.GetValue(RecPropIndex.SiteAlarm, ref onOff);

            radioSiteAlarmOn.Checked = onOff;
            radioSiteAlarmOff.Checked = !onOff;

            //ポート番号
            int tempNum = 0;

            MainApp.PropRec.GetValue(RecPropIndex.PortNum, ref tempNum);
            txtPortNum.Text = tempNum.ToString();

            //カメラ数
            int camNum = 0;
            propIndex = RecPropIndex.Camera;
            // The return value is a status and the camera count comes back through camNum. A
            // non-zero status means the count could not be read, and the page stops with an
            // exception.
            int cnt = MainApp.PropRec.GetArrayLength(propIndex, ref camNum);

            //取得できない時はエラー終了
            if (0 != cnt)
            {
                throw new PropEditorException(ErrorNo.SysNeedRecEditor);
            }

            // Rounded up, so a last partial 16-camera page also gets a link. For example, 40 cameras
            // gives page 3 and "1 - 16", "17 - 32" and "33 - 48" are shown. No cameras gives
            // page 0, which hides every link.
            int page = (camNum + (int)NumDefines.NumOfPage - 1) / (int)NumDefines.NumOfPage;

            //ページリンク数の作成
            for (int i = 0; i < m_pageLinks.Length; i++)
            {
                // Each visible link widens the panel to its right edge. With the designer sizes,
                // two pages give 51 + 50 = 101 pixels. With no pages the designer width of 224
                // stays.
                if (i < page)
                {
                    panelPageLink.Size =
                        new System.Drawing.Size(
                            m_pageLinks[i].Location.X + m_pageLinks[i].Size.Width,
                            panelPageLink.Size.Height);

                }
                else
                {
                    // Links past the camera count are hidden, not removed, so the Tag-to-page
                    // mapping stays fixed.
                    m_pageLinks[i].Visible = false;
                }
                
            }

            //位置は真ん中
            panelPageLink.Location = new System.Drawing.Point(
                panelSiteAlarmTbl.Size.Width / 2 - panelPageLink.Size.Width / 2, panelPageLink.Location.Y);


            //表示内容を切り替え
            ChangeItemPage();

            //OSより情報取得
            GetItem();
        }
        #endregion

        #region イベント処理

        /// <summary>
        /// リンクを変更
        /// </summary>
        private void PageIndex_LinkClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //入力内容チェック,不正の場合便終了
            if (!this.CheckItem())
            {
                // On a failed check the page does not change, and the control that failed keeps
                // its entry.
                return;
            }
            //入力内容を保持
            SetItem();

            // SetItem must run before m_pageNo changes, because it writes to the indexes of the
            // page still shown.
            LinkLabel l = (LinkLabel)sender;

            // The Tag holds the zero-based page number set in the constructor.
            m_pageNo = (int)l.Tag;

            //表示内容を切り替え
            ChangeItemPage();
            //OSより取得
            GetItem();
        }

        #endregion
        #region 各入力値の適正値・不正値チェック

        /// <summary>
        /// ページ表示時に各情報のチェックを行う
        /// </summary>
        private Boolean CheckItem()
        {
            // Holds the error number of the latest check, compared with ErrorNo.Ok.
            int liMartix = 0;

            // Only the sixteen rows of the current page are checked, because other pages' values
            // are already stored in PropRec. The first failure reports its control and ends the
            // check.
            foreach (AlarmSetInfo inf in m_almSiteSetting)
            {
                //録画カメラチェック
                liMartix = MainApp.PropRec.CheckValue(
                           RecPropIndex.RecCmr, inf.ComboRecCam.GetInternalVal());
                // Checks run in row order, each row checked fully before the next, so the error
                // shown is for the first failing row.
                if (liMartix != ErrorNo.Ok)
                {
                    CommonControl.Error(this, inf.ComboRecCam, liMartix);
                    return false;
                }

                //カメラプリセット
                liMartix = MainApp.PropRec.CheckValue(
                    RecPropIndex.CamPriset, inf.ComboRecCam.GetInternalVal(), inf.TxtPreset.Text);
                if (liMartix != ErrorNo.Ok)
                {
                    CommonControl.Error(this, inf.TxtPreset, liMartix);
                    return false;
                }

                //出力端子情報取得
                liMartix = MainApp.PropRec.CheckValue(
                          RecPropIndex.OutTrm, inf.ComboOutTrm.GetInternalVal());
                if (liMartix != ErrorNo.Ok)
                {
                    CommonControl.Error(this, inf.ComboOutTrm, liMartix);
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region ページング用処理
        /// <summary>
        /// ページ表示変更時の表示内容処理
        /// </summary>
        private void ChangeItemPage()
        {
            //行番号変更
            for (int i = 0; i < m_almSiteSetting.Length;i++ )
            {
                // Shown numbers are one-based: on page 2, slot 0 shows 2 * 16 + 0 + 1 = 33,
                // matching the "33 - 48" link.
                int index = m_pageNo * (int)NumDefines.NumOfPage + i + 1;
                m_almSiteSetting[i].LabelIndex.Text = index.ToString();
            }

            //リンクの色を全て仮定色に設定
            for (int i = 0; i < m_pageLinks.Length; i++)
            {
                // Every link is reset first, so that only the current page's link ends up
                // disabled.
                for (int j = 0; j < m_pageLinks[i].Links.Count; j++)
                {
                    m_pageLinks[i].Links[j].Enabled = true;
                }
                m_pageLinks[i].TabStop = true;
                m_pageLinks[i].LinkBehavior = LinkBehavior.SystemDefault;
            }

            //現在表示中のページのリンクだけ色を黒色に変更
            for (int i = 0; i < m_pageLinks[m_pageNo].Links.Count; i++)
            {
                // Disabling every link area of the current page makes it draw in its
                // DisabledLinkColor, which the designer sets to black.
                m_pageLinks[m_pageNo].Links[i].Enabled = false;
            }

            // The current page's link also leaves the tab order and loses its underline.
            m_pageLinks[m_pageNo].TabStop = false;
            m_pageLinks[m_pageNo].LinkBehavior = LinkBehavior.NeverUnderline;
        }

        #endregion

        #region 内容の更新処理
        /// <summary>
        /// 入力値情報の設定
        /// </summary>
        private void SetItem()
        {
            // Property index is m_pageNo * 16 + slot, zero-based: page 1, slot 3 writes index 19,
            // shown as row 20.
            for (int i = 0; i < m_almSiteSetting.Length ; i++)
            {
                //録画カメラ
                int temptValue = 0;
                MainApp.PropRec.GetValue(
                    RecPropIndex.RecCmr,
                             m_pageNo * m_almSiteSetting.Length + i, ref temptValue);

                // A value is written and IsChanged set only when it differs from the stored one,
                // so an unedited page leaves PropRec unchanged.
                if (m_almSiteSetting[i].ComboRecCam.GetInternalVal()
                             != temptValue)
                {
                    MainApp.PropRec.SetValue(
                        RecPropIndex.RecCmr,
                        m_pageNo * m_almSiteSetting.Length + i, 
                        m_almSiteSetting[i].ComboRecCam.GetInternalVal());

                    MainApp.PropRec.IsChanged = true;
                }

                //カメラプリセット
                string temptxt = null;
                // The preset is stored as text and compared as a string.
                MainApp.PropRec.GetValue(
                    RecPropIndex.CamPriset,
                             m_pageNo * m_almSiteSetting.Length + i, ref temptxt);

                if (m_almSiteSetting[i].TxtPreset.Text != temptxt)
                {
                    MainApp.PropRec.SetValue(
                        RecPropIndex.CamPriset,
                        m_pageNo * m_almSiteSetting.Length + i, 
                        m_almSiteSetting[i].TxtPreset.Text);

                    MainApp.PropRec.IsChanged = true;
                }

                //出力端子
                MainApp.PropRec.GetValue(
                    RecPropIndex.OutTrm,
                             m_pageNo * m_almSiteSetting.Length + i, ref temptValue);

                if (m_almSiteSetting[i].ComboOutTrm.GetInternalVal()
                             != temptValue)
                {
                    MainApp.PropRec.SetValue(
                        RecPropIndex.OutTrm,
                        m_pageNo * m_almSiteSetting.Length + i, 
                        m_almSiteSetting[i].ComboOutTrm.GetInternalVal());

                    MainApp.PropRec.IsChanged = true;
                }

            }
        }

        /// <summary>
        /// ページ表示後にOSより取得した情報を設定
        /// </summary>
        private void GetItem()
        {
            // Reads the current page's sixteen entries into the rows, using the same index as
            // SetItem.
            for (int i = 0; i < m_almSiteSetting.Length; i++)
            {
                //録画カメラ
                int valueTemp = 0;
                MainApp.PropRec.GetValue(
                    RecPropIndex.RecCmr,
                             m_pageNo * m_almSiteSetting.Length + i, ref valueTemp);
                // The combo box is selected by internal value, not by list position.
                m_almSiteSetting[i].ComboRecCam.SetInternalVal(valueTemp);

                //カメラプリセット
                string txtTemp = null;
                MainApp.PropRec.GetValue(
                    RecPropIndex.CamPriset,
                             m_pageNo * m_almSiteSetting.Length + i, ref txtTemp);
                m_almSiteSetting[i].TxtPreset.Text = txtTemp;

                //出力端子
                int outTrmTemp = 0;
                MainApp.PropRec.GetValue(
                    RecPropIndex.OutTrm,
                             m_pageNo * m_almSiteSetting.Length + i, ref outTrmTemp);
                m_almSiteSetting[i].ComboOutTrm.SetInternalVal(outTrmTemp);

            }
        }

        #endregion

        #region 内容の保存
        /// <summary>
        /// プロパティの保存
        /// </summary>
        public override bool SaveProperties()
        {
            // Holds the error number of each check, compared with ErrorNo.Ok.
            int liMartix = 0;

            //サイトアラーム―ON/OFF
            liMartix = MainApp.PropRec.CheckValue(
                       RecPropIndex.SiteAlarm, radioSiteAlarmOn.Checked);
            // Every check runs before any write, so a failure returns false and leaves PropRec
            // unchanged.
            if (liMartix != ErrorNo.Ok)
            {
                CommonControl.Error(this, radioSiteAlarmOn, liMartix);
                return false;
            }

            //ポート番号チェック
            liMartix = MainApp.PropRec.CheckValue(
                       RecPropIndex.PortNum, txtPortNum.Text);
            if (liMartix != ErrorNo.Ok)
            {
                CommonControl.Error(this, txtPortNum, liMartix);
                return false;
            }

            //入力内容チェック,不正の場合便終了
            if (!this.CheckItem())
            {
                return false;
            }

            //更新処理
            bool clkTmp = false;
            // The site alarm state is written only when it differs from the stored value.
            MainApp.PropRec.GetValue(
                RecPropIndex.SiteAlarm, ref clkTmp);
            if (radioSiteAlarmOn.Checked != clkTmp)
            {
                MainApp.PropRec.SetValue(
                    RecPropIndex.SiteAlarm, radioSiteAlarmOn.Checked);
                MainApp.PropRec.IsChanged = true;
            }

            int valueTemp = 0;

            MainApp.PropRec.GetValue(
                      RecPropIndex.PortNum, ref valueTemp);
            // The port number text is parsed only after CheckValue has returned Ok for it.
            if (int.Parse(txtPortNum.Text) != valueTemp)
            {
                MainApp.PropRec.SetValue(
                       RecPropIndex.PortNum, int.Parse(txtPortNum.Text));
                MainApp.PropRec.IsChanged = true;
            }

            //ページ表示分の情報を設定
            SetItem();

            return true;
        }
        #endregion

    }
}
