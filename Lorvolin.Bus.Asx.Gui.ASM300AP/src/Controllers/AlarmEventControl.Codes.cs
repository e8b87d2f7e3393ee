namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers {
    using Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents;

    /// <summary>
    /// The codes the alarm control reads: the trouble buzzer setting and the equipment wait flag it writes.
    /// </summary>
    public partial class AlarmEventControl {
        /// <summary>The trouble buzzer setting (SystemSettingModel.TroubleSoundOutStatus, as the setup application stores it).</summary>
        public enum TroubleSoundOutStatus {
            NoSoundOut = 0,
            SoundOutOnce = 1,
            SoundOutRepeatedly = 2,
        }

        /// <summary>
        /// The equipment wait flag in the main block of shared memory: a network error notice clears it
        /// (EQUIPMENT_ID_NO_PROC, as the main application writes 0 there), so the plug-in's status check runs again.
        /// </summary>
        public enum EquipmentIDProcWaitStates {
            R_NETWORK_ProcWait = EQUIPMENT_ID_NO_PROC,
        }

        /// <summary>
        /// The operation tab's data, handed on once the tab is built: the tab's CU-950 keys bind to this
        /// control while the tab is being built (MasterWindow.InitializeOperation).
        /// </summary>
        internal OperationContentData ContentData {
            set { this._contentData = value; }
        }
    }
}
