/*
 * Handles area-mode changes, area clicks and resizing for the image display. A click or mode
 * change updates the recorder and camera name label on the LIVEIP tab, refreshes the partial HDD
 * panel, and a click also selects the camera on the timeline. These handlers read shared state in
 * _G: the selected area index and the per-area image info. The resize handler measures the image
 * grid, scales it by the view model and the screen DPI, and passes the result to the four-argument
 * resize overload. A separate helper snaps a size to a 16:9 ratio when the registry asks for
 * aspect-ratio display.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using System.Windows.Threading;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    public partial class DisplayControl : WcfCall
    {
		//＜＜メソッド＞＞
		#region モード切り替え etc.

		public int AreaModeToScreenCnt(LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType areaMode)
        {
            int ScrCnt = 0;

			// Maps each layout to a fixed screen count, grouping several modes per count. Any mode
			// not listed here falls through and returns 0.
			switch (areaMode)
			{
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.全画面:
					ScrCnt = 1;
					break;

				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.H1x2:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.V1x2:
					ScrCnt = 2;
					break;

				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.田型2x2:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.同心2x2:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Hリバ_2x2:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Vリバ_2x2:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.H2x2:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.V2x2:
					ScrCnt = 4;
					break;

				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.H2x3:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.H3x2:
					ScrCnt = 5;
					break;

				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Hリバ_2x3:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Vリバ_2x3:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Vリバ_3x2:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Hリバ_3x2:
					ScrCnt = 6;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.拡大_2x2_a:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.拡大_2x2_b:
					ScrCnt = 9;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.拡大_3x3_対1:
					ScrCnt = 16;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.拡大_3x3_対2:
					ScrCnt = 25;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.拡大_3x3_対3:
					ScrCnt = 36;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.拡大_4x4:
					ScrCnt = 49;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.拡大_5x5:
					ScrCnt = 64;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.田型3x3:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.同心3x3:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Hリバ_3x3:
					ScrCnt = 3;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.田型4x4:
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Hリバ_4x4:
					ScrCnt = 7;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Hリバ_5x5:
					ScrCnt = 10;
					break;
				case LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType.Hリバ_6x6:
					ScrCnt = 13;
					break;
			}

			return ScrCnt;
		}

        /// <summary>
        /// The label update is queued with BeginInvoke, so it runs after this method returns and
        /// reads _G._selectArea as it stands at that time. The timeline camera selection below runs
        /// at once.
        /// </summary>
        public void imageArea_AreaClick()
        {

            //recorder＆カメラ名を表示
            this.Dispatcher.BeginInvoke(new System.Action( () => {
                if (_owner.TabId == (int)AsmTabItem.TopHeaTab.LIVEIP) {
                    _owner.RecorderAndCamNameTextBlock.Text = GetEquipmentName(_G._areaInfo[_G._selectArea].imageInfo.equipmentID) + " " +
                    GetCameraName(_G._areaInfo[_G._selectArea].imageInfo.cameraID);
                }
            }));
            #region _CU950モードの場合は、一次的にクリアする
            // The cu950 event manager can be null, so it is cleared only when it exists.
            if (_owner.cu950Control.cu950ControllerEventManager != null)
            {
                _owner.cu950Control.cu950ControllerEventManager.Clear();
            }
            //景色定点監視機能の新設 画面最大化時に表示が消える 現象修正 2020/12/18
            _owner.DisplayPartialHddPanel();

            #endregion
            // Selects the camera bound to the currently selected area. This assumes _G._selectArea
            // is a valid index into _G._areaInfo.
            _owner.TimeLine.SelectCamera(_G._areaInfo[_G._selectArea].imageInfo.cameraID);
        }

        /// <summary>
        /// 表示モード変更が発生した
        /// </summary>
        /// <param name="areMode"></param>
        public void imageArea_AreaModeChange(LiveMonitorIP.FromMain.ImageAreaUC.AreaModeType areMode)
        {
            // The mode and the selected area are handed over before the name label is queued. The
            // queued label update therefore runs after this call.
            ChangeRaiseNumberOfArea(areMode, _G._selectArea);

            // 現在選択しているエリアでＲｅｃｏｒｄｅｒ＆カメラ名を表示
            //recorder＆カメラ名を表示
            this.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                if (_owner.TabId == (int)AsmTabItem.TopHeaTab.LIVEIP)
                {
                    _owner.RecorderAndCamNameTextBlock.Text = GetEquipmentName(_G._areaInfo[_G._selectArea].imageInfo.equipmentID) + " " +
                    GetCameraName(_G._areaInfo[_G._selectArea].imageInfo.cameraID);
                }
            }));

            //景色定点監視機能の新設 画面最大化時に表示が消える 現象修正 2020/12/18
            _owner.DisplayPartialHddPanel();
        }

        /// <summary>
        /// Returns the size in outX and outY, with true on success and false if the block throws.
        /// In AspectRatio mode it compares inX/16 with inY/9, scaled by 1000 for integer precision.
        /// The dimension that limits the fit is rounded down to a multiple of 9 or 16, and the
        /// other side is derived from it. Example 2000x900: 125000 &gt; 100000, so outY = 900 and
        /// outX = 900*16/9 = 1600. Example 1920x1200: 120000 is not greater than 133333, so outX =
        /// 1920 and outY = 1080. In any other display mode the input passes through unchanged.
        /// </summary>
        private bool CalculateRatioOfThreeFour(int inX, int inY, ref int outX, ref int outY)
        {
            APLog.Print(APLog.ApLogModuleName.ImageAreaUC, APLog.LogLevel.Information, "CalculateRatioOfThreeFour()");
            try
            {
                if (RegistryAssistant.Instance.ImageDisplayMethod == RegistryAssistant.ImageDisplayMethodType.AspectRatio)
                {
                    if ((inX * 1000) / 16 > (inY * 1000) / 9)
                    {
                        // 高さ基準に計算し直す
                        outY = (inY / 9) * 9;
                        outX = (outY * 16) / 9;
                    }
                    else
                    {
                        // 幅基準に計算し直す
                        outX = (inX / 16) * 16;
                        outY = (outX * 9) / 16;
                    }
                }
                else
                {
                    outX = inX;
                    outY = inY;
                }
                APLog.Print(APLog.ApLogModuleName.ImageAreaUC, APLog.LogLevel.Information,
                    "◎◎◎CalculateRatioOfThreeFour() width:" + inX.ToString() + "→" + outX.ToString() +
                    ", height:" + inY.ToString() + "→" + outY.ToString());
            }
            catch
            {
                APLog.Print(APLog.ApLogModuleName.ImageAreaUC, APLog.LogLevel.Information,
                    "CalculateRatioOfThreeFour()　ERROR 0割り発生");
                return false;
            }
            return true;
        }

        #region 画面プロセス表示対象のサイズ変更
        /// <summary>
        /// Nothing happens when _owner is null. The measuring is queued on the owner's dispatcher,
        /// so it reads ActualWidth and ActualHeight after pending layout work. The origin comes
        /// from GetProcessDisplayArea and is not scaled.
        /// </summary>
        public void liveMainFormIP_resize()
        {
            APLog.PrintEx(APLog.ApLogModuleName.ASM300, APLog.LogLevel.Information, "Start");
            if (_owner != null)
            {
                _owner.Dispatcher.BeginInvoke(new System.Action(() =>
                {
                    int procX, procY;
                    LiveIpProcessAssistant.GetProcessDisplayArea(Window.GetWindow(_owner), _owner.ImageAreaGrid, out procX, out procY);

                    int posx = procX;
                    int posy = procY;

                    int width = (int)_owner.ImageAreaGrid.ActualWidth;
                    int height = (int)_owner.ImageAreaGrid.ActualHeight;
                    APLog.PrintEx(APLog.ApLogModuleName.ASM300, APLog.LogLevel.Information, "x = " + posx + ", y = " + posy + ", width = " + width + ", height = " + height);

                    Window lmain = System.Windows.Window.GetWindow(_owner);
                    double rateX = 1;
                    double rateY = 1;
                    // The exact-type check means a DataContext of any other type, including a
                    // subclass, keeps both rates at 1.
                    if (lmain != null && lmain.DataContext != null && lmain.DataContext.GetType() == typeof(AsmWindowViewModel))
                    {
                        AsmWindowViewModel vm = lmain.DataContext as AsmWindowViewModel;
                        rateX = vm.ScaleX;
                        rateY = vm.ScaleY;
                    }

                    APLog.PrintEx(APLog.ApLogModuleName.ASM300, APLog.LogLevel.Information, "rateX=" + rateX);
                    APLog.PrintEx(APLog.ApLogModuleName.ASM300, APLog.LogLevel.Information, "rateY=" + rateY);

                    // The resize is passed on only when a main window exists. Without one, the
                    // measurements are logged but nothing is resized.
                    if (System.Windows.Application.Current.MainWindow != null)
                    {
                        var helper = new System.Windows.Interop.WindowInteropHelper(System.Windows.Application.Current.MainWindow);
                        var graphics = System.Drawing.Graphics.FromHwnd(helper.Handle);
                        // The DPI ratio is relative to the 96-DPI baseline, so 144 DPI gives 1.5.
                        var dpiRateX = graphics.DpiX / 96d;
                        var dpiRateY = graphics.DpiY / 96d;

                        APLog.PrintEx(APLog.ApLogModuleName.ASM300, APLog.LogLevel.Information, "dpiRateX=" + dpiRateX);
                        APLog.PrintEx(APLog.ApLogModuleName.ASM300, APLog.LogLevel.Information, "dpiRateY=" + dpiRateY);
                        // The grid size is in WPF units, and it is multiplied by the view-model
                        // scale and by the DPI ratio. Example: width 800 with rateX 1 at 144 DPI
                        // gives 800*1*1.5 = 1200.
                        liveMainFormIP_resize(posx, posy, (int)(width * rateX * dpiRateX), (int)(height * rateY * dpiRateY));
                    }

                }));
            }
        }
        #endregion
        #endregion
    }
}
