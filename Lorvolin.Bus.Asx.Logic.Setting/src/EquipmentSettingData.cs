/*
 * Saves an equipment entry from the equipment catalog screen to the database, then writes the
 * per-camera network microphone and PC-MOR settings that depend on camera IDs. SaveRecoderInfo
 * copies the three lookup tables it receives into fields and adds or updates the equipment. Only
 * after that does it call SetDbNetworkMic and SetDbPCMORInfo, which read those fields and the
 * camera IDs carried back in eqInfo. It finishes by removing any stored fish-eye crop settings for
 * each camera. Helper methods also validate input fields and switch a live-audio registry flag on
 * when a camera with compression type 4 is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lorvolin.Bus.Asx.Gui.GuiLib;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.ASDBRemoteObject;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.RegistryRemoteObject;
using Lorvolin.Bus.Asx.FW.APLogLib;
using System.Windows.Forms;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 機器カタログ設定画面 用管理，制御クラス
    /// </summary>
    public class EquipmentSettingData
    {
        /// <summary>
        /// 機器設定を行う
        /// </summary>
        /// <param name="eqInfo">登録する機器</param>
        /// <param name="editType">編集モード</param>
        /// <param name="micModelListInfo">マイク(NetworkMic)情報</param>
        /// <param name="micChannelListInfo">ch mic連動情報</param>
        /// <param name="pcMorListInfo">PC-MOR情報</param>
        /// <returns>登録結果</returns>
        public int SaveRecoderInfo(ref EquipmentModel eqInfo, EquipmentCatalogSetting.EditType editType, SortedList<int, NetworkMicModel> micModelListInfo, SortedList<int, int> micChannelListInfo, SortedList<int, List<PCMORSettingModel>> pcMorListInfo)
        {
            // These fields must be set before SetDbNetworkMic and SetDbPCMORInfo run, because both
            // read them instead of taking parameters. Each call replaces the tables left by the
            // previous call.
            this._dicChMicModel = micModelListInfo;
            this._dicMicChannelCh = micChannelListInfo;
            this._pcMORInfoList = pcMorListInfo;

            // DBに設定する
            if (editType == EquipmentCatalogSetting.EditType.AddType)
            {
                foreach (CameraModel dat in eqInfo.CameraList.Values)
                {
                    // Every camera enters the add with CameraId 0. The later mic, PC-MOR and crop
                    // steps read CameraId from the eqInfo returned through ref.
                    dat.CameraId = 0;
                }
                if (ASDBRemoteObjectManager.Instance.ASDB.AddEquipmentInfo(ref eqInfo) != 0)
                {
                    // A nonzero result from the add shows the duplicate notice, which here only
                    // writes a trace log entry. The method then returns -2 before any mic or
                    // PC-MOR rows are written.
                    ShowDuplication();
                    return -2;
                }

                eqInfo.EquipmentId = eqInfo.EquipmentId;

                SetDbNetworkMic(EquipmentCatalogSetting.EditType.AddType, eqInfo);

                SetDbPCMORInfo(EquipmentCatalogSetting.EditType.AddType, eqInfo);

            }
            else
            {
                if (ASDBRemoteObjectManager.Instance.ASDB.UpdateEquipmentInfo(ref eqInfo) != 0)
                {
                    // On failure the update path returns -2 without the duplicate notice, and it
                    // also skips the dependent writes.
                    return -2;
                }

                eqInfo.EquipmentId = eqInfo.EquipmentId;

                SetDbNetworkMic(EquipmentCatalogSetting.EditType.UpdateType, eqInfo);

                SetDbPCMORInfo(EquipmentCatalogSetting.EditType.UpdateType, eqInfo);

            }


            // 画角設定値初期化
            foreach (CameraModel cam in eqInfo.CameraList.Values)
            {
                // This runs for both add and update, so every successful save clears the crop
                // settings of each camera that has them.
                if(ASDBRemoteObjectManager.Instance.ASDB.CheckFishEyeCropInfo(cam.CameraId))
                {
                    ASDBRemoteObjectManager.Instance.ASDB.DeleteFishEyeCropInfo(cam.CameraId);
                }
            }

            TimelineServerSettingModel model = new TimelineServerSettingModel();
            ASDBRemoteObjectManager.Instance.ASDB.GetTimelineServerSetting(ref model);

            return 0;
        }

        #region ローカルメソッド

        /// <summary>
        /// 重複の案内を表示する
        /// </summary>
        /// <returns>なし</returns>
        private void ShowDuplication()
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentRegistForm.ShowDuplication()");

            return;
        }

        /// <summary>
        /// (入力値のチェック)機器の情報を確認する
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckRecorderInfoForSetting(EquipmentModel datEquipmentModel)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentRegistForm.CheckRecorderInfoForSetting()");

            // The result starts as true and each failed check only clears it. Every checker
            // therefore runs, and the method returns false if any one of them fails.
            bool bRet = true;
            //機器IPアドレス
            CheckAddress ador = new CheckAddress(datEquipmentModel.IPAddress, 1, 255);
            string str = null;
            // When eliminateZero succeeds, the returned string replaces the model's IPAddress, so
            // validation changes the passed model before the address check runs.
            if (ador.eliminateZero(ref str))
            {
                datEquipmentModel.IPAddress = str;
            }
            if (ador.CheckInputData() == false)
            {
                bRet = false;
            }
            //機器HTTPポート番号
            CheckEquipmentHttpPortNo check = new CheckEquipmentHttpPortNo(datEquipmentModel.HttpPortNo.ToString(), 1, 5);
            if (check.CheckInputData() == false)
            {
                bRet = false;
            }
            //機器ログインユーザID
            CheckCommonUserId Idcheck = new CheckCommonUserId(datEquipmentModel.EquipmentLoginId, 4, 14);
            if (Idcheck.CheckInputData() == false)
            {
                bRet = false;
            }
            //機器ログインパスワード
            CheckUserPassword Passcheck = new CheckUserPassword(datEquipmentModel.EquipmentLoginPass, 4, 8);
            if (Passcheck.CheckInputData() == false)
            {
                bRet = false;
            }
            //機器名
            CheckStringName stringName = new CheckStringName(datEquipmentModel.EquipmentName, 1, 16);
            if (stringName.CheckInputData() == false)
            {
                bRet = false;
            }
            //機器FTPポート番号
            CheckEquipmentFtpPortNo ftpCheck = new CheckEquipmentFtpPortNo(datEquipmentModel.FtpPortNo.ToString(), 1, 5);
            if (ftpCheck.CheckInputData() == false)
            {
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// (DB登録)マイク情報を設定する
        /// </summary>
        /// <returns>なし</returns>
        private void SetDbNetworkMic(EquipmentCatalogSetting.EditType type, EquipmentModel equipment)
        {
            // Only cameras with CompressType 4 get a mic row; all other cameras are left
            // untouched.
            foreach (System.Collections.Generic.KeyValuePair<int, CameraModel> wWork in equipment.CameraList)
            {
                CameraModel camera = new CameraModel();
                if (equipment.CameraList.TryGetValue(wWork.Key, out camera))
                {
                    if (camera.CompressType == 4)
                    {
                        Int32 mics;
                        NetworkMicModel chMic = new NetworkMicModel();
                        NetworkMicModel mic = new NetworkMicModel();
                        // The camera's ChannelId is looked up in the channel map to get the mic
                        // channel, and that channel's model is then looked up in the mic table. If
                        // the first lookup fails, the out parameter leaves mics at 0, which below
                        // means no link. Example: a camera on channel 3 with the map entry 3→5,
                        // where the camera on channel 5 has ID 42, gives the mic LinkageCameraId
                        // 42.
                        if ((this._dicMicChannelCh.TryGetValue(camera.ChannelId, out mics)) && (this._dicChMicModel.TryGetValue(mics, out chMic)))
                        {
                            mic.NetworkMicId = camera.CameraId;
                            mic.AVTimingRevision = chMic.AVTimingRevision;
                            foreach (System.Collections.Generic.KeyValuePair<int, CameraModel> temp in equipment.CameraList)
                            {
                                if (mics == temp.Value.ChannelId)
                                {
                                    // When several cameras share the mic channel, the last one in
                                    // CameraList order wins.
                                    mic.LinkageCameraId = temp.Value.CameraId;
                                }
                            }
                        }

                        // If a row already exists for this camera ID, a linked mic is updated and
                        // an unlinked one is reset through InitializeCameraIdSpecifiedMic. If no
                        // row exists, a row is added only when the mic is linked.
                        if (ASDBRemoteObjectManager.Instance.ASDB.CheckMicId(camera.CameraId) > 0)
                        {

                            if (mics != 0)
                            {
                                ASDBRemoteObjectManager.Instance.ASDB.UpdateNetworkMicSetting(mic);
                            }
                            else
                            {
                                ASDBRemoteObjectManager.Instance.ASDB.InitializeCameraIdSpecifiedMic(camera.CameraId);
                            }
                        }
                        else if (mics != 0)
                        {
                            ASDBRemoteObjectManager.Instance.ASDB.SetNetworkMicSetting(mic);
                        }
                    }
                }
            }
        }

        private void SetDbPCMORInfo(EquipmentCatalogSetting.EditType type, EquipmentModel equipment)
        {
            bool toolAlarmOption = false;
            // PC-MOR rows are written only when the TA option is licensed and the catalog name is
            // one of the two checked below; otherwise the method does nothing.
            if (ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.TA))
            {
                toolAlarmOption = true;
            }

            if (toolAlarmOption
                && (equipment.CatalogName == "ND400" || equipment.CatalogName == "NX400"))
            {
                foreach (System.Collections.Generic.KeyValuePair<int, CameraModel> wWork in equipment.CameraList)
                {
                    List<PCMORSettingModel> list = new List<PCMORSettingModel>();
                    // _pcMORInfoList uses the same keys as CameraList, and cameras without an
                    // entry keep their stored PC-MOR rows.
                    if (this._pcMORInfoList.TryGetValue(wWork.Key, out list))
                    {
                        foreach(PCMORSettingModel model in list)
                        {
                            // Entries that still hold CameraID 0 take the camera's ID, which after
                            // an add is the ID carried back from AddEquipmentInfo.
                            if(model.CameraID == 0)
                            {
                                model.CameraID = wWork.Value.CameraId;
                            }
                        }

                        if (type == EquipmentCatalogSetting.EditType.UpdateType)
                        {
                            // On update, the camera's existing rows are deleted first, so the list
                            // replaces them instead of being stored beside them.
                            ASDBRemoteObjectManager.Instance.ASDB.DeletePCMORSettingData(wWork.Value.CameraId);
                        }
                        ASDBRemoteObjectManager.Instance.ASDB.SetPCMORSettingData(list);
                    }
                }
            }
        }

        private bool ChangeAudioSetting(EquipmentModel equipment)
        {
            APLog.Print("SetupAp", APLog.LogLevel.TRACE, "MiddleItemEquipmentRegistForm.ChangeAudioSetting()");
            bool changed = false;
            // Nothing changes for the excluded lineup, or when the AudioLivePlay registry value is
            // already nonzero.
            if (ConstantManager.Lineup != ConstantManager.ProductNo.ND410)
            {
                if (RegistryRemoteObjectManager.Instance.ASDB.GetIntRegistry("ASM300_Setting", "AudioLivePlay") == 0)
                {
                    foreach (System.Collections.Generic.KeyValuePair<int, CameraModel> wWork in equipment.CameraList)
                    {
                        CameraModel camera = new CameraModel();
                        if (equipment.CameraList.TryGetValue(wWork.Key, out camera))
                        {
                            if (camera.CompressType == 4)
                            {
                                // The first camera with CompressType 4 sets AudioLivePlay to 1 and
                                // saves the registry section. The break limits that write to one
                                // time, and the method returns true only in this case.
                                RegistryRemoteObjectManager.Instance.ASDB.SetIntRegistry("ASM300_Setting", "AudioLivePlay", 1);
                                RegistryRemoteObjectManager.Instance.ASDB.SaveRegistry("ASM300_Setting");
                                changed = true;
                                break;
                            }
                        }
                    }
                }
            }
            return changed;
        }
        #endregion
        #region フィールド

        /// <summary>
        /// ch, micの情報
        /// </summary>
        SortedList<int, NetworkMicModel> _dicChMicModel = new SortedList<int,NetworkMicModel>();

        /// <summary>
        /// ch mic連動情報
        /// </summary>
        SortedList<int, int> _dicMicChannelCh = new SortedList<int,int>();

        /// <summary>
        /// PC-MOR情報
        /// </summary>
        SortedList<int, List<PCMORSettingModel>> _pcMORInfoList = new SortedList<int,List<PCMORSettingModel>>();
        #endregion
    }
}
