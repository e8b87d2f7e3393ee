/*
 * Translates HTTP commands from the ASM30 into this display's area state.
 * ChangeAreaPositionForASM30HttpCommand turns a 1-based area position into an area number for the
 * current split mode. Most modes look the position up in the area-number table for the mode's
 * layout code; a few irregular modes use fixed offsets instead. GetImageInfoFromHttpCommand
 * resolves the cameras in a command through the database and the logged-on user's camera
 * permissions. It writes the results into the shared _G._areaInfo table and returns a list copied
 * from that table. The GetScreenCount overloads convert between a plain split count and a layout
 * code that also names the arrangement.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Controllers;
using Lorvolin.Bus.Asx.Gui.LiveMonitorIP.FromMain;
using Lorvolin.Bus.Asx.Logic.WcfLiveIP.Server.Data;

#endregion

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.TabItems.ItemContents
{
    /// <summary>
    /// DisplayControl HTTPコマンド通信用パーシャルクラス 
    /// </summary>
    public partial class DisplayControl : WcfCall
    {
        #region HTTPコマンド受信時の処理

        /// <summary>
        /// ASM30からのエリアのポジション変更通知によるエリア切り替え処理
        /// （ポジション情報を指定して、システムで制御している情報と一致するエリア番号を取得・設定する。）
        /// </summary>
        /// <param name="inAreaPosition"></param>
        public bool ChangeAreaPositionForASM30HttpCommand(int inAreaPosition, out int outAreaPosition)
        {
            APLog.Print("TRACE", APLog.LogLevel.Trace, "LiveMainForm.ChangeAreaPsitionMuriyari() AreaPos=" + inAreaPosition.ToString("d"));

            // -1 marks "no area found". Any case that rejects the position leaves it in place, and
            // the final check turns it into a false return.
            outAreaPosition = -1;

            // max first holds the plain split count for the mode and is then replaced by the
            // layout code. For example, a count of 4 in MODE_2 becomes 402, and a count of 9 in
            // MODE_13 becomes 999.
            int max = AreaModeToScreenCnt(_owner._commonData._areaMode);
            max = GetScreenCount(max, _owner._commonData._areaMode);

            //従来のように分割のスクリーン数０始まりに合わせて書いていると更にややこしくなるのでここで補正
            var ScreenUtil = new Logic.Equipments.Common.ScreenComponent(Assistants.RegistryAssistant.Instance.OperationMaxScreenNumber);
            // screenNoData is the area-number table for that layout code. It is indexed by
            // position minus one, so position 1 reads element 0. Only the table-driven cases use
            // it; MODE_0 and MODE_19 to MODE_22 compute their results directly.
            var screenNoData = _G._screenComponent.GetAreaNo(max);

            // Each case accepts only the positions its layout has. A position outside the range
            // leaves outAreaPosition at -1, so the method returns false.
            switch (_owner._commonData._areaMode)
            {
                    // １
                case ImageAreaUC.AreaModeType.MODE_0:
                    // The single-area mode accepts only position 1, which always maps to area 0
                    // without a table lookup.
                    if (inAreaPosition == 1)
                    {
                        outAreaPosition = inAreaPosition - 1;
                    }
                    break;

                    // ４（２）
                case ImageAreaUC.AreaModeType.MODE_1:
                case ImageAreaUC.AreaModeType.MODE_2:
                case ImageAreaUC.AreaModeType.MODE_3:
                case ImageAreaUC.AreaModeType.MODE_4:
                case ImageAreaUC.AreaModeType.MODE_36:
                case ImageAreaUC.AreaModeType.MODE_37:
                    // Example: in MODE_2, max is 402, so position 2 returns element 1 of the table
                    // for 402. Position 5 is rejected.
                    if (inAreaPosition >= 1 && inAreaPosition <= 4)
                    {
                        outAreaPosition = screenNoData[inAreaPosition-1];
                    }
                    break;

                // ９
                case ImageAreaUC.AreaModeType.MODE_6:
                case ImageAreaUC.AreaModeType.MODE_7:
                case ImageAreaUC.AreaModeType.MODE_8:
                case ImageAreaUC.AreaModeType.MODE_39:
                    // These modes share the six-position range. MODE_6 to MODE_8 read the 601 to
                    // 603 tables. MODE_39 has no branch in GetScreenCount, so it reads the table
                    // for its plain count.
                    if (inAreaPosition >= 1 && inAreaPosition <= 6)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;

                case ImageAreaUC.AreaModeType.MODE_12:
                case ImageAreaUC.AreaModeType.MODE_13:
                    // MODE_12 keeps the plain code 9, while MODE_13 reads the table for code 999.
                    if (inAreaPosition >= 1 && inAreaPosition <= 9)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;
                    
                // ９（２）
                case ImageAreaUC.AreaModeType.MODE_18:
                    // Sixteen positions are accepted, each mapped through the table.
                    if (inAreaPosition >= 1 && inAreaPosition <= 16)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;
                    
                // ９（３）	No.06008対応
                case ImageAreaUC.AreaModeType.MODE_19:
                    //機種依存値か数値の変更ポイントはここ
                    if (inAreaPosition >= 1 && inAreaPosition <= 5)
                    {
                        // MODE_19 uses fixed offsets per band of positions instead of the table.
                        // The else-if chain is ordered, so the first band that contains the
                        // position wins. Example: position 3 gives 2.
                        outAreaPosition = inAreaPosition - 1;	// 上段左から	フルスクリーンが入り位置が下に移動しているため、上の場合は-3が正しいが、切り替えが必要な上３行は、1,2,3しかないため-1になる。
                    }
                    else if (inAreaPosition >= 6 && inAreaPosition <= STROKES_SWITCH_64_TAGNO)
                    {
                        // Example for this band: position 6 gives 8, so areas 5 to 7 are never
                        // returned for the positions in the first two bands.
                        outAreaPosition = inAreaPosition + 2;//ひとつ下にフルスクリーンが入るので、移動しているカメラ番号数+1（フルスクリーン）
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_6_TAGNO && inAreaPosition <= STROKES_SWITCH_10_TAGNO)
                    {
                        outAreaPosition = inAreaPosition + 5;//２つ下にフルスクリーンが入るので、移動しているカメラ番号数+2（フルスクリーン）
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_13_TAGNO && inAreaPosition <= STROKES_SWITCH_4_TAGNO)
                    {
                        outAreaPosition = inAreaPosition + 8;//3つ下にフルスクリーンが入るので、移動しているカメラ番号数+3（フルスクリーン）
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_4E_TAGNO && inAreaPosition <= STROKES_SWITCH_7A_TAGNO)
                    {
                        // The offset added here is the value of STROKES_SWITCH_6_TAGNO itself, the
                        // same constant that opens the third band.
                        outAreaPosition = inAreaPosition + STROKES_SWITCH_6_TAGNO;//2つ上にフルスクリーンが入るので、6つ下にあるものは6つ上にいる
                    }
                    break;
                    
                // ９（４）
                case ImageAreaUC.AreaModeType.MODE_20:
                    //機種依存値か数値の変更ポイントはここ
                    if (inAreaPosition >= 1 && inAreaPosition <= 6)
                    {
                        // MODE_20 band one: positions 1 to 6 give 0 to 5. For example, position 6
                        // gives 5.
                        outAreaPosition = inAreaPosition - 1;	// 上段左から	フルスクリーンが入り位置が下に移動しているため、上の場合は-3が正しいが、切り替えが必要な上３行は、1,2,3しかないため-1になる。
                    }
                    else if (inAreaPosition >= 7 && inAreaPosition <= STROKES_SWITCH_3A_TAGNO)
                    {
                        // From position 7 the result is one higher than the position, so position
                        // 7 gives 8.
                        outAreaPosition = inAreaPosition + 1;//ひとつ下にフルスクリーンが入るので、移動しているカメラ番号数+1（フルスクリーン）
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_3B_TAGNO && inAreaPosition <= STROKES_SWITCH_2B_TAGNO)
                    {
                        outAreaPosition = inAreaPosition + 3;//3つ下にフルスクリーンが入るので、移動しているカメラ番号数+3（フルスクリーン）
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_3C_TAGNO && inAreaPosition <= STROKES_SWITCH_6C_TAGNO)
                    {
                        outAreaPosition = inAreaPosition + 5;//２つ下にフルスクリーンが入るので、移動しているカメラ番号数+2（フルスクリーン）
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_7A_TAGNO && inAreaPosition <= 30)
                    {
                        // Example: position 30 gives 37.
                        outAreaPosition = inAreaPosition + 7;//5つ下にフルスクリーンが入るので、Divさておき5つ下にあるものは2つ上にいる
                    }
                    else if (inAreaPosition >= 31 && inAreaPosition <= 36)
                    {
                        // The last band shifts by 9: position 31 gives 40 and position 36 gives
                        // 45. Positions above 36 are rejected.
                        outAreaPosition = inAreaPosition + 9;//7つ下にフルスクリーンが入るので、Divさておき7つ下にあるものは2つ上にいる
                    }
                    break;
                    
                // ９（５）
                case ImageAreaUC.AreaModeType.MODE_21:
                    //機種依存値か数値の変更ポイントはここ
                    if (inAreaPosition >= 1 && inAreaPosition <= 7)
                    {
                        // MODE_21 band one: positions 1 to 7 give 0 to 6. The next band starts at
                        // 8 with no shift, so position 7 gives 6 while position 8 gives 8.
                        outAreaPosition = inAreaPosition - 1;	// 上段左から	フルスクリーンが入り位置が下に移動しているため、上の場合は-3が正しいが、切り替えが必要な上３行は、1,2,3しかないため-1になる。
                    }
                    else if (inAreaPosition >= 8 && inAreaPosition <= STROKES_SWITCH_7_TAGNO)
                    {
                        outAreaPosition = inAreaPosition;//移動なし
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_10_TAGNO && inAreaPosition <= STROKES_SWITCH_4E_TAGNO)
                    {
                        outAreaPosition = inAreaPosition + 1;//1つ右にフルスクリーンが入るので、移動しているカメラ番号数+1（フルスクリーン）
                    }
                    else if (inAreaPosition >= STROKES_SWITCH_5_TAGNO && inAreaPosition <= 28)
                    {
                        outAreaPosition = inAreaPosition + 2;//2つ右にフルスクリーンが入るので、移動しているカメラ番号数+1（フルスクリーン）
                    }
                    else if (inAreaPosition >= 29 && inAreaPosition <= 35)
                    {
                        // Each later band of seven positions is shifted one further than the band
                        // before. For example, 35 gives 38 and 36 gives 40; 49 gives 54, and 50 or
                        // above is rejected.
                        outAreaPosition = inAreaPosition + 3;//3つ右にフルスクリーンが入るので、移動しているカメラ番号数+1（フルスクリーン）
                    }
                    else if (inAreaPosition >= 36 && inAreaPosition <= 42)
                    {
                        outAreaPosition = inAreaPosition + 4;//4つ右にフルスクリーンが入るので、移動しているカメラ番号数+1（フルスクリーン）
                    }
                    else if (inAreaPosition >= 43 && inAreaPosition <= 49)
                    {
                        outAreaPosition = inAreaPosition + 5;//5つ右にフルスクリーンが入るので、移動しているカメラ番号数+1（フルスクリーン）
                    }
                    break;
                    
                case ImageAreaUC.AreaModeType.MODE_22:
                    // MODE_22 has no range check and always subtracts one. Position 0 gives -1 and
                    // a false return, while any other value, including negative or very large
                    // ones, returns true.
                    outAreaPosition = inAreaPosition - 1;
                    break;

                    // ３（１）
                case ImageAreaUC.AreaModeType.MODE_28:
                case ImageAreaUC.AreaModeType.MODE_29:
                case ImageAreaUC.AreaModeType.MODE_35:
                    // These three-area layouts use tables 301, 302 and 303 for MODE_28, MODE_29
                    // and MODE_35.
                    if (inAreaPosition >= 1 && inAreaPosition <= 3)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;

                    // ７（１）（２）
                case ImageAreaUC.AreaModeType.MODE_30:
                case ImageAreaUC.AreaModeType.MODE_40:
                    // MODE_40 reads table 701. MODE_30 has no branch in GetScreenCount and reads
                    // the table for its plain count.
                    if (inAreaPosition >= 1 && inAreaPosition <= 7)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;

                    // ６４
                case ImageAreaUC.AreaModeType.MODE_31:
                    // The upper bound here is the STROKES_SWITCH_64_TAGNO constant rather than a
                    // literal.
                    if (inAreaPosition >= 1 && inAreaPosition <= STROKES_SWITCH_64_TAGNO)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;
                    
                // ４２（１）
                case ImageAreaUC.AreaModeType.MODE_32:
                    if (inAreaPosition >= 1 && inAreaPosition <= STROKES_SWITCH_3B_TAGNO)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;
                    
                // ４４
                case ImageAreaUC.AreaModeType.MODE_33:
                case ImageAreaUC.AreaModeType.MODE_34:
                    // These two-area layouts read tables 201 and 202.
                    if (inAreaPosition >= 1 && inAreaPosition <= 2)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;

                    // ６（２）
                case ImageAreaUC.AreaModeType.MODE_38:
                    // GetScreenCount has no MODE_38 branch, so max stays the plain count here.
                    if (inAreaPosition >= 1 && inAreaPosition <= 5)
                    {
                        outAreaPosition = screenNoData[inAreaPosition - 1];
                    }
                    break;

                default:
                    // Any mode not listed yields area 0. Because that is not -1, the method
                    // returns true whatever the position was.
                    outAreaPosition = 0;
                    break;
            }

            if (outAreaPosition != -1)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region HTTPコマンド処理用プライベートメソッド

        /// <summary>
        /// HTTPコマンドからの制御情報を変換してリストで払い出す。
        /// 保持しているエリア情報にもセットする。
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public List<ImageAreaInfoData> GetImageInfoFromHttpCommand(HttpCommandEventArgs e)
        {

            var inAreaInfo = new List<ImageAreaInfoData>();

            // cameraCount is the screen count clamped to the number of positions sent. Example:
            // ScreenCount 9 with 4 positions gives 4; a negative count or a null PosInfo gives 0.
            int cameraCount = Math.Min(Math.Max(e.ScreenCount, 0), e.PosInfo == null ? 0 : e.PosInfo.Count());

            // The buffer holds at least 64 entries so the layout index t used later can address it
            // even when fewer cameras were sent. Entries past cameraCount keep their default
            // values.
            ImageAreaUC.ImageInfo[] night = new ImageAreaUC.ImageInfo[Math.Max(cameraCount, 64)]; //新しいエリア情報を読み込む一時変数

            for (int tmpCnt = 0; tmpCnt < cameraCount; tmpCnt++)
            {
                //カメラ接続情報の取得
                Logic.DataModel.OperationDataModel.CameraModel camData = null;
                // A return of 0 from the camera lookup is treated as found. Any other result falls
                // to the else branch and produces the same empty entry.
                if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetControllerCameraInfo(e.PosInfo[tmpCnt].camereNo, ref camData) == 0)
                {
                    //情報が取得できたら、権限チェック
                    if (FW.Account.PermissionController.Instance.LogOnUserInfo.CameraPartition.EnableCameras.Contains(1, camData.CameraId) == false)
                    {
                        //存在しないカメラ
                        night[tmpCnt].equipmentID = 0;
                        night[tmpCnt].equipmentName = "";
                        night[tmpCnt].cameraID = 0;
                        night[tmpCnt].cameraCH = 0;
                        night[tmpCnt].cameraName = "";
                        night[tmpCnt].type = "NW";
                    }
                    else
                    {
                        //取得データから情報をセット
                        Logic.DataModel.OperationDataModel.EquipmentModel eqData = null;
                        // The equipment lookup's return value is not checked; eqData is read
                        // directly afterwards.
                        Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(camData.EquipmentId, ref eqData);

                        night[tmpCnt].equipmentID = eqData.EquipmentId;
                        night[tmpCnt].equipmentName = eqData.EquipmentName;
                        night[tmpCnt].cameraID = camData.CameraId;
                        night[tmpCnt].cameraCH = camData.ChannelId;
                        night[tmpCnt].cameraName = camData.CameraName;
                        night[tmpCnt].type = "NW";
                    }
                }
                else
                {
                    //存在しないカメラ
                    night[tmpCnt].equipmentID = 0;
                    night[tmpCnt].equipmentName = "";
                    night[tmpCnt].cameraID = 0;
                    night[tmpCnt].cameraCH = 0;
                    night[tmpCnt].cameraName = "";
                    night[tmpCnt].type = "NW";
                }
            }


            //配置順のエリア制御情報の作成
            int mode = e.ScreenCount;

            // Counts 2, 3, 5, 6 and 7 have more than one arrangement, so JudgeScreenType from the
            // command selects the layout code. Every other count is used as the code directly.
            if (e.ScreenCount == 2 || e.ScreenCount == 3 || e.ScreenCount == 5 || e.ScreenCount == 6 || e.ScreenCount == 7)
            {
                mode = e.JudgeScreenType;
            }

            // This table is built from a new ScreenComponent sized by the registry's maximum
            // screen number. The position-change method uses _G._screenComponent instead.
            var ScreenUtil = new Logic.Equipments.Common.ScreenComponent(Assistants.RegistryAssistant.Instance.OperationMaxScreenNumber);
            int[] arrInt = ScreenUtil.GetAreaNo(mode);

            // The loop covers all 64 areas regardless of cameraCount, and each pass adds exactly
            // one entry. The returned list therefore has 64 entries in full-area order.
            for (int tmpCnt = 0; tmpCnt < 64; tmpCnt++)
            {
                bool isDiv = false;
                // t is the index into night and arrInt for full area tmpCnt, and -1 means the area
                // is not part of the layout. isDiv chooses whether the area is stored at arrInt[t]
                // or at tmpCnt.
                int t = fullAreaNoToGroupLayoutNo(Assistants.LayoutAssistant.GetScreenCount(e.ScreenCount), tmpCnt, arrInt, out isDiv);

                ImageAreaInfoData one;
                
                //フルスクリーンではない場合は、フルスクリーン用にネゲート
                if (t != -1)
                {
                    //tmpCntは全体のエリアNo、原点の左上に近い方から右回り/ポジション上
                    //tは制御中のスクリーン用エリアNo
                    Logic.DataModel.OperationDataModel.EquipmentModel eqData = new Logic.DataModel.OperationDataModel.EquipmentModel();
                    // Fresh models are created on each pass. When an ID is 0 and no lookup runs,
                    // names and type come from empty models rather than a previous area.
                    Logic.DataModel.OperationDataModel.CameraModel caData = new Logic.DataModel.OperationDataModel.CameraModel();

                    //通常表示の場合、配置チェック
                    if (night[t].equipmentID != 0)
                    {
                        Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetEquipmentInfo(night[t].equipmentID, ref eqData);
                    }

                    if (night[t].cameraID != 0)
                    {
                        Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(night[t].cameraID, ref caData);
                    }
                    // For split areas the data goes to the slot named by the layout table, so
                    // several full-area numbers can write to the same slot.
                    if (isDiv == true)
                    {
                        _G._areaInfo[arrInt[t]].imageInfo.equipmentID = night[t].equipmentID;
                        _G._areaInfo[arrInt[t]].imageInfo.equipmentName = eqData.EquipmentName;
                        _G._areaInfo[arrInt[t]].imageInfo.equipmentType = eqData.EquipmentType;
                        _G._areaInfo[arrInt[t]].imageInfo.cameraID = night[t].cameraID;
                        _G._areaInfo[arrInt[t]].imageInfo.cameraCH = night[t].cameraCH;
                        _G._areaInfo[arrInt[t]].imageInfo.cameraName = caData.CameraName;
                        _G._areaInfo[arrInt[t]].imageInfo.type = "NW";
                        _G._areaInfo[arrInt[t]].imageInfo.additionImageInfo.alarmMessage = "";
                        _G._areaInfo[arrInt[t]].imageInfo.getTarget = 0;

                        //機器Noが0ならアイコン設定なし
                        if (night[t].equipmentID == 0)
                        {
                            // With no equipment the icon is cleared and getTarget stays 0.
                            _G._areaInfo[arrInt[t]].imageInfo.iconType = "";
                        }
                        else
                        {
                            //配置順なので配置順のタグを指定
                            _G._areaInfo[arrInt[t]].imageInfo.iconType = EquipmentManager.Instance.GetInfo(night[t].equipmentID, "IconType", null);

                            //カメラ情報が取得できれば、取得対象を設定
                            if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[arrInt[t]].imageInfo.cameraID, ref caData) == 0)
                            {
                                _G._areaInfo[arrInt[t]].imageInfo.getTarget = caData.GetTarget;
                            }
                        }
                    }
                    else
                    {
                        // Non-split areas are stored at their own full-area number.
                        _G._areaInfo[tmpCnt].imageInfo.equipmentID = night[t].equipmentID;
                        _G._areaInfo[tmpCnt].imageInfo.equipmentName = eqData.EquipmentName;
                        _G._areaInfo[tmpCnt].imageInfo.equipmentType = eqData.EquipmentType;
                        _G._areaInfo[tmpCnt].imageInfo.cameraID = night[t].cameraID;
                        _G._areaInfo[tmpCnt].imageInfo.cameraCH = night[t].cameraCH;
                        _G._areaInfo[tmpCnt].imageInfo.cameraName = caData.CameraName;
                        _G._areaInfo[tmpCnt].imageInfo.type = "NW";
                        _G._areaInfo[tmpCnt].imageInfo.additionImageInfo.alarmMessage = "";
                        _G._areaInfo[tmpCnt].imageInfo.getTarget = 0;

                        //機器Noが0ならアイコン設定なし
                        if (night[t].equipmentID == 0)
                        {
                            _G._areaInfo[tmpCnt].imageInfo.iconType = "";
                        }
                        else
                        {
                            //配置順なので配置順のタグを指定
                            _G._areaInfo[tmpCnt].imageInfo.iconType = EquipmentManager.Instance.GetInfo(night[t].equipmentID, "IconType", null);

                            //カメラ情報が取得できれば、取得対象を設定
                            if (Logic.ASDBRemoteObject.ASDBRemoteObjectManager.Instance.ASDB.GetCameraInfo(_G._areaInfo[tmpCnt].imageInfo.cameraID, ref caData) == 0)
                            {
                                // As in the split branch, getTarget is copied only on a successful
                                // camera lookup.
                                _G._areaInfo[tmpCnt].imageInfo.getTarget = caData.GetTarget;
                            }
                        }
                    }
                }
                else
                {
                    //フルスクリーンの場合
                    _G._areaInfo[tmpCnt].width = 0;
                    _G._areaInfo[tmpCnt].height = 0;
                    _G._areaInfo[tmpCnt].locationX = 0;
                    _G._areaInfo[tmpCnt].locationY = 0;
                    _G._areaInfo[tmpCnt].imageInfo.equipmentID = 0;
                    _G._areaInfo[tmpCnt].imageInfo.equipmentName = "";
                    _G._areaInfo[tmpCnt].imageInfo.equipmentType = 0;
                    _G._areaInfo[tmpCnt].imageInfo.cameraID = 0;
                    _G._areaInfo[tmpCnt].imageInfo.cameraCH = 0;
                    _G._areaInfo[tmpCnt].imageInfo.cameraName = "";
                    _G._areaInfo[tmpCnt].imageInfo.type = "";
                    _G._areaInfo[tmpCnt].imageInfo.additionImageInfo.alarmMessage = "";
                    _G._areaInfo[tmpCnt].imageInfo.iconType = "";
                    _G._areaInfo[tmpCnt].imageInfo.getTarget = 0;
                }

                //ASM300に渡すための情報作成
                one = new ImageAreaInfoData();

                // The list entry is copied from the same slot written above: tmpCnt for non-split
                // areas, arrInt[t] for split ones.
                if (!isDiv)
                {
                    one.width = _G._areaInfo[tmpCnt].width;
                    one.height = _G._areaInfo[tmpCnt].height;
                    one.locationX = _G._areaInfo[tmpCnt].locationX;
                    one.locationY = _G._areaInfo[tmpCnt].locationY;
                    one.equipmentID = _G._areaInfo[tmpCnt].imageInfo.equipmentID;
                    one.cameraID = _G._areaInfo[tmpCnt].imageInfo.cameraID;
                    one.cameraCH = _G._areaInfo[tmpCnt].imageInfo.cameraCH;
                    one.getTarget = _G._areaInfo[tmpCnt].imageInfo.getTarget;
                    one.type = _G._areaInfo[tmpCnt].imageInfo.type;
                    one.alarmMessage = _G._areaInfo[tmpCnt].imageInfo.additionImageInfo.alarmMessage;
                    inAreaInfo.Add(one);
                }
                else
                {
                    int index = arrInt[t];
                    one.width = _G._areaInfo[index].width;
                    one.height = _G._areaInfo[index].height;
                    one.locationX = _G._areaInfo[index].locationX;
                    one.locationY = _G._areaInfo[index].locationY;
                    one.equipmentID = _G._areaInfo[index].imageInfo.equipmentID;
                    one.cameraID = _G._areaInfo[index].imageInfo.cameraID;
                    one.cameraCH = _G._areaInfo[index].imageInfo.cameraCH;
                    one.getTarget = _G._areaInfo[index].imageInfo.getTarget;
                    one.type = _G._areaInfo[index].imageInfo.type;
                    one.alarmMessage = _G._areaInfo[index].imageInfo.additionImageInfo.alarmMessage;
                    inAreaInfo.Add(one);
                }
            }
            return inAreaInfo;
        }
        #endregion
        #region カメラ選択表示グループ

        /// <summary>
        /// Reads the CameraSelectDisplay value under ASM300_Setting. 0 gives true, and any other
        /// value gives false.
        /// </summary>
        private bool GetCameraSelectDisplay()
        {
            int switchvalue = Logic.RegistryRemoteObject.RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry(
                                    "ASM300_Setting",
                                    "CameraSelectDisplay"
                                    );

            if(switchvalue == 0)
            {
                return true;
            }

            return false;
        }
        #endregion
        /// <summary>
        /// 画面分割数を求める
        /// valueに画面分割数（2，3，4，6,7,8）が入ってきたとき計算して返す
        /// </summary>
        /// <param name="screenCount"></param>
        /// <returns></returns>
        public static int GetScreenCount(int screenCount)
        {
            // Undoes the two-argument overload for every code it produces except 999. For example,
            // 201 gives 2 and 701 gives 7.
            int count = screenCount;

            // Turns a layout code back into its plain area count, e.g. 402 gives 4 and 603 gives
            // 6; other values, including 999 and plain counts, are returned unchanged.
            switch (screenCount)
            {
                case 201:
                case 202:
                    count = 2;
                    break;

                case 301:
                case 302:
                case 303:
                    count = 3;
                    break;

                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                    count = 4;
                    break;

                case 601:
                case 602:
                case 603:
                    count = 6;
                    break;

                case 701:
                    count = 7;
                    break;

                default:
                    break;
            }

            return count;
        }

        /// <summary>
        /// 画面分割数を求める
        /// valueに画面分割数（2，3，4，6,7,8）が入ってきたとき計算して返す
        /// </summary>
        /// <param name="screenCount"></param>
        /// <returns></returns>
        public static int GetScreenCount(int screenCount, ImageAreaUC.AreaModeType areaModeIP)
        {
            // Turns a plain count plus area mode into a layout code. A pair not listed keeps the
            // plain count. Examples: (4, MODE_36) gives 4, (9, MODE_12) gives 9, (9, MODE_13)
            // gives 999, and (5, any mode) gives 5.
            int count = screenCount;

            if (screenCount == 2)
            {
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_33)
                {
                    count = 201;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_34)
                {
                    count = 202;
                }
            }
            else if (screenCount == 3)
            {
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_28)
                {
                    count = 301;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_29)
                {
                    count = 302;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_35)
                {
                    count = 303;
                }
            }
            else if (screenCount == 4)
            {
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_36)
                {
                    count = 4;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_1)
                {
                    count = 401;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_2)
                {
                    count = 402;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_3)
                {
                    count = 403;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_4)
                {
                    count = 404;
                }
                else if (areaModeIP == ImageAreaUC.AreaModeType.MODE_37)
                {
                    count = 405;
                }
            }
            else if (screenCount == 6)
            {
                // The checks below are separate ifs, but the mode can match only one of them, so
                // at most one assignment happens.
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_6)
                {
                    count = 601;
                }
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_7)
                {
                    count = 602;
                }
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_8)
                {
                    count = 603;
                }
            }
            else if (screenCount == 7)
            {
                // Only MODE_40 gets a code; every other seven-area mode keeps 7.
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_40)
                {
                    count = 701;
                }
            }
            else if (screenCount == 9)
            {
                // MODE_12 keeps 9, while MODE_13 becomes 999, a code the one-argument overload
                // does not map back.
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_12)
                {
                    count = 9;
                }
                if (areaModeIP == ImageAreaUC.AreaModeType.MODE_13)
                {
                    count = 999;
                }
            }

            return count;
        }
    }
}
