/*
 * Carries one notification from an editor screen to the controller. It holds an ID, usually one of
 * the EventType values taken from PropEditorNV_EventID, plus two slots the receiver fills in. The
 * sender reads ResultBool to decide whether to go on. It reads ResultInt for an extra answer,
 * which the main view treats as a DialogResult.
 */
using System;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// NV エディタの画面（ページ、サブウィンドウ、メイン画面）からコントローラへの通知
    /// </summary>
    public class PropEditorNVEventArgs : EventArgs
    {
        /// <summary>通知の種類（PropEditorNV_EventID の値）</summary>
        public enum EventType
        {
            /// <summary>
            /// Sent when the main form closes; the receiver puts the yes/no/cancel answer into
            /// ResultInt.
            /// </summary>
            MAINRESETCLICK = PropEditorNV_EventID.PropEditorNVMainView_ClosingSave,
            TABSELECTING = PropEditorNV_EventID.SetupMainView_TabDeselecting,
            TABSELECTED = PropEditorNV_EventID.SetupMainView_TabChange,
            CAMERAREGISTSETUP = PropEditorNV_EventID.PageCameraRegistListView_OpenEdit,
            CAMERAREGISTSETUP_MODELNO_CHANGE = PropEditorNV_EventID.PageCameraRegistView_ModelChange,
            CHK_RECPROP_CAM_IPADDRESS = PropEditorNV_EventID.PageCameraRegistView_CheckAddress,
            CHK_RECPROP_CAM_USERNAME = PropEditorNV_EventID.PageCameraRegistView_CheckUserName,
            CHK_RECPROP_CAM_PASSWORD = PropEditorNV_EventID.PageCameraRegistView_CheckPassword,
            CHK_RECPROP_CAM_PORTNO = PropEditorNV_EventID.PageCameraRegistView_CheckPortNo,
            CHK_RECPROP_CAM_EXTENDPORTNO = PropEditorNV_EventID.PageCameraRegistView_CheckChangePortNo,
            RECORDINGSETUP = PropEditorNV_EventID.PageRecordingSettingListView_OpenEdit,
            RECORDINGSETUP_RESOLUTION_CHANGE = PropEditorNV_EventID.PageRecordingSettingView_ResolutionChange,
            EVENTSETUP_MODE = PropEditorNV_EventID.PageEventFaceAlmView_CheckAlarmMode,
            /// <summary>左メニュー切替（コントローラ内で発行）</summary>
            MENU = 100,
        }

        /// <summary>通知ID</summary>
        public int EventID { get; set; }

        /// <summary>結果（受け手が false にすると操作を取り消す）</summary>
        public bool ResultBool { get; set; }

        /// <summary>付帯値／結果値</summary>
        public int ResultInt { get; set; }

        public PropEditorNVEventArgs()
        {
            // Defaults to true, so the operation goes ahead when no receiver changes it; ResultInt
            // stays 0.
            ResultBool = true;
        }

        /// <summary>
        /// Chains to the parameterless constructor, so ResultBool starts true here as well.
        /// </summary>
        public PropEditorNVEventArgs(int eventId)
            : this()
        {
            EventID = eventId;
        }
    }
}
