/*
 * Turns one camera audio reading into local audio-control changes and a set of notifications sent
 * to every client in ServerImpl.Clients. GetCameraStatus asks the command's ICameraStatus about
 * the selected channel, then picks a branch by result, audio mode and output status. Each branch
 * sends mic-icon, sound-icon, volume and audio-mode messages, and may call SetSoundIcon,
 * AdjustedVolume or StopSend on the image area. NonDisplayAudioIcon is the shared clearing path,
 * used whenever audio is off, missing, failed or not handled by this instance. Every broadcast
 * runs on its own newly started thread, so the method returns before any client is reached. The
 * field _prevOutStatus carries the last output status from one call to the next, so that a change
 * away from On can call uiaImageArea.StopSend.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        /// <summary>
        /// カメラステータス状態取得
        /// </summary>
        /// <param name="commandInfo"></param>
        /// <param name="audioLivePlay">音声ライブ制御状態</param>
        /// <param name="soundState">音声状態 0:消音、1:音声、2:連動</param>
        /// <param name="volume">音量</param>
        /// <param name="volume2317">音量(RJ45カメラ)</param>
        private void GetCameraStatus(CommandInfo commandInfo, bool audioLivePlay, int soundState, int volume, int volume2317)
        {
            // The whole audio-state path runs only when the caller passes audioLivePlay true. Even
            // then, soundState, volume and volume2317 are read only in the HeadSet, Linked and
            // Dual modes, and volume only in the Linked mode's On and Linked statuses.
            if (audioLivePlay) // 音声だけ
            {
                // カメラ音声情報取得
                CameraAudioInfo audioInfo = new CameraAudioInfo();
                // The command is cast to ICameraStatus with "as", so a command that does not
                // implement it yields null here and the call throws rather than falling through to
                // the null branch below.
                audioInfo = (commandInfo.Command as ICameraStatus).GetAudioInfo(this.uiaImageArea.SelectAreaInfo.cameraCH);
                // A null reading skips every mode-specific step and goes to the clearing else
                // branch. So _prevOutStatus keeps its earlier value across calls that return no
                // data, and the image area's volume is not touched.
                if (audioInfo != null)
                {
                    // Only the first monitor instance (index 0) with the audio area enabled drives
                    // the remote icons; every other instance, or a disabled audio area, clears
                    // them so clients never show stale microphone state.
                    if (uiaImageArea.AudioArea && this._LiveMonitorIPIdx == 0)
                    {
                        // Only an OK result reaches the mode switch. An NG or any other result
                        // never updates _prevOutStatus, never calls StopSend and never changes the
                        // image area's volume.
                        if (audioInfo.Result == CameraAudioResult.OK)
                        {
                            //以下の機能は接続ユニットに対して操作するため、接続ユニットに対してコマンド実行時はAPIから情報を取得しないようにする
                            if (uiaImageArea.SelectAreaInfo.equipmentType == 2 && uiaImageArea.SelectAreaInfo.cameraCH != 1)
                            {
                                // Equipment type 2 on any channel other than 1 gets the same
                                // clearing as a failed reading, even though the camera answered
                                // OK. For example, equipmentType 2 with cameraCH 3 clears the
                                // icons and returns here, while equipmentType 2 with cameraCH 1
                                // goes on to the switch.
                                NonDisplayAudioIcon();
                                audioInfo = null;
                                // Returning here skips the trailing audioInfo = null and leaves
                                // _prevOutStatus untouched, so a later OutStatus.On to other
                                // transition on channel 1 is still compared against the value
                                // recorded before this early exit.
                                return;
                            }
                            // The audio mode decides what is broadcast. None and HeadSet ignore
                            // OutStatus. LiveSound, Linked and Dual map OutStatus to a sound icon
                            // and a mic icon, and they are the only modes that read and update
                            // _prevOutStatus.
                            switch (audioInfo.AudioMode)
                            {
                                // None first runs the full clear, which sends mic Nothing, sound
                                // Mute and mode 0. It then broadcasts the None mode value on
                                // another thread, so clients get two mode messages from one call,
                                // and which one arrives last is not fixed.
                                case AudioMode.None: // 音声なし
                                    {
                                        //マイクアイコン消灯
                                        NonDisplayAudioIcon();
                                        //音声モード設定情報
                                        Thread thClAudioModeNtyData_0 = new Thread(() =>
                                        {
                                            // 音声モード設定を通知してくる
                                            ClAudioModeNtyData info = new ClAudioModeNtyData();
                                            // Param carries the enum's integer value, so any
                                            // renumbering of AudioMode changes what clients
                                            // receive. This case does not call SetSoundIcon or
                                            // touch the volume.
                                            info.Param = (int)AudioMode.None;
                                            // ServerImpl.Clients is enumerated from a background
                                            // thread; if the collection changes while iterating,
                                            // the enumeration throws on that thread and the
                                            // remaining clients are not notified.
                                            foreach (IClient m in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    // Each client is called inside its own try block. A
                                                    // client that throws only produces a log entry, and
                                                    // the loop goes on to the next client.
                                                    m.ClAudioModeNty(info);
                                                }
                                                catch (Exception ex)
                                                {
                                                    // The log entry is the fixed prefix joined directly
                                                    // to ex.Message with no separator between them. The
                                                    // same text is used by every notification thread in
                                                    // this method, so the entry does not show which
                                                    // message failed.
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        // Start returns at once, so the break below runs before
                                        // any client is notified. The thread object is not kept or
                                        // joined, so nothing in this method waits for the
                                        // broadcast or sees whether it ends.
                                        thClAudioModeNtyData_0.Start();
                                    }
                                    break;
                                // HeadSet sets the local sound icon from soundState, then always
                                // broadcasts a cleared mic icon and the HeadSet mode; only the
                                // volume step depends on volume2317. It does not read OutStatus or
                                // update _prevOutStatus, so a later LiveSound, Linked or Dual call
                                // still compares against the status recorded before HeadSet.
                                case AudioMode.HeadSet: // ヘッドセット
                                    {
                                        // 音声状態セット
                                        SetSoundIcon(soundState);
                                        //マイクアイコン消灯
                                        Thread thClMicStateNtyData_1 = new Thread(() =>
                                        {
                                            // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                            foreach (IClient m in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    // In HeadSet the mic icon is sent as Nothing
                                                    // whatever the output status. No sound-state message
                                                    // is broadcast in this mode, so the sound icon
                                                    // changes only through the local SetSoundIcon call
                                                    // above.
                                                    m.ClMicStateNty(ClMicStateNtyData.MicType.Nothing);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        // This thread and the mode thread below both start before
                                        // the volume2317 check. They therefore run even when the
                                        // case breaks early at that check.
                                        thClMicStateNtyData_1.Start();

                                        //音声モード設定情報
                                        Thread thClAudioModeNtyData_1 = new Thread(() =>
                                        {
                                            // 音声モード設定を通知してくる
                                            ClAudioModeNtyData info = new ClAudioModeNtyData();
                                            info.Param = (int)AudioMode.HeadSet;
                                            foreach (IClient m in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    m.ClAudioModeNty(info);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClAudioModeNtyData_1.Start();

                                        //音量(RJ45カメラ)を取得するのは天吊型の場合のみ
                                        //_2317は接続ユニットの場合には0が返ってくるはずだが、念のため接続ユニットの考慮
                                        if (volume2317 == 0)
                                        {
                                            // For example, volume2317 = 0 leaves the case here,
                                            // after the mic-clear and HeadSet-mode threads have
                                            // started, with no AdjustedVolume call and no volume
                                            // message. volume2317 = 5 passes 5 to AdjustedVolume
                                            // and then sends Param 0 to clients.
                                            break;
                                        }

                                        //RJ45カメラの音量を反映させる
                                        uiaImageArea.AdjustedVolume(volume2317);

                                        //音量情報
                                        Thread thClVolumeNtyData_1 = new Thread(() =>
                                        {
                                            ClVolumeNtyData info = new ClVolumeNtyData();
                                            // Clients always receive 0 here rather than
                                            // volume2317; only the local image area gets the RJ45
                                            // volume.
                                            info.Param = 0;
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClVolumeNty(info);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        // With a non-zero volume2317, three broadcast threads are
                                        // started in this case; with zero, only two.
                                        thClVolumeNtyData_1.Start();
                                    }
                                    break;
                                // LiveSound is the only mode whose whole handling depends on audio
                                // permission. Without it, the case sends nothing at all, not even
                                // the mode, and it skips the StopSend check, so clients keep
                                // whatever they last received.
                                case AudioMode.LiveSound: // ライブ音声
                                    //権限チェックあり
                                    if (!PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                    {
                                        // Breaking here also leaves _prevOutStatus as it was. If
                                        // an On was recorded earlier and permission later returns,
                                        // the first reading that is not On still calls StopSend.
                                        break;
                                    }
                                    // 音声状態取得…消音、音声、連動…音声状態を通知
                                    if (audioInfo.OutStatus == OutStatus.Mute)
                                    {
                                        //アイコン表示
                                        Thread thClSoundStateNtyData_2_1 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.Mute);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClSoundStateNtyData_2_1.Start();

                                        //アイコン表示
                                        Thread thClMicStateNtyData_2_1 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                // In LiveSound the output status picks the mic icon:
                                                // Mute shows Dual, On shows Camera, Linked shows
                                                // HeadSet, while the sound-state icon is Mute in all
                                                // three.
                                                try
                                                {
                                                    n.ClMicStateNty(ClMicStateNtyData.MicType.Dual); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClMicStateNtyData_2_1.Start();
                                    }
                                    else if (audioInfo.OutStatus == OutStatus.On)
                                    {
                                        //アイコン表示
                                        Thread thClSoundStateNtyData_2_2 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    // For example, a LiveSound reading with OutStatus.On
                                                    // sends Mute as the sound icon and Camera as the mic
                                                    // icon. It then records On in _prevOutStatus, so a
                                                    // later Mute or Linked reading calls StopSend.
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.Mute);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClSoundStateNtyData_2_2.Start();

                                        //アイコン表示
                                        Thread thClMicStateNtyData_2_2 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClMicStateNty(ClMicStateNtyData.MicType.Camera); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClMicStateNtyData_2_2.Start();
                                    }
                                    else if (audioInfo.OutStatus == OutStatus.Linked)
                                    {
                                        //アイコン表示
                                        Thread thClSoundStateNtyData_2_3 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.Mute);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClSoundStateNtyData_2_3.Start();

                                        //アイコン表示
                                        Thread thClMicStateNtyData_2_3 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClMicStateNty(ClMicStateNtyData.MicType.HeadSet); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClMicStateNtyData_2_3.Start();
                                    }

                                    // 音声マイク送話ボタン制御…場合により発動
                                    if (this._prevOutStatus == OutStatus.On && audioInfo.OutStatus != OutStatus.On)
                                    {
                                        // StopSend is called only when the status leaves On. A
                                        // previous On followed by Mute or Linked calls it once; On
                                        // followed by On, or Mute followed by Linked, does not.
                                        // The same check appears in the Linked and Dual cases, and
                                        // it reads the status left by whichever of those three
                                        // modes ran last.
                                        this.uiaImageArea.StopSend();
                                    }
                                    // The status is stored after the check so the next call
                                    // compares against this reading. It is stored even when the
                                    // status matched none of the icon branches above.
                                    this._prevOutStatus = audioInfo.OutStatus;

                                    //音声モード設定情報
                                    Thread thClAudioModeNtyData_2 = new Thread(() =>
                                    {
                                        // 音声モード設定を通知してくる
                                        ClAudioModeNtyData info = new ClAudioModeNtyData();
                                        info.Param = (int)AudioMode.LiveSound;
                                        foreach (IClient m in ServerImpl.Clients)
                                        {
                                            try
                                            {
                                                m.ClAudioModeNty(info);
                                            }
                                            catch (Exception ex)
                                            {
                                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                            }
                                        }
                                    });
                                    // The LiveSound mode message goes out for every reading that
                                    // passed the permission check. That includes an OutStatus
                                    // other than Mute, On or Linked, which sends no icon but still
                                    // runs the StopSend check and the store above.
                                    thClAudioModeNtyData_2.Start();
                                    break;
                                // Linked has no permission check at its top. The sound icon and
                                // the local volume handling always run, and permission decides
                                // only whether the Dual, Camera or HeadSet mic message is sent.
                                // Each status then ends with the shared StopSend check and the
                                // Linked mode message.
                                case AudioMode.Linked://連動
                                    // For the Mute status no sound-state message is broadcast. The
                                    // local icon comes from SetSoundIcon(soundState), and the mic
                                    // icon is Nothing, followed by Dual when permission allows.
                                    if (audioInfo.OutStatus == OutStatus.Mute)
                                    {
                                        //アイコン表示
                                        Thread thClMicStateNtyData_3_1 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                // In Linked Mute the Nothing notification is sent
                                                // first and, with audio permission, a Dual
                                                // notification follows; the two run on separate
                                                // threads, so the order clients see them in is not
                                                // guaranteed.
                                                try
                                                {
                                                    n.ClMicStateNty(ClMicStateNtyData.MicType.Nothing); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClMicStateNtyData_3_1.Start();

                                        //権限チェックあり
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            //アイコン表示
                                            Thread thClMicStateNtyData_3_1_1 = new Thread(() =>
                                            {
                                                //音声状態データ送信
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClMicStateNty(ClMicStateNtyData.MicType.Dual); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            // The permission query runs on the calling thread each
                                            // time. A false result drops only the Dual message,
                                            // because the Nothing message above has already been
                                            // started.
                                            thClMicStateNtyData_3_1_1.Start();
                                        }

                                        // 音声状態セット
                                        SetSoundIcon(soundState);
                                        //音量(RJ45カメラ)を取得するのは天吊型の場合のみ
                                        //_2317は接続ユニットの場合には0が返ってくるはずだが、念のため接続ユニットの考慮
                                        if (volume2317 != 0)
                                        {
                                            //RJ45カメラの音量を反映させる
                                            uiaImageArea.AdjustedVolume(volume2317);

                                            //音量情報
                                            Thread thClVolumeNtyData_3_1 = new Thread(() =>
                                            {
                                                ClVolumeNtyData info = new ClVolumeNtyData();
                                                info.Param = 0;
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClVolumeNty(info);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            // Unlike HeadSet, a zero volume2317 does not break out
                                            // of the case here. The if only skips the volume step,
                                            // so the StopSend check and the Linked mode message
                                            // still run.
                                            thClVolumeNtyData_3_1.Start();
                                        }
                                    }
                                    else if (audioInfo.OutStatus == OutStatus.On)
                                    {
                                        // アイコン表示
                                        Thread thClSoundStateNtyData_3_3 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                // In Linked mode the On and Linked statuses send the
                                                // On sound icon, unlike LiveSound and Dual, which
                                                // send Mute for every status.
                                                try
                                                {
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.On);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        // The On status of Linked calls neither SetSoundIcon nor
                                        // AdjustedVolume with volume2317. Its only local change is
                                        // the forced mute below, when soundState is 0.
                                        thClSoundStateNtyData_3_3.Start();

                                        //権限チェックあり
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            //アイコン表示
                                            Thread thClMicStateNtyData_3_3 = new Thread(() =>
                                            {
                                                //音声状態データ送信
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClMicStateNty(ClMicStateNtyData.MicType.Camera); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            thClMicStateNtyData_3_3.Start();
                                        }

                                        // When soundState is 0 (mute per the parameter doc) the
                                        // local volume is forced to 0, while clients are told the
                                        // caller's volume value, not 0.
                                        if (soundState == 0)//消音が設定されている場合
                                        {
                                            uiaImageArea.AdjustedVolume(0);
                                            Thread thClVolumeNtyData_3_3 = new Thread(() =>
                                            {
                                                ClVolumeNtyData info = new ClVolumeNtyData();
                                                // The lambda captures the volume parameter. The
                                                // parameter is never reassigned in this method, so
                                                // the thread sends exactly the caller's value even
                                                // if it runs after GetCameraStatus has returned.
                                                info.Param = volume;
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClVolumeNty(info);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            // With soundState 1 or 2 this whole step is skipped.
                                            // The On status then produces no volume message and no
                                            // local volume change.
                                            thClVolumeNtyData_3_3.Start();
                                        }
                                    }
                                    else if (audioInfo.OutStatus == OutStatus.Linked)
                                    {
                                        // アイコン表示
                                        Thread thClSoundStateNtyData_3_4 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.On);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        // The Linked status follows the same steps as On: sound
                                        // icon On, a mic icon gated by permission, and a forced
                                        // mute when soundState is 0. The only difference is that
                                        // the mic icon is HeadSet instead of Camera.
                                        thClSoundStateNtyData_3_4.Start();

                                        //権限チェックあり
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            //アイコン表示
                                            Thread thClMicStateNtyData_3_4 = new Thread(() =>
                                            {
                                                //音声状態データ送信
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClMicStateNty(ClMicStateNtyData.MicType.HeadSet); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            thClMicStateNtyData_3_4.Start();
                                        }

                                        // Same mute handling as the On status: local output goes
                                        // to 0 and clients receive the caller's volume.
                                        if (soundState == 0)//消音が設定されている場合
                                        {
                                            uiaImageArea.AdjustedVolume(0);
                                            Thread thClVolumeNtyData_3_4 = new Thread(() =>
                                            {
                                                ClVolumeNtyData info = new ClVolumeNtyData();
                                                info.Param = volume;
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClVolumeNty(info);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            thClVolumeNtyData_3_4.Start();
                                        }
                                    }

                                    // 音声マイク送話ボタン制御…場合により発動
                                    if (this._prevOutStatus == OutStatus.On && audioInfo.OutStatus != OutStatus.On)
                                    {
                                        // This check and store repeat the LiveSound logic, so
                                        // _prevOutStatus is one value shared across modes. For
                                        // example, LiveSound On followed by Linked Mute calls
                                        // StopSend, and Linked On followed by Dual Linked does
                                        // too.
                                        this.uiaImageArea.StopSend();
                                    }
                                    this._prevOutStatus = audioInfo.OutStatus;

                                    //音声モード設定情報
                                    Thread thClAudioModeNtyData_3 = new Thread(() =>
                                    {
                                        // 音声モード設定を通知してくる
                                        ClAudioModeNtyData info = new ClAudioModeNtyData();
                                        info.Param = (int)AudioMode.Linked;
                                        foreach (IClient m in ServerImpl.Clients)
                                        {
                                            try
                                            {
                                                m.ClAudioModeNty(info);
                                            }
                                            catch (Exception ex)
                                            {
                                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                            }
                                        }
                                    });
                                    thClAudioModeNtyData_3.Start();
                                    break;
                                // Dual sends the Mute sound icon for every status and calls
                                // SetSoundIcon(soundState) locally. Permission gates only the mic
                                // icon, and only the Mute status applies volume2317.
                                case AudioMode.Dual://両方
                                    // 音声状態取得…消音、音声、連動…音声状態を通知
                                    if (audioInfo.OutStatus == OutStatus.Mute)
                                    {
                                        //アイコン表示
                                        Thread thClSoundStateNtyData_4_1 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.Mute);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClSoundStateNtyData_4_1.Start();

                                        //権限チェックあり
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            //アイコン表示
                                            Thread thClMicStateNtyData_4_1_1 = new Thread(() =>
                                            {
                                                //音声状態データ送信
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClMicStateNty(ClMicStateNtyData.MicType.Dual); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            thClMicStateNtyData_4_1_1.Start();
                                        }

                                        // 音声状態セット
                                        SetSoundIcon(soundState);
                                        //音量(RJ45カメラ)を取得するのは天吊型の場合のみ
                                        //_2317は接続ユニットの場合には0が返ってくるはずだが、念のため接続ユニットの考慮
                                        if (volume2317 != 0)
                                        {
                                            //RJ45カメラの音量を反映させる
                                            uiaImageArea.AdjustedVolume(volume2317);

                                            //音量情報
                                            Thread thClVolumeNtyData_4_1 = new Thread(() =>
                                            {
                                                ClVolumeNtyData info = new ClVolumeNtyData();
                                                // As in the Mute status of Linked, volume2317 goes
                                                // to the image area while clients get Param 0. A
                                                // zero volume2317 skips both steps without leaving
                                                // the case, so the StopSend check and the Dual mode
                                                // message still run.
                                                info.Param = 0;
                                                foreach (IClient n in ServerImpl.Clients)
                                                {
                                                    try
                                                    {
                                                        n.ClVolumeNty(info);
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                    }
                                                }
                                            });
                                            thClVolumeNtyData_4_1.Start();
                                        }
                                    }
                                    else if (audioInfo.OutStatus == OutStatus.On)
                                    {
                                        // アイコン表示
                                        Thread thClSoundStateNtyData_4_2 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    // The On and Linked statuses of Dual never change
                                                    // the local volume; their only local change is
                                                    // SetSoundIcon. Unlike Linked mode, soundState 0
                                                    // does not force the output to 0 here.
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.Mute);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClSoundStateNtyData_4_2.Start();

                                        //権限チェックあり
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            // アイコン表示
                                        Thread thClMicStateNtyData_4_2 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                // In Dual mode the mic icon follows the same status
                                                // mapping as LiveSound but is gated by audio
                                                // permission, while the Mute sound icon is always
                                                // sent.
                                                try
                                                {
                                                    n.ClMicStateNty(ClMicStateNtyData.MicType.Camera); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClMicStateNtyData_4_2.Start();
                                        }

                                        // 音声状態セット
                                        SetSoundIcon(soundState);
                                    }
                                    else if (audioInfo.OutStatus == OutStatus.Linked)
                                    {
                                        // アイコン表示
                                        Thread thClSoundStateNtyData_4_3 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClSoundStateNty(ClSoundStateNtyData.SoundType.Mute);
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        thClSoundStateNtyData_4_3.Start();

                                        //権限チェックあり
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO))
                                        {
                                            // アイコン表示
                                        Thread thClMicStateNtyData_4_3 = new Thread(() =>
                                        {
                                            //音声状態データ送信
                                            foreach (IClient n in ServerImpl.Clients)
                                            {
                                                try
                                                {
                                                    n.ClMicStateNty(ClMicStateNtyData.MicType.HeadSet); // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                                                }
                                                catch (Exception ex)
                                                {
                                                    APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                                }
                                            }
                                        });
                                        // The Linked status of Dual differs from Dual On only in
                                        // the mic icon, which is HeadSet instead of Camera.
                                        thClMicStateNtyData_4_3.Start();
                                        }

                                        // 音声状態セット
                                        SetSoundIcon(soundState);
                                    }

                                    // 音声マイク送話ボタン制御…場合により発動
                                    if (this._prevOutStatus == OutStatus.On && audioInfo.OutStatus != OutStatus.On)
                                    {
                                        this.uiaImageArea.StopSend();
                                    }
                                    this._prevOutStatus = audioInfo.OutStatus;

                                    //音声モード設定情報
                                    Thread thClAudioModeNtyData_4 = new Thread(() =>
                                    {
                                        // 音声モード設定を通知してくる
                                        ClAudioModeNtyData info = new ClAudioModeNtyData();
                                        info.Param = (int)AudioMode.Dual;
                                        foreach (IClient m in ServerImpl.Clients)
                                        {
                                            try
                                            {
                                                m.ClAudioModeNty(info);
                                            }
                                            catch (Exception ex)
                                            {
                                                APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] GetCameraStatus()" + ex.Message);
                                            }
                                        }
                                    });
                                    thClAudioModeNtyData_4.Start();
                                    break;
                                // An unknown audio mode sends nothing at all, so clients keep
                                // their previous icons and _prevOutStatus is not updated.
                                default:
                                    break;
                            }
                        }
                        else if (audioInfo.Result == CameraAudioResult.NG)
                        {
                            // Only the NG result clears the icons; any other non-OK result leaves
                            // the clients' icons unchanged.
                            NonDisplayAudioIcon();
                        }
                    }
                    else
                    {
                        // This runs on every call while the audio-area or instance check fails. So
                        // the three clearing broadcasts repeat on each call, not just once when
                        // the state changes.
                        NonDisplayAudioIcon();
                    }
                }
                else
                {
                    // A null audio info from the camera is treated like a failure and clears all
                    // remote audio icons.
                    NonDisplayAudioIcon();
                }
                audioInfo = null;

            }else{ //NG

                // When live audio playback is off the camera is not queried at all and the remote
                // icons are cleared.
                NonDisplayAudioIcon();
            }
        }

        /// <summary>
        /// 音声アイコン消灯
        /// </summary>
        private void NonDisplayAudioIcon()
        {
            //マイクアイコン消灯
            Thread thClMicStateNtyData = new Thread(() =>
            {
                // マイク(カメラ) 0:なし、1：カメラ音声、2：ヘッドセット音声、3：両方
                ClMicStateNtyData info = new ClMicStateNtyData();
                // Any client added or removed concurrently affects which clients get this clear;
                // the three clear messages go out on independent threads with no ordering between
                // them.
                foreach (IClient m in ServerImpl.Clients)
                {
                    try
                    {
                        // Each clearing message reaches the clients that are in ServerImpl.Clients
                        // at the moment its own thread enumerates the collection. These may differ
                        // between the three threads.
                        m.ClMicStateNty(ClMicStateNtyData.MicType.Nothing);
                    }
                    catch (Exception ex)
                    {
                        // The prefix names this method rather than the caller. A clearing failure
                        // is logged as NonDisplayAudioIcon no matter which branch of
                        // GetCameraStatus asked for the clear.
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] NonDisplayAudioIcon()" + ex.Message);
                    }
                }
            });
            // Three threads are started on each call and none is awaited. A caller that clears on
            // every poll, such as the branch at the audio-area check, starts three new threads
            // each time.
            thClMicStateNtyData.Start();
            //消音アイコン消灯
            Thread thClSoundStateNtyData = new Thread(() =>
            {
                foreach (IClient m in ServerImpl.Clients)
                {
                    // Clearing sends the Mute sound icon rather than a separate hidden state,
                    // matching the value used elsewhere for a silent output.
                    try
                    {
                        // Clearing sends the same Mute value that the LiveSound and Dual modes
                        // send for active statuses. From the sound icon alone, a client therefore
                        // cannot tell a cleared state from those readings; only the mode message
                        // differs.
                        m.ClSoundStateNty(ClSoundStateNtyData.SoundType.Mute);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] NonDisplayAudioIcon()" + ex.Message);
                    }
                }
            });
            thClSoundStateNtyData.Start();
            //音声モード設定情報
            Thread thClAudioModeNtyData = new Thread(() =>
            {
                // 音声モード設定を通知してくる
                ClAudioModeNtyData info = new ClAudioModeNtyData();
                // Mode 0 is sent as the cleared audio mode, the same value the None case sends via
                // its enum cast only if AudioMode.None is 0.
                info.Param = 0;
                foreach (IClient m in ServerImpl.Clients)
                {
                    try
                    {
                        m.ClAudioModeNty(info);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] NonDisplayAudioIcon()" + ex.Message);
                    }
                }
            });
            // The method returns right after the third Start. A caller that returns next, like the
            // early exit for equipmentType 2, finishes before any client has been notified.
            thClAudioModeNtyData.Start();
        }
    }
}
