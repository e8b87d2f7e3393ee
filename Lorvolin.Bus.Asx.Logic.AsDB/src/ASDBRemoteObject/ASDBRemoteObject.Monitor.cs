/*
 * Forwards camera cropping, map, sequence, hierarchy and controller-number lookups to a helper
 * created for each call and returns the helper's result, passing ref arguments on as out so the
 * helper fills them. PC-MOR mask settings and extracted-audio data take the same single-call path.
 * The last region works on the local machine rather than the database: it writes CapabilityInfo
 * XML to a file, deletes image files or folders, and restarts the ASMServiceManager service,
 * logging through APLog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.ServiceProcess;
using System.Xml.Serialization;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Setting;

namespace Lorvolin.Bus.Asx.Logic.ASDBRemoteObject
{
    public partial class ASDBRemoteObject
    {
        #region 監視（クロップ・マップ・シーケンス・階層・コントローラ番号）

        /// <summary>カメラのクロップ種別を取得する（登録あり:true）</summary>
        public bool JudgeAndGetCroppingType(int cameraId, ref int croppingType)
        {
            // Returns true when a cropping type is registered for the camera. croppingType is
            // replaced by the out value from CroppingResolution in both cases.
            return new CroppingResolution().JudgeAndGetCroppingType(cameraId, out croppingType);
        }

        /// <summary>カメラのクロップ種別を登録する</summary>
        public void SetCroppingType(CroppingResolutionModel model)
        {
            // Each cropping method creates its own CroppingResolution, so no state carries over
            // between a Judge call and a Set call.
            new CroppingResolution().SetCroppingType(model);
        }

        /// <summary>魚眼カメラの画角設定があるか</summary>
        public bool CheckFishEyeCropInfo(int cameraId)
        {
            return new CroppingResolution().CheckFishEyeCropInfo(cameraId);
        }

        /// <summary>魚眼カメラの画角設定を削除する</summary>
        public void DeleteFishEyeCropInfo(int cameraId)
        {
            new CroppingResolution().DeleteFishEyeCropInfo(cameraId);
        }

        /// <summary>カメラが PTZ プリセット動作の対象か</summary>
        public bool CheckAuxOrPreset(int cameraId)
        {
            using (Camera camera = new Camera())
            {
                return camera.CheckAuxOrPreset(cameraId);
            }
        }

        /// <summary>マップ一覧を取得する（0:取得 1:該当なし）</summary>
        public int GetMapList(ref Collection<MapMonitorInfoModel> maps)
        {
            using (MapMonitor map = new MapMonitor())
            {
                // The 0/1 code comes from MapMonitor. With 1 the list still comes back through
                // out, but MapMonitor decides its contents.
                return map.GetMapList(out maps);
            }
        }

        /// <summary>カメラ配置のアイコン画像を取得する（0:取得 1:該当なし）</summary>
        public int GetIconImage(int cameraArrangeSeq, ref byte[] iconImage)
        {
            using (MapMonitor map = new MapMonitor())
            {
                // iconImage is replaced by the byte array MapMonitor assigns for that
                // cameraArrangeSeq; its size and format are not checked here.
                return map.GetIconImage(cameraArrangeSeq, out iconImage);
            }
        }

        /// <summary>シーケンス一覧を取得する（0:取得 1:該当なし）</summary>
        public int GetSequenceList(ref Collection<SequenceListModel> sequences)
        {
            using (SequenceList list = new SequenceList())
            {
                return list.GetSequenceList(out sequences);
            }
        }

        /// <summary>カメラ階層の指定ノード直下のノードとカメラを取得する</summary>
        public int GetHierarchyInfo(int hierarchyId, ref List<HierarchySettingModel> hierarchies, ref List<HierarchyCameraModel> cameras)
        {
            // Only the direct children of hierarchyId come back, so walking the whole tree takes
            // one call per node.
            return new HierarchyCameraInfo().GetHierarchyInfo(hierarchyId, out hierarchies, out cameras);
        }

        /// <summary>カメラ階層全体を置き換える</summary>
        public int SetHierarchyInfo(List<HierarchySettingModel> hierarchies, List<HierarchyCameraModel> cameras)
        {
            return new HierarchyCameraInfo().SetHierarchyInfo(hierarchies, cameras);
        }

        /// <summary>シーケンス階層の指定ノード直下のノードとシーケンスを取得する</summary>
        public int GetSequenceHierarchyInfo(int hierarchyId, ref List<HierarchySettingModel> hierarchies, ref List<HierarchySequenceModel> sequences)
        {
            return new SequenceHierarchyInfo().GetSequenceHierarchyInfo(hierarchyId, out hierarchies, out sequences);
        }

        /// <summary>シーケンス階層に入っている全シーケンスを取得する</summary>
        public int GetAllSequenceHierarchyInfo(ref List<HierarchySequenceModel> sequences)
        {
            // Unlike GetSequenceHierarchyInfo, this takes no node id and returns only sequences,
            // not hierarchy nodes.
            return new SequenceHierarchyInfo().GetAllSequenceHierarchyInfo(out sequences);
        }

        /// <summary>シーケンス階層全体を置き換える</summary>
        public int SetSequenceHierarchyInfo(List<HierarchySettingModel> hierarchies, List<HierarchySequenceModel> sequences)
        {
            return new SequenceHierarchyInfo().SetSequenceHierarchyInfo(hierarchies, sequences);
        }

        /// <summary>コントローラのカメラ番号からカメラ情報を取得する（0:取得 1:該当なし）</summary>
        public int GetControllerCameraInfo(int controllerCameraNumber, ref CameraModel camera)
        {
            // Each of the three controller lookups opens its own ControllerNumberInfo, so looking
            // up a camera, a group and a sequence means three separate helper lifetimes.
            using (ControllerNumberInfo info = new ControllerNumberInfo())
            {
                return info.GetControllerCameraInfo(controllerCameraNumber, out camera);
            }
        }

        /// <summary>コントローラのグループ番号からグループ情報を取得する（0:取得 1:該当なし）</summary>
        public int GetControllerGroupInfo(int controllerGroupNumber, ref CameraGroupModel group)
        {
            using (ControllerNumberInfo info = new ControllerNumberInfo())
            {
                return info.GetControllerGroupInfo(controllerGroupNumber, out group);
            }
        }

        /// <summary>コントローラのシーケンス番号からシーケンス情報を取得する（0:取得 1:該当なし）</summary>
        public int GetControllerSequenceInfo(int controllerSequenceNumber, ref SequenceListModel sequence)
        {
            using (ControllerNumberInfo info = new ControllerNumberInfo())
            {
                return info.GetControllerSequenceInfo(controllerSequenceNumber, out sequence);
            }
        }

        #endregion

        #region PC-MOR・抽出音声

        /// <summary>カメラの PC-MOR マスク設定を取得する</summary>
        public int GetPCMORSettingData(ref List<PCMORSettingModel> pcMORsetting, int cameraId)
        {
            using (PCMORSetting setting = new PCMORSetting())
            {
                // The list argument comes first and cameraId second, matching the order of
                // PCMORSetting.GetPCMORSettingData.
                return setting.GetPCMORSettingData(out pcMORsetting, cameraId);
            }
        }

        /// <summary>PC-MOR マスク設定を登録する</summary>
        public int SetPCMORSettingData(List<PCMORSettingModel> pcMORsetting)
        {
            using (PCMORSetting setting = new PCMORSetting())
            {
                return setting.SetPCMORSettingData(pcMORsetting);
            }
        }

        /// <summary>カメラの PC-MOR マスク設定を削除する</summary>
        public int DeletePCMORSettingData(int cameraId)
        {
            using (PCMORSetting setting = new PCMORSetting())
            {
                return setting.DeletePCMORSettingData(cameraId);
            }
        }

        /// <summary>抽出音声情報を登録する</summary>
        public void SetExtractionAudioInfoAsDb(Dictionary<int, Dictionary<int, ExtractionAudioModel>> audioInfo)
        {
            using (ExtractionAudioInfo info = new ExtractionAudioInfo())
            {
                // Both dictionary keys are passed through unchanged, and ExtractionAudioInfo sets
                // their meaning. Nothing is returned, so a failure can reach the caller only as an
                // exception.
                info.SetExtractionAudioInfo(audioInfo);
            }
        }

        #endregion

        #region サービス側のファイル・サービス操作

        /// <summary>
        /// カメラ機能情報（CapabilityInfo.xml）を書き込む。CapabilityInfoManager.Update() の保存と同じ形式。
        /// </summary>
        public bool WriteCapabilityInfo(string fileName, Dictionary<string, CapabilityInfoItem> capabilityInfo)
        {
            // The debug line is written before the try, so it is logged even when the call fails.
            APLog.Print("ASDBRemoteObject", APLog.LogLevel.Debug, "WriteCapabilityInfo()");
            try
            {
                // Only the dictionary values are written; the keys are dropped, and the array
                // follows the dictionary's enumeration order. A null capabilityInfo throws here
                // and ends in the catch, which returns false.
                CapabilityInfoItem[] capa = new CapabilityInfoItem[capabilityInfo.Count];
                capabilityInfo.Values.CopyTo(capa, 0);
                // The serializer is built for the array type because XmlSerializer cannot
                // serialise a Dictionary, so the file root is an array of CapabilityInfoItem.
                XmlSerializer serializer = new XmlSerializer(typeof(CapabilityInfoItem[]));
                // FileMode.Create truncates an existing file when the stream opens, so an
                // exception during Serialize leaves the file truncated or partly written.
                using (FileStream fs = new FileStream(fileName, FileMode.Create))
                {
                    serializer.Serialize(fs, capa);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Every exception, including I/O and serialisation errors, is logged with its full
                // text and turned into false.
                APLog.Print("ASDBRemoteObject", APLog.LogLevel.Error, "WriteCapabilityInfo() ex=" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 画像ファイル（isDirectory のときはフォルダ、recursive で配下ごと）を削除する。
        /// </summary>
        /// <returns>削除した:true</returns>
        public bool DeleteImageFiles(string path, bool isDirectory, bool recursive)
        {
            APLog.Print("ASDBRemoteObject", APLog.LogLevel.Debug, "DeleteImageFiles() " + path);
            try
            {
                // A missing path returns false without an exception, the same result as a failed
                // delete, so the return value alone does not tell the two apart.
                if (isDirectory)
                {
                    if (!Directory.Exists(path))
                    {
                        return false;
                    }
                    // With recursive set to false, a folder that still has contents makes
                    // Directory.Delete throw, and the catch turns that into false.
                    Directory.Delete(path, recursive);
                }
                else
                {
                    if (!File.Exists(path))
                    {
                        return false;
                    }
                    // Setting the attributes to Normal clears a read-only flag, which would
                    // otherwise make File.Delete throw.
                    File.SetAttributes(path, FileAttributes.Normal);
                    File.Delete(path);
                }
                return true;
            }
            catch (Exception ex)
            {
                APLog.Print("ASDBRemoteObject", APLog.LogLevel.Error, "DeleteImageFiles() ex=" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// ASMServiceManager サービスを再起動する（停止を待ってから開始）。
        /// </summary>
        public void ASMServiceManagerReboot()
        {
            APLog.Print("ASDBRemoteObject", APLog.LogLevel.Info, "ASMServiceManagerReboot()");
            string name = ASMServiceType.ASMServiceManager.ServiceName();
            // The timeout in seconds comes from ServiceTypeExtensions.GetStartStopTimeOutValue for
            // this service name. It is used for both the stop wait and the start wait.
            TimeSpan timeout = TimeSpan.FromSeconds(ServiceTypeExtensions.GetStartStopTimeOutValue(name));
            using (ServiceController service = new ServiceController(name))
            {
                // Stop is skipped when the service is already stopped or stopping, because
                // ServiceController.Stop throws when the service cannot be stopped from its
                // current state.
                if (service.Status != ServiceControllerStatus.Stopped && service.Status != ServiceControllerStatus.StopPending)
                {
                    service.Stop();
                }
                // If either wait passes the timeout, WaitForStatus throws a
                // System.ServiceProcess.TimeoutException that is not caught here. When the stop
                // wait fails, Start is never reached.
                service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
        }

        #endregion
    }
}
