using System.Windows.Forms;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Emergency;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.EmergencyCtlUC;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImagePanelUC;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.PrefixUC;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.MonitorControl;
using Lorvolin.Bus.Asx.Integration.Macro.API;
using Lorvolin.CALRIVEX.Control.GUI.FMPanel.FaceMatching;
using Lorvolin.Bus.Asx.Integration.Macro.API.ServiceClientLib.Common;
using Lorvolin.Bus.Asx.Integration.Macro.API.WcfLiveUILib.BaseStruct;
using Lorvolin.Bus.Asx.Integration.Macro.API.WcfLiveUILib.BaseStruct.SystemManagementCommon;
using Lorvolin.Bus.Asx.Integration.Macro.API.WcfLiveUILib.Common;
using Lorvolin.CALRIVEX.Server.ObjectModel.AcmAdmin.Enum;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageAreaBase.CommonUC;
using Lorvolin.Bus.Gui.Control.Preamble;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.EventList;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Tools;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.TourList;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Language.Language;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.LiveModeFlow;
using Lorvolin.CALRIVEX.Server.ObjectModel.AsSys.Enum;
using Lorvolin.Bus.Asx.Integration.Macro.API.WcfLiveUILib.BaseStruct.SystemManagement;
using Lorvolin.CALRIVEX.Server.ObjectModel.AcmMgt.Camera;
using Lorvolin.CALRIVEX.Server.ObjectModel.AsSys.Camera;
using Lorvolin.CALRIVEX.Server.ObjectModel.AcmAdmin;
using Lorvolin.Bus.Asx.FW.PlaybackInfo;
using Lorvolin.Bus.Gui.Control.Preamble.PTZControl;
using Lorvolin.CALRIVEX.Server.ObjectModel.CommonObject;
using Lorvolin.Bus.Asx.Fw_api.WpfPlugin;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Summary.WPFSummary;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.UnitSelect;
using Lorvolin.Bus.Fw_Conf.CrimsanManage.CrimsanStats;
using Lorvolin.Bus.Asx.Gui.FMPanel.StoredImageGraphEx;
using Lorvolin.Bus.Fw_Conf.EncodeInfo;
using Lorvolin.MICROPOLIS.LIB.LineUp;
using Lorvolin.Bus.Asx.Gui.FMPanel;
using Lorvolin.Bus.Asx.FW.Conf.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.CondtionClickable;
using Lorvolin.Bus.Asx.Common.ServiceClientLib.LiveUIService;
using Lorvolin.Bus.Asx.Common.CommonLib.LiveUILib;
using Lorvolin.CALRIVEX.Server.ObjectModel.AcmMgt;
using Lorvolin.Bus.Asx.Common.ServiceClientLib.CommonService;
using Lorvolin.Bus.Asx.Common.ServiceClientLib.Common;
using Lorvolin.Bus.Asx.Common.CommonLib.LiveUILib.BaseStruct;
using Lorvolin.Bus.Asx.Common.CommonLib.LiveUILib.BaseStruct.SystemManagement;
using Lorvolin.Bus.Asx.Common.CommonLib.LiveUILib.BaseStruct.SystemManagementCommon;
using Lorvolin.Bus.Asx.Common.CommonLib.CommonServiceLib;
using Lorvolin.Bus.Asx.Common.CommonLib.Common;
using Lorvolin.Bus.Asx.Common.CommonLib.ASMCommonLib.ASMCameraLib;
using Lorvolin.Bus.Asx.Common.CommonLib.Function;
using Lorvolin.Bus.Asx.Common.CommonLib.RemoteObjectLib;
using Lorvolin.Bus.Asx.Gui.AccountUseStop.UserInfo;
using Lorvolin.CALRIVEX.Service.ServerRemoteAccess.WPF;
using Lorvolin.Bus.Asx.Fw_api.WpfPluginManager;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.LoginWindow;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.WP_LiveUI;
using WebCamAll;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImagePanelUC.OpticalDescription;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.SummaryXY;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.DotNetWrapper;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageAreaBase;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImageAreaBase.ImageAreaUC;
using Lorvolin.Bus.Asx.Common.ServiceClientLib.CommonService.Common;
using Lorvolin.Bus.Bm.Def;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Common.GUIBase;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Def.WMP;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Def.FromMain.LiveModeFlow;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Uc.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImagePanelUC.ImagePanelGUI;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.ImagePanelUC.ImagePanelLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.PrefixUC.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Def.Emergency;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.Emergency;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.EventList;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Emergency.FunctionUC;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.DotNetWrapper.ASMonLib;
using Lorvolin.Bus.Asx.Gui.AccountUseStop.UserInfo.ServiceLib.Common;
using Lorvolin.Bus.Asx.Gui.AccountUseStop.UserInfo.Def.Preset;
using Lorvolin.Bus.Asx.Gui.AccountUseStop.UserInfo.Common.Preset;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.Tabber;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.MonitorControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.EventList.Def;
using Lorvolin.CALRIVEX.Server.ObjectModel.AsSys;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.FunctionButtons;
using Lorvolin.Bus.Asx.Fw_api.DialogManager;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.DotNetWrapper.ConfigConverter;
using Lorvolin.Bus.Asx.Gui.AccountUseStop.UserInfo.Common.User;
using Lorvolin.Bus.Asx.Gui.AccountUseStop.UserInfo.Common.Config;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.CondtionClick;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.MultiPanel;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.ImageDisplayControl;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.BestShotGetter;
using Lorvolin.Bus.Asx.Gui.AccountUseStop.Account.Common;
using ASAccountAndUserInfo.Bus.ASAccount.INF;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Def.FromMain.WpfPlugin;
using Lorvolin.Bus.Def.Lib.Common;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain.ImageAreaUC.SummaryXY.IF;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// メインフォームクラス
    /// </summary>
    public partial class LiveMainFormIP : Form
    {
        #region メッセージです
        /// <summary>カメラ操作 > 自動パトロール-3    </summary>
        public const int WMP_MAIN_P_CAM_AUTO_PATROL3 = 0x0014;
        /// <summary>カメラ操作 > LUMI-UP            </summary>
        public const int WMP_MAIN_P_CAM_LUMI_UP = 0x0019;
        /// <summary>カメラ操作 > パンチルト-L↓     </summary>
        public const int WMP_MAIN_P_CAM_PANTILT_LDOWN = 0x0024;
        /// <summary>モニター制御 > 全体ハードウェア異常発生   </summary>
        public const int WMP_MONI_C_FULL_HARDWARE_ERR_EVENT = 0x0040;
        #endregion

        /// <summary>
        /// 親エリアのモード変更を合わせる関数
        /// </summary>
        /// <param name="areaMode">areaMode</param>
        /// <returns>列数</returns>
        private int ChangesParentAreaMode(FromMain.ImageAreaUC.AreaModeType areaMode)
        {
            // Default result of 1, so a layout that matches no case still yields one panel rather
            // than zero; the default branch also sets 1 explicitly.
            int areaLine = 1;
            // This entry trace is written at Error level on every call, not only on failure, so
            // each layout change leaves an Error entry under "ImageAreaUC" with the text
            // "ChangesAreaMode()".
            APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "ChangesAreaMode()");
            // Maps a layout mode to the number of video panels it holds. Several lettered variants
            // of one count share a branch because they differ only in arrangement, not in panel
            // total: for example FourAMode through FourEMode and FourMode all return 4.
            switch (areaMode)
            {
                // 1列
                case FromMain.ImageAreaUC.AreaModeType.OneMode:
                    areaLine = 1;
                    break;
                // 2列
                case FromMain.ImageAreaUC.AreaModeType.TwoAMode:
                case FromMain.ImageAreaUC.AreaModeType.TwoBMode:
                    areaLine = 2;
                    break;
                // 4列
                case FromMain.ImageAreaUC.AreaModeType.FourAMode:
                case FromMain.ImageAreaUC.AreaModeType.FourBMode:
                case FromMain.ImageAreaUC.AreaModeType.FourCMode:
                case FromMain.ImageAreaUC.AreaModeType.FourDMode:
                // FourMode sits among the lettered four-panel variants instead of first; order
                // within a shared case group does not matter, since all of them fall through to
                // the same assignment.
                case FromMain.ImageAreaUC.AreaModeType.FourMode:
                case FromMain.ImageAreaUC.AreaModeType.FourEMode:
                    areaLine = 4;
                    break;
                // 5列
                case FromMain.ImageAreaUC.AreaModeType.FiveAMode:
                case FromMain.ImageAreaUC.AreaModeType.FiveMode:
                    areaLine = 5;
                    break;
                // 6列
                case FromMain.ImageAreaUC.AreaModeType.SixAMode:
                case FromMain.ImageAreaUC.AreaModeType.SixBMode:
                case FromMain.ImageAreaUC.AreaModeType.SixCMode:
                case FromMain.ImageAreaUC.AreaModeType.SixMode:
                    areaLine = 6;
                    break;
                // 8列
                case FromMain.ImageAreaUC.AreaModeType.EightAMode:
                case FromMain.ImageAreaUC.AreaModeType.EightBMode:
                case FromMain.ImageAreaUC.AreaModeType.EightCMode:
                    areaLine = 8;
                    break;
                // 9列
                case FromMain.ImageAreaUC.AreaModeType.NineMode:
                case FromMain.ImageAreaUC.AreaModeType.NineEtcMode:
                    areaLine = 9;
                    break;
                // 12列
                case FromMain.ImageAreaUC.AreaModeType.TwelveAMode:
                case FromMain.ImageAreaUC.AreaModeType.TwelveBMode:
                    areaLine = 12;
                    break;
                // 13列
                case FromMain.ImageAreaUC.AreaModeType.ThirteenAMode:
                case FromMain.ImageAreaUC.AreaModeType.ThirteenBMode:
                    areaLine = 13;
                    break;
                // 16列
                case FromMain.ImageAreaUC.AreaModeType.SixteenMode:
                    areaLine = 16;
                    break;
                // 25列
                case FromMain.ImageAreaUC.AreaModeType.TwentyFiveMode:
                    areaLine = 25;
                    break;
                // 36列
                case FromMain.ImageAreaUC.AreaModeType.ThirtySixMode:
                    areaLine = 36;
                    break;
                // 49列
                case FromMain.ImageAreaUC.AreaModeType.FortyNineMode:
                    areaLine = 49;
                    break;
                // 64列
                case FromMain.ImageAreaUC.AreaModeType.SixtyFourMode:
                    areaLine = 64;
                    break;
                // HIMA列
                case FromMain.ImageAreaUC.AreaModeType.HimaMode:
                    areaLine = 20;
                    break;
                // 3列
                case FromMain.ImageAreaUC.AreaModeType.ThreeAMode:
                case FromMain.ImageAreaUC.AreaModeType.ThreeBMode:
                case FromMain.ImageAreaUC.AreaModeType.ThreeCMode:
                    areaLine = 3;
                    break;
                // 7列
                case FromMain.ImageAreaUC.AreaModeType.SevenMode:
                case FromMain.ImageAreaUC.AreaModeType.SevenAMode:
                    areaLine = 7;
                    break;
                // 10列
                case FromMain.ImageAreaUC.AreaModeType.TenMode:
                    areaLine = 10;
                    break;
                // 13列
                case FromMain.ImageAreaUC.AreaModeType.ThirteenMode:
                    areaLine = 13;
                    break;
                // Any mode not listed, including a value cast from an integer outside the enum,
                // lands here. The method logs "ChangesAreaMode() ERROR" and falls back to a single
                // panel instead of throwing, so an unknown layout shows one panel and shows up
                // only in the log.
                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.Error, "ChangesAreaMode() ERROR");
                    areaLine = 1;
                    break;
            }
            // The result is always one of the counts assigned above and never zero or negative, so
            // callers can divide by it or allocate that many panels without a further check.
            return areaLine;
        }
    }
}
