/*
 * Builds and re-lays out the grid of video cells shown in this user control. ArrangesArea picks
 * the cell numbers for the current _areaMode and calls CreateArea for each one. CreateArea adds a
 * black Panel tagged with its cell number, a video host from CreateAddVideoControl when the cell
 * has a nonzero camera ID, and an information bar. ReSizeArea later moves each panel and its video
 * host to the positions held in _area, finding the entry through the panel Tag.
 * CreateActiveXForSequenceSpeedup either reuses or disposes the video control of one panel when a
 * sequence switches images, and creates a new one when none is kept. All of these read the shared
 * _area array by cell number, plus the _imageInformation flag and the title and frame settings
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.Logic.AsDB;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain
{
    /// <summary>
    /// クラス名：ImageAreaUC2
    /// 処理概要：のイメージを映しだす領域の画像を表示するUserControl
    ///          主制御よりコピーして変更
    /// 備 考　　：
    /// </summary>
    public partial class ImageAreaUC2 : UserControl
    {
        #region private メソッド
        /// <summary>
        /// AVM設定情報を反映します
        /// </summary>
        /// <param name="iVideoActiveX">映像エリア</param>
        private void SetAvmdProperty(IVideoActiveX iVideoActiveX)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "SetAvmdProperty()");
            // VMREnable is set to 0 on every control passed in, before either branch runs.
            iVideoActiveX.VMREnable = 0;

            // Frame and trace settings are applied only while _imageCount does not exceed
            // _avmdAreaMode. For example, with _imageCount 9 and _avmdAreaMode 4 the else branch
            // runs and both AvmdFrameValid and TraceLineValid are set to 0.
            if ( _imageCount <= _avmdAreaMode)
            {
                iVideoActiveX.AvmdFrameValid = _avmdFrameValid;

                // TraceLineValid receives the value of _traceLineTime only when _traceLineValid is
                // exactly 1. Any other value, including 2, writes 0.
                if (_traceLineValid == 1)
                {
                    iVideoActiveX.TraceLineValid = _traceLineTime;
                }
                else
                {
                    iVideoActiveX.TraceLineValid = 0;
                }

                // The same category value is written to config slots 1, 2 and 3 in turn.
                iVideoActiveX.SetAvmdFrameConfig(1, _avmdFrameConfigIdCategory);
                iVideoActiveX.SetAvmdFrameConfig(2, _avmdFrameConfigIdCategory);
                iVideoActiveX.SetAvmdFrameConfig(3, _avmdFrameConfigIdCategory);
            }
            else
            {
                iVideoActiveX.AvmdFrameValid = 0;
                iVideoActiveX.TraceLineValid = 0;
            }
        }

        /// <summary>
        /// XMLから値が取得できるかチェックします
        /// </summary>
        /// <param name="xmlKeyName">XMLキー名</param>
        /// <returns><c>true</c>, if XML int data exist was checked, <c>false</c> otherwise.</returns>
        private bool CheckXMLIntDataExist(string xmlKeyName)
        {
            // Returns true only when the key exists and its string value parses as an Int32. For
            // example, "12" gives true, while "12.5" or "abc" gives false. The parsed number
            // itself is discarded, so callers must read the value again.
            bool result = ConstantManager.Instance.CheckKey(xmlKeyName);

            if (result)
            {
                string xmlValue = ConstantManager.Instance.GetAsString(xmlKeyName);
                int intValue = 0;
                if (int.TryParse(xmlValue, out intValue))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// グリッドのサイズを変更する。
        /// </summary>
        private void ReSizeArea()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ReSizeArea()");

            // Only top-level children named CTRNAME_PANEL are moved. CreateArea stored the cell
            // number in Tag as a boxed int, and ToString followed by int.Parse turns it back into
            // the _area index. A Tag that is not numeric makes int.Parse throw FormatException.
            foreach (Control ctr in this.Controls)
            {
                //パネルのサイズと位置を指定されたローケションとサイズに変更する
                if (ctr.Name.Equals(CTRNAME_PANEL))
                {
                    int areaNo = int.Parse(ctr.Tag.ToString());
                    ctr.Location = new Point(_area[areaNo].locationX, _area[areaNo].locationY);
                    ctr.Size = new Size(_area[areaNo].width, _area[areaNo].height);

                    //情報バー表示時はActiveXを4:3の比率で、非表示時はパネルと同じサイズにする
                    foreach (Control ctlVideo in ctr.Controls)
                    {
                        // Inside a panel, only the child named CTRNAME_VIDEO is resized. That name
                        // is the one CreateAddVideoControl gives the video host, so the
                        // information bar keeps its own size.
                        if (ctlVideo.Name.Equals(CTRNAME_VIDEO))
                        {
                            int videoX = 0;
                            int videoY = 0;
                            int videoPthX = 0;
                            int videoPthY = 0;

                            // When the information bar is shown, the video is sized by
                            // CalculateRatioOfThreeFour from the panel width and the panel height
                            // less INFOBAR_HIGHT. It is then placed directly under the bar.
                            if (_imageInformation)
                            {
                                CalculateRatioOfThreeFour(ctr.Width, (ctr.Height - INFOBAR_HIGHT), ref videoX, ref videoY);

                                // The video is centred horizontally with half the spare width. For
                                // example, an 800-wide panel with a 640-wide video gives an X
                                // offset of 80. When the video fills the whole width, the offset
                                // stays 0 and only a debug line is written.
                                if (ctr.Width - videoX != 0)
                                {
                                    videoPthX = (ctr.Width - videoX) / 2;
                                }
                                else
                                {
                                    APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ReSizeArea()　0割発生！");
                                }

                                videoPthY = INFOBAR_HIGHT;
                            }
                            else
                            {
                                // Without the bar, the video covers the panel exactly, from (0,0)
                                // to the panel's full size.
                                videoPthX = 0;
                                videoPthY = 0;
                                videoX = ctr.Width;
                                videoY = ctr.Height;
                            }

                            ctlVideo.Location = new Point(videoPthX, videoPthY);
                            ctlVideo.Size = new Size(videoX, videoY);
                            // This log line is written once for each resized video, listing the
                            // panel and video bounds together with the area number.
                            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ReSizeArea() No=" + areaNo.ToString() + ", Panel.Location=" + ctr.Location.ToString() + ", Panel.Size=" + ctr.Size.ToString() + ", ActiveX.Location=" + ctlVideo.Location.ToString() + ", ActiveX.Size=" + ctlVideo.Size.ToString());
                        }
                    }
                }
            }
        } //--メソッド終わり。

        /// <summary>
        /// 設定された表示モード通りになるようエリアを表示する
        /// </summary>
        private void ArrangesArea()
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ArrangesArea()");
            int[] indexes;

            // Each mode maps to a fixed list of cell numbers that index _area. The position and
            // size of each _area entry decide where its panel appears, which is why some lists
            // skip numbers. OneMode shows only the cell at _selectPositon.
            switch (_areaMode)
            {
                case AreaModeType.OneMode:          //1画面表示
                    indexes = new int[] { _selectPositon };
                    break;

                case AreaModeType.FourAMode:        //4分割表示　左上1枚拡大版
                    // The listed numbers are used exactly as _area indexes. Changing a list
                    // therefore changes which stored layouts are shown, not how they are sized.
                    indexes = new int[] { 0, 1, 4, 5 };
                    break;

                case AreaModeType.FourBMode:        //4分割表示　右上1枚拡大版
                    indexes = new int[] { 2, 3, 6, 7 };
                    break;

                case AreaModeType.FourCMode:        //4分割表示　左下1枚拡大版
                    indexes = new int[] { 8, 9, 12, 13 };
                    break;

                case AreaModeType.FourDMode:        //4分割表示　右下1枚拡大版
                    indexes = new int[] { 10, 11, 14, 15 };
                    break;

                case AreaModeType.FiveAMode:        //5分割表示　左上1枚拡大版
                    indexes = new int[] { 0, 1, 2, 3, 4 };
                    break;

                case AreaModeType.SixAMode:         //6分割表示　左上1枚拡大版
                    indexes = new int[] { 0, 1, 2, 4, 5, 6 };
                    break;

                case AreaModeType.SixBMode:         //6分割表示　左上＆右下1枚拡大版
                    indexes = new int[] { 0, 2, 6, 8, 9, 10 };
                    break;

                case AreaModeType.EightAMode:       //8分割表示　上段下段表示モード
                    indexes = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
                    break;

                case AreaModeType.EightBMode:       //8分割表示　左右列表示モード
                    indexes = new int[] { 0, 3, 7, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.EightCMode:       //8分割表示   左上1枚拡大版
                    indexes = new int[] { 0, 1, 2, 3, 4, 8, 12, 15 };
                    break;

                case AreaModeType.NineMode:         //9分割表示
                    indexes = new int[] { 0, 1, 2, 4, 5, 6, 8, 9, 10 };
                    break;

                case AreaModeType.TwelveAMode:      //12分割表示　左上1枚拡大版
                    indexes = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 };
                    break;

                case AreaModeType.ThirteenAMode:    //13分割表示　中央左右縦並び感版
                    indexes = new int[] { 0, 2, 3, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.ThirteenBMode:    //13分割表示　中央上下横並び感版
                    indexes = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 12, 13, 15 };
                    break;

                case AreaModeType.SixteenMode:      //16分割表示
                    indexes = new int[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 };
                    break;

                case AreaModeType.ThirtySixMode:    //36分割表示
                    // This mode needs _area to hold at least 36 entries, because CreateArea
                    // indexes _area with every number up to 35.
                    indexes = new int[]
                    {
							0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,
							16, 17, 18, 19, 20, 21, 22, 23, 24, 25,
							26, 27, 28, 29, 30, 31, 32, 33, 34, 35
                    };
                    break;

                case AreaModeType.HimaMode: //超局所表示

                    // This mode needs entries 0 through 19 of _area.
                    indexes = new int[]
                    {
						0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15,
						16, 17, 18, 19
                    };
                    break;

                default:
                    // An unrecognised mode gets a one-element array holding 0, so only cell 0 is
                    // created.
                    indexes = new int[1];
                    break;
            }

            // Panels are added to Controls in the order of the list, one per listed cell number.
            foreach (int no in indexes)
            {
                CreateArea(no);
            }

            if (indexes != null)
            {
                // 配列のクリア
                indexes.Initialize();

                indexes = null;
            }
        } //--メソッド終わり。

        /// <summary>
        /// グリットの1マス分を作成する。
        /// </summary>
        private void CreateArea(int cellNo)
        {
            // Each call adds new controls and never removes old ones. Calling it twice for the
            // same cell stacks two panels with the same Tag.
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CreateArea() area=" + cellNo.ToString());
            // エリア表示Panel作成
            Panel pnl = new Panel();
            // The panel takes its location and size from _area[cellNo]. Anchoring on all four
            // sides lets it stretch with the user control between calls to ReSizeArea.
            pnl.BackColor = Color.Black;
            pnl.Location = new Point(_area[cellNo].locationX, _area[cellNo].locationY);
            pnl.Size = new Size(_area[cellNo].width, _area[cellNo].height);
            pnl.Name = CTRNAME_PANEL;
            pnl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            // The boxed cell number in Tag is read back by ReSizeArea with int.Parse, by
            // CreateActiveXForSequenceSpeedup with Equals(areaNo), and presumably by the shared
            // event handlers.
            pnl.Tag = cellNo;
            pnl.Click += new System.EventHandler(this.Area_Click);
            pnl.DoubleClick += new System.EventHandler(this.Area_DoubleClick);
            pnl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Area_MouseUp);
            pnl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Area_MouseDown);

            this.Controls.Add(pnl);

            // A camera ID of 0 leaves the cell with no video host, so it holds only the black
            // panel and its information bar.
            if (_area[cellNo].imageInfo.cameraID != 0)
            {
                // ビデオシステム作成
                CreateAddVideoControl(pnl, cellNo);
            }

            // 情報バー作成
            ImageInformationBar imgInfoBar = new ImageInformationBar(0, 1);
            imgInfoBar.Location = new Point(0, 0);
            imgInfoBar.BackColor = Color.Black;
            imgInfoBar.Name = CTRNAME_INFO;
            imgInfoBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            imgInfoBar.Tag = cellNo;
            imgInfoBar.Visible = _imageInformation;

            imgInfoBar.Click += new System.EventHandler(this.Area_Click);
            imgInfoBar.DoubleClick += new System.EventHandler(this.Area_DoubleClick);
            imgInfoBar.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Area_MouseDown);
            imgInfoBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Area_MouseUp);

            pnl.Controls.Add(imgInfoBar);
            // The size is set after the bar joins the panel: the cell width and INFOBAR_HIGHT
            // tall. The Top, Left and Right anchors then make its width follow the panel.
            imgInfoBar.Size = new Size(_area[cellNo].width, INFOBAR_HIGHT);
        } //--メソッド終わり。



        /// <summary>
        /// Videoシステムを作成する。
        /// </summary>
        /// <param name="ctr">Control</param>
        /// <param name="cellNo">Cell No</param>
        private void CreateAddVideoControl(Control ctr, int cellNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CreateAddVideoControl() area=" + cellNo.ToString());
            // The video control comes from EquipmentManager, built from the cell's equipment ID,
            // camera ID and type as stored in _area[cellNo].imageInfo.
            IVideoActiveX video = EquipmentManager.Instance.NewVideoActiveX(_area[cellNo].imageInfo.equipmentID, _area[cellNo].imageInfo.cameraID, _area[cellNo].imageInfo.type);

            //映像の表示方法をレジストリに設定したモードに変更する
            if (_imageDisplayMethod == 2) // OriginalModeブラウザサイズ合わせ（Fit)
            {
                video.ImageFitToControl = 1;
            }
            else //4:3とFull
            {
                // テレビモードとFull
                video.ImageFitToControl = 1;
            }

            if (_imageDisplayMethod == 0)   //Fullか4:3の場合ストレッチの設定を行う
            {
                video.ImageFitToControl = 2;
            }

            //超高速再生時の表示方法
            video.SmoothFastPlayModeReg = _smoothFastPlayModeReg;


            //音声出力可能な画面かどうか
            video.AudioPossibleScreen = AudioPossibleScreenCheck(cellNo);


            // The audio icon is turned on only for AppType.MAIN. MAIN_AND_SLAVE and SLAVE both
            // hide it.
            if (_monitor == AsLogicMain.AppType.MAIN)
            {
                // 音アイコンを表示する
                video.AudioIconDisplayMonitor = true;
            }
            else
            {
                // 音アイコンを表示しない
                video.AudioIconDisplayMonitor = false;
            }

            // 音量と、消音
            video.VolumeLevel = _volume;
            // Volume and mute come from the shared fields, so every new control starts with the
            // same audio levels.
            video.MuteLevel = _mute;

            //AVMDフレーム色
            video.SetAvmdFrameColor(1, _avmdFrameColorBefore);
            // Slots 1 and 2 take the before and after colours. The edge size that follows uses one
            // value for both slots.
            video.SetAvmdFrameColor(2, _avmdFrameColorAfter);

            //AVMDフレームサイズ
            video.SetAvmdFrameEdgeSize(1, _avmdFrameSize);
            video.SetAvmdFrameEdgeSize(2, _avmdFrameSize);

            //TRACE色
            video.TraceLineColor = _avmdTraceLineColor;

            //TRACEサイズ
            video.TraceLineSize = _avmdTraceLineSize;

            //AVM枠設定
            SetAvmdProperty(video);

            // MAIN and MAIN_AND_SLAVE select Monitor 0 and SLAVE selects 1. Any other AppType
            // leaves Monitor at whatever the new control already had.
            switch (_monitor)
            {
                case AsLogicMain.AppType.MAIN:
                case AsLogicMain.AppType.MAIN_AND_SLAVE:
                    video.Monitor = 0;
                    break;

                case AsLogicMain.AppType.SLAVE:
                    video.Monitor = 1;
                    break;
            }

            

            //シーケンス表示かどうか
            video.Sequence = _sequence;

            //カメラID
            video.CameraId = _area[cellNo].imageInfo.cameraID;

            //コンテクストメニュー設定
            video.ContextMenuStrip = this.ContextMenuStrip;

            //--映像コントロールにイベントを登録する
            video.Click += new EventHandler(this.Area_Click);
            // MouseUp has two handlers, Area_MouseUp and Area_DragAndZoom, and they run in the
            // order they were added. CreateActiveXForSequenceSpeedup removes this exact set before
            // disposing a control, so any handler added here must also be removed there.
            video.DoubleClick += new EventHandler(this.Area_DoubleClick);
            video.BlackImage += new EventHandler(Area_BlackImage);
            video.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Area_MouseDown);
            video.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Area_MouseUp);
            video.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Area_DragAndZoom);
            video.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.Area_MouseWheel);
            video.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Area_PanTiltClick);

            //--カメラ名見出し
            if (_cameraTextVisible)
            {
                // In arbitrary mode, the equipment record is fetched so that its IP address and
                // the cell's channel can look up up to two title lines. Each active line uses its
                // own font size when enabled and _cameraTextSize otherwise. The default of 32 is
                // overwritten on every path that calls SetTitle.
                if (_cameraTitleArbitrarySetup)
                {
                    //見出しを記载オプションに従いモニタ毎に任意設定する
                    EquipmentModel infoData = null;

                    ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_area[cellNo].imageInfo.equipmentID, ref infoData);
                    string cameraTitle1 = ConstantManager.Instance.GetCameraTitle(infoData.IPAddress, _area[cellNo].imageInfo.cameraCH, 1);
                    string cameraTitle2 = ConstantManager.Instance.GetCameraTitle(infoData.IPAddress, _area[cellNo].imageInfo.cameraCH, 2);

                    int cameraTitle1FontSize = 32;
                    int cameraTitle2FontSize = 32;

                    if (_cameraTitleLine1Active)
                    {
                        if (_cameraTitleFontSize1Active)
                        {
                            cameraTitle1FontSize = _cameraTitleFontSize1;
                        }
                        else
                        {
                            cameraTitle1FontSize = _cameraTextSize;
                        }

                        video.SetTitle(1, cameraTitle1, _cameraTitleX1, _cameraTitleY1, 0, this.Font.Name, cameraTitle1FontSize, 16777215, 0, 0);
                    }

                    if (_cameraTitleLine2Active)
                    {
                        if (_cameraTitleFontSize2Active)
                        {
                            cameraTitle2FontSize = _cameraTitleFontSize2;
                        }
                        else
                        {
                            cameraTitle2FontSize = _cameraTextSize;
                        }

                        video.SetTitle(2, cameraTitle2, _cameraTitleX2, _cameraTitleY2, 0, this.Font.Name, cameraTitle2FontSize, 16777215, 0, 0);
                    }
                }
                else
                {
                    //見出しを位置設定に従い設定する
                    int titlePosX = 0;
                    int titlePosY = 0;
                    ChangeCameraTextPositionType(_cameraTextPosition, out titlePosX, out titlePosY);

                    video.SetTitle(1, _area[cellNo].imageInfo.cameraName, titlePosX, titlePosY, (int)_cameraTextPosition, this.Font.Name, _cameraTextSize, 16777215, 0, 0);
                }               
            }

            // 情報表示バー分の高さを考慮してサイズ変更
            AxHost axHost = video.AxHost;

            // ビデオの高さと幅
            int axHostWidth = 0;
            int axHostHeight = 0;
            // ビデオの設置ポインタ
            int axHostPointX = 0;
            int axHostPointY = 0;

            // This uses the same placement rule as ReSizeArea, so the first layout and every later
            // resize agree. A change to one needs the same change in the other.
            if (_imageInformation)
            {
                CalculateRatioOfThreeFour(ctr.Width, (ctr.Height - INFOBAR_HIGHT), ref axHostWidth, ref axHostHeight);

                if (ctr.Width - axHostWidth != 0)
                {
                    axHostPointX = (ctr.Width - axHostWidth) / 2;
                }
                else
                {
                    APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CreateAddVideoControl()　0割発生");
                }

                axHostPointY = INFOBAR_HIGHT;
            }
            else
            {
                axHostPointX = 0;
                axHostPointY = 0;
                axHostWidth = ctr.Width;
                axHostHeight = ctr.Height;
            }

            axHost.Location = new Point(axHostPointX, axHostPointY);
            axHost.Size = new Size(axHostWidth, axHostHeight);
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "◎◎◎CreateAddVideoControl() axHost.Location pointX=" + axHostPointX.ToString() + ", pointY=" + axHostPointY.ToString());
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "◎◎◎CreateAddVideoControl() axHost.Size axHostWidth=" + axHostWidth.ToString() + ", axHostHeight=" + axHostHeight.ToString());

            // The cell Tag and the CTRNAME_VIDEO name are what ReSizeArea looks for when it finds
            // this host again.
            axHost.Tag = cellNo;
            axHost.Name = CTRNAME_VIDEO;

            ctr.Controls.Add(axHost);
        } //--メソッド終わり。

        /// <summary>
        /// シーケンス表示時のActiveXの生成/破棄の配置の高速化を行います
        /// </summary>
        /// <param name="imageInfo">調整対象ビデオコントロールの情報を格納しているImageInfo構造体</param>
        /// <param name="areaNo">エリア番号</param>
        private void CreateActiveXForSequenceSpeedup(ImageInfo imageInfo, int areaNo)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CreateActiveXForSequenceSpeedup() area=" + areaNo.ToString());
            // This stays false unless a kept control is found, and it decides whether a new
            // control must be created below.
            bool removeActive = false;

            //エリアNoとTagを比べるのに変更が必要なためControlからIVideoActiveXインターフェイスに変更
            foreach (Control ctr in this.Controls)
            {
                // The loop looks for the one top-level panel whose boxed Tag equals areaNo.
                if (ctr.Name.Equals(CTRNAME_PANEL) && ctr.Tag.Equals(areaNo))
                {
                    foreach (Control ctlVideo in ctr.Controls)
                    {
                        // Only the first child that implements IVideoActiveX is examined, because
                        // both branches below end with break.
                        if (ctlVideo as IVideoActiveX != null)
                        {
                            // The comparison uses the control's current EquipmentId, before it is
                            // overwritten, against the incoming equipment ID.
                            if (IsSameActiveX(((IVideoActiveX)ctlVideo).EquipmentId, imageInfo.equipmentID))
                            {
                                //破棄されないActiveX
                                APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CreateActiveXForSequenceSpeedup() ActiveX破棄しない");

                                ((IVideoActiveX)ctlVideo).EquipmentId = imageInfo.equipmentID;
                                ((IVideoActiveX)ctlVideo).CameraId = imageInfo.cameraID;

                                //カメラ名見出し
                                if (_cameraTextVisible)
                                {
                                    // Titles are rebuilt the same way as in CreateAddVideoControl,
                                    // but they read _area[areaNo].imageInfo rather than the
                                    // imageInfo argument.
                                    if (_cameraTitleArbitrarySetup)
                                    {
                                        //見出しを記载オプションに従いモニタ毎に任意設定する
                                        EquipmentModel infoData = null;

                                        ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(_area[areaNo].imageInfo.equipmentID, ref infoData);
                                        string cameraTitle1 = ConstantManager.Instance.GetCameraTitle(infoData.IPAddress, _area[areaNo].imageInfo.cameraCH, 1);
                                        string cameraTitle2 = ConstantManager.Instance.GetCameraTitle(infoData.IPAddress, _area[areaNo].imageInfo.cameraCH, 2);

                                        int cameraTitle1FontSize = 32;
                                        int cameraTitle2FontSize = 32;

                                        if (_cameraTitleLine1Active)
                                        {
                                            if (_cameraTitleFontSize1Active)
                                            {
                                                cameraTitle1FontSize = _cameraTitleFontSize1;
                                            }
                                            else
                                            {
                                                cameraTitle1FontSize = _cameraTextSize;
                                            }

                                            ((IVideoActiveX)ctlVideo).SetTitle(1, cameraTitle1, _cameraTitleX1, _cameraTitleY1, 0, this.Font.Name, cameraTitle1FontSize, 16777215, 0, 0);
                                        }

                                        if (_cameraTitleLine2Active)
                                        {
                                            if (_cameraTitleFontSize2Active)
                                            {
                                                cameraTitle2FontSize = _cameraTitleFontSize2;
                                            }
                                            else
                                            {
                                                cameraTitle2FontSize = _cameraTextSize;
                                            }

                                            ((IVideoActiveX)ctlVideo).SetTitle(2, cameraTitle2, _cameraTitleX2, _cameraTitleY2, 0, this.Font.Name, cameraTitle2FontSize, 16777215, 0, 0);
                                        }
                                    }
                                    else
                                    {
                                        //見出しを位置設定に従い設定する
                                        int titlePosX = 0;
                                        int titlePosY = 0;
                                        ChangeCameraTextPositionType(_cameraTextPosition, out titlePosX, out titlePosY);

                                        ((IVideoActiveX)ctlVideo).SetTitle(1, _area[areaNo].imageInfo.cameraName, titlePosX, titlePosY, (int)_cameraTextPosition, this.Font.Name, _cameraTextSize, 16777215, 0, 0);
                                    }
                                }

                                // Marking the control as kept stops CreateAddVideoControl from
                                // adding a second video host to this panel.
                                removeActive = true;
                                break;
                            }
                            else
                            {
                                //破棄するActiveX
                                APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "CreateActiveXForSequenceSpeedup() ActiveX破棄する");

                                //--映像コントロールのイベントを解除する
                                ((IVideoActiveX)ctlVideo).Click -= new System.EventHandler(this.Area_Click);
                                ((IVideoActiveX)ctlVideo).DoubleClick -= new System.EventHandler(this.Area_DoubleClick);
                                ((IVideoActiveX)ctlVideo).BlackImage -= new System.EventHandler(Area_BlackImage);
                                ((IVideoActiveX)ctlVideo).MouseDown -= new System.Windows.Forms.MouseEventHandler(this.Area_MouseDown);
                                ((IVideoActiveX)ctlVideo).MouseUp -= new System.Windows.Forms.MouseEventHandler(this.Area_MouseUp);
                                ((IVideoActiveX)ctlVideo).MouseUp -= new System.Windows.Forms.MouseEventHandler(this.Area_DragAndZoom);
                                ((IVideoActiveX)ctlVideo).MouseWheel -= new System.Windows.Forms.MouseEventHandler(this.Area_MouseWheel);
                                ((IVideoActiveX)ctlVideo).MouseClick -= new System.Windows.Forms.MouseEventHandler(this.Area_PanTiltClick);

                                //--映像コントロールのコンテクストメニューを解放する
                                ((AxHost)ctlVideo).ContextMenuStrip = null;

                                ((AxHost)ctlVideo).Dispose();

                                // The handlers removed here must match the set added in
                                // CreateAddVideoControl. The context menu is cleared before
                                // Dispose so that the shared menu is detached from the host.
                                removeActive = false;
                                break;
                            }
                        }
                    }

                    //破棄されない用意されたActiveXがない場合
                    if (removeActive == false && imageInfo.cameraID != 0)
                    {
                        //新規でActiveXを作成する
                        CreateAddVideoControl(ctr, areaNo);
                    }

                    // Only the first panel with a matching Tag is handled. If no panel matches,
                    // the method does nothing.
                    break;
                }
            }
        }

        /// <summary>
        /// 映像のロード実施済みかどうかを判定します
        /// </summary>
        /// <param name="beforeId">元映像</param>
        /// <param name="afterId">切り替え後映像</param>
        private bool IsSameActiveX(int beforeId, int afterId)
        {
            bool ret;

            // Both equipment IDs are turned into their "IconType" strings through
            // EquipmentManager, and only those strings are compared.
            string before = EquipmentManager.Instance.GetInfo(beforeId, "IconType", null);
            string after = EquipmentManager.Instance.GetInfo(afterId, "IconType", null);

            // Equal strings mean the control can be kept. For example, "HD300" against "HD300"
            // returns true here.
            if (before == after)
            {
                // 同一種別同士
                ret = true;
            }
            else
            {
                // With different types, the result is false only when one side is "HD300". For
                // example, "HD300" against any other type gives false, while two different
                // non-HD300 types give true.
                if ("HD300" == before || "HD300" == after)
                {
                    //　ＨＤ３００が絡んでいる場合は非同一映像確定
                    ret = false;
                }
                else
                {
                    // それ以外
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// カメラ名見出しの位置をカメラ名見出し文字列位置構造体に変換します
        /// </summary>
        /// <param name="cameraPosition">カメラ名見出し位置</param>
        /// <param name="x">x軸</param>
        /// <param name="y">y座標</param>
        private void ChangeCameraTextPositionType(CameraTextPositionType cameraPosition, out int x, out int y)
        {
            APLog.Print("ImageAreaUC2", APLog.LogLevel.DEBUG, "ChageCameraTextPositionType()");

            // The coordinates are fixed and do not depend on the panel size: X is 6, 320 or 634
            // and Y is 0 or 480. The same pair is sent to SetTitle whatever size the cell has.
            switch (cameraPosition)
            {
                case CameraTextPositionType.TopLeft: // 左上
                    x = 6;
                    y = 0;
                    break;

                case CameraTextPositionType.TopCenter: // 中央上
                    x = 320;
                    y = 0;
                    break;

                case CameraTextPositionType.TopRight: // 右上
                    x = 634;
                    y = 0;
                    break;

                case CameraTextPositionType.BottomLeft: // 左下
                    x = 6;
                    y = 480;
                    break;

                case CameraTextPositionType.BottomCenter: // 中央下
                    x = 320;
                    y = 480;
                    break;

                case CameraTextPositionType.BottomRight:  // 右下
                    x = 634;
                    y = 480;
                    break;

                // An unlisted position falls back to (0,0), which also satisfies the out
                // parameters on every path.
                default:
                    x = 0;
                    y = 0;
                    break;
            }
        }
        #endregion
    }
}
