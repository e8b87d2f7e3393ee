/*
 * Decides which screen-number buttons a form instance shows, splits a comma-separated live
 * parameter string into its fields, and passes network, hardware and sound-state events on to
 * every client in ServerImpl.Clients. judgeDispScrNo combines the _LiveMonitorIPIdx field with a
 * screen count to accept or reject a screen number. deployLiveParam hands its results back through
 * ref parameters and stops at the first missing comma. The two error handlers copy event fields
 * into a notification object, then start a new thread that sends it to each client as TEXT when
 * _LiveMonitorIdx is 11 and as ICON otherwise. SetSoundIcon uses the same one-thread-per-broadcast
 * pattern.
 */
using System;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows.Forms;
using Lorvolin.Bus.Asx.FW.Account;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client.Data;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Client;

namespace Lorvolin.Bus.Asx.Gui.LiveMonitorIP
{
    public partial class LiveMainFormIP : Form
    {
        #region privateメソッド

        /// <summary>
        /// 表示可能なボタンかどうかを判定する
        /// </summary>
        /// <param name="enableScreenNumber">有効画面数</param>
        /// <param name="dispScrNo">画面番号</param>
        /// <returns>判定結果</returns>
        private bool judgeDispScrNo(int enableScreenNumber, int dispScrNo)
        {
            // The answer depends on the _LiveMonitorIPIdx field rather than on a parameter, so the
            // same arguments can give different results on form instances with different index
            // values. Every combination not listed below falls through to false, including an
            // index outside 0 to 3 and a screen count such as 8.
            bool judgeFlag = false;

            // 有効画面数ごとに、表示できるボタンを使い分ける
            switch (_LiveMonitorIPIdx)
            {
                // Index 0 is the only one that accepts counts 1 to 7, 9, 10, 13 and 16, and for
                // those it returns true for any dispScrNo without a range check.
                case 0:
                    switch (enableScreenNumber)
                    {
						case 1:
						case 2:
						case 3:
						case 4:
						case 5:
						case 6:
						case 7:
						case 9:
						case 10:
						case 13:
						case 16:
						{
							judgeFlag = true;
							break;
						}
						// The accepted numbers follow row * 8 + column, so for 25 and 36 this is
						// columns 0 to 2 of rows 0 to 2; for example, 17 is row 2, column 1.
						// Indexes 1 to 3 take the blocks to the right, below, and below-right of
						// this one.
						case 25:
						case 36:
						{
							if (dispScrNo == 0 
								|| dispScrNo == 1
								|| dispScrNo == 2
								|| dispScrNo == 8
								|| dispScrNo == 9
								|| dispScrNo == 10
								|| dispScrNo == 16
								|| dispScrNo == 17
								|| dispScrNo == 18)
							{
								judgeFlag = true;
							}
							break;
						}
						// For 49 and 64 the block grows to columns 0 to 3 of rows 0 to 3, which
						// gives 0-3, 8-11, 16-19 and 24-27.
						case 49:
						case 64:
						{
							if (dispScrNo == 0 
								|| dispScrNo == 1
								|| dispScrNo == 2
								|| dispScrNo == 3
								|| dispScrNo == 8
								|| dispScrNo == 9
								|| dispScrNo == 10
								|| dispScrNo == 11
								|| dispScrNo == 16
								|| dispScrNo == 17
								|| dispScrNo == 18
								|| dispScrNo == 19
								|| dispScrNo == 24
								|| dispScrNo == 25
								|| dispScrNo == 26
								|| dispScrNo == 27) 
							{
								judgeFlag = true;
							}
							break;
						}
                    }
                    
                    break;
                // For index 1 the smaller counts return false. The block starts at column 3 for 25
                // and 36 and at column 4 for 49 and 64, and spans rows 0 to 2 or rows 0 to 3. For
                // 25, columns 3 and 4 on each of three rows give the six accepted numbers; for 64
                // the block ends at column 7.
                case 1:
                    switch (enableScreenNumber)
                    {
						case 25:
						{
							if (dispScrNo == 3
								|| dispScrNo == 4
								|| dispScrNo == 11
								|| dispScrNo == 12
								|| dispScrNo == 19
								|| dispScrNo == 20)
							{
								judgeFlag = true;
							}
							break;
						}
						case 36:
						{
							if (dispScrNo == 3 
								|| dispScrNo == 4
								|| dispScrNo == 5
								|| dispScrNo == 11
								|| dispScrNo == 12
								|| dispScrNo == 13
								|| dispScrNo == 19
								|| dispScrNo == 20
								|| dispScrNo == 21) 
							{
								judgeFlag = true;
							}
							break;
						}
						case 49:
						{
							if (dispScrNo == 4 
								|| dispScrNo == 5
								|| dispScrNo == 6
								|| dispScrNo == 12
								|| dispScrNo == 13
								|| dispScrNo == 14
								|| dispScrNo == 20
								|| dispScrNo == 21
								|| dispScrNo == 22
								|| dispScrNo == 28
								|| dispScrNo == 29
								|| dispScrNo == 30) 
							{
								judgeFlag = true;
							}
							break;
						}
						case 64:
						{
							if (dispScrNo == 4 
								|| dispScrNo == 5
								|| dispScrNo == 6
								|| dispScrNo == 7
								|| dispScrNo == 12
								|| dispScrNo == 13
								|| dispScrNo == 14
								|| dispScrNo == 15
								|| dispScrNo == 20
								|| dispScrNo == 21
								|| dispScrNo == 22
								|| dispScrNo == 23
								|| dispScrNo == 28
								|| dispScrNo == 29
								|| dispScrNo == 30
								|| dispScrNo == 31) 
							{
								judgeFlag = true;
							}
							break;
						}
                    }
                    break;
                // Index 2 takes the lower-left block. It starts at row 3 for 25 and 36 (24 is row
                // 3, column 0) and at row 4 for 49 and 64 (32 is row 4, column 0), so it never
                // overlaps index 0.
                case 2:
                    switch (enableScreenNumber)
                    {
						case 25:
						{
							if (dispScrNo == 24
								|| dispScrNo == 25
								|| dispScrNo == 26
								|| dispScrNo == 32
								|| dispScrNo == 33
								|| dispScrNo == 34)
							{
								judgeFlag = true;
							}
							break;
						}
						case 36:
						{
							if (dispScrNo == 24
								|| dispScrNo == 25
								|| dispScrNo == 26
								|| dispScrNo == 32
								|| dispScrNo == 33
								|| dispScrNo == 34
								|| dispScrNo == 40
								|| dispScrNo == 41
								|| dispScrNo == 42) 
							{
								judgeFlag = true;
							}
							break;
						}
						case 49:
						{
							if (dispScrNo == 32
								|| dispScrNo == 33
								|| dispScrNo == 34
								|| dispScrNo == 35
								|| dispScrNo == 40
								|| dispScrNo == 41
								|| dispScrNo == 42
								|| dispScrNo == 43
								|| dispScrNo == 48
								|| dispScrNo == 49
								|| dispScrNo == 50
								|| dispScrNo == 51) 
							{
								judgeFlag = true;
							}
							break;
						}
						case 64:
						{
							if (dispScrNo == 32
								|| dispScrNo == 33
								|| dispScrNo == 34
								|| dispScrNo == 35
								|| dispScrNo == 40
								|| dispScrNo == 41
								|| dispScrNo == 42
								|| dispScrNo == 43
								|| dispScrNo == 48
								|| dispScrNo == 49
								|| dispScrNo == 50
								|| dispScrNo == 51
								|| dispScrNo == 56
								|| dispScrNo == 57
								|| dispScrNo == 58
								|| dispScrNo == 59) 
							{
								judgeFlag = true;
							}
							break;
						}
                    }
                    break;
                // Index 3 takes the lower-right block; for 25 that is only 27, 28, 35 and 36,
                // which are columns 3 and 4 of rows 3 and 4. Across the four indexes, each n-by-n
                // count (25, 36, 49, 64) is covered with no number accepted twice and none of its
                // n*n cells left out.
                case 3:
                    switch (enableScreenNumber)
                    {
						case 25:
						{
							if (dispScrNo == 27
								|| dispScrNo == 28
								|| dispScrNo == 35
								|| dispScrNo == 36)
							{
								judgeFlag = true;
							}
							break;
						}
						case 36:
						{
							if (dispScrNo == 27
								|| dispScrNo == 28
								|| dispScrNo == 29
								|| dispScrNo == 35
								|| dispScrNo == 36
								|| dispScrNo == 37
								|| dispScrNo == 43
								|| dispScrNo == 44
								|| dispScrNo == 45) 
							{
								judgeFlag = true;
							}
							break;
						}
						case 49:
						{
							if (dispScrNo == 36
								|| dispScrNo == 37
								|| dispScrNo == 38
								|| dispScrNo == 44
								|| dispScrNo == 45
								|| dispScrNo == 46
								|| dispScrNo == 52
								|| dispScrNo == 53
								|| dispScrNo == 54) 
							{
								judgeFlag = true;
							}
							break;
						}
						case 64:
						{
							if (dispScrNo == 36
								|| dispScrNo == 37
								|| dispScrNo == 38
								|| dispScrNo == 39
								|| dispScrNo == 44
								|| dispScrNo == 45
								|| dispScrNo == 46
								|| dispScrNo == 47
								|| dispScrNo == 52
								|| dispScrNo == 53
								|| dispScrNo == 54
								|| dispScrNo == 55
								|| dispScrNo == 60
								|| dispScrNo == 61
								|| dispScrNo == 62
								|| dispScrNo == 63) 
							{
								judgeFlag = true;
							}
							break;
						}
                    }
                    break;
            }

            return judgeFlag;
        }


        /// <summary>
        /// ライブ関連情報のパラメータを分解する
        /// </summary>
        /// <param name="orgParam">オリジナルパラメータ</param>
        /// <param name="areaMode">領域モード</param>
        /// <param name="dispScrNo">画面番号</param>
        /// <param name="equipmentID">装置ID</param>
        /// <param name="cameraID">カメラID</param>
        /// <param name="message">文字列情報</param>
        private void deployLiveParam(
            string orgParam,
            ref ImageAreaUC.AreaModeType areaMode,
            ref int dispScrNo,
            ref int equipmentID,
            ref int cameraID,
            ref string message
        )
        {
            // orgParam is read as areaMode,dispScrNo,equipmentID,cameraID,message, and startIndex
            // moves past each comma so every field is cut from the text after the previous one.
            // For example, "1,5,100,2,low,signal" gives areaMode 1, dispScrNo 5, equipmentID 100,
            // cameraID 2 and message "low,signal", because the last field takes the rest of the
            // string, commas included.
            int startIndex = 0;
            int commaIndex = 0;

            // 領域モード
            commaIndex = orgParam.IndexOf(",", startIndex);
            // A missing comma ends parsing early. Fields already read keep their new values and
            // the rest keep whatever the caller passed in, so "1,5,100,2" sets three fields and
            // leaves cameraID and message untouched. No status is returned for this case.
            if (commaIndex != -1)
            {
                // Int32.Parse throws on text that is not an integer, and the exception leaves the
                // method with earlier fields already set. The enum cast accepts any integer,
                // whether or not AreaModeType defines it.
                areaMode = (ImageAreaUC.AreaModeType)Int32.Parse(orgParam.Substring(startIndex, commaIndex - startIndex));
                startIndex = commaIndex + 1;
            } else
            {
                return;
            }

            // 画面番号
            commaIndex = orgParam.IndexOf(",", startIndex);
            if (commaIndex != -1)
            {
                dispScrNo = Int32.Parse(orgParam.Substring(startIndex, commaIndex - startIndex));
                startIndex = commaIndex + 1;
            }
            else
            {
                return;
            }


            // 装置ID
            commaIndex = orgParam.IndexOf(",", startIndex);
            if (commaIndex != -1)
            {
                equipmentID = Int32.Parse(orgParam.Substring(startIndex, commaIndex - startIndex));
                startIndex = commaIndex + 1;
            }
            else
            {
                return;
            }


            // カメラID
            commaIndex = orgParam.IndexOf(",", startIndex);
            if (commaIndex != -1)
            {
                cameraID = Int32.Parse(orgParam.Substring(startIndex, commaIndex - startIndex));
                startIndex = commaIndex + 1;
            }
            else
            {
                // Reaching the message requires four commas; an empty remainder, as in
                // "1,5,100,2,", gives an empty message.
                return;
            }

            // 文字列
            message = orgParam.Substring(startIndex);
        }

        #endregion

        #region publicスレッド

        // ネットワークエラー発生時、WCFクライアントへ通知する
        public void NetworkErrorEventHandler(object sender, NetworkErrorEventArgs e)
        {

            // Screen areas are cleared only for equipment whose IconType info is "ASR500" and only
            // for the four statuses listed; every other case goes straight to the notification.
            // The clearing runs on the thread that raised the event, before the notification
            // thread is started.
            if (EquipmentManager.Instance.GetInfo(e.EquipmentId, "IconType", null) == "ASR500")
            {
                if (e.NetworkErrorInfo == NetworkErrorStatus.CONNECTING_1 ||
                    e.NetworkErrorInfo == NetworkErrorStatus.CONNECTION_FAILURE ||
                    e.NetworkErrorInfo == NetworkErrorStatus.NEGOTIATION_FAILURE ||
                    e.NetworkErrorInfo == NetworkErrorStatus.AUTH_FAILURE)
                {
                    uiaImageArea.ClearImageAllArea(e.EquipmentId);
                }
            }
            // The event fields are copied into networkErrorData before the thread starts, so the
            // thread works from this copy and not from e. The occurrence time is sent as GMT, with
            // the time zone and summertime flag as separate fields.
            var networkErrorData = new ClNetworkErrorNtyData();
            networkErrorData.equipmentID = e.EquipmentId;
            networkErrorData.cameraId = e.CameraId;
            networkErrorData.messageID = e.MessageId;
            networkErrorData.networkErrorInfo = (int)e.NetworkErrorInfo;
            networkErrorData.occurTime = e.RiseNetworkErrorTime.Gmt;
            networkErrorData.timeZone = e.RiseNetworkErrorTime.TimeZone;
            networkErrorData.summertime = e.RiseNetworkErrorTime.Summertime;
            networkErrorData.appExeState = e.ApplicationExecutionStatus;
            // Each event starts a new thread and the handler returns without waiting, so
            // notifications from two quick events may reach clients in either order. A Thread
            // created this way is a foreground thread, so an unfinished broadcast keeps the
            // process running.
            Thread thr = new Thread(delegate ()
            {
                // _LiveMonitorIdx is read when the thread runs, not when the event arrived. A
                // value of 11 selects the TEXT notification type and any other value selects ICON.
                if (_LiveMonitorIdx == 11)
                {
                    // ServerImpl.Clients is enumerated on the new thread. An exception from one
                    // client call is logged, and the clients after it are still notified.
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClNetworkErrorNty(networkErrorData, ClNetworkErrorNtyData.NetworkErrorType.TEXT);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] NetworkErrorEventHandler()" + ex.Message);
                        }
                    }
                } else
                {
                    // This ICON loop repeats the TEXT loop above, so a change to error handling or
                    // to the data sent has to be made in both branches.
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClNetworkErrorNty(networkErrorData, ClNetworkErrorNtyData.NetworkErrorType.ICON);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] NetworkErrorEventHandler()" + ex.Message);
                        }
                    }
                }
            });
            thr.Start();
        }

        // ハードウェアエラー発生時、WCFクライアントへ通知する
        public void HardwareErrorEventHandler(object sender, HardwareErrorEventArgs e)
        {
            // Unlike the network handler, no screen areas are cleared here. The event's Message
            // goes into messageID, the camera state is sent as its integer value, and the time is
            // split into GMT, time zone and summertime.
            ClHardwareErrorNtyData hardwareErrorData = new ClHardwareErrorNtyData();
            hardwareErrorData.occurTime = e.Date.Gmt;
            hardwareErrorData.timeZone = e.Date.TimeZone;
            hardwareErrorData.summertime = e.Date.Summertime;
            hardwareErrorData.equipmentID = e.EquipmentId;
            hardwareErrorData.cameraId = e.CameraId;
            hardwareErrorData.messageID = e.Message;
            hardwareErrorData.CameraConState = (int)e.CameraState;

            // The broadcast matches the network handler: one new thread per event, TEXT when
            // _LiveMonitorIdx is 11 and ICON otherwise, with a failing client logged while the
            // rest still get the notification.
            Thread thr = new Thread(delegate ()
            {
                if (_LiveMonitorIdx == 11)
                {
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClHardwareErrorNty(hardwareErrorData, ClHardwareErrorNtyData.HardwareErrorType.TEXT);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] HardwareErrorEventHandler()" + ex.Message);
                        }
                    }
                } else
                {
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClHardwareErrorNty(hardwareErrorData, ClHardwareErrorNtyData.HardwareErrorType.ICON);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] HardwareErrorEventHandler()" + ex.Message);
                        }
                    }
                }
            });
            thr.Start();
        }

        /// <summary>
        /// Only 0 sends SPEAKER_ON; any other value, negative ones included, sends SPEAKER_OFF.
        /// Each call starts its own thread, so after quick successive calls the order in which
        /// clients receive ON and OFF is not fixed.
        /// </summary>
        private void SetSoundIcon(int soundState)
        {
            if (soundState == 0)
            {
                Thread thr = new Thread(delegate ()
                {
                    // Each client is called in turn on this thread; an exception from one is
                    // logged and the loop moves on to the next client.
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClSoundStateNty(ClSoundStateNtyData.SoundType.SPEAKER_ON);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SetSoundIcon()" + ex.Message);
                        }
                    }
                });
                thr.Start();
            }
            else
            {
                // The OFF branch repeats the ON branch apart from the SoundType value, so both
                // branches must be changed together.
                Thread thr = new Thread(delegate ()
                {
                    foreach (var client in ServerImpl.Clients)
                    {
                        try
                        {
                            client.ClSoundStateNty(ClSoundStateNtyData.SoundType.SPEAKER_OFF);
                        }
                        catch (Exception ex)
                        {
                            APLog.Print("TRACE", APLog.LogLevel.Error, "[WCF] SetSoundIcon()" + ex.Message);
                        }
                    }
                });
                thr.Start();
            }
        }
        #endregion
    }
}
