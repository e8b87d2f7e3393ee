/*
 * Gathers what the status notice relies on: a static holder for the console-side flags and the
 * notifier, a notifier that forwards camera status to every connected WCF client, and helpers that
 * pick the display areas, set the window title and switch audio receive. The notifier queues its
 * read on the UI thread so it sees the status the notice stored. It then hands the client calls to
 * a background thread so that they do not hold up the UI.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    /// <summary>
    /// The members the status notice (SvGetStatusNtyEvent, LiveMainFormIP.3) calls, written from that
    /// caller. Its camera status notice goes to the console the way the viewer's other notices go:
    /// through the WCF callbacks of the connected clients (ServerImpl.Clients), here IClient.ClGetStatusNty
    /// with the status the notice's own delegate stores at its end (ImageAreaUC.RegistCameraStatus).
    /// </summary>
    public partial class LiveMainFormIP
    {
        /// <summary>コンソール側の状態（コントロールパネル表示・ライブ再生）と通知の送り口</summary>
        private static class ControlUIPanel
        {
            /// <summary>
            /// One notifier is shared by the whole process; ClCommunication keeps no fields, so
            /// every send goes through this same object.
            /// </summary>
            internal static readonly ClCommunication _clCommunicationClient = new ClCommunication();
            internal static bool _blControlPanelChecked;
            internal static bool _blLivePlay;
        }

        /// <summary>コンソールへの通知</summary>
        private class ClCommunication
        {
            internal enum WcfEventType
            {
                ClCmdCalled = 0,
            }

            internal enum WcfCmdType
            {
                CameraStatusNty = 0,
            }

            /// <summary>
            /// 通知を送る。カメラ状態更新通知は、UI スレッドで今の処理（状態の格納まで）が終わってから、
            /// 格納されたカメラ状態を各クライアントへ ClGetStatusNty で送る。
            /// </summary>
            internal void SendToServer(int eventType, int cmdType, object data)
            {
                // Only the pair (0, 0), which is ClCmdCalled with CameraStatusNty, is sent; any
                // other event or command value returns without doing anything.
                if (eventType != (int)WcfEventType.ClCmdCalled || cmdType != (int)WcfCmdType.CameraStatusNty)
                {
                    return;
                }
                LiveMainFormIP form = LiveMainFormIP.Instance;
                // With no form instance there is no stored status to read, so nothing is sent.
                if (form == null)
                {
                    return;
                }
                // BeginInvoke needs the form's window handle to exist; reading CameraStatus
                // directly here, instead of queuing the read, could see the value from before the
                // current notice.
                form.BeginInvoke(new Action(() =>
                {
                    ClGetStatusNtyData status = form.uiaImageArea.CameraStatus;
                    if (status == null)
                    {
                        return;
                    }
                    // The client calls run on a new thread so that a slow or unreachable client
                    // does not block the UI thread; every client receives the same status object.
                    Thread thr = new Thread(() =>
                    {
                        foreach (IClient client in ServerImpl.Clients)
                        {
                            // Each call has its own try, so a failing client is logged and skipped
                            // while the remaining clients still receive the notice.
                            try
                            {
                                client.ClGetStatusNty(status);
                            }
                            catch (Exception ex)
                            {
                                APLog.Print("TRACE", APLog.LogLevel.ERROR, "[WCF] CameraStatusNty " + ex.Message);
                            }
                        }
                    });
                    thr.Start();
                }));
            }
        }

        /// <summary>タイトルの元の文字列（初めて SetTitle したときのもの）</summary>
        private string _titleBase;

        /// <summary>再生中の機器（UpdateBoxViewerWindow で最後に受けたもの）</summary>
        private int _boxViewerEquipmentID = -1;

        /// <summary>
        /// この画面の表示エリア: コンソールがマルチ表示（areaMode 1）なら今のレイアウトの全エリア、
        /// それ以外は選択中のエリアだけ。
        /// </summary>
        public int[] GetMyDisplayArea(int areaMode)
        {
            if (areaMode == 1)
            {
                // Example: areaMode 1 returns every area number of the current layout, while any
                // other value, such as 0 or 2, returns a one-element array holding the selected
                // position.
                return uiaImageArea.GetAreaNo(uiaImageArea.AreaMode);
            }
            return new int[] { uiaImageArea.SelectPositon };
        }

        /// <summary>
        /// ウィンドウのタイトル: 再生中は選択エリアの機器名・カメラ名を付ける。
        /// </summary>
        private void SetTitle()
        {
            // The base is captured only on the first call, so later calls rebuild the title from
            // it instead of adding a second equipment and camera suffix to a title that already
            // has one.
            if (_titleBase == null)
            {
                _titleBase = this.Text;
            }
            ImageAreaUC.ImageInfo info = uiaImageArea.SelectAreaInfo;
            // An equipmentID of 0 keeps the base title even during playback, so the suffix needs
            // both the Play state and a nonzero ID.
            if (uiaImageArea.PlayState == ImageAreaUC.PlayStateType.Play && info.equipmentID != 0)
            {
                this.Text = _titleBase + " - " + info.equipmentName + " " + info.cameraName;
            }
            else
            {
                this.Text = _titleBase;
            }
        }

        /// <summary>再生する機器が替わったとき: 機器を覚えて表示を更新する</summary>
        private void UpdateBoxViewerWindow(int equipmentID)
        {
            // Below, the stored ID goes only to the log; the title itself is built from the
            // selected area's info, not from this ID.
            _boxViewerEquipmentID = equipmentID;
            UpdateBoxViewerWindow();
        }

        /// <summary>表示（タイトル）を今の再生状態に合わせる</summary>
        private void UpdateBoxViewerWindow()
        {
            APLog.Print(this.GetType().Name, APLog.LogLevel.Debug, "UpdateBoxViewerWindow() equipment=" + _boxViewerEquipmentID);
            SetTitle();
        }

        /// <summary>
        /// スピーカー: Push・Pull の音声はコンソールの音声状態（0:On、1:Mute、017 OperationContentData.SoundState）
        /// どおりに受信を開始・停止し、それ以外（音声なし、選択されていない枠の BusPlayback）は止める。
        /// </summary>
        private void SetSpeaker(SoundStatusType type, int soundState)
        {
            // Example: Push with soundState 0 starts receiving, while Push with 1, or any other
            // type with 0, stops it.
            if ((type == SoundStatusType.Push || type == SoundStatusType.Pull) && soundState == 0)
            {
                uiaImageArea.StartReceive();
            }
            else
            {
                uiaImageArea.StopReceive();
            }
        }
    }
}
