/*
 * Holds the shared constants and nested types of the main live monitor form: window z-order
 * handles, two static mutexes for shared-memory and notification-event exclusion, a
 * message-passing struct carrying a value, a byte count and an address, and enums for audio mode,
 * image-list indices, monitor state and sound state. The enums rely on implicit numbering, so
 * their member order is part of their meaning. Nothing here runs code, and the mutex fields start
 * as null until other parts of the form assign them.
 */
using System;
using System.Threading;
using Microsoft.Win32;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.Gui.LiveMonitor.CommonViewItem;
using Lorvolin.Bus.Asx.Gui.LiveMonitor;
using Lorvolin.Bus.Asx.FW.OpeCamStreamReceiveLib.ControlClass;
using Lorvolin.Bus.Asx.FW.StringResourceLib;
using Lorvolin.Bus.Asx.FW.RegistryLib;
using Lorvolin.Bus.Asx.FW.IPControlLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW;
using Lorvolin.Bus.Asx.AsDB;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Equipments.Enumeration.CameraEquipments.Gateway;
using Lorvolin.Bus.Asx.Gui.LiveMonitor.OptinalData;
using Lorvolin.Bus.Asx.Equipments.Gateway.Invoke.Recorder;
using Lorvolin.Bus.Asx.Equipments.Common.Constants;
using Lorvolin.Bus.Asx.Equipments.Enumeration.Cameras;
using Lorvolin.Bus.Asx.Equipments.Gateway.Recorders;



namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// 本機ダイアログ（親フォーム）クラスです。<br/>
    /// </summary>
    public partial class LiveMainFormIP : System.Windows.Forms.Form
    {
        #region 定数

        /// <summary>
        /// Matches the Win32 special insert-after handle -2 for SetWindowPos, which moves a window
        /// out of the topmost band.
        /// </summary>
        private static readonly IntPtr HWND_NOTOPMOST = new IntPtr(-2);

        /// <summary>
        /// -1 places a window above all non-topmost windows and keeps it there.
        /// </summary>
        private static readonly IntPtr HWND_TOPMOST = new IntPtr(-1);

        /// <summary>
        /// 0 brings a window to the top of its current z-order band without making it topmost.
        /// </summary>
        private static readonly IntPtr HWND_TOP = new IntPtr(0);

        #endregion

        #region Mutex定義

        /// <summary>共有メモリアクセス排他mutex</summary>
        private static Mutex m_shareMemMutex = null;
        /// <summary>
        /// HIDCTLプロセスへ発行する通知イベント排他mutex
        ///</summary>
        private static Mutex m_NoticeEventMutex = null;

        #endregion

        #region "画面連携"

        /// <summary>
        /// Message受渡しのための構造体（画面間連携用）
        /// </summary>
        public struct COPYDATASTRUCT
        {
            /// <summary>送信値</summary>
            public Int32 dwData;
            /// <summary>引数のサイズ（Bytes）</summary>
            public Int32 cbData;
            /// <summary>アドレス</summary>
            public IntPtr lpData;	// base address
        }

        #endregion

        #region "列挙型"

        /// <summary>
        /// カメラオーディオ状態の列挙体
        /// </summary>
        public enum CameraAudioMode
        {
            /// <summary>受話、送話停止状態</summary>
            Off,
            /// <summary>受話状態</summary>
            In,
            /// <summary>送話状態</summary>
            Out,
            /// <summary>送受話状態</summary>
            Inout,
            /// <summary>送受話連続状態</summary>
            Interactive
        }

        #region "よく使われるアイテムのイメージリストのインデックス番号定義"
        /// <summary>メイン画面で使われるイメージリストのインデックス名定義</summary>
        public enum MainFrmImageIdx
        {
            /// <summary>カメラ画像</summary>
            imgIdxTab01CamOn = 0,
            /// <summary>
            /// Only the first member has an explicit value and every later member counts up by one,
            /// so this is 1 and each On/Off pair sits at adjacent indices; inserting or removing a
            /// member shifts every index after it out of step with the image list.
            /// </summary>
            imgIdxTab01CamOff,
            /// <summary>Configタブ画像</summary>
            imgIdxTab02HddOn,
            imgIdxTab02HddOff,
            imgIdxTab02SdOn,
            imgIdxTab02SdOff,
            /// <summary>
            /// Index 6: this Tab01 entry comes after the Tab02 SD pair, so the Tab01 images are not
            /// contiguous.
            /// </summary>
            imgIdxTab01NoneOff,
            /// <summary>通信状態</summary>
            imgIdxTab02NoneOff,
            imgIdxOpenpanelOpen,
            imgIdxOpenpanelClose,
            /// <summary>
            /// Indices 10 to 12 are the title images.
            /// </summary>
            imgIdxTittleAsm200,
            imgIdxTittleAsm200Demo,
            imgIdxTittleAsm200DemoOption,
            imgIdxT4,
            imgIdxT16a,
            /// <summary>
            /// Starts the playback state images at 15; the sd variants at 21 to 25 repeat the same
            /// play, play2, ff, ff2, pause order, each five above its counterpart.
            /// </summary>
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
            /// <summary>
            /// Step images occupy 26 through 33 in order, so step n lies at imgIdx3StaStep0 plus n
            /// for n from 0 to 7.
            /// </summary>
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
            /// <summary>
            /// Alarm and error images sit at 40 to 43, each g variant directly before its plain
            /// one.
            /// </summary>
            imgIdxALMg,
            imgIdxALM,
            imgIdxERRg,
            imgIdxERR,
            imgIdxSDblue,
            imgIdxSDred,
            /// <summary>
            /// Index 46; the AM/PM, microphone, speaker, layout and buffering images continue from
            /// 47 to 58.
            /// </summary>
            imgIdx3Sta,
            /// <summary>画面右上日付と時刻表記AM</summary>
            imgIdx3DateAm,
            /// <summary>PM</summary>
            imgIdx3DatePm,
            /// <summary>マイク入力</summary>
            imgIdxMic,
            /// <summary>マイクミュート</summary>
            imgIdxMicMute,
            /// <summary>マイクミュート_通信断（背景が黒色）</summary>
            imgIdxMicMuteg,
            /// <summary>スピーカー出力</summary>
            imgIdxSound,
            /// <summary>スピーカーミュート</summary>
            imgIdxSoundMute,
            /// <summary>スピーカーミュート_通信断（背景が黒色）</summary>
            imgIdxSoundMuteg,
            /// <summary>レイアウト変更ボタン押下中（固定表示900）</summary>
            imgIdxT0901,
            /// <summary>レイアウト変更ボタン未押下中（固定表示900）</summary>
            imgIdxT0902,
            /// <summary>BUFFERING OFF</summary>
            imgIdx3StaBuffOff,
            /// <summary>BUFFERING</summary>
            imgIdx3StaBuff,
        }

        #endregion

        #region "モニタ状態"
        /// <summary>
        /// モニタ状態の列挙体
        /// </summary>
        public enum MonitaStateType
        {
            /// <summary>無操作状態</summary>
            NothingState,
            /// <summary>グループモニタ状態</summary>
            GroupState,
            /// <summary>シーケンシャルモニタ状態</summary>
            SequenceState,
            /// <summary>アラームトリガー時の状態</summary>
            AlarmState
        }

        #endregion

        #region "サウンド ON/OFF"

        /// <summary>
        /// サウンド状態の列挙体
        /// </summary>
        public enum SoundState
        {
            /// <summary>ON:0</summary>
            On,

            /// <summary>Mute:1</summary>
            Mute
        }

        #endregion

        #endregion
        }
}
