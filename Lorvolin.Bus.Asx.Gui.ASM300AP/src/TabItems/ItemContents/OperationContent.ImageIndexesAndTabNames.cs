/*
 * Part of the OperationContent panel that holds its image and tab-name enums, static shared-memory
 * state, and two helpers. NotifyTextDisplaySetting combines the text-display setting from the
 * database with camera-title settings from the registry and sends them over the live-IP WCF
 * controller. CloseMicSetting closes the mic adjustment grid by reusing its button handler.
 * TabNameExt turns a TabNameType into its display label.
 */
using System.Windows.Controls;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    using Lorvolin.Bus.Asx.FW.Common;
    using Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants;
    using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
    using Lorvolin.Bus.Asx.Logic.DataModel;
    using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
    using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
    using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
    using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using Forms = System.Windows.Forms;
    using System.Windows.Threading;

    public partial class OperationContent : Border, IDisposable
    {
        /// <summary>
        /// Members take implicit values from 0 in declaration order, so inserting or reordering one
        /// shifts the number of every later member.
        /// </summary>
        public enum MainFrmImageIdx
        {
            imgIdxTab01CamOn,
            imgIdxTab01CamOff,
            imgIdxTab02HddOn,
            imgIdxTab02HddOff,
            imgIdxTab02SdOn,
            imgIdxTab02SdOff,
            imgIdxTab01NoneOff,
            imgIdxTab02NoneOff,
            imgIdxOpenpanelOpen,
            imgIdxOpenpanelClose,
            imgIdxTittleAsm200,
            imgIdxTittleAsm200Demo,
            imgIdxTittleAsm200DemoOption,
            imgIdxT4,
            imgIdxT16a,
            imgIdx3StaLive,
            imgIdx3StaPlay,
            imgIdx3StaPlay2,
            imgIdx3StaFf,
            imgIdx3StaFf2,
            imgIdx3StaPause,
            imgIdxsdPlay,
            imgIdxsdPlay2,
            imgIdxsdFf,
            imgIdxsdFf2,
            imgIdxsdPause,
            imgIdx3StaStep0,
            imgIdx3StaStep1,
            imgIdx3StaStep2,
            imgIdx3StaStep3,
            imgIdx3StaStep4,
            imgIdx3StaStep5,
            imgIdx3StaStep6,
            imgIdx3StaStep7,
            imgIdx3StaCopyOff,
            imgIdx3StaCopy,
            imgIdx3StaDeleOff,
            imgIdx3StaDele,
            imgIdx3StaRecOff,
            imgIdx3StaRec01,
            imgIdxALMg,
            imgIdxALM,
            imgIdxERRg,
            imgIdxERR,
            imgIdxSDblue,
            imgIdxSDred,
            imgIdx3Sta,
            imgIdx3DateAm,
            imgIdx3DatePm,
            imgIdxMic,
            imgIdxMicMute,
            imgIdxMicMuteg,
            imgIdxSound,
            imgIdxSoundMute,
            imgIdxSoundMuteg,
            imgIdxT0901,
            imgIdxT0902,
            imgIdx3StaBuffOff,
            imgIdx3StaBuff
        }

        /// <summary>
        /// DisplayName relies on these integer values (NO=0, OPE=1, LIVE=2) to index its label
        /// array.
        /// </summary>
        public enum TabNameType
        {
            NO,
            OPE,
            LIVE
        }

        /// <summary>
        /// The four managers are static and start as null, so every OperationContent instance sees
        /// the same slots.
        /// </summary>
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryManager _sharedMemoryManager1 = null;
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryManager _sharedMemoryManager2 = null;
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryManager _sharedMemoryManager3 = null;
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryManager _sharedMemoryManager4 = null;
        /// <summary>
        /// All four shared-memory names start as FM.
        /// </summary>
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryName _memName1 = Lorvolin.Bus.Asx.FW.Common.SharedMemoryName.FM;
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryName _memName2 = Lorvolin.Bus.Asx.FW.Common.SharedMemoryName.FM;
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryName _memName3 = Lorvolin.Bus.Asx.FW.Common.SharedMemoryName.FM;
        private static Lorvolin.Bus.Asx.FW.Common.SharedMemoryName _memName4 = Lorvolin.Bus.Asx.FW.Common.SharedMemoryName.FM;

        /// <summary>
        /// Four bits, all false at start; being static, the bit array is shared by every instance.
        /// </summary>
        public static System.Collections.BitArray LiveIpIndex = new System.Collections.BitArray(4, false);
        
        /// <summary>
        /// Threadからメインスレッドで起動する為のデリゲート
        /// </summary>
        /// <param name="tabName"></param>
        /// <param name="reboot"></param>
        /// <param name="tabId"></param>
        private delegate void DelegateCreateLiveIP(TabNameType tabName, bool reboot, int tabId);

        /// <summary>
        /// 文字表示情報Noty
        /// </summary>
        private void NotifyTextDisplaySetting()
        {
            // A fresh instance is needed because the ref call fills it in.
            var dispSet = new Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel.DispTextSettingModel();

            ASDBRemoteObjectManager.Instance.ASDB.GetDispTextSetting(ref dispSet);

            // The font size comes from the database, while the show flag and position come from
            // the registry's system settings.
            var data = new SvVisibleEnhancementNtyData();
            data.textDisp = RegistryAssistant.Instance.SystemSettingData.CameraTitleUseFlag;
            data.fontSize = dispSet.DispTextFontSize;
            data.pos = RegistryAssistant.Instance.SystemSettingData.CameraTitlePosition;

            // The payload is sent as a CameraInfo enhancement through the live-IP assistant's WCF
            // controller.
            this._liveIP_Assist.WcfCtl.VisibleEnhancementNty(SvVisibleEnhancementNtyData.EnhancementType.CameraInfo, data);
        }

        /// <summary>
        /// マイク調整画面のクローズ
        /// </summary>
        private void CloseMicSetting()
        {
            // The grid is toggled only while visible, and the handler receives null sender and
            // args, so it must not depend on them.
            if (this.MicSettingGrid.IsVisible)
            {
                this.MicSetupButton_Click(null, null);
            }
        }
    }

    internal static class TabNameExt
    {
        public static string DisplayName(this OperationContent.TabNameType tabName)
        {
            // The enum value indexes a three-label array, e.g. LIVE is 2 and selects the third
            // label; NO gives an empty string, and a value outside 0–2 throws
            // IndexOutOfRangeException.
            return new string[] { "", "操作モニター", "ライブモニター" }[(int)tabName];
        }
    }
}
