/*
 * Builds the model lists that the device settings screens offer for recorders, cameras, encoders
 * and network mics. Each list is a DataTable with a Text column holding the model name and a Value
 * column holding a preset EquipmentModel. The data is read from the EquipmentManager catalog
 * types, the CapabilityInfoManager capability entries and the CameraSettingManager model names.
 * SplitCameraModelName turns every source's display name into one shared key, so that duplicates
 * from different sources collapse into one row. GetCameraList calls IsEncoder and IsNetworkMic,
 * and each of those rebuilds the full encoder or mic list on every call. The file also adds
 * hyphens to a bare MAC string and turns a connection result into the message text stored on the
 * data model.
 */
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Gui.ASM300AP.Properties;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using EquipmentCatalogSetting = Lorvolin.Bus.Asx.Logic.Setting.EquipmentCatalogSetting;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using CodecType = Lorvolin.Bus.Asx.Logic.Equipments.CompressType;
using PanTiltControlType = Lorvolin.Bus.Asx.FW.Common.ConstantManager.PanTiltType;

namespace Lorvolin.Bus.Asx.Gui.ASM300AP.Assistants
{
    public static partial class DeviceSettingAssistant
    {
        #region CGI定義用
        /// <summary>
        /// Each value is the same text as its constant's name. The three private constants can be
        /// reached only from inside this partial class, though that includes its other files.
        /// </summary>
        public const string Camera_Setting_Basic_Cgi = "Camera_Setting_Basic_Cgi";
        public const string Camera_Setting_Camfunc_Cgi = "Camera_Setting_Camfunc_Cgi";
        public const string Camera_Setting_Change_H264_Mpeg_Cgi = "Camera_Setting_Change_H264_Mpeg_Cgi";
        public const string Camera_Setting_H264_Cgi = "Camera_Setting_H264_Cgi";
        public const string Camera_Setting_Mpeg_Cgi = "Camera_Setting_Mpeg_Cgi";
        public const string Camera_Setting_H264_2_Cgi = "Camera_Setting_H264_2_Cgi";
        public const string Camera_Setting_Mpeg_2_Cgi = "Camera_Setting_Mpeg_2_Cgi";
        public const string Camera_Setting_H264_3_Cgi = "Camera_Setting_H264_3_Cgi";
        public const string Camera_Setting_Mpeg_3_Cgi = "Camera_Setting_Mpeg_3_Cgi";
        public const string Camera_Setting_H264_4_Cgi = "Camera_Setting_H264_4_Cgi";
        public const string Camera_Setting_Mpeg_4_Cgi = "Camera_Setting_Mpeg_4_Cgi";
        public const string Camera_Setting_Adjust_Cgi = "Camera_Setting_Adjust_Cgi";
        private const string Camera_Setting_CamCtrl_Cgi = "Camera_Setting_CamCtrl_Cgi";
        public const string Camera_Setting_Vmdarea_Cgi = "Camera_Setting_Vmdarea_Cgi";
        public const string Camera_Setting_Vmdarea_Encoder1_Cgi = "Camera_Setting_Vmdarea_Encoder1_Cgi";
        public const string Camera_Setting_Vmdarea_Encoder2_Cgi = "Camera_Setting_Vmdarea_Encoder2_Cgi";
        public const string Camera_Setting_Vmdarea_Encoder3_Cgi = "Camera_Setting_Vmdarea_Encoder3_Cgi";
        public const string Camera_Setting_Vmdarea_Encoder4_Cgi = "Camera_Setting_Vmdarea_Encoder4_Cgi";
        public const string Camera_Setting_RegAddr_Cgi = "Camera_Setting_RegAddr_Cgi";
        public const string Camera_Setting_Setdata_Cgi = "Camera_Setting_Setdata_Cgi";
        public const string Camera_Setting_Change_Langtxt_Cgi = "Camera_Setting_Change_Langtxt_Cgi";
        private const string Camera_Setting_SetJpeg_Each_Channel = "Camera_Setting_SetJpeg_Each_Channel";
        private const string Camera_Setting_ImageMode_Cgi = "Camera_Setting_ImageMode_Cgi";
        #endregion CGI定義用

        #region MACアドレス変換
        /// <summary>MACアドレスにハイフン「-」を挿入します</summary>
        public static string ConvertMacAddr(string baseMac)
        {
            // Both the input and the result are logged at Warn level. Because of this, every call
            // leaves two log lines.
            APLog.PrintEx("ASM300", APLog.LogLevel.Warn, "Before : " + baseMac);
            string convertedMacAddr = baseMac;
            // Only a string of exactly 12 characters is changed. Any other length, including a MAC
            // that already has hyphens (17 characters), is returned unchanged. A null input throws
            // when Length is read.
            if (convertedMacAddr.Length == "000000000000".Length)
            {
                // Hyphens are inserted from the right end toward the left, so each later insert
                // position is still counted in the original characters. Trace for "001122334455":
                // at 10 it becomes "0011223344-55", at 8 "00112233-44-55", at 6 "001122-33-44-55",
                // at 4 "0011-22-33-44-55", and at 2 "00-11-22-33-44-55".
                convertedMacAddr = convertedMacAddr.Insert(10, "-");
                convertedMacAddr = convertedMacAddr.Insert(8, "-");
                convertedMacAddr = convertedMacAddr.Insert(6, "-");
                convertedMacAddr = convertedMacAddr.Insert(4, "-");
                convertedMacAddr = convertedMacAddr.Insert(2, "-");
            }
            APLog.PrintEx("ASM300", APLog.LogLevel.Warn, "After : " + convertedMacAddr);
            return convertedMacAddr;
        }
        #endregion MACアドレス変換

        #region カメラ型式名から型番を切り出す処理
        /// <summary>
        /// カメラ型式名から型番を切り出す処理
        /// 【「WV-」、「DG-」、「WJ-」、「BB-」、「RP-」】の間の文字列
        /// @param string 型式名
        /// </summary>
        public static string SplitCameraModelName(string dispCatalogName)
        {
            // The name before and after trimming is logged at Warn level. A null input throws at
            // the first Replace.
            APLog.PrintEx("ASM300", APLog.LogLevel.Warn, "Before model name = " + dispCatalogName);
            string modelName = dispCatalogName;
            
            // Each Replace removes every occurrence anywhere in the string, not only a leading
            // prefix. For example, "DG-X100(FE+4)" loses "DG-" and then "(FE+4)", which leaves
            // "X100".
            modelName = modelName.Replace("DG-", "");
            modelName = modelName.Replace("WV-", "");
            modelName = modelName.Replace("WJ-", "");
            modelName = modelName.Replace("BB-", "");
            modelName = modelName.Replace("RP-", "");
            modelName = modelName.Replace("**-", "");
            // None of these bracketed tags is a substring of another, so their order does not
            // change the result. For example, "(FE+4)" does not match inside "(FE+4PTZ)", because
            // the next character differs.
            modelName = modelName.Replace("(FE)", "");
            modelName = modelName.Replace("(FE+4)", "");
            modelName = modelName.Replace("(FE+4PTZ)", "");
            modelName = modelName.Replace("(FE+DP)", "");
            modelName = modelName.Replace("(FE+P)", "");
            modelName = modelName.Replace("(4PTZ)", "");
            modelName = modelName.Replace("(1PTZ)", "");
            modelName = modelName.Replace("(DP)", "");
            modelName = modelName.Replace("(P)", "");
            // These removals are not limited to a suffix. "AB-10" contains "-1", so it becomes
            // "AB0". They run after the prefix removals, so a prefix hyphen has already gone by
            // the time they run.
            modelName = modelName.Replace("-1", "");
            modelName = modelName.Replace("-2", "");
            modelName = modelName.Replace("-3", "");
            modelName = modelName.Replace("-4", "");
            modelName = modelName.Replace("(1)", "");
            modelName = modelName.Replace("(2)", "");

            APLog.PrintEx("ASM300", APLog.LogLevel.Warn, "After model name = " + modelName);
            return modelName;
        }
        #endregion カメラ型式名から型番を切り出す処理

        #region レコーダ設定用一覧取得
        /// <summary>レコーダ設定用一覧を取得する</summary>
        public static DataTable GetRecorderList()
        {
            // Every list method returns this same two-column shape. The Text column holds the key
            // string and the Value column holds the EquipmentModel, so callers can bind either
            // column.
            DataTable table = new DataTable();
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Value", typeof(EquipmentModel));
            // The SortedList keys on the trimmed model name. This gives one entry per name and an
            // ordered result.
            SortedList<string, EquipmentModel> recoderList = new SortedList<string, EquipmentModel>();

            // Two kinds of recorder type are dropped. ASR500 is always skipped, and the "VI" type
            // is skipped unless the AP_In option is in ConstantManager.OptionList.
            foreach (var recorderType in EquipmentManager.Instance.FindEquipmentTypeCollection("Recorder"))
            {
                // NOTE: ASR500は除外する
                if (recorderType.CatalogName == "ASR500")
                {
                    continue;
                }
                //オプション機能でオプションがONになっていない場合は「仮想アナログ」を除外する
                //AP_In関連
                if (!ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AP_In))
                {
                    if (recorderType.CatalogName.Equals("VI"))
                    {
                        continue;
                    }
                }

                // A type may have several info keys that contain "DispCatalogName". Each one is a
                // candidate row.
                foreach (var infoItem in recorderType.Infos)
                {
                    if (infoItem.Key.Contains("DispCatalogName"))
                    {
                        string model = infoItem.Value;
                        // Only the part between the first and second hyphen is kept. For example,
                        // "AB-XYZ-2" gives "XYZ". A value with no hyphen is kept whole.
                        string[] splitModel = infoItem.Value.Split('-');
                        if (splitModel.Length > 1)
                        {
                            model = splitModel[1];
                        }

                        // When two catalog types give the same model name, the first one
                        // enumerated is kept and later ones are ignored.
                        if (!recoderList.ContainsKey(model))
                        {
                            EquipmentModel equipment = new EquipmentModel();
                            equipment.CatalogName = recorderType.CatalogName;
                            equipment.DispCatalogName = model;
                            equipment.VersionNo = recorderType.Version;
                            // These placeholders mark a catalog preset, not a real device.
                            // EquipmentType is 0 for recorders here, 1 for cameras, 2 for encoders
                            // and 5 for network mics.
                            equipment.EquipmentName = "--";
                            equipment.EquipmentType = 0;
                            equipment.MacAddress = string.Empty;
                            recoderList.Add(model, equipment);
                        }
                    }
                }
            }

            // Reverse is the LINQ extension over the sorted pairs, so recorder rows come out in
            // descending key order. The other list methods keep ascending order.
            foreach (var item in recoderList.Reverse())
            {
                table.Rows.Add(new object[] { item.Key, item.Value });
            }

            return table;
        }
        #endregion レコーダ設定用一覧取得

        #region カメラ設定用一覧取得
        /// <summary>カメラ種別を取得する</summary>
        public static List<string> GetCameraModelNameList()
        {
            // Names are collected from two sources. Capability keys are added first and untrimmed,
            // then display names from "IND_" camera types. Nothing is removed as a duplicate, so a
            // name found in both sources appears twice.
            List<string> camList = new List<string>();

            // NOTE: 設定情報ファイルからリストを取得する
            foreach (var item in CapabilityInfoManager.Instance.GetCapability().Keys)
            {
                camList.Add(item);
            }

            // NOTE: カメラカタログからリストを取得する
            foreach (EquipmentType type in EquipmentManager.Instance.FindEquipmentTypeCollection("Camera"))
            {
                //ECOシリーズはカメラ管理からカメラを選択させない為
                if (type.CatalogName.StartsWith("IND_"))
                {
                    foreach (var infoItem in type.Infos)
                    {
                        if (infoItem.Key.Contains("DispCatalogName"))
                        {
                            //機種名があるKeyを見つけたら追加する
                            camList.Add(infoItem.Value);
                        }
                    }
                }
            }

            return camList;
        }

        /// <summary>カメラ設定用一覧を取得する</summary>
        public static DataTable GetCameraList()
        {
            // Camera rows are gathered in three passes: catalog types, then names from the camera
            // setting files, then capability entries. A name that is already present is never
            // replaced, so the earlier passes take precedence.
            DataTable table = new DataTable();
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Value", typeof(EquipmentModel));
            // The key is the trimmed name from SplitCameraModelName. For example, "DG-NW960" and
            // "WV-NW960" both become "NW960" and share one row.
            SortedList<string, EquipmentModel> camList = new SortedList<string, EquipmentModel>();

            // NOTE: カメラカタログからリストを取得する
            foreach (EquipmentType type in EquipmentManager.Instance.FindEquipmentTypeCollection("Camera"))
            {
                //ECOシリーズはカメラ管理からカメラを選択させない為(「IND_」で始まらないカメラカタログはECOシリーズ以外は対象外にする)
                if (type.CatalogName.StartsWith("IND_"))
                {
                    foreach (var infoItem in type.Infos)
                    {
                        if (infoItem.Key.Contains("DispCatalogName"))
                        {
                            // The key is trimmed, but the raw infoItem.Value is still used below
                            // for the pan-tilt name check.
                            string modelName = SplitCameraModelName(infoItem.Value);
                            if (!camList.ContainsKey(modelName))
                            {
                                EquipmentModel equipment = new EquipmentModel();

                                equipment.CatalogName = type.CatalogName;
                                equipment.DispCatalogName = modelName;
                                equipment.VersionNo = type.Version;
                                equipment.EquipmentName = "--";
                                equipment.EquipmentType = 1;
                                equipment.MacAddress = string.Empty;

                                CameraModel cameraModel = new CameraModel();
                                cameraModel.CatalogName = type.CatalogName;
                                cameraModel.DispCatalogName = modelName;
                                cameraModel.VersionNo = type.Version;
                                cameraModel.CameraName = "1";
                                cameraModel.ChannelId = 1;
                                cameraModel.EncChannelId = 0;
                                // This check compares the raw display names before trimming. Since
                                // these names collapse to one key, only the first one enumerated
                                // decides the stored pan-tilt type.
                                if (new ArrayList() { "DG-NW960", "WV-NW960", "WV-NW964" }.Contains(infoItem.Value))
                                {
                                    cameraModel.PanTiltType = (int)PanTiltControlType.Internal;
                                }
                                else
                                {
                                    // For other models, the pan-tilt default is read again from
                                    // the catalog's "DefaultPanTiltType" info. Convert.ToInt32
                                    // throws on text that is not a number, while GetEncoderList
                                    // uses TryParse and skips such a value.
                                    cameraModel.PanTiltType = Convert.ToInt32(EquipmentManager.Instance.GetEquipmentType(type.CatalogName, type.Version).GetInfo("DefaultPanTiltType"));
                                }

                                cameraModel.CompressType = (int)CatalogInfoCommon.GetDefaultCompressType(type.CatalogName, type.Version);
                                cameraModel.StreamType = (int)CatalogInfoCommon.GetDefaultStreamType(type.CatalogName, type.Version);
                                
                                // The catalog's default resolution is used only when the default
                                // codec is H.264. Every other codec gets resolution type 1.
                                if (cameraModel.CompressType == (int)CodecType.H264)
                                {
                                    cameraModel.ResolutionType = (int)CatalogInfoCommon.GetDefaultResolutionType(type.CatalogName, type.Version);
                                }
                                else
                                {
                                    cameraModel.ResolutionType = 1;
                                }
                                cameraModel.FrameRate = CatalogInfoCommon.GetDefaultFrameRate(type.CatalogName, type.Version);

                                // A single-channel camera is stored under channel key 1 with
                                // EncChannelId 0. The multi-channel devices below set EncChannelId
                                // equal to the channel instead.
                                equipment.CameraList.Add(1, cameraModel);

                                camList.Add(modelName, equipment);
                            }
                        }
                    }
                }
            }

            // NOTE: CameraSettingファイルからも情報を取得する
            List<string> settings = CameraSettingManager.Instance.GetAllCameraModel().Select(data => data.name).ToList();

            #region 一覧の作成処理
            // This lowercase camlist is a separate dictionary from camList. It maps each trimmed
            // setting name to the fixed version "1.00".
            Dictionary<string, string> camlist = new Dictionary<string, string>();
            foreach (var item in settings)
            {
                string name = SplitCameraModelName(item);

                // Encoders and network mics are found by substring match against their list names.
                // Each check rebuilds the whole encoder or mic table, so the cost grows with the
                // number of setting names.
                if (IsEncoder(name) == true || IsNetworkMic(name) == true)
                {
                    //「ENCODER」は除外する。
                    //「NETWORK MIC」は除外する。
                    continue;
                }
                APLog.PrintEx("ASM300", APLog.LogLevel.Warn, "CameraSetting name = " + name);

                if (!camlist.ContainsKey(name))
                {
                    //表示はするためバージョンはForceで対応版のバージョンを作成する
                    camlist.Add(name, "1.00");
                }
            }
            // Setting-file names that are missing from the capability collection are added to it
            // with version "1.00". After that, one loop covers both sources.
            var capabilityList = CapabilityInfoManager.Instance.GetCapability();
            foreach (var item in camlist)
            {
                if (!capabilityList.ContainsKey(item.Key))
                {
                    capabilityList.Add(item.Key, item.Value);
                }
            }
            // Each capability entry is trimmed and skipped if its name already exists. Otherwise
            // it is built by the first matching branch, checked in this order: fisheye, 4K2K,
            // H.265 and then the generic case. A model that passes several checks takes the
            // earliest one.
            foreach (var item in capabilityList)
            {
                string name = SplitCameraModelName(item.Key);
                if (!camList.ContainsKey(name))
                {
                    EquipmentModel equipment = new EquipmentModel();

                    // NOTE: カメラ型式名から型番を切り出す処理
                    equipment.DispCatalogName = name;
                    equipment.VersionNo = item.Value;
                    equipment.EquipmentName = "--";
                    equipment.EquipmentType = 1;
                    equipment.MacAddress = string.Empty;

                    // Fisheye presets get four channels, 1 to 4, each with EncChannelId equal to
                    // its channel and four-stream mode 2. The pan-tilt type is fixed at 20 instead
                    // of the capability default.
                    if (CapabilityInfoCommon.CheckFishEyeFunction(item.Key, item.Value))
                    {
                        // NOTE: 魚眼カメラ(FE/P、FE、FE+4、FE+DP、FE+P)
                        var catalog = "IND_FISHEYE_CAMERA";
                        equipment.CatalogName = catalog;
                        equipment.FourStreamMode = 2;                        

                        for (int i = 1; i <= 4; i++)
                        {
                            CameraModel cameraModel = new CameraModel();
                            cameraModel.CatalogName = catalog;
                            cameraModel.DispCatalogName = name;
                            cameraModel.VersionNo = item.Value;
                            cameraModel.ChannelId = i;
                            cameraModel.EncChannelId = i;
                            cameraModel.CameraName = i.ToString();
                            cameraModel.FourStreamChName = i.ToString();
                            cameraModel.FourStreamMode = 2;
                            cameraModel.PanTiltType = 20;
                            cameraModel.CompressType = (int)CapabilityInfoCommon.GetDefaultCompressType(item.Key, item.Value);
                            cameraModel.StreamType = (int)CapabilityInfoCommon.GetDefaultStreamType(item.Key, item.Value);

                            if (cameraModel.CompressType == (int)CodecType.H264)
                            {
                                cameraModel.ResolutionType = (int)CapabilityInfoCommon.GetDefaultResolutionType(item.Key, item.Value);
                            }
                            else
                            {
                                cameraModel.ResolutionType = 1;
                            }
                            cameraModel.FrameRate = CapabilityInfoCommon.GetDefaultFrameRate(item.Key, item.Value);

                            equipment.CameraList.Add(i, cameraModel);
                        }
                    }
                    else if (CapabilityInfoCommon.Check4K2KCameraFunction(item.Key, item.Value))
                    {
                        //4K(10MP)
                        var catalog = "IND_CAMERA_4K2K";
                        equipment.CatalogName = catalog;
                        equipment.FourStreamMode = 2;

                        for (int i = 1; i <= 4; i++)
                        {
                            CameraModel cameraModel = new CameraModel();
                            cameraModel.CatalogName = catalog;
                            cameraModel.DispCatalogName = name;
                            cameraModel.VersionNo = item.Value;
                            cameraModel.ChannelId = i;
                            cameraModel.EncChannelId = i;
                            cameraModel.CameraName = i.ToString();
                            cameraModel.FourStreamChName = i.ToString();
                            cameraModel.PanTiltType = CapabilityInfoCommon.GetDefaultPanTiltType(item.Key, item.Value);
                            cameraModel.CompressType = (int)CapabilityInfoCommon.GetDefaultCompressType(item.Key, item.Value);
                            cameraModel.StreamType = (int)CapabilityInfoCommon.GetDefaultStreamType(item.Key, item.Value);

                            if (cameraModel.CompressType == (int)CodecType.H264)
                            {
                                cameraModel.ResolutionType = (int)CapabilityInfoCommon.GetDefaultResolutionType(item.Key, item.Value);
                            }
                            else
                            {
                                cameraModel.ResolutionType = 1;
                            }
                            cameraModel.FrameRate = CapabilityInfoCommon.GetDefaultFrameRate(item.Key, item.Value);

                            equipment.CameraList.Add(i, cameraModel);
                        }
                    }
                    else if (CameraSettingManager.Instance.CheckH265Function(item.Key))
                    {
                        // NOTE: ECO H.265
                        var catalog = "IND_H265_CAMERA";
                        equipment.CatalogName = catalog;

                        CameraModel cameraModel = new CameraModel();
                        cameraModel.CatalogName = catalog;
                        cameraModel.DispCatalogName = name;
                        cameraModel.VersionNo = item.Value;
                        cameraModel.CameraName = "1";
                        cameraModel.ChannelId = 1;
                        cameraModel.EncChannelId = 0;
                        cameraModel.PanTiltType = CapabilityInfoCommon.GetDefaultPanTiltType(item.Key, item.Value);
                        cameraModel.CompressType = (int)CapabilityInfoCommon.GetDefaultCompressType(item.Key, item.Value);
                        cameraModel.StreamType = (int)CapabilityInfoCommon.GetDefaultStreamType(item.Key, item.Value);

                        if (cameraModel.CompressType == (int)CodecType.H264)
                        {
                            cameraModel.ResolutionType = (int)CapabilityInfoCommon.GetDefaultResolutionType(item.Key, item.Value);
                        }
                        else
                        {
                            cameraModel.ResolutionType = 1;
                        }
                        cameraModel.FrameRate = CapabilityInfoCommon.GetDefaultFrameRate(item.Key, item.Value);

                        equipment.CameraList.Add(1, cameraModel);
                    }
                    else
                    {
                        // NOTE: ECOの4K,2MPカメラ及び、既存のカメラ
                        var catalog = "IND_CAPABILITY_CAMERA";
                        equipment.CatalogName = catalog;

                        CameraModel cameraModel = new CameraModel();
                        cameraModel.CatalogName = catalog;
                        cameraModel.DispCatalogName = name;
                        cameraModel.VersionNo = item.Value;
                        cameraModel.CameraName = "1";
                        cameraModel.ChannelId = 1;
                        cameraModel.EncChannelId = 0;
                        cameraModel.PanTiltType = CapabilityInfoCommon.GetDefaultPanTiltType(item.Key, item.Value);
                        cameraModel.CompressType = (int)CapabilityInfoCommon.GetDefaultCompressType(item.Key, item.Value);
                        cameraModel.StreamType = (int)CapabilityInfoCommon.GetDefaultStreamType(item.Key, item.Value);

                        if (cameraModel.CompressType == (int)CodecType.H264)
                        {
                            cameraModel.ResolutionType = (int)CapabilityInfoCommon.GetDefaultResolutionType(item.Key, item.Value);
                        }
                        else
                        {
                            cameraModel.ResolutionType = 1;
                        }
                        cameraModel.FrameRate = CapabilityInfoCommon.GetDefaultFrameRate(item.Key, item.Value);

                        equipment.CameraList.Add(1, cameraModel);
                    }

                    camList.Add(name, equipment);
                }
            }
            #endregion 一覧の作成処理

            // SortedList enumeration gives camera rows in ascending key order.
            foreach (var item in camList)
            {
                table.Rows.Add(new object[] { item.Key, item.Value });
            }

            return table;
        }

        /// <summary>
        /// Returns true when the name contains any encoder list Text value. For example, if the
        /// list holds "ABC", then "ABC100" counts as an encoder. A null name throws at Contains.
        /// </summary>
        public static bool IsEncoder(string dispCatalogName)
        {
            foreach (DataRow encoderName in DeviceSettingAssistant.GetEncoderList().Rows)
            {
                if (dispCatalogName.Contains(encoderName[0].ToString()) == true)
                {
                    return true; // NOTE : ENCODER とみなす
                }
            }

            return false;
        }
        #endregion カメラ設定用一覧取得

        #region Encoder設定用一覧取得
        /// <summary>Encoder設定用一覧を取得する</summary>
        public static DataTable GetEncoderList()
        {
            // The encoder list takes only "IND_" encoder catalog types and builds one preset per
            // trimmed model name. Each preset's channel defaults come from that type's info
            // values.
            DataTable table = new DataTable();
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Value", typeof(EquipmentModel));
            SortedList<string, EquipmentModel> encoderList = new SortedList<string, EquipmentModel>();

            foreach (EquipmentType type in EquipmentManager.Instance.FindEquipmentTypeCollection("Encoder"))
            {
                //ECOシリーズはカメラ管理からカメラを選択させない為
                if (!type.CatalogName.StartsWith("IND_"))
                {
                    continue;
                }

                foreach (var infoItem in type.Infos)
                {
                    if (infoItem.Key.Contains("DispCatalogName"))
                    {
                        // NOTE: 末尾の「_」以降はチャンネル番号なので、モデル名の切り出し処理では除外
                        string model = SplitCameraModelName(infoItem.Value);
                        model = model.Split('_')[0];
                        if (!encoderList.ContainsKey(model))
                        {
                            EquipmentModel equipment = new EquipmentModel();

                            equipment.CatalogName = type.CatalogName;
                            equipment.DispCatalogName = model;
                            equipment.VersionNo = type.Version;
                            equipment.EquipmentName = "--";
                            equipment.EquipmentType = 2;
                            equipment.MacAddress = string.Empty;
                            // Encoders get four channels, except the "IND_GXE100" type, which gets
                            // only one. Channel i has EncChannelId i and camera name i.
                            int maxNumber = 4;
                            // NOTE: 1ch版の場合はWJ-GXE100
                            if (type.CatalogName == "IND_GXE100")
                            {
                                maxNumber = 1;
                            }

                            for (int i = 1; i <= maxNumber; i++)
                            {
                                CameraModel cameraModel = new CameraModel();
                                cameraModel.CatalogName = type.CatalogName;
                                cameraModel.DispCatalogName = model;
                                cameraModel.VersionNo = type.Version;
                                cameraModel.CameraName = i.ToString();
                                cameraModel.ChannelId = i;
                                cameraModel.EncChannelId = i;

                                // Each default is copied only when its key exists and its text
                                // parses as an int. A missing or non-numeric value leaves the
                                // CameraModel's own initial value. The shared value variable is
                                // read only after a TryParse succeeds.
                                int value;
                                //各カメラカタログに定義されているデフォルト値
                                if (type.Infos.ContainsKey("DefaultPanTiltType"))
                                {
                                    if (int.TryParse(type.Infos["DefaultPanTiltType"], out value))
                                    {
                                        cameraModel.PanTiltType = value;
                                    }
                                }
                                if (type.Infos.ContainsKey("DefaultCompressType"))
                                {
                                    if (int.TryParse(type.Infos["DefaultCompressType"], out value))
                                    {
                                        cameraModel.CompressType = value;
                                    }
                                }
                                if (type.Infos.ContainsKey("DefaultResolutionType"))
                                {
                                    if (int.TryParse(type.Infos["DefaultResolutionType"], out value))
                                    {
                                        cameraModel.ResolutionType = value;
                                    }
                                }
                                if (type.Infos.ContainsKey("DefaultFrameRate"))
                                {
                                    if (int.TryParse(type.Infos["DefaultFrameRate"], out value))
                                    {
                                        cameraModel.FrameRate = value;
                                    }
                                }
                                if (type.Infos.ContainsKey("DefaultStreamType"))
                                {
                                    if (int.TryParse(type.Infos["DefaultStreamType"], out value))
                                    {
                                        cameraModel.StreamType = value;
                                    }
                                }
                                if (type.Infos.ContainsKey("DefaultInternetModeType"))
                                {
                                    if (int.TryParse(type.Infos["DefaultInternetModeType"], out value))
                                    {
                                        cameraModel.InternetModeType = value;
                                    }
                                }

                                equipment.CameraList.Add(i, cameraModel);
                            }

                            // The first catalog type that gives a model name keeps it. Later types
                            // with the same trimmed name add nothing.
                            encoderList.Add(model, equipment);
                        }
                    }
                }
            }

            // Encoder rows come out in ascending key order. IsEncoder scans these same Text
            // values.
            foreach (var item in encoderList)
            {
                table.Rows.Add(new object[] { item.Key, item.Value });
            }

            return table;
        }
        #endregion Encoder設定用一覧取得

        #region 外部入力用一覧取得
        /// <summary>外部入力用一覧を取得する</summary>
        public static DataTable GetNetworkMicList()
        {
            // Network mics follow the encoder pattern with three differences: one channel with
            // EncChannelId 0, EquipmentType 5, and no underscore cut on the name.
            DataTable table = new DataTable();
            table.Columns.Add("Text", typeof(string));
            table.Columns.Add("Value", typeof(EquipmentModel));
            SortedList<string, EquipmentModel> networkMicList = new SortedList<string, EquipmentModel>();

            foreach (EquipmentType type in EquipmentManager.Instance.FindEquipmentTypeCollection("NetworkMic"))
            {
                //ECOシリーズはカメラ管理からカメラを選択させない為
                if (!type.CatalogName.StartsWith("IND_"))
                {
                    continue;
                }

                foreach (var infoItem in type.Infos)
                {
                    if (infoItem.Key.Contains("DispCatalogName"))
                    {
                        string model = SplitCameraModelName(infoItem.Value);
                        if (!networkMicList.ContainsKey(model))
                        {
                            EquipmentModel equipment = new EquipmentModel();

                            equipment.CatalogName = type.CatalogName;
                            equipment.DispCatalogName = model;
                            equipment.VersionNo = type.Version;
                            equipment.EquipmentName = "--";
                            equipment.EquipmentType = 5;
                            equipment.MacAddress = string.Empty;

                            CameraModel cameraModel = new CameraModel();
                            cameraModel.CatalogName = type.CatalogName;
                            cameraModel.DispCatalogName = model;
                            cameraModel.VersionNo = type.Version;
                            cameraModel.CameraName = "1";
                            cameraModel.ChannelId = 1;
                            cameraModel.EncChannelId = 0;

                            // As in the encoder list, each default is applied only when its key
                            // exists and parses as an int. Otherwise the CameraModel keeps its
                            // initial value.
                            int value;
                            //各カメラカタログに定義されているデフォルト値
                            if (type.Infos.ContainsKey("DefaultPanTiltType"))
                            {
                                if (int.TryParse(type.Infos["DefaultPanTiltType"], out value))
                                {
                                    cameraModel.PanTiltType = value;
                                }
                            }
                            if (type.Infos.ContainsKey("DefaultCompressType"))
                            {
                                if (int.TryParse(type.Infos["DefaultCompressType"], out value))
                                {
                                    cameraModel.CompressType = value;
                                }
                            }
                            if (type.Infos.ContainsKey("DefaultResolutionType"))
                            {
                                if (int.TryParse(type.Infos["DefaultResolutionType"], out value))
                                {
                                    cameraModel.ResolutionType = value;
                                }
                            }
                            if (type.Infos.ContainsKey("DefaultFrameRate"))
                            {
                                if (int.TryParse(type.Infos["DefaultFrameRate"], out value))
                                {
                                    cameraModel.FrameRate = value;
                                }
                            }
                            if (type.Infos.ContainsKey("DefaultStreamType"))
                            {
                                if (int.TryParse(type.Infos["DefaultStreamType"], out value))
                                {
                                    cameraModel.StreamType = value;
                                }
                            }
                            if (type.Infos.ContainsKey("DefaultInternetModeType"))
                            {
                                if (int.TryParse(type.Infos["DefaultInternetModeType"], out value))
                                {
                                    cameraModel.InternetModeType = value;
                                }
                            }

                            // The single mic channel is stored under key 1, the same as a
                            // single-channel camera.
                            equipment.CameraList.Add(1, cameraModel);

                            networkMicList.Add(model, equipment);
                        }
                    }
                }
            }

            foreach (var item in networkMicList)
            {
                table.Rows.Add(new object[] { item.Key, item.Value });
            }

            return table;
        }

        /// <summary>
        /// Returns true when the name contains any mic list Text value. It rebuilds
        /// GetNetworkMicList on every call, just as IsEncoder does for encoders.
        /// </summary>
        public static bool IsNetworkMic(string dispCatalogName)
        {
            foreach (DataRow networkMicName in DeviceSettingAssistant.GetNetworkMicList().Rows)
            {
                if (dispCatalogName.Contains(networkMicName[0].ToString()) == true)
                {
                    return true; // NOTE : NETWORK MIC とみなす
                }
            }

            return false;
        }

        #endregion 外部入力用一覧取得

        #region 処理終了
        /// <summary>処理終了時の処理</summary>
        public static void ConnectionCompleted(EquipmentSettingDataModel param, EquipmentCatalogSetting.ResultType result)
        {
            // The address, port and result are logged together at Warn level before the message is
            // chosen.
            APLog.PrintEx("ASM300", APLog.LogLevel.Warn, param.IpAddress + ":" + param.HttpPort + " " + result);
            // An empty param.Result means no error to show. Result values not listed here have no
            // default case, so they leave param.Result as it was.
            switch (result)
            {
                case EquipmentCatalogSetting.ResultType.None:
                case EquipmentCatalogSetting.ResultType.Success:
                case EquipmentCatalogSetting.ResultType.CategoryExistSuccess:
                case EquipmentCatalogSetting.ResultType.NothingCategory:
                case EquipmentCatalogSetting.ResultType.AccessibleThroughTheTime:
                    // These five results are all treated as success, and any earlier message is
                    // cleared.
                    param.Result = string.Empty;
                    break;

                case EquipmentCatalogSetting.ResultType.ConnectFaild:
                    param.Result = Resources.TAB_SET_0003_0003_0017;
                    break;
                case EquipmentCatalogSetting.ResultType.ConnectTimeout:
                    param.Result = Resources.TAB_SET_0003_0003_0018;
                    break;
                // Both of these results show the same resource message.
                case EquipmentCatalogSetting.ResultType.ConnectionSettingsAreDifferent:
                case EquipmentCatalogSetting.ResultType.WithoutSecondCharacter:
                    param.Result = Resources.TAB_SET_0003_0003_0011;
                    break;
                case EquipmentCatalogSetting.ResultType.GetFaild_Auth:
                    param.Result = SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_AUTHENTICATION;
                    break;
                case EquipmentCatalogSetting.ResultType.GetFaild_TerminalInfo:
                    // The terminal-info failure message is two resource strings joined by
                    // Environment.NewLine, so it displays on two lines.
                    param.Result = SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO1 + Environment.NewLine + SettingMessageResource.COM_MSG_TEXT_GETTING_FAILED_FOR_TERMINAL_INFO2;
                    break;
            }
        }
        #endregion
    }
}
