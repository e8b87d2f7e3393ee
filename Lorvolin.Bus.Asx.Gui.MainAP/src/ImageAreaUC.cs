/*
 * Drives the playback side of the image-area user control: it starts live or recorded display in a
 * single area or across a multi-area layout, and it relays playback commands. A multi-area start
 * first turns the layout mode into a screen count and rejects an imageInfo array of any other
 * length. It then maps each entry to an area number, starts that area, and collects the failed
 * area numbers into one report to the MainAPRemoteObject client. The shared _playState field links
 * the methods: start methods set Play or PlaySD, StopPlay returns it to Live, and every stepping,
 * skipping, jumping and pause command does nothing while it is Live. The three start methods that
 * take gotoTime store it in _playBackTime before they restart the areas.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.RemoteObjects;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;


namespace Lorvolin.Bus.Asx.Gui.MainAP
{
    /// <summary>
    /// 有効表示エリアを表示する為のユーザコントロール
    /// </summary>
    public partial class ImageAreaUC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// マルチエリアモードでのライブ再生の開始を行います(シーケンス表示専用)
        /// </summary>
        /// <remarks>
        /// MainAPRemoteObject.StartLiveIPMultiForSequenceSpeedup()から呼ばれます。
        /// </remarks>
        /// <param name="areaModeIP"> 
        /// 入力値：表示エリアのモード 
        ///          有効値はEnumAreaModeTypeを参照。
        /// </param>
        /// <param name="imageInfo">
        /// 入力値：表示情報(AxImgHandleは必ず入れること)
        /// </param>
        /// <retvalue>無し</retvalue>
        public void StartLiveIPMultiForSequenceSpeedup(AreaModeType areaModeIP, ImageInfo[] imageInfo)
        {
            // Live start for sequence display. Each area is started with
            // StartLiveForSequenceSpeedup, and any non-zero return marks that area as failed. A
            // failure does not stop the remaining areas from starting, and all failures are
            // reported together at the end instead of one report per area.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultiForSequenceSpeedup() Start");

            // 表示エリアの枚数を定義する
            Int32 CameraCount = 0;      // 表示エリアモードの画面枚数
            // CameraCount is the number of imageInfo entries the mode needs. A mode with no case
            // here leaves it at 0, so such a mode only passes the length check below with an empty
            // array, and it then reaches the default branch that logs ERROR.
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:                                      // 1画面
                    CameraCount = 1;
                    break;
                case AreaModeType.FourAMode:                                    // 4画面タイプA
                case AreaModeType.FourBMode:                                    // 4画面タイプB
                case AreaModeType.FourCMode:                                    // 4画面タイプC
                case AreaModeType.FourDMode:                                    // 4画面タイプD
                    CameraCount = 4;
                    break;
                case AreaModeType.SixAMode:                                     // 6画面タイプA
                case AreaModeType.SixBMode:                                     // 6画面タイプB
                    CameraCount = 6;
                    break;
                case AreaModeType.NineMode:                                     // 9画面
                    CameraCount = 9;
                    break;
                case AreaModeType.TwelveAMode:                                  // 12画面タイプA
                case AreaModeType.TwelveBMode:                                  // 12画面タイプB
                    CameraCount = 12;
                    break;
                case AreaModeType.SixteenMode:                                  // 16画面
                    CameraCount = 16;
                    break;
                case AreaModeType.TwentyFiveMode:                               // 25画面
                    CameraCount = 25;
                    break;
                case AreaModeType.ThirtySixMode:                                // 36画面
                    CameraCount = 36;
                    break;
                case AreaModeType.FortyNineMode:                                // 49画面
                    CameraCount = 49;
                    break;
                case AreaModeType.SixtyFourMode:                                // 64画面
                    CameraCount = 64;
                    break;
                case AreaModeType.ThreeAMode:                                   // 3画面タイプA
                case AreaModeType.ThreeBMode:                                   // 3画面タイプB
                    CameraCount = 3;
                    break;
                case AreaModeType.SevenMode:                                    // 7画面
                    CameraCount = 7;
                    break;
                case AreaModeType.TenMode:                                      // 10画面
                    CameraCount = 10;
                    break;
                case AreaModeType.ThirteenMode:                                 // 13画面
                    CameraCount = 13;
                    break;
            }

            // 引数の表示エリア枚数が設定された表示エリアモードの画面枚数と違う場合は実行しない
            if (imageInfo.Length != CameraCount)
            {
                // A length mismatch ends the call with no error report and no End trace. For
                // example, FourAMode with three entries returns here without starting any area.
                return;
            }

            // -------------- 再生開始前のパラメータ取得 --------------> START
            Int32 tmpCtlCount = 0;
            // Holds area numbers, not imageInfo indexes, for the areas whose start failed, in the
            // order they were attempted.
            List<Int32> errorAreaNoList = new List<Int32>();

            // Both three-screen types have CameraCount 3, so the count alone cannot tell GetAreaNo
            // which layout to return. ThreeAMode is passed as 301 and ThreeBMode as 302, and every
            // other mode passes its plain count.
            Int32 tmpScreenCount = CameraCount;
            if (tmpScreenCount == 3)
            {
                if (areaModeIP == AreaModeType.ThreeAMode)
                {
                    tmpScreenCount = 301;       // ThreeAMode
                }
                else
                {
                    tmpScreenCount = 302;       // ThreeBMode
                }
            }

            // Layout lookup: areaNo[i] is the area that shows imageInfo[i]. The loop branches
            // below index imageInfo with the same i, so the array returned here must be no longer
            // than CameraCount, or the loop reads past the end of imageInfo.
            int[] areaNo = _screenComponent.GetAreaNo(tmpScreenCount);
            // -------------- 再生開始前のパラメータ取得 --------------< END

            // ------------------ 再生開始処理 ------------------> START
            switch (areaModeIP)
            {
                // Single-screen mode always uses area 0, whatever the layout lookup returned.
                case AreaModeType.OneMode:                                    // 1画面
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[0], 0) != 0)
                        {
                            errorAreaNoList.Add(0);
                        }
                    }
                    break;
                case AreaModeType.FourAMode:                                    // 4画面タイプA
                case AreaModeType.FourBMode:                                    // 4画面タイプB
                case AreaModeType.FourCMode:                                    // 4画面タイプC
                case AreaModeType.FourDMode:                                    // 4画面タイプD
                    {
                        // The four-screen types differ only in the area numbers GetAreaNo returns
                        // for them, so one loop serves all four.
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                // Six-screen type A uses the fixed area numbers 0, 1, 8, 9, 16 and 17: two per
                // row, with each row starting eight numbers after the one before.
                case AreaModeType.SixAMode:                                     // 6画面タイプA
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[0], 0) != 0)
                        {
                            errorAreaNoList.Add(0);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[1], 1) != 0)
                        {
                            errorAreaNoList.Add(1);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[2], 8) != 0)
                        {
                            errorAreaNoList.Add(8);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[3], 9) != 0)
                        {
                            errorAreaNoList.Add(9);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[4], 16) != 0)
                        {
                            errorAreaNoList.Add(16);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[5], 17) != 0)
                        {
                            errorAreaNoList.Add(17);
                        }
                    }
                    break;
                case AreaModeType.SixBMode:                                     // 6画面タイプB
                    {
                        // Type B takes its six area numbers from the layout lookup instead of the
                        // fixed list used by type A.
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                case AreaModeType.NineMode:                                     // 9画面
                    {
                        // Nine-screen placement comes entirely from the layout lookup.
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                // Twelve-screen type A places three entries per row over four rows: areas 0 to 2,
                // 8 to 10, 16 to 18 and 24 to 26, again with rows eight numbers apart.
                case AreaModeType.TwelveAMode:                                  // 12画面タイプA
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[0], 0) != 0)
                        {
                            errorAreaNoList.Add(0);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[1], 1) != 0)
                        {
                            errorAreaNoList.Add(1);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[2], 2) != 0)
                        {
                            errorAreaNoList.Add(2);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[3], 8) != 0)
                        {
                            errorAreaNoList.Add(8);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[4], 9) != 0)
                        {
                            errorAreaNoList.Add(9);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[5], 10) != 0)
                        {
                            errorAreaNoList.Add(10);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[6], 16) != 0)
                        {
                            errorAreaNoList.Add(16);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[7], 17) != 0)
                        {
                            errorAreaNoList.Add(17);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[8], 18) != 0)
                        {
                            errorAreaNoList.Add(18);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[9], 24) != 0)
                        {
                            errorAreaNoList.Add(24);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[10], 25) != 0)
                        {
                            errorAreaNoList.Add(25);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[11], 26) != 0)
                        {
                            errorAreaNoList.Add(26);
                        }
                    }
                    break;
                // Type B places four entries per row over three rows: areas 0 to 3, 8 to 11 and 16
                // to 19.
                case AreaModeType.TwelveBMode:                                  // 12画面タイプB
                    {
                        if (StartLiveForSequenceSpeedup(imageInfo[0], 0) != 0)
                        {
                            errorAreaNoList.Add(0);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[1], 1) != 0)
                        {
                            errorAreaNoList.Add(1);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[2], 2) != 0)
                        {
                            errorAreaNoList.Add(2);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[3], 3) != 0)
                        {
                            errorAreaNoList.Add(3);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[4], 8) != 0)
                        {
                            errorAreaNoList.Add(8);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[5], 9) != 0)
                        {
                            errorAreaNoList.Add(9);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[6], 10) != 0)
                        {
                            errorAreaNoList.Add(10);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[7], 11) != 0)
                        {
                            errorAreaNoList.Add(11);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[8], 16) != 0)
                        {
                            errorAreaNoList.Add(16);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[9], 17) != 0)
                        {
                            errorAreaNoList.Add(17);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[10], 18) != 0)
                        {
                            errorAreaNoList.Add(18);
                        }
                        if (StartLiveForSequenceSpeedup(imageInfo[11], 19) != 0)
                        {
                            errorAreaNoList.Add(19);
                        }
                    }
                    break;
                case AreaModeType.SixteenMode:                                  // 16画面
                    {
                        // Sixteen-screen placement comes from the layout lookup, like the four-,
                        // six-B and nine-screen modes.
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                case AreaModeType.TwentyFiveMode:                               // 25画面
                    {
                        // tmpCtlCount is the next area number. When it reaches the end of a
                        // five-wide row (5, 13, 21 or 29), it jumps by 3 to the start of the next
                        // row of eight. Trace: entries 0 to 4 go to areas 0 to 4. Entry 5 finds 5
                        // and moves to 8, so entries 5 to 9 go to 8 to 12. The walk goes on this
                        // way until entry 24 lands in area 36.
                        for (Int32 i = 0; i < CameraCount; i++)
                        {
                            switch (tmpCtlCount)
                            {
                                case 5:
                                case 13:
                                case 21:
                                case 29:
                                    tmpCtlCount = tmpCtlCount + 3;
                                    break;
                            }
                            if (StartLiveForSequenceSpeedup(imageInfo[i], tmpCtlCount) != 0)
                            {
                                errorAreaNoList.Add(tmpCtlCount);
                            }
                            tmpCtlCount++;
                        }
                    }
                    break;
                case AreaModeType.ThirtySixMode:                                // 36画面
                    {
                        // The same walk with six entries per row. At 6, 14, 22, 30 and 38 the
                        // number skips 2, which gives rows 0 to 5, 8 to 13 and so on, up to 40 to
                        // 45 for entries 30 to 35.
                        for (Int32 i = 0; i < CameraCount; i++)
                        {
                            switch (tmpCtlCount)
                            {
                                case 6:
                                case 14:
                                case 22:
                                case 30:
                                case 38:
                                    tmpCtlCount = tmpCtlCount + 2;
                                    break;
                            }
                            if (StartLiveForSequenceSpeedup(imageInfo[i], tmpCtlCount) != 0)
                            {
                                errorAreaNoList.Add(tmpCtlCount);
                            }
                            tmpCtlCount++;
                        }
                    }
                    break;
                case AreaModeType.FortyNineMode:                                // 49画面
                    {
                        // Seven entries per row. At 7, 15, 23, 31, 39 and 47 the number skips 1,
                        // so the rows are 0 to 6, 8 to 14 and so on, up to 48 to 54 for entries 42
                        // to 48.
                        for (Int32 i = 0; i < CameraCount; i++)
                        {
                            switch (tmpCtlCount)
                            {
                                case 7:
                                case 15:
                                case 23:
                                case 31:
                                case 39:
                                case 47:
                                    tmpCtlCount = tmpCtlCount + 1;
                                    break;
                            }
                            if (StartLiveForSequenceSpeedup(imageInfo[i], tmpCtlCount) != 0)
                            {
                                errorAreaNoList.Add(tmpCtlCount);
                            }
                            tmpCtlCount++;
                        }
                    }
                    break;
                case AreaModeType.SixtyFourMode:                                // 64画面
                    {
                        // With 64 entries every area number is used, so entry i goes straight to
                        // area i with no skipping and no layout lookup.
                        for (Int32 i = 0; i < CameraCount; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], i) != 0)
                            {
                                errorAreaNoList.Add(i);
                            }
                        }
                    }
                    break;
                case AreaModeType.ThreeAMode:                                   // 3画面タイプA
                case AreaModeType.ThreeBMode:                                   // 3画面タイプB
                    {
                        // Both three-screen types share this loop. The 301 or 302 value passed to
                        // GetAreaNo is what places them differently.
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            // Results are checked in the three-, seven-, ten- and
                            // thirteen-screen cases as well, so failures there reach
                            // errorAreaNoList.
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                case AreaModeType.SevenMode:                                    // 7画面
                    {
                        // The seven-, ten- and thirteen-screen layouts come only from the layout
                        // lookup, with no fixed numbers in this method.
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                case AreaModeType.TenMode:                                      // 10画面
                    {
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                case AreaModeType.ThirteenMode:                                 // 13画面
                    {
                        for (Int32 i = 0; i < areaNo.Length; i++)
                        {
                            if (StartLiveForSequenceSpeedup(imageInfo[i], areaNo[i]) != 0)
                            {
                                errorAreaNoList.Add(areaNo[i]);
                            }
                        }
                    }
                    break;
                // Reached only by a mode with no case above, and such a mode gets this far only
                // with an empty imageInfo array. Nothing is started, and the error list stays
                // empty, so no report follows.
                default:
                    APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultiForSequenceSpeedup() ERROR");
                    break;
            }
            // ------------------ 再生開始処理 ------------------< END

            // ------------------ 結果報告処理 ------------------> START
            if (errorAreaNoList.Count > 0)
            {
                // One ReturnInfo carries every failed area number from this call as an array built
                // from the list.
                ReturnInfo returnInfo = new ReturnInfo(11, 0, 0, null, errorAreaNoList.ToArray());

                // The report is sent only when a MainAPRemoteObject client is registered.
                // Otherwise the collected failures go nowhere, and the End trace is logged as
                // usual.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject remoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    remoteObject.NotifyMessageReturn(returnInfo);
                }
            }
            // ------------------ 結果報告処理 ------------------< END
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartLiveMultiForSequenceSpeedup() End");
        }

        /// <summary>
        /// 単画像再生開始を行います
        /// </summary>
        /// <remarks>
        /// 単画像エリアを作成あるいは入れ替えて再生を開始します。
        /// </remarks>
        /// <param name="imageInfo">
        /// 入力値：表示情報(AxImgHandleは必ず入れること)</param>
        /// <param name="gotoTime"> 
        /// 入力値：時間ジャンプをする時間  。
        /// AsDateTime.MinValue指定の時はその区間の先頭に移動
        /// </param>
        /// <param name="sdSearchStatus">
        /// 入力値：最後尾から再生するかどうか </param>
        /// <param name="areaNo">
        /// 入力値：開始する表示エリア番号 </param>
        /// <retvalue>無し</retvalue>
        public void StartPlaySingularImage(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, Int32 areaNo)
        {
            // Camera info for areaNo is stored first. The old area is deleted with NG_WAIT when
            // CheckSameEquipmentInAreaNo reports a match for areaNo or
            // CheckSameEquipmentInEquipmentId finds imageInfo.equipmentID in another area;
            // otherwise it is deleted with OK. In both cases a new area is created afterwards, and
            // _playState is assigned before CreateArea and AxChangeASR500 run.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlaySingularImage() Start area=" + areaNo.ToString());

            // 画像情報をMember保存の情報に更新
            SetCameraInfo(imageInfo, areaNo);

            // 入力した番号のエリアが既に存在しているか場合は、一度削除作成する
            // 別のエリアに同装置がすでに存在かするか判断する
            if (CheckSameEquipmentInAreaNo(areaNo) == true || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo) == true)
            {
                // 待機中に削除
                DeleteImageArea(areaNo, NetworkErrorStatus.NG_WAIT);
            }
            else
            {
                // 切断中に削除
                DeleteImageArea(areaNo, NetworkErrorStatus.OK);
            }

            // 表示情報を参照して状態を決定する
            if (sdSearchStatus == SdSearchStatus.WAIT)
            {
                // Only SdSearchStatus.WAIT gives Play; any other value gives PlaySD.
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }

            // エリアを作成して配置する
            if (CreateArea(areaNo) != 0)
            {
                // 作成エリアが取得できなかった場合はエラーの報告を行う。
                ReturnInfo returnInfo = new ReturnInfo(11, 0, 0, null, new Int32[] { areaNo });

                // A non-zero result from CreateArea is reported as a one-element failure list
                // holding areaNo, and only if the client is registered. Either way execution
                // continues to the control move, the restart and the info bar update below.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject remoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    remoteObject.NotifyMessageReturn(returnInfo);
                }
            }

            // ActiveXコントロールの移動を行う
            AxChangeASR500();

            // This method, its search variant and the multi-area start are the places here that
            // set _playBackTime from the caller's gotoTime. It is written after the controls are
            // moved and before the areas are restarted.
            _playBackTime = gotoTime;

            // 待機を終了し再生中にする
            RestartAllArea(false);

            // インフォメーションバー関連処理
            UpdatesInfoBar();

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlaySingularImage() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// 単画像検索画像再生開始を行います
        /// </summary>
        /// <remarks>
        /// 単画像エリアを作成あるいは入れ替えて再生を開始します。
        /// </remarks>
        /// <param name="imageInfo">
        /// 入力値：表示情報(AxImgHandleは必ず入れること)</param>
        /// <param name="gotoTime"> 
        /// 入力値：時間ジャンプをする時間  。
        /// AsDateTime.MinValue指定の時はその区間の先頭に移動
        /// </param>
        /// <param name="sdSearchStatus">
        /// 入力値：最後尾から再生するかどうか </param>
        /// <param name="areaNo">
        /// 入力値：開始する表示エリア番号 </param>
        /// <retvalue>無し</retvalue>
        public void StartPlaySingularImageForSearch(ImageInfo imageInfo, AsDateTime gotoTime, SdSearchStatus sdSearchStatus, Int32 areaNo)
        {
            // Same sequence as StartPlaySingularImage up to storing _playBackTime. It then
            // restarts through RestartAllAreaForSearch instead of RestartAllArea(false), and it
            // calls ReSizeArea after the info bar update.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlaySingularImageForSearch() Start area=" + areaNo.ToString());

            // 画像情報をMember保存の情報に更新
            SetCameraInfo(imageInfo, areaNo);

            // 入力した番号のエリアが既に存在しているか場合は、一度削除作成する
            // 別のエリアに同装置がすでに存在かするか判断する
            if (CheckSameEquipmentInAreaNo(areaNo) == true || CheckSameEquipmentInEquipmentId(imageInfo.equipmentID, areaNo) == true)
            {
                // 待機中に削除
                DeleteImageArea(areaNo, NetworkErrorStatus.NG_WAIT);
            }
            else
            {
                // 切断中に削除
                DeleteImageArea(areaNo, NetworkErrorStatus.OK);
            }

            // 表示情報を参照して状態を決定する
            if (sdSearchStatus == SdSearchStatus.WAIT)
            {
                _playState = PlayStateType.Play;
            }
            else
            {
                _playState = PlayStateType.PlaySD;
            }

            // エリアを作成して配置する
            if (CreateArea(areaNo) != 0)
            {
                // 作成エリアが取得できなかった場合はエラーの報告を行う。
                ReturnInfo returnInfo = new ReturnInfo(11, 0, 0, null, new Int32[] { areaNo });

                // As in the non-search start, a CreateArea failure is reported only when the
                // client is registered, and it does not stop the remaining steps.
                if (RemoteObjectManager.Instance.CheckRemoteObjectClient("MainAPRemoteObject"))
                {
                    MainAPRemoteObject remoteObject = (MainAPRemoteObject)RemoteObjectManager.Instance.GetRemoteObjectClient("MainAPRemoteObject");
                    remoteObject.NotifyMessageReturn(returnInfo);
                }
            }

            // ActiveXコントロールの移動を行う
            AxChangeASR500();

            _playBackTime = gotoTime;

            // 待機を終了し再生中にする
            RestartAllAreaForSearch();

            // インフォメーションバー関連処理
            UpdatesInfoBar();

            // エリアのサイズを再調整する
            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlaySingularImageForSearch() End area=" + areaNo.ToString());
        }

        /// <summary>
        /// マルチエリアモードでの再生の開始を行います
        /// </summary>
        /// <remarks>
        /// MainFormからマルチ画面の開始命令が発行されると、本メソッド
        /// が呼び出されてそのエリアのモードによって異なる開始処理を行います。
        /// 表示領域の配置も行います。
        /// <br />
        /// 表示情報「ImageInfo[]」は指定が必要です。
        /// </remarks>
        /// <param name="areaModeIP"> 
        /// 入力値：表示エリアのモード 
        ///          有効値はEnumAreaModeTypeを参照。</param>
        /// <param name="imageInfo">
        /// 入力値：表示情報(AxImgHandleは必ず入れること)</param>
        /// <param name="gotoTime">
        /// 入力値：時間ジャンプをする時間</param>
        /// <param name="playMode">
        /// 入力値：再生モード</param>
        /// <retvalue>無し</retvalue>
        public void StartPlayIPMultitudeImage(AreaModeType areaModeIP, ImageInfo[] imageInfo, AsDateTime gotoTime, PlayMode playMode)
        {
            // Multi-area playback start. The stored image info is cleared and replaced and the
            // play state is chosen, and only then is the array length checked against the mode.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlayMultitudeImage() Start");

            // Clearing runs before the length check below. A rejected call therefore still leaves
            // the stored image info replaced by SetIPCameraInfo and _playState changed, while
            // _areaMode keeps its previous value.
            ClearAllImageInfo();

            // 画像情報をMember保存の情報に更新
            SetIPCameraInfo(areaModeIP, imageInfo);

            // PlayMode.SDPlay gives PlaySD; every other play mode gives Play.
            if (PlayMode.SDPlay == playMode)
            {
                _playState = PlayStateType.PlaySD;
            }
            else
            {
                _playState = PlayStateType.Play;
            }

            // 表示エリアモードによる枚数を設定しておく
            Int32 CameraCount = 0;

            // Same mode-to-count table as the sequence live start. An unlisted mode leaves 0 and
            // passes the check only with an empty array.
            switch (areaModeIP)
            {
                case AreaModeType.OneMode:                                      // 1画面
                    CameraCount = 1;
                    break;
                case AreaModeType.FourAMode:                                    // 4画面タイプA
                case AreaModeType.FourBMode:                                    // 4画面タイプB
                case AreaModeType.FourCMode:                                    // 4画面タイプC
                case AreaModeType.FourDMode:                                    // 4画面タイプD
                    CameraCount = 4;
                    break;
                case AreaModeType.SixAMode:                                     // 6画面タイプA
                case AreaModeType.SixBMode:                                     // 6画面タイプB
                    CameraCount = 6;
                    break;
                case AreaModeType.NineMode:                                     // 9画面
                    CameraCount = 9;
                    break;
                case AreaModeType.TwelveAMode:                                  // 12画面タイプA
                case AreaModeType.TwelveBMode:                                  // 12画面タイプB
                    CameraCount = 12;
                    break;
                case AreaModeType.SixteenMode:                                  // 16画面
                    CameraCount = 16;
                    break;
                case AreaModeType.TwentyFiveMode:                               // 25画面
                    CameraCount = 25;
                    break;
                case AreaModeType.ThirtySixMode:                                // 36画面
                    CameraCount = 36;
                    break;
                case AreaModeType.FortyNineMode:                                // 49画面
                    CameraCount = 49;
                    break;
                case AreaModeType.SixtyFourMode:                                // 64画面
                    CameraCount = 64;
                    break;
                case AreaModeType.ThreeAMode:                                   // 3画面タイプA
                case AreaModeType.ThreeBMode:                                   // 3画面タイプB
                    CameraCount = 3;
                    break;
                case AreaModeType.SevenMode:                                    // 7画面
                    CameraCount = 7;
                    break;
                case AreaModeType.TenMode:                                      // 10画面
                    CameraCount = 10;
                    break;
                case AreaModeType.ThirteenMode:                                 // 13画面
                    CameraCount = 13;
                    break;
            }

            // 引数の表示エリア枚数が設定された表示エリアモードの画面枚数と違う場合は実行しない
            if (imageInfo.Length != CameraCount)
            {
                // A mismatch returns without a report or End trace; for example, NineMode with
                // eight entries stops here.
                return;
            }

            // フィールド初期化
            _areaMode = areaModeIP;

            // エリアのモードが違う場合は、変更処理を行う
            ChangesAreaMode();

            // _areaMode is assigned and ChangesAreaMode is run before the time is stored and
            // RestartAllArea(false) releases the wait, so the layout change comes before the
            // restart.
            _playBackTime = gotoTime;

            // 待機を解除
            RestartAllArea(false);

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlayMultitudeImage() End");
        }

        /// <summary>
        /// 再生を開始を行います
        /// </summary>
        /// <remarks>
        /// MainFormから開始命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void StartPlay()
        {
            // Coming from Live, every image is first stopped with NG_WAIT. The state then becomes
            // Play unless it is already PlaySD. The controls are moved and the StartPlay command
            // is issued before the areas are resized.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlay() Start");

            // ライブ中の場合は全画像を待機状態にする
            if (_playState == PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.NG_WAIT);
            }

            // A PlaySD state set by an earlier single-area, search or multi-area start is kept
            // here rather than turned into Play.
            if (_playState != PlayStateType.PlaySD)
            {
                _playState = PlayStateType.Play;
            }

            // ActiveXコントロールのSetの移動を行う
            AxChangeASR500();

            // 再生を開始する
            ExecutivePlayCommand(PlayCommand.StartPlay);

            // エリアのサイズを再調整する
            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlay() End");
        }

        /// <summary>
        /// 障害発生->戻り時の再生開始を行います
        /// </summary>
        /// <remarks>
        /// 障害からの復帰時に再生画像戻りの命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void StartRecoveryPlay()
        {
            // Same steps as StartPlay, but the command issued is StartRecoveryPlay. Its trace
            // lines carry the StartPlay() text, so log entries from the two methods read alike.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlay() Start");

            // ライブ中の場合は全画像を待機状態にする
            if (_playState == PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.NG_WAIT);
            }

            // As in StartPlay, PlaySD is kept and any other state becomes Play.
            if (_playState != PlayStateType.PlaySD)
            {
                _playState = PlayStateType.Play;
            }

            // ActiveXコントロールのSetの移動を行う
            AxChangeASR500();

            // 障害発生時から選択した設定の再生を開始する
            ExecutivePlayCommand(PlayCommand.StartRecoveryPlay);

            // エリアのサイズを再調整する
            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StartPlay() End");
        }

        /// <summary>
        /// ライブ画像へ戻ります
        /// </summary>
        /// <remarks>
        /// MainFormからライブ命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void StopPlay()
        {
            // Acts only when not Live, so a second call does nothing. The stop command is issued
            // while _playState still holds the playback state. Only after that is the state set to
            // Live, the controls moved and all areas restarted.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StopPlay() Start");

            if (_playState != PlayStateType.Live)
            {
                // 再生を停止する
                ExecutivePlayCommand(PlayCommand.StopPlay);

                _playState = PlayStateType.Live;
                AxChangeASR500();

                RestartAllArea(false);
            }

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "StopPlay() End");
        }

        /// <summary>
        /// 逆送りを行います
        /// </summary>
        /// <remarks>
        /// MainFormから逆送り命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void BackPlay()
        {
            // In Live this call only writes its two trace lines. Otherwise the BackPlay command
            // goes to ExecutivePlayCommand, which is the same guard used by every stepping,
            // skipping, jumping and pause method below.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackPlay() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.BackPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackPlay() End");
        }

        /// <summary>
        /// 早送りを行います
        /// </summary>
        /// <remarks>
        /// MainFormから早送り命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void FastPlay()
        {
            // Same Live guard as BackPlay. Outside Live, the FastPlay command is passed to
            // ExecutivePlayCommand unchanged.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FastPlay() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.FastPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FastPlay() End");
        }

        /// <summary>
        /// 逆早送りを行います
        /// </summary>
        /// <remarks>
        /// MainFormから逆早送り命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void BackFastPlay()
        {
            // Reverse fast play uses the same guard. The state is not changed here, so PlaySD or
            // Play stays as it was.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackFastPlay() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.BackFastPlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackFastPlay() End");
        }

        /// <summary>
        /// スキップ取込を行います
        /// </summary>
        /// <remarks>
        /// MainFormからスキップ取込命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void Skip()
        {
            // Skip is forwarded only outside Live; in Live nothing is sent and no state changes.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Skip() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.Skip);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Skip() End");
        }

        /// <summary>
        /// 逆スキップ取込を行います
        /// </summary>
        /// <remarks>
        /// MainFormから逆スキップ取込命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void BackSkip()
        {
            // Reverse skip mirrors Skip and differs only in the command value it sends.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackSkip() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.BackSkip);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackSkip() End");
        }

        /// <summary>
        /// 1コマ進む
        /// </summary>
        /// <remarks>
        /// MainFormから1コマ進め命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void FramePlay()
        {
            // Frame advance is forwarded outside Live and leaves _playState untouched.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FramePlay() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.FramePlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "FramePlay() End");
        }

        /// <summary>
        /// 1コマ戻る
        /// </summary>
        /// <remarks>
        /// MainFormから1コマ戻し命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void BackFramePlay()
        {
            // Frame step back mirrors FramePlay and sends BackFramePlay.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackFramePlay() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.BackFramePlay);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackFramePlay() End");
        }

        /// <summary>
        /// ジャンプを行います
        /// </summary>
        /// <remarks>
        /// MainFormからジャンプ命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="interval">入力値：ジャンプする時間</param>
        /// <retvalue>無し</retvalue>
        public void Jump(TimeSpan interval)
        {
            // Jump goes through ExecutivePlayCommandJump, the only path in this code that passes a
            // TimeSpan along with the command; interval is forwarded as given.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Jump() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommandJump(PlayCommand.Jump, interval);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Jump() End");
        }

        /// <summary>
        /// 逆ジャンプを行います
        /// </summary>
        /// <remarks>
        /// MainFormから逆ジャンプ命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="interval">入力値：ジャンプする時間</param>
        /// <retvalue>無し</retvalue>
        public void BackJump(TimeSpan interval)
        {
            // The command value BackJump is what sets it apart from Jump. interval is forwarded
            // unchanged, under the same Live guard.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackJump() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommandJump(PlayCommand.BackJump, interval);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "BackJump() End");
        }

        /// <summary>
        /// 一時停止を行います
        /// </summary>
        /// <remarks>
        /// MainFormから一時停止命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void Pause()
        {
            // Pause is sent only outside Live and does not change _playState, so a later StartPlay
            // keeps a PlaySD state.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Pause() Start");
            if (_playState != PlayStateType.Live)
            {
                ExecutivePlayCommand(PlayCommand.Pause);
            }
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "Pause() End");
        }

        /// <summary>
        /// 最後尾から再生を行います
        /// </summary>
        /// <remarks>
        /// MainFormから最後尾再生命令が発行されると、本メソッドが呼び出されます。
        /// </remarks>
        /// <param name="なし"></param>
        /// <retvalue>無し</retvalue>
        public void GoToLast()
        {
            // Coming from Live, every image is stopped with NG_WAIT first. The GoToLast command is
            // then issued after the controls are moved, and the areas are resized last.
            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "GoToLast() Start");

            // ライブ中の場合は全画像を待機状態にする
            if (_playState == PlayStateType.Live)
            {
                StopAllImage(NetworkErrorStatus.NG_WAIT);
            }

            // Unlike StartPlay and StartRecoveryPlay, this sets Play unconditionally, so a PlaySD
            // state becomes Play here.
            _playState = PlayStateType.Play;

            // ActiveXコントロールのSetの移動を行う
            AxChangeASR500();

            // 最後尾再生にする
            ExecutivePlayCommand(PlayCommand.GoToLast);

            // エリアのサイズを再調整する
            ReSizeArea();

            APLog.Print("ImageAreaUC", APLog.LogLevel.TRACE, "GoToLast() End");
        }
    }
}
