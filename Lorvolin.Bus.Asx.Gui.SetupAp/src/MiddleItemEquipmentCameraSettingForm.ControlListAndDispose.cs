/*
 * Binds each tab's TableLayoutPanel to per-preset control groups, gives each column one shared
 * font, and hides columns for features that are not available. SetControlList walks the tables tab
 * by tab and reads each cell through GetTableLayoutControl. It numbers presets across all tabs and
 * stores the controls in _ctlCameraInfoList, keyed by preset number. SetNetworkMicGetTarget later
 * finds those groups by the same key, through the channel map _dicMicChannelCh.
 * CreatePcMorListCopy keeps its own copy of PcMor mask data in _pcMORInfoListCopy, and Dispose
 * releases the designer components.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.NetworkMic;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Gui.SetupAp
{
    /// <summary>
    /// カメラ設定画面
    /// </summary>
    public partial class MiddleItemEquipmentCameraSettingForm : Form
    {
        #region privateメソッド

        /// <summary>
        /// カメラ情報コントロールのリストを作成します。
        /// </summary>
        private void SetControlList()
        {
            ctlCameraInfo cameraInfo = new ctlCameraInfo();
            //フォントの共通化に使用する変数
            Font font1 = null;
            // Each font variable is passed by ref to GetTableLayoutControl for one column or one
            // header cell. The first control read sets it, and every later control read with the
            // same variable gets that font, so a column shows in one font. Header labels use
            // different variables from the data cells below them, so the two are unified
            // separately.
            Font font2 = null;
            Font font3 = null;
            Font font4 = null;
            Font font5 = null;
            Font font6 = null;
            Font font7 = null;
            Font font8 = null;
            Font font9 = null;
            Font font10 = null;
            Font font11 = null;
            Font font12 = null;
            Font font13 = null;
            Font font14 = null;
            Font font15 = null;
            Font font16 = null;
            Font font17 = null;
            Font font18 = null;
            Font font19 = null;
            Font font20 = null;
            Font font21 = null;
            Font font22 = null;
            Font font23 = null;
            Font font24 = null;
            Font font25 = null;
            Font font26 = null;

            // The tables are looked up by the names tblMain1 to tblMainN, where N is the tab
            // count, so every tab is expected to hold one such table.
            int tabcount = this.tabCameraList.TabCount;
            // Not reset per tab, so preset numbers continue from one tab to the next.
            int cameraCount = 1;
            //タブの数だけループする
            for (int tabNum = 1; tabNum <= tabcount; tabNum++)
            {
                // The tab number from the loop forms the control name, for example tab 2 gives
                // "tblMain2".
                TableLayoutPanel tbl = (TableLayoutPanel)FindControl(this, "tblMain" + tabNum.ToString());
                if (tbl != null)
                {
                    //TableLayoutPanelのTabIndex設定
                    TabIndexManager.Instance.SetTableLayoutPanelTabIndex(tbl, TabIndexManager.Direction.Horizonal);

                    //テーブルの行数取得
                    int rowCount = tbl.RowCount;

	                // Row 0 is the header row. Only the columns that may be hidden below (11 and
	                // 13 to 18) get their header text from resources here.
	                Label lblZentelix = (Label)this.GetTableLayoutControl(tbl, 11, 0, ref font14);
                    lblZentelix.Text = _resourceManager.GetString("EQP_CTL_ZENTELIX");

                    Label lblLinkCamera = (Label)this.GetTableLayoutControl(tbl, 13, 0, ref font15);
                    lblLinkCamera.Text = _resourceManager.GetString("EQP_CTL_LINK_CAMERA");

                    Label lblAvTimingRevision = (Label)this.GetTableLayoutControl(tbl, 14, 0, ref font16);
                    lblAvTimingRevision.Text = _resourceManager.GetString("EQP_CTL_AV_TIMING");

                    Label lblPcMor = (Label)this.GetTableLayoutControl(tbl, 15, 0, ref font19);
                    lblPcMor.Text = _resourceManager.GetString("EQP_CTL_PC_MOR_TITLE");
                    Label lblPcMorSetting = (Label)this.GetTableLayoutControl(tbl, 16, 0, ref font20);
                    lblPcMorSetting.Text = _resourceManager.GetString("EQP_CTL_PC_MOR_SETTING_TITLE");
                    Label lblPcMorInitialLearn = (Label)this.GetTableLayoutControl(tbl, 17, 0, ref font23);
                    lblPcMorInitialLearn.Text = _resourceManager.GetString("EQP_CTL_PC_MOR_INITIAL_LERAN_TITLE");
                    Label lblPcMorNormalLearn = (Label)this.GetTableLayoutControl(tbl, 18, 0, ref font24);
                    lblPcMorNormalLearn.Text = _resourceManager.GetString("EQP_CTL_PC_MOR_NORMAL_LERAN_TITLE");

                    //2行目（1行目はヘッダーなので）から行数までループする
                    for (int row = 1; row < rowCount; row++)
                    {
                        //プリセット番号
                        Label lblPresetNo = (Label)this.GetTableLayoutControl(tbl, 0, row, ref font1);
                        // With two tabs whose tables have 5 rows each (one header plus 4 data
                        // rows), the first tab shows presets 1 to 4 and the second shows 5 to 8.
                        lblPresetNo.Text = cameraCount.ToString();

                        //カメラ名称
                        cameraInfo.CameraName = (TextBox)this.GetTableLayoutControl(tbl, 1, row, ref font2);

                        //アクティブ情報表示画面用カタログ名
                        cameraInfo.DispCatalogName = (Label)this.GetTableLayoutControl(tbl, 2, row, ref font3);

                        //パンチルトタイプ
                        cameraInfo.PanTiltType = (ComboBox)this.GetTableLayoutControl(tbl, 3, row, ref font4);

                        //PTZ取得対象
                        cameraInfo.GetTarget = (ComboBox)this.GetTableLayoutControl(tbl, 4, row, ref font5);

                        //圧縮方式
                        cameraInfo.CompressType = (ComboBox)this.GetTableLayoutControl(tbl, 5, row, ref font6);

                        //画像解像度
                        cameraInfo.ResolutionType = (ComboBox)this.GetTableLayoutControl(tbl, 6, row, ref font7);

                        //フレームレート
                        cameraInfo.FrameRate = (ComboBox)this.GetTableLayoutControl(tbl, 7, row, ref font8);

                        //ストリーム方式
                        cameraInfo.StreamType = (ComboBox)this.GetTableLayoutControl(tbl, 8, row, ref font9);

                        //インターネットモード
                        cameraInfo.InternetModeType = (ComboBox)this.GetTableLayoutControl(tbl, 9, row, ref font10);

                        //自動追尾機能
                        cameraInfo.AutoTracking = (ComboBox)this.GetTableLayoutControl(tbl, 10, row, ref font11);


                        //連携機器設定
                        cameraInfo.Zentelix = (ComboBox)this.GetTableLayoutControl(tbl, 11, row, ref font12);

                        //IPアドレス
                        cameraInfo.IpAddress = (TextBox)this.GetTableLayoutControl(tbl, 12, row, ref font13);

                        //リンクカメラ
                        cameraInfo.CameraNameCH1 = new TextBox();
                        // The CH1 to CH4 name boxes are new TextBox instances that are not taken
                        // from the table and not added to any container here.
                        cameraInfo.CameraNameCH2 = new TextBox();
                        cameraInfo.CameraNameCH3 = new TextBox();
                        cameraInfo.CameraNameCH4 = new TextBox();
                        // Column 13 holds the link camera label. Its header gets the
                        // EQP_CTL_LINK_CAMERA text above.
                        cameraInfo.LinkageCamera = (Label)this.GetTableLayoutControl(tbl, 13, row, ref font17);

                        //音声映像タイミング補正
                        cameraInfo.AvTimingRevision = (ComboBox)this.GetTableLayoutControl(tbl, 14, row, ref font18);

                        //PCMOR
                        cameraInfo.PcMor = (ComboBox)this.GetTableLayoutControl(tbl, 15, row, ref font21);
                        // Column 16 is the only button cell in a row. The cells in columns 15, 17
                        // and 18 around it are combo boxes.
                        cameraInfo.PcMorSetting = (Button)this.GetTableLayoutControl(tbl, 16, row, ref font22);
                        cameraInfo.PcMorInitialLearn = (ComboBox)this.GetTableLayoutControl(tbl, 17, row, ref font25);
                        cameraInfo.PcMorNormalLearn = (ComboBox)this.GetTableLayoutControl(tbl, 18, row, ref font26);

                        // The key is the running preset number, the same value shown in column 0
                        // of that row.
                        _ctlCameraInfoList.Add(cameraCount, cameraInfo);

                        cameraCount++;
                    }
                }

	            // 連携機器オプションが無い場合は連携機器設定欄を非表示にする
	            if (!ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.ZentelixSetEquipment))
	            {
		            // A column is hidden by setting its style width to 0 and shrinking the table
		            // by the old width, so the table does not keep empty space. Column 11 holds
		            // the linked-equipment combo and its header.
		            int hideColumnWidth = (int)tbl.ColumnStyles[11].Width;
		            tbl.ColumnStyles[11].Width = 0;//Center
		            tbl.Width = tbl.Width - hideColumnWidth;
	            }

                //ネットワークマイクが接続されていない場合は、
                //リンクカメラ列と音声映像タイミング補正列を非表示にする。
                bool exsistTargetCameraInEquipment = false;
                // Columns 13 and 14 stay visible as soon as any camera model in _cameraInfoList
                // passes the network mic check for its catalog name and version. The loop stops at
                // the first match.
                foreach (KeyValuePair<int, CameraModel> cameraInfo2 in _cameraInfoList)
                {
                    if (MicInfoManager.Instance.CheckNetworkMic(cameraInfo2.Value.CatalogName, cameraInfo2.Value.VersionNo))
                    {
                        exsistTargetCameraInEquipment = true;
                        break;
                    }
                }
                if (exsistTargetCameraInEquipment == false)
                {
                    // Columns 13 (link camera) and 14 (AV timing) are hidden together, and the
                    // table width drops by the sum of both widths.
                    int hideColumnWidthCameraNetworkTarget = (int)tbl.ColumnStyles[13].Width;
                    int hideColumnWidthLinkCamera = (int)tbl.ColumnStyles[14].Width;
                    tbl.ColumnStyles[13].Width = 0;//Center
                    tbl.ColumnStyles[14].Width = 0;//Center
                    tbl.Width = tbl.Width - hideColumnWidthCameraNetworkTarget - hideColumnWidthLinkCamera;
                }


	            // All four PcMor columns (15 to 18) are hidden when any of three things holds: the
	            // option is missing, the lineup is Encoder, or the equipment's catalog name
	            // differs from the one compared here.
	            if (!ConstantManager.OptionList.Contains(Lorvolin.Bus.Asx.FW.Common.LicenceKeyManage.OptionFunction.PCMonitorOwatch) || ConstantManager.Lineup == Lineup.Encoder || _equipment.CatalogName != "ND400")
	            {
		            int hideColumnWidth = (int)tbl.ColumnStyles[15].Width;
                    int hideColumnWidthPcMorSetting = (int)tbl.ColumnStyles[16].Width;
		            tbl.ColumnStyles[15].Width = 0;//Center
                    tbl.ColumnStyles[16].Width = 0;//Center
		            tbl.Width = tbl.Width - hideColumnWidth - hideColumnWidthPcMorSetting;

		            // The two learning columns are removed in a second step, so the table shrinks
		            // by all four widths in total.
		            int hideColumnWidthPcMorInitialLearn = (int)tbl.ColumnStyles[17].Width;
		            int hideColumnWidthPcMorNormalLearn = (int)tbl.ColumnStyles[18].Width;
		            tbl.ColumnStyles[17].Width = 0;//Center
		            tbl.ColumnStyles[18].Width = 0;//Center
		            tbl.Width = tbl.Width - hideColumnWidthPcMorInitialLearn - hideColumnWidthPcMorNormalLearn;
	            }
                else if (PcMorInfoManager.Instance.GetValueToInt("PCMORLearningTimefromSettingSoftware") != 1)
                {
                    // The PcMor feature is shown, but the learning columns 17 and 18 stay visible
                    // only when the setting value is exactly 1. Columns 15 and 16 remain.
                    int hideColumnWidth = (int)tbl.ColumnStyles[17].Width;
                    int hideColumnWidthPcMorSetting = (int)tbl.ColumnStyles[18].Width;
                    tbl.ColumnStyles[17].Width = 0;//Center
                    tbl.ColumnStyles[18].Width = 0;//Center
                    tbl.Width = tbl.Width - hideColumnWidth - hideColumnWidthPcMorSetting;
                }
            }
        }

        /// <summary>
        /// 列と行の位置にあるコントロールを取得する
        /// 取得したコントロールのフォントを既知のフォントにに
        /// 既知のフォントがなかった場合は、取得したコントロールのフォントを
        /// 既知のフォントとする。
        /// パネル内にコントロールがある場合は、その最初のコントロールで
        /// 取得したコントロールの上書きを行う。
        /// </summary>
        /// <param name="tbl">対象テーブル</param>
        /// <param name="column">列</param>
        /// <param name="row">行</param>
        /// <param name="font">既知のフォント</param>
        /// <returns>取得したコントロール</returns>
        private Control GetTableLayoutControl(TableLayoutPanel tbl, int column, int row, ref Font font)
        {
            // This returns whatever control sits in the given cell. The cast at each call site
            // decides which control type is expected there.
            Control ctl = tbl.GetControlFromPosition(column, row);

            //パネルの場合は、パネル内の最初のコントロールで
            //表示するコントロールの上書きを行う。
            if (ctl.GetType() != typeof(Panel))
            {
                //フォントを共通化
                if (font != null)
                {
                    //既知のフォントがある場合は、フォントを上書きする
                    ctl.Font = font;
                }
                else
                {
                    //既知のフォントがない場合は、現在のフォントを保存する
                    font = ctl.Font;
                }
                // For a direct cell control, the font is either applied from the shared variable
                // or recorded into it, and the control itself is returned.
                return ctl;
            }
            else
            {
                // Some cells wrap their control in a Panel. The panel's first child counts as the
                // cell's control, and any further children are neither returned nor given the
                // font.
                Panel panel = (Panel)ctl;
                foreach (Control c in panel.Controls)
                {
                    //フォントを共通化
                    if (font != null)
                    {
                        //既知のフォントがある場合は、フォントを上書きする
                        c.Font = font;
                    }
                    else
                    {
                        //既知のフォントがない場合は、現在のフォントを保存する
                        font = c.Font;
                    }
                    // Returns from inside the loop, so only the first child in the panel's
                    // Controls order is handled.
                    return c;
                }
            }
            // Reached only for a Panel with no child controls. The font variable is then left
            // unchanged.
            return null;
        }


        /// <summary>
        /// 取得対象にネットワークマイクを選択したときの設定を行う
        /// </summary>
        /// <param name="cameraControlGroup">カメラ情報</param>
        /// <param name="cameraInfo">ネットワークマイク情報</param>
        private void SetNetworkMicGetTarget(KeyValuePair<int, ctlCameraInfo> cameraControlGroup, CameraModel cameraInfo)
        {
            //チャンネルIDからチャンネルを取得
            foreach (KeyValuePair<int, int> dicMicChannelCh in _dicMicChannelCh)
            {
                // _dicMicChannelCh maps preset number (key) to channel id (value). The first
                // preset whose channel matches this camera's ChannelId is the target.
                if (dicMicChannelCh.Value == cameraInfo.ChannelId)
                {
                    //チャンネルからプリセット番号を取得
                    foreach (KeyValuePair<int, ctlCameraInfo> camera in _ctlCameraInfoList)
                    {
                        // Finds the control group of that preset. For example, the entry {3: 7}
                        // with ChannelId 7 selects preset 3's controls.
                        if (dicMicChannelCh.Key == camera.Key)
                        {
                            //プリセットから対象プリセットの画面のPTZ取得対象を選択する
                            if ((int)cameraControlGroup.Value.GetTarget.SelectedValue == (int)GetTarget.NetWorkMic_CH1)
                            {
                                // Only the CH1 and CH2 selections are copied. For any other
                                // selection the target preset's GetTarget is left as it is, but
                                // the internet mode step below still runs.
                                camera.Value.GetTarget.SelectedValue = (int)GetTarget.NetWorkMic_CH1;
                            }
                            else if ((int)cameraControlGroup.Value.GetTarget.SelectedValue == (int)GetTarget.NetWorkMic_CH2)
                            {
                                camera.Value.GetTarget.SelectedValue = (int)GetTarget.NetWorkMic_CH2;
                            }

                            //インターネットモード使用可能かを判定
                            CameraModel linkCameraInfo;
                            // The internet mode items are refreshed only when a camera model
                            // exists for the target preset.
                            if (_cameraInfoList.TryGetValue(dicMicChannelCh.Key, out linkCameraInfo))
                            {
                                SetInternetModeItem(camera, linkCameraInfo);
                            }
                            // Stops after the first matching preset, so at most one other preset
                            // is updated per call.
                            return;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// PCMOR情報リストをディープコピーして保存する
        /// </summary>
        /// <param name="pcMorList"></param>
        private void CreatePcMorListCopy(SortedList<int, List<PCMORSettingModel>> pcMorList)
        {
            //既存データを削除
            _pcMORInfoListCopy = new SortedList<int, List<PCMORSettingModel>>();

            // With null input, _pcMORInfoListCopy stays as the new empty list, which drops any
            // earlier copy.
            if (pcMorList != null)
            {
                //対象機器の対象カメラのPCMOR情報リストを保存する
                foreach (KeyValuePair<int, List<PCMORSettingModel>> cameraMaskItem in pcMorList)
                {
                    //ディープコピー
                    List<PCMORSettingModel> deepCopyMaskList = new List<PCMORSettingModel>();
                    // Each mask gets a new model object, so changes made to the copy through
                    // MaskType, ImageWidth, ImageHeight, CameraID or Polygon do not reach the
                    // source lists.
                    foreach (PCMORSettingModel maskInfo in cameraMaskItem.Value)
                    {
                        PCMORSettingModel deepCopyMask = new PCMORSettingModel();
                        deepCopyMask.MaskType = maskInfo.MaskType;
                        deepCopyMask.ImageWidth = maskInfo.ImageWidth;
                        deepCopyMask.ImageHeight = maskInfo.ImageHeight;
                        deepCopyMask.CameraID = maskInfo.CameraID;
                        foreach (Point point in maskInfo.Polygon)
                        {
                            // New Point values are added to the new model's Polygon. This relies
                            // on a new PCMORSettingModel already holding a Polygon list to add to.
                            deepCopyMask.Polygon.Add(new Point(point.X, point.Y));
                        }
                        deepCopyMaskList.Add(deepCopyMask);
                    }
                    // Keys are taken over unchanged from the source list, so the copy has the same
                    // camera ids in the same order.
                    _pcMORInfoListCopy.Add(cameraMaskItem.Key, deepCopyMaskList);
                }
            }
        }

        #endregion

        #region リソース
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit Dispose call, not during
            // finalization, and only if the designer created it.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The base Form call always runs last, whatever the value of disposing, so the window
            // handle and child controls are released as well.
            base.Dispose(disposing);
        }

        #endregion
    }
}
