/*
 * Parses a delimited start-up parameter into a display mode, screen position, equipment ID, camera
 * ID and message. It forwards network and hardware error events to the main window as comma-joined
 * text, choosing one of two message IDs from _LiveMonitorIdx. It also sets the main window's
 * speaker and microphone icons from a camera's audio status. Each audio method looks up the main
 * window by its title into the shared _hWnd field and sends nothing when that lookup returns 0.
 * GetCameraStatus uses SetSoundIcon and NonDisplayAudioIcon as helpers, and keeps _prevOutStatus
 * between calls so it can stop outgoing audio once sending ends.
 */
using System;

using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.AsDB;

using Lorvolin.Bus.Asx.FW.Archive;
using Lorvolin.Bus.Asx.FW.UserData;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Event;
using Lorvolin.Bus.Asx.FW.Display;
using Lorvolin.Bus.Asx.FW.Account;

using Lorvolin.Bus.Asx.Gui.MainAP;
using Lorvolin.Bus.Asx.Gui.MainAP.MapPanel;

using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.Common;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    //**********************************************************************
    /// <summary>
    /// LiveMainFormIP クラスです。
    /// </summary>
	public partial class LiveMainFormIP : System.Windows.Forms.Form
	{
    #region privateメソッド

        //**********************************************************************
        /// <summary>
        /// ライブ画面起動パラメータを解析
        /// </summary>
        /// <param name="orgParam">解析元ライブ画面起動パラメータ</param>
        /// <param name="areaMode">表示モード</param>
        /// <param name="dispScrNo">表示するエリアの指定座標</param>
        /// <param name="equipmentID">装置ID</param>
        /// <param name="cameraID">カメラID</param>
        /// <param name="message">表示情報</param>
        private void deployLiveParam(
											string orgParam,
											ref ImageAreaUC.AreaModeType areaMode,
											ref int dispScrNo,
											ref int equipmentID,
                                            ref int cameraID,
                                            ref string message)
        {
			// 解析インデクス
			int	iChkPos	= 0;

			// 後方カンマ位置
			int	iSpStart	= 0;

			// 後方カンマ位置を取得
			iSpStart	= orgParam.IndexOf(StaticConstants.DELIMITER_COMMA, iChkPos);

			// 見つからない場合は終了
			if (iSpStart == -1)
			{
				// With no delimiter at all, every ref argument keeps the value the caller passed
				// in. Each field is parsed only when a delimiter follows it. If Int32.Parse throws
				// on a non-numeric or out-of-range field, the fields already parsed stay assigned
				// because they are written straight into the ref arguments.
				return;
			}

			// 表示モード解析
			areaMode	= (ImageAreaUC.AreaModeType)
                                        Int32.Parse(orgParam.Substring(iChkPos, iSpStart - iChkPos));

			// 解析インデクス更新
			iChkPos	= iSpStart + StaticConstants.VAL_NUM_ONE;

			// 後方カンマ位置を取得
			iSpStart	= orgParam.IndexOf(StaticConstants.DELIMITER_COMMA, iChkPos);

			// 見つからない場合は終了
			if (iSpStart == -1)
			{
				// Only areaMode has been set at this point. Any integer is accepted by the enum
				// cast above, even one with no matching AreaModeType member.
				return;
			}

			// 表示座標解析
			dispScrNo	= Int32.Parse(orgParam.Substring(iChkPos, iSpStart - iChkPos));

			// 解析インデクス更新
			iChkPos	= iSpStart + StaticConstants.VAL_NUM_ONE;

			// 後方カンマ位置を取得
			iSpStart	= orgParam.IndexOf(StaticConstants.DELIMITER_COMMA, iChkPos);

			// 見つからない場合は終了
			if (iSpStart == -1)
			{
				// With exactly two delimiters, the text after the second one is dropped unparsed
				// and equipmentID keeps the caller's value.
				return;
			}

			// 装置ID解析
			equipmentID	= Int32.Parse(orgParam.Substring(iChkPos, iSpStart - iChkPos));

			// 解析インデクス更新
			iChkPos	= iSpStart + StaticConstants.VAL_NUM_ONE;

            // 後方カンマ位置を取得
            iSpStart = orgParam.IndexOf(StaticConstants.DELIMITER_COMMA, iChkPos);

            // 見つからない場合は終了
            if (iSpStart == -1)
            {
                // With three delimiters, the first three integers are set, the trailing fourth
                // field is discarded, and cameraID and message keep their caller values. All five
                // outputs are filled only when a fourth delimiter exists; the message then takes
                // the whole rest of the string, including any further delimiters.
                return;
            }

            // カメラID解析
            cameraID = Int32.Parse(orgParam.Substring(iChkPos, iSpStart - iChkPos));

            // 解析インデクス更新
            iChkPos = iSpStart + StaticConstants.VAL_NUM_ONE;

			// 表示情報解析
			message	= orgParam.Substring(iChkPos);

		}
    #region ネットワークエラー処理

        //---------------------------------------------------------------------
        // 【メソッド名】
        //    NetworkErrorEventHandler
        // 【処理概要】
        //    ネットワークエラー受信時処理
        // 【パラメータ】
        //    object	source	            [in]送信者
        //    NetworkErrorEventArgs e  [in]NetworkErrorイベント引数
        // 【戻り値】
        //    なし
        //---------------------------------------------------------------------
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {
            //装置エリアから引数と同じ装置ID持つエリアのIconTypeを取得する
            String IconType = "";
            // The "as String" cast yields null when GetInfo returns a non-string, and the
            // comparison below is then false, so no image area is cleared.
            IconType = EquipmentManager.Instance.GetInfo(
                                                         e.EquipmentId,
                                                         "IconType",
                                                         null) as String;

            //IconTypeがASR500、状態が切断の場合に、ライブ表示を初期化する。
            //アイコンタイプがASR500の場合
            if (IconType == "ASR500")
            {
                // Of all NetworkErrorInfo values, only these four clear the live images; any other
                // status sends the notification below without touching the display.
                if (e.NetworkErrorInfo == NetworkErrorStatus.Unconnected
                    || e.NetworkErrorInfo == NetworkErrorStatus.DisconnectBySendError
                    || e.NetworkErrorInfo == NetworkErrorStatus.ConnectionRefused
                    || e.NetworkErrorInfo == NetworkErrorStatus.SvrCapacityFull)
                {
                    // Clears every image area showing this equipment before the error is reported,
                    // so the display is reset even if the notification is not acted on.
                    uiaImageArea.ClearImageAllArea(e.EquipmentId);
                }
            }

            // MainAPに向けてネットワークエラー情報の送信
            // 送信データフォーマット（"装置ID,カメラID,メッセージID,切断理由番号,
            // エラー発生年,エラー発生月,エラー発生日,
            // エラー発生時,エラー発生分,エラー発生秒,エラー発生ミリ秒,
            // エラー発生タイムゾーン,エラー発生サマータイム時刻有無,
            // アプリケーション実行状態"）
            string strData = "";

            //装置ID
            strData = e.EquipmentId.ToString("d") + ",";

            //カメラID
            strData = strData + e.CameraId.ToString("d") + ",";

            //メッセージ
            strData = strData + e.MessageId + ",";

            //切断理由
            strData = strData + ((int)e.NetworkErrorInfo).ToString("d") + ",";

            //年
            strData = strData + e.RiseNetworkErrorTime.Gmt.Year.ToString("d") + ",";

            //月
            strData = strData + e.RiseNetworkErrorTime.Gmt.Month.ToString("d") + ",";

            //日
            strData = strData + e.RiseNetworkErrorTime.Gmt.Day.ToString("d") + ",";

            //時
            strData = strData + e.RiseNetworkErrorTime.Gmt.Hour.ToString("d") + ",";

            //分
            strData = strData + e.RiseNetworkErrorTime.Gmt.Minute.ToString("d") + ",";

            //秒
            strData = strData + e.RiseNetworkErrorTime.Gmt.Second.ToString("d") + ",";

            //ミリ秒
            strData = strData + e.RiseNetworkErrorTime.Gmt.Millisecond.ToString("d") + ",";

            //タイムゾーン
            strData = strData + e.RiseNetworkErrorTime.TimeZone.ToString("d") + ",";

            //サマータイム時刻有無
            if (e.RiseNetworkErrorTime.Summertime == true)
            {
                // The Summertime flag becomes the text 1 or 0 rather than True/False. The payload
                // has fourteen fields joined by thirteen commas, with no comma after the last one.
                strData = strData + "1" + ",";
            }
            else
            {
                // Each numeric part of the time above is written with the "d" format, a plain
                // decimal with no zero padding, so a month of 3 appears as 3, not 03.
                strData = strData + "0" + ",";
            }

            //アプリケーション実行状態
            if (e.ApplicationExecutionStatus == true)
            {
                // Application execution state is the final field and carries no trailing comma.
                strData = strData + "1";
            }
            else
            {
                // The message ID field is inserted as it is, with no "d" formatting.
                strData = strData + "0";
            }

            //LiveMonitorの状態に合わせて、報知メッセージを変更する
            if (_LiveMonitorIdx == 11)
            {
                // When _LiveMonitorIdx equals 11 the FULL variant message ID is used; the payload
                // is the same in both branches.
                SendMessageString(WMP_MONI_C_FULL_NETWORK_ERR_EVENT, strData);
            }
            else
            {
                // Any _LiveMonitorIdx value other than 11 uses the plain network-error message ID.
                SendMessageString(WMP_MONI_C_NETWORK_ERR_EVENT, strData);
            }
        }

    #endregion

    #region ハードウェアエラー処理
        //---------------------------------------------------------------------
        // 【メソッド名】
        //    HardwareErrorEventHandler
        // 【処理概要】
        //    ハードウェアエラー受信時処理
        // 【パラメータ】
        //    object	source	            [in]送信者
        //    HardwareErrorEventArgs e  [in]HardwareErrorイベント引数
        // 【戻り値】
        //    なし
        //---------------------------------------------------------------------
        public void HardwareErrorEventHandler(object sender, HardwareErrorEventArgs e)
        {
            // MainAPに向けて通信情報の送信

            string strData = "";

            //年
            strData = e.Date.Gmt.Year.ToString("d") + ",";

            //月
            strData = strData + e.Date.Gmt.Month.ToString("d") + ",";

            //日
            strData = strData + e.Date.Gmt.Day.ToString("d") + ",";

            //時
            strData = strData + e.Date.Gmt.Hour.ToString("d") + ",";

            //分
            strData = strData + e.Date.Gmt.Minute.ToString("d") + ",";

            //秒
            strData = strData + e.Date.Gmt.Second.ToString("d") + ",";

            //ミリ秒
            strData = strData + e.Date.Gmt.Millisecond.ToString("d") + ",";

            //タイムゾーン
            strData = strData + e.Date.TimeZone.ToString("d") + ",";

            //サマータイム時刻有無
            if (e.Date.Summertime == true)
            {
                // Unlike the network-error payload, this one puts the time first, in nine fields:
                // year, month, day, hour, minute, second, millisecond, time zone and a 1/0
                // summer-time flag. Equipment ID, camera ID, message and camera state follow,
                // giving thirteen fields in all.
                strData = strData + "1" + ",";
            }
            else
            {
                // A false Summertime writes 0. Every field, including this one, is followed by a
                // comma until the camera state, which ends the string.
                strData = strData + "0" + ",";
            }

            //装置ID
            strData = strData + e.EquipmentId.ToString("d") + ",";

            //カメラID
            strData = strData + e.CameraId.ToString("d") + ",";

            //メッセージ
            strData = strData + e.Message + ",";

            //カメラ状態
            strData = strData + ((int)e.CameraState).ToString("d");

            //LiveMonitorの状態に合わせて、報知メッセージを変更する
            if (_LiveMonitorIdx == 11)
            {
                // The payload is identical to the else branch; only the message ID depends on
                // whether _LiveMonitorIdx equals 11.
                SendMessageString(WMP_MONI_C_FULL_HARDWARE_ERR_EVENT, strData);
            }
            else
            {
                // Any _LiveMonitorIdx value other than 11 uses the plain hardware-error message
                // ID.
                SendMessageString(WMP_MONI_C_HARDWARE_ERR_EVENT, strData);
            }

        }
    #endregion

        /// <summary>
        /// サウンドアイコンの状態を設定
        /// </summary>
        /// <param name="soundState">サウンド状態（0:ON　1:OFF)</param>
        private void SetSoundIcon(int soundState)
        {
            // ハンドラ取得
            _hWnd = FindWindow(null, _mainFromName);

            // The window handle is looked up again on every call and written to the shared _hWnd
            // field. When this runs inside GetCameraStatus, it replaces the handle that method
            // goes on to use.
            if (_hWnd == 0)
            {
                // The main window was not found by its title, so no icon message is sent.
                return;
            }

            // A soundState of 0 sends 1 for the sound-state icon; any other value sends 0.
            if (soundState == 0)
            {
                //音声ONの場合
                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 1, IntPtr.Zero);
                // The mute-state message is sent with 1 in this branch.
                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 1, IntPtr.Zero);
            }
            else
            {
                //音声OFFの場合
                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 0, IntPtr.Zero);
                // The mute-state message is sent with 1 here as well, so only the sound-state
                // value differs between the two branches.
                _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 1, IntPtr.Zero);
            }
        }

        /// <summary>
        /// カメラ情報を確認
        /// </summary>
        /// <param name="commandInfo">commandInfo</param>
        /// <param name="audioLivePlay">音声再生可否</param>
        /// <param name="soundState">サウンド状態（0:ON　1:OFF)</param>
        /// <param name="volume">ボリューム値</param>
        /// <param name="volume2317">調整ボリューム値</param>
        private void GetCameraStatus(
            CommandInfo commandInfo,
            Boolean audioLivePlay,
            Int32 soundState,
            Int32 volume,
            Int32 volume2317)
        {
            // ハンドラ取得
            _hWnd = FindWindow(null, _mainFromName);

            // Resolves the main window first; every icon update below is sent to _hWnd, and when
            // the window is absent the method ends without touching _prevOutStatus.
            if (_hWnd == 0)
            {
                // No main window means no icon messages and no StopSend check on this call.
                return;
            }

            // When live audio playback is off, the camera status is never read and every audio
            // icon is reset.
            if (audioLivePlay)
            {
                // This instance is replaced by the result of GetAudioInfo two lines below.
                CameraAudioInfo p_objCamAudioInfo = new CameraAudioInfo();

                // A plain cast, so a Command that does not implement ICameraStatus throws
                // InvalidCastException here.
                ICameraStatus latestCamInfo = (ICameraStatus)commandInfo.Command;

                // Audio details are requested only for the camera channel of the image area
                // currently selected.
                p_objCamAudioInfo = latestCamInfo.GetAudioInfo(uiaImageArea.SelectAreaInfo.cameraCH);

                // A null result hides the audio icons, the same as when audio playback is off.
                if (p_objCamAudioInfo != null)
                {
                    // Icons are driven from camera status only when the image area's AudioArea
                    // flag is set and _LiveMonitorIPIdx is 0; otherwise they are hidden.
                    if (this.uiaImageArea.AudioArea && _LiveMonitorIPIdx == 0)
                    {
                        // Only an OK result reaches the mode switch. NotSupport hides the icons,
                        // and any other Result sends nothing, so the icons keep their previous
                        // state.
                        if (p_objCamAudioInfo.Result == CameraAudioResult.OK)
                        {
                            // Analog equipment is treated as having audio only on the first video
                            // input; any other channel hides the icons.
                            if ((uiaImageArea.SelectAreaInfo.equipmentType == (int)EquipmentStandardInf.EquipmentType.Analog)
                                  && (uiaImageArea.SelectAreaInfo.cameraCH != (int)EquipmentStandardInf.VideoInputNo1))
                            {
                                NonDisplayAudioIcon();
                                p_objCamAudioInfo = null;
                                latestCamInfo = null;
                                // This early return skips the _prevOutStatus update, so StopSend
                                // cannot be triggered by this call.
                                return;
                            }

                            // Each mode sets the speaker (SOUND) and microphone (MIC) icon rows,
                            // then reports the mode to the main window. The TwoWay, UpDown and
                            // TalkOnly cases also compare the new OutStatus with _prevOutStatus.
                            switch (p_objCamAudioInfo.AudioMode)
                            {
                                case AudioMode.NonSupportaudioMode:
                                    NonDisplayAudioIcon();
                                    // The icons are already reset by the call above; the mode
                                    // message is sent again here.
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_AUDIO_MODE, (int)AudioArea.audioModeNonAudio, IntPtr.Zero);
                                    break;
                                case AudioMode.SoundOut:
                                    // Speaker icons follow the caller's soundState, while all
                                    // three microphone icon messages are sent with 0.
                                    SetSoundIcon(soundState);
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_AUDIO_MODE, (int)AudioArea.audioModeSoundOut, IntPtr.Zero);

                                    // A volume2317 of 0 leaves the image area's volume unchanged
                                    // and sends no volume message.
                                    if (volume2317 != 0)
                                    {
                                        //音声調整
                                        this.uiaImageArea.AdjustedVolume(volume2317);
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_VOLUME2317, 0, IntPtr.Zero);
                                    }

                                    // SoundOut neither reads nor updates _prevOutStatus, so
                                    // switching to this mode never calls StopSend.
                                    break;
                                // In TwoWay, every step, including the _prevOutStatus update and
                                // the mode message, runs only when the audio command category is
                                // permitted. Without permission nothing is sent at all.
                                case AudioMode.TwoWay:
                                
                                    // 音声操作のカテゴリがOFFの場合、MIC列は白アイコン表示とする。
                                    // 右クリックの音声ON/OFFはグレーアウトし押下不可。
                                    if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) == true)
                                    {
                                        // All three OutStatus branches send 0 for the three
                                        // speaker icons; they differ only in which microphone
                                        // message gets 1. That is mute for In, state for Out and
                                        // gray for None.
                                        if (p_objCamAudioInfo.OutStatus == OutStatus.In)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 1, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
                                        }
                                        else if (p_objCamAudioInfo.OutStatus == OutStatus.Out)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 1, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
                                        }
                                        else if (p_objCamAudioInfo.OutStatus == OutStatus.None)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 1, IntPtr.Zero);
                                        }
                                        // 「送信停止を行ったかどうか」の判定
                                        if      (this._prevOutStatus == OutStatus.Out)
                                        {
                                            // Outgoing audio is stopped only on a change away from
                                            // Out. For example, previous Out and now In calls
                                            // StopSend once, while Out followed by Out calls
                                            // nothing.
                                            if (!(p_objCamAudioInfo.OutStatus == OutStatus.Out))
                                            {
                                                //ArpeggioClientの停止
                                                this.uiaImageArea.StopSend();
                                            }
                                        }

                                        // The stored status is what the next call compares
                                        // against, so skipping this assignment would repeat or
                                        // miss the StopSend check.
                                        this._prevOutStatus = p_objCamAudioInfo.OutStatus;
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_AUDIO_MODE, (int)AudioArea.audioModeTalk, IntPtr.Zero);
                                   }
                                   break;
                                // UpDown reports itself to the main window as audioModeTwoWayChg.
                                // Here the permission check gates only the microphone messages, so
                                // speaker icons, StopSend and _prevOutStatus are handled even
                                // without permission.
                                case AudioMode.UpDown:
                                    if (p_objCamAudioInfo.OutStatus == OutStatus.In)
                                    {
                                        // In keeps the speaker icon active (gray 0) and then sets
                                        // it from soundState, like SoundOut.
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                        // 音声操作のカテゴリがOFFの場合、MIC列は白アイコン表示とする。
                                        // 右クリックの音声ON/OFFはグレーアウトし押下不可。
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) == true)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 1, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
                                        }
                                        SetSoundIcon(soundState);
                                        // As in SoundOut, a nonzero volume2317 is applied to the
                                        // image area and announced with a wParam of 0.
                                        if (volume2317 != 0)
                                        {
                                            //音声調整
                                            this.uiaImageArea.AdjustedVolume(volume2317);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_VOLUME2317, 0, IntPtr.Zero);
                                        }
                                    }
                                    else if (p_objCamAudioInfo.OutStatus == OutStatus.Out)
                                    {
                                        // Out and None gray out the speaker icon (gray 1) and
                                        // clear its state and mute.
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 0, IntPtr.Zero);
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 0, IntPtr.Zero);
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 1, IntPtr.Zero);
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) == true)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 1, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
                                        }
                                        //音声OFF時の調整
                                        if (soundState == 0)
                                        {
                                            //音声調整
                                            this.uiaImageArea.AdjustedVolume(0);
                                            // When the sound is on (soundState 0), the image
                                            // area's volume is set to 0. Unlike the other volume
                                            // messages, this one passes the caller's volume as the
                                            // wParam.
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_VOLUME2317, volume, IntPtr.Zero);
                                        }
                                    }
                                    else if (p_objCamAudioInfo.OutStatus == OutStatus.None)
                                    {
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 0, IntPtr.Zero);
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 0, IntPtr.Zero);
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 1, IntPtr.Zero);
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) == true)
                                        {
                                            // With None, the microphone icon is grayed rather than
                                            // active or muted.
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 1, IntPtr.Zero);
                                        }
                                        //音声OFF時の調整
                                        if (soundState == 0)
                                        {
                                            //音声調整
                                            this.uiaImageArea.AdjustedVolume(0);
                                            // Same volume handling as the Out branch: local
                                            // playback is zeroed and the caller's volume is sent
                                            // on.
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_VOLUME2317, volume, IntPtr.Zero);
                                        }
                                    }
                                    // 「送信停止を行ったかどうか」の判定
                                    if (this._prevOutStatus == OutStatus.Out)
                                    {
                                        // An OutStatus other than In, Out or None sends no icon
                                        // messages, but this StopSend check and the update below
                                        // still run.
                                        if (!(p_objCamAudioInfo.OutStatus == OutStatus.Out))
                                        {
                                            //ArpeggioClientの停止
                                            this.uiaImageArea.StopSend();
                                        }
                                    }

                                    this._prevOutStatus = p_objCamAudioInfo.OutStatus;
                                    // The mode is sent after the icon messages, whatever OutStatus
                                    // branch ran.
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_AUDIO_MODE, (int)AudioArea.audioModeTwoWayChg, IntPtr.Zero);

                                   break;

                                // TalkOnly keeps the speaker icon active (gray 0) in every branch
                                // and always sets it from soundState. Only the In branch applies
                                // volume2317.
                                case AudioMode.TalkOnly:
                                    //TalkOnlyモード時（半二重通話）は、Statusを確認して、音声アイコンを表示する
                                    if (p_objCamAudioInfo.OutStatus == OutStatus.In)
                                    {
                                        // The microphone messages match UpDown, gated on the audio
                                        // command category.
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                        // 音声操作のカテゴリがOFFの場合、MIC列は白アイコン表示とする。
                                        // 右クリックの音声ON/OFFはグレーアウトし押下不可。
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) == true)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 1, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
                                        }
                                        SetSoundIcon(soundState);
                                        if (volume2317 != 0)
                                        {
                                            //音声調整
                                            this.uiaImageArea.AdjustedVolume(volume2317);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SET_VOLUME2317, 0, IntPtr.Zero);
                                        }
                                    }
                                    else if (p_objCamAudioInfo.OutStatus == OutStatus.Out)
                                    {
                                        // Out sets the microphone state to 1 when permitted, but
                                        // unlike UpDown does not gray the speaker.
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                        // 音声操作のカテゴリがOFFの場合、MIC列は白アイコン表示とする。
                                        // 右クリックの音声ON/OFFはグレーアウトし押下不可。
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) == true)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 1, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
                                        }
                                        SetSoundIcon(soundState);
                                    }
                                    else if (p_objCamAudioInfo.OutStatus == OutStatus.None)
                                    {
                                        // None grays the microphone icon when permitted.
                                        _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
                                        // 音声操作のカテゴリがOFFの場合、MIC列は白アイコン表示とする。
                                        // 右クリックの音声ON/OFFはグレーアウトし押下不可。
                                        if (PermissionController.Instance.QueryCommandCategory(CATEGORY_TYPE_AUDIO) == true)
                                        {
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
                                            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 1, IntPtr.Zero);
                                        }
                                        SetSoundIcon(soundState);
                                    }
                                    // 「送信停止を行ったかどうか」の判定
                                    if (this._prevOutStatus == OutStatus.Out)
                                    {
                                        // The same Out-to-other transition check as the other
                                        // two-way modes.
                                        if (!(p_objCamAudioInfo.OutStatus == OutStatus.Out))
                                        {
                                            //ArpeggioClientの停止
                                            this.uiaImageArea.StopSend();
                                        }
                                    }

                                    this._prevOutStatus = p_objCamAudioInfo.OutStatus;
                                    // Reported after the icons and after any StopSend call.
                                    _sendMessage((IntPtr)_hWnd, WM_MAIN_C_AUDIO_MODE, (int)AudioArea.audioModeTalkOnly, IntPtr.Zero);
                                    break;
                                // An unknown AudioMode sends no messages and leaves _prevOutStatus
                                // unchanged.
                                default:
                                    break;
                            }
                        }
                        else if (p_objCamAudioInfo.Result == CameraAudioResult.NotSupport)
                        {
                            // The camera reports no audio support, so the icons are reset.
                            NonDisplayAudioIcon();
                        }
                    }
                    else
                    {
                        // Reached when AudioArea is off or _LiveMonitorIPIdx is not 0.
                        NonDisplayAudioIcon();
                    }
                }
                else
                {
                    // GetAudioInfo returned null for the selected channel.
                    NonDisplayAudioIcon();
                }

                p_objCamAudioInfo = null;
                latestCamInfo = null;
            }
            else
            {
                // Live audio playback is off.
                NonDisplayAudioIcon();
            }
        }

        /// <summary>
        /// Resets the main window's audio controls: all six speaker and microphone icon messages
        /// are sent with 0, then the mode is set to audioModeNonAudio. It does its own window
        /// lookup, overwriting _hWnd, and sends nothing when the window is not found.
        /// </summary>
        private void NonDisplayAudioIcon()
        {
            // ハンドラ取得
            _hWnd = FindWindow(null, _mainFromName);

            if (_hWnd == 0)
            {
                // The main window was not found, so the icons are left as they were.
                return;
            }

            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_GRAY_STATE, 0, IntPtr.Zero);
            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_STATE, 0, IntPtr.Zero);
            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_MIC_MUTE_STATE, 0, IntPtr.Zero);
            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_GRAY_STATE, 0, IntPtr.Zero);
            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_STATE, 0, IntPtr.Zero);
            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_SOUND_MUTE_STATE, 0, IntPtr.Zero);
            // The mode message is sent last, after every icon has been cleared.
            _sendMessage((IntPtr)_hWnd, WM_MAIN_C_AUDIO_MODE, (int)AudioArea.audioModeNonAudio, IntPtr.Zero);
        }
    #endregion
    }
}
