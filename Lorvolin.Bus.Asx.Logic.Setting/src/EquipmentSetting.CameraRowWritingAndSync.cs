/*
 * Maps a CameraModel onto a camera table row, and reconciles a camera DataTable with an
 * EquipmentModel's camera list. There is an online variant (T_MCAMERA) and an offline variant
 * (T_MOFFLINE_CAMERA) that follow the same logic. Each Sync method sorts the table rows by
 * CHANNEL_ID and walks them alongside equipment.CameraList in a single merge pass. Channels on
 * both sides are rewritten through the matching Set...RowValues method, channels only in the list
 * get new rows, and channels only in the table are deleted. The Sync methods change rows in memory
 * and also write CameraId and EquipmentId back into each CameraModel; nothing here saves the
 * table.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;

using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.AsDB;
using EquipmentType = Lorvolin.Bus.Asx.Logic.AsDB.DBEquipmentType;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// NVR機器設定ロジッククラスです。
    /// </summary>
    public partial class EquipmentSetting
    {
        #region カメラ情報更新

        /// <summary>
        /// カメラ情報（T_MCAMERA)に行データをセットします。
        /// </summary>
        /// <param name="cmRow"></param>
        /// <param name="camera"></param>
        private void SetMCameraRowValues(EquipmentSettingDataSet.T_MCAMERARow cmRow, CameraModel camera)
        {
            /* カメラログインパスワード*/
            string enCamLogPass = null;
            // A null or empty password is stored unchanged, so null stays null and empty stays
            // empty; only a non-empty value goes through DBCommon.StringToTDes, and its out value
            // is stored in place of the given text.
            if (!string.IsNullOrEmpty(camera.CameraLogPass))
            {
                DBCommon.StringToTDes(camera.CameraLogPass, out enCamLogPass);
            }
            else
            {
                enCamLogPass = camera.CameraLogPass;
            }


            /* 共通鍵（Q B)*/
            string enCipherKey = null;
            // The cipher key follows the same rule: non-empty values go through
            // DBCommon.StringToTDes, while null or empty values pass straight to CIPHER_KEY.
            if (!string.IsNullOrEmpty(camera.CipherKey))
            {
                DBCommon.StringToTDes(camera.CipherKey, out enCipherKey);
            }
            else
            {
                enCipherKey = camera.CipherKey;
            }

            // Every column is overwritten from the model, including the key columns CAMERA_ID and
            // EQUIPMENT_ID, so the model's ids must be set before this call; the Sync methods do
            // that first. INS_DATETIME and UPD_DATETIME are not touched here.
            cmRow.CAMERA_ID = camera.CameraId;
            cmRow.CAMERA_NAME = camera.CameraName;
            // Narrowing casts such as (Int16) and (byte) run unchecked under the default compiler
            // settings, so an out-of-range value wraps silently instead of throwing; a ChannelId
            // of 65537 would be stored as 1.
            cmRow.CHANNEL_ID = (Int16)camera.ChannelId;
            cmRow.EQUIPMENT_ID = camera.EquipmentId;
            cmRow.CATALOG_NAME = camera.CatalogName;
            cmRow.DISP_CATALOG_NAME = camera.DispCatalogName;
            cmRow.ENC_CHANNEL_ID = (Int16)camera.EncChannelId;
            cmRow.VERSION_NO = camera.VersionNo;
            cmRow.CAMERA_LOG_ID = camera.CameraLogId;
            cmRow.CAMERA_LOG_PASS = enCamLogPass;
            cmRow.IP_ADDRESS = camera.IPAddress;
            cmRow.HTTP_PORT_NO = camera.HttpPortNo;
            cmRow.FTP_PORT_NO = camera.FtpPortNo;
            cmRow.GET_TARGET = (byte)camera.GetTarget;
            cmRow.PAN_TILT_TYPE = (byte)camera.PanTiltType;

            cmRow.TIME_ZONE = camera.TimeZone;
            cmRow.RESOLUTION_TYPE = (byte)camera.ResolutionType;
            cmRow.FRAME_RATE = camera.FrameRate;
            cmRow.COMPRESS_TYPE = (byte)camera.CompressType;
            cmRow.AUDIO_BIT_RATE = camera.AudioBitrate;
            cmRow.AUDIO_INTERVAL = camera.AudionInterval;
            cmRow.STREAM_TYPE = (byte)camera.StreamType;

            cmRow.INTERNET_MODE_TYPE = (byte)camera.InternetModeType;

            cmRow.SSL = (byte)camera.Ssl;
            cmRow.CIPHER = (byte)camera.Cipher;
            cmRow.CIPHER_KEY = enCipherKey;
            cmRow.AUTO_TRACKING = (byte)camera.AutoTracking;
            cmRow.FOUR_STREAM_MODE = camera.FourStreamMode;
            cmRow.FOUR_STREAM_CHANNEL_NAME = camera.FourStreamChName;

            cmRow.MIKAMI = (Byte)camera.Mikami;

            cmRow.PCMOR_ENABLE_FLG = camera.PCMOREnableFlag;
            cmRow.PCMOR_INITIAL_LEARN = camera.PCMORInitialLearn;
            cmRow.PCMOR_NORMAL_LEARN = camera.PCMORNormalLearn;

            cmRow.ALLOC_ID = camera.AllocID;
            cmRow.AUTHENTICATION = (byte)camera.Authentication;
            cmRow.BASE_CATALOG_NAME = camera.BaseCatalogName;
            cmRow.AI_PRIVACY_GUARD = camera.AIPrivacyGuard;
            cmRow.AI_PRIVACY_GUARD_CH = camera.AIPrivacyGuardCh;

        }

        /// <summary>
        /// カメラ情報（OFFLINE）に行データをセットします。
        /// </summary>
        /// <param name="cmRow"></param>
        /// <param name="camera"></param>
        private void SetOffLineCameraRowValues(OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow cmRow, CameraModel camera)
        {
            /* カメラログインパスワード*/
            string enCamLogPass = null;
            // Mirrors SetMCameraRowValues column for column but writes into a T_MOFFLINE_CAMERA
            // row; keeping both methods in step keeps the online and offline rows for one camera
            // identical.
            if (!string.IsNullOrEmpty(camera.CameraLogPass))
            {
                DBCommon.StringToTDes(camera.CameraLogPass, out enCamLogPass);
            }
            else
            {
                enCamLogPass = camera.CameraLogPass;
            }


            /* 共通鍵（Q B)*/
            string enCipherKey = null;
            if (!string.IsNullOrEmpty(camera.CipherKey))
            {
                DBCommon.StringToTDes(camera.CipherKey, out enCipherKey);
            }
            else
            {
                enCipherKey = camera.CipherKey;
            }

            cmRow.CAMERA_ID = camera.CameraId;
            cmRow.CAMERA_NAME = camera.CameraName;
            cmRow.CHANNEL_ID = (Int16)camera.ChannelId;
            cmRow.EQUIPMENT_ID = camera.EquipmentId;
            cmRow.CATALOG_NAME = camera.CatalogName;
            cmRow.DISP_CATALOG_NAME = camera.DispCatalogName;
            cmRow.ENC_CHANNEL_ID = (Int16)camera.EncChannelId;
            cmRow.VERSION_NO = camera.VersionNo;
            cmRow.CAMERA_LOG_ID = camera.CameraLogId;
            cmRow.CAMERA_LOG_PASS = enCamLogPass;
            cmRow.IP_ADDRESS = camera.IPAddress;
            cmRow.HTTP_PORT_NO = camera.HttpPortNo;
            cmRow.FTP_PORT_NO = camera.FtpPortNo;
            cmRow.GET_TARGET = (byte)camera.GetTarget;
            cmRow.PAN_TILT_TYPE = (byte)camera.PanTiltType;
            cmRow.TIME_ZONE = camera.TimeZone;
            cmRow.RESOLUTION_TYPE = (byte)camera.ResolutionType;
            cmRow.FRAME_RATE = camera.FrameRate;
            cmRow.COMPRESS_TYPE = (byte)camera.CompressType;
            cmRow.AUDIO_BIT_RATE = camera.AudioBitrate;
            cmRow.AUDIO_INTERVAL = camera.AudionInterval;
            cmRow.STREAM_TYPE = (byte)camera.StreamType;

            cmRow.INTERNET_MODE_TYPE = (byte)camera.InternetModeType;

            cmRow.SSL = (byte)camera.Ssl;
            cmRow.CIPHER = (byte)camera.Cipher;
            cmRow.CIPHER_KEY = enCipherKey;
            cmRow.AUTO_TRACKING = (byte)camera.AutoTracking;
            cmRow.FOUR_STREAM_MODE = camera.FourStreamMode;
            cmRow.FOUR_STREAM_CHANNEL_NAME = camera.FourStreamChName;

            cmRow.MIKAMI = (Byte)camera.Mikami;

            cmRow.PCMOR_ENABLE_FLG = camera.PCMOREnableFlag;
            cmRow.PCMOR_INITIAL_LEARN = camera.PCMORInitialLearn;
            cmRow.PCMOR_NORMAL_LEARN = camera.PCMORNormalLearn;

            cmRow.ALLOC_ID = camera.AllocID;
            cmRow.AUTHENTICATION = (byte)camera.Authentication;
            cmRow.BASE_CATALOG_NAME = camera.BaseCatalogName;
            cmRow.AI_PRIVACY_GUARD = camera.AIPrivacyGuard;
            cmRow.AI_PRIVACY_GUARD_CH = camera.AIPrivacyGuardCh;

        }

        /// <summary>
        /// カメラ情報（T_MCAMERA）を同期させます。
        /// </summary>
        /// <param name="tmCamera"></param>
        /// <param name="equipment"></param>
        private void SyncMCamera(EquipmentSettingDataSet.T_MCAMERADataTable tmCamera, EquipmentModel equipment)
        {
            //DataRowColをCHANNEL_ID（昇順）で取り出す
            DataRow[] dataRows = tmCamera.Select("", tmCamera.CHANNEL_IDColumn.ColumnName);

            // ti indexes the sorted row snapshot and ci indexes equipment.CameraList. The merge
            // expects CameraList.Values to run in ascending ChannelId order like the rows;
            // otherwise channels are paired wrongly and rows get deleted and recreated.
            int ti = 0;
            int ci = 0;

            // Counts down from 0, so rows created in one call get CameraId -1, -2, -3 and so on,
            // each distinct within the call; it restarts at 0 on every call.
            int newCameraId = 0;
            // Each pass advances ti, ci or both, so the loop ends after at most rows-plus-cameras
            // passes. Rows added during the loop are not in dataRows and are never visited again.
            while (ti < dataRows.Length || ci < equipment.CameraList.Count)
            {
                EquipmentSettingDataSet.T_MCAMERARow tRow = null;
                if (ti < dataRows.Length)
                {
                    tRow = (EquipmentSettingDataSet.T_MCAMERARow)dataRows[ti];
                }

                CameraModel eqCamera = null;
                if (ci < equipment.CameraList.Count)
                {
                    eqCamera = equipment.CameraList.Values[ci];
                }

                int compare;
                // After the rows run out, each remaining camera becomes an insert (compare 1).
                // After the cameras run out, each remaining row becomes a delete (compare 2). The
                // loop condition rules out both being exhausted at once.
                if (ti >= dataRows.Length)       //dataRowsの終わり
                {
                    compare = 1;                //ここが欠損なので(CASE 2)
                }
                else if (ci >= equipment.CameraList.Count)  //equipmentのカメラ数の終わり
                {
                    compare = 2;                //ここが欠損なので(CASE 1)
                }
                else
                {
                    // Trace with row channels 1,2,4 and camera channels 1,3,4: 1 vs 1 gives 0
                    // (kept or replaced). Row 2 vs camera 3 gives 2, so row 2 is deleted. Row 4 vs
                    // camera 3 gives 1, so camera 3 is inserted as -1. Finally 4 vs 4 gives 0.
                    if (eqCamera.ChannelId == tRow.CHANNEL_ID)      //pid同等？
                    {
                        compare = 0;
                    }
                    else if (eqCamera.ChannelId < tRow.CHANNEL_ID)  //pid小異なる？
                    {
                        compare = 1;        //欠損
                    }
                    else                                            //pid大
                    {
                        compare = 2;        //欠損
                    }
                }
                switch (compare)
                {
                    case 0:
                        //製品共通手の場合にカタログのサブネットID/接続方式情報を削除してから比較
                        Regex re = new Regex("^..-|^\\*", RegexOptions.Singleline);
                        String tString = (equipment.EquipmentType == (int)EquipmentType.CrossBornType) ? re.Replace(tRow.DISP_CATALOG_NAME, "") : tRow.DISP_CATALOG_NAME;
                        String eqString = (equipment.EquipmentType == (int)EquipmentType.CrossBornType) ? re.Replace(eqCamera.DispCatalogName, "") : eqCamera.DispCatalogName;
                        // Same catalog name: the existing row keeps its identity, the model takes
                        // over the stored EQUIPMENT_ID and CAMERA_ID, and the row is rewritten
                        // with the model's other values.
                        if (tString == eqString)
                        {
                            eqCamera.EquipmentId = tRow.EQUIPMENT_ID;
                            eqCamera.CameraId = tRow.CAMERA_ID;
                            SetMCameraRowValues(tRow, eqCamera);
                        }
                        else
                        {
                            // Different catalog name on the same channel: the old row is removed
                            // and a fresh row is added with a new negative CameraId and the
                            // equipment's own EquipmentId, instead of editing the row in place.
                            tRow.Delete();

                            --newCameraId;

                            eqCamera.CameraId = newCameraId;

                            eqCamera.EquipmentId = equipment.EquipmentId;

                            EquipmentSettingDataSet.T_MCAMERARow tRow2 = tmCamera.NewT_MCAMERARow();
                            SetMCameraRowValues(tRow2, eqCamera);
                            // New rows get DateTime.MinValue for both timestamps.
                            tRow2.INS_DATETIME = DateTime.MinValue;
                            tRow2.UPD_DATETIME = DateTime.MinValue;
                            tmCamera.AddT_MCAMERARow(tRow2);
                        }

                        ti++;
                        ci++;
                        break;
                    // A camera with no row on its channel is added as a new row. Only ci advances,
                    // so the same row is compared with the next camera.
                    case 1:            //（CASE 2）のケース
                        {
                            --newCameraId;

                            eqCamera.CameraId = newCameraId;

                            eqCamera.EquipmentId = equipment.EquipmentId;

                            EquipmentSettingDataSet.T_MCAMERARow tRow2 = tmCamera.NewT_MCAMERARow();
                            SetMCameraRowValues(tRow2, eqCamera);
                            tRow2.INS_DATETIME = DateTime.MinValue;
                            tRow2.UPD_DATETIME = DateTime.MinValue;
                            tmCamera.AddT_MCAMERARow(tRow2);

                            ci++;
                            break;
                        }
                    case 2:            //（CASE 1）のケース
                        // A row with no camera on its channel is deleted and only ti advances.
                        // DataRow.Delete drops a row added in this session outright, but only
                        // marks a loaded row as Deleted until its changes are accepted or saved.
                        tRow.Delete();
                        ti++;
                        break;
                }   //switch_end
            }   //whille_end
        }


        /// <summary>
        /// カメラ情報（OFFLINE）を同期させます。
        /// </summary>
        /// <param name="tmCamera"></param>
        /// <param name="equipment"></param>
        private void SyncOffLineCamera(OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERADataTable tmCamera, EquipmentModel equipment)
        {
            //DataRowColをCHANNEL_ID（昇順）で取り出す
            DataRow[] dataRows = tmCamera.Select("", tmCamera.CHANNEL_IDColumn.ColumnName);

            // Same merge as SyncMCamera over the T_MOFFLINE_CAMERA table, with rows written by
            // SetOffLineCameraRowValues. The case numbers, the negative CameraId sequence and the
            // CrossBornType catalog rule are identical.
            int ti = 0;
            int ci = 0;

            int newCameraId = 0;
            while (ti < dataRows.Length || ci < equipment.CameraList.Count)
            {
                OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow tRow = null;
                if (ti < dataRows.Length)
                {
                    tRow = (OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow)dataRows[ti];
                }

                CameraModel eqCamera = null;
                if (ci < equipment.CameraList.Count)
                {
                    eqCamera = equipment.CameraList.Values[ci];
                }

                int compare;
                if (ti >= dataRows.Length)       //dataRowsの終わり
                {
                    compare = 1;                //ここが欠損なので(CASE 2)
                }
                else if (ci >= equipment.CameraList.Count)  //equipmentのカメラ数の終わり
                {
                    compare = 2;                //ここが欠損なので(CASE 1)
                }
                else
                {
                    if (eqCamera.ChannelId == tRow.CHANNEL_ID)      //pid同等？
                    {
                        compare = 0;
                    }
                    else if (eqCamera.ChannelId < tRow.CHANNEL_ID)  //pid小異なる？
                    {
                        compare = 1;        //欠損
                    }
                    else                                            //pid大
                    {
                        compare = 2;        //欠損
                    }
                }
                switch (compare)
                {
                    case 0:
                        //製品共通手の場合にカタログのサブネットID情報を削除してから比較
                        Regex re = new Regex("^..-|^\\*", RegexOptions.Singleline);
                        String tString = (equipment.EquipmentType == (int)EquipmentType.CrossBornType) ? re.Replace(tRow.DISP_CATALOG_NAME, "") : tRow.DISP_CATALOG_NAME;
                        String eqString = (equipment.EquipmentType == (int)EquipmentType.CrossBornType) ? re.Replace(eqCamera.DispCatalogName, "") : eqCamera.DispCatalogName;

                        if (tString == eqString)
                        {
                            eqCamera.EquipmentId = tRow.EQUIPMENT_ID;
                            eqCamera.CameraId = tRow.CAMERA_ID;

                            SetOffLineCameraRowValues(tRow, eqCamera);
                        }
                        else
                        {
                            tRow.Delete();

                            --newCameraId;

                            eqCamera.CameraId = newCameraId;

                            eqCamera.EquipmentId = equipment.EquipmentId;

                            OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow tRow2 = tmCamera.NewT_MOFFLINE_CAMERARow();
                            SetOffLineCameraRowValues(tRow2, eqCamera);
                            tRow2.INS_DATETIME = DateTime.MinValue;
                            tRow2.UPD_DATETIME = DateTime.MinValue;
                            tmCamera.AddT_MOFFLINE_CAMERARow(tRow2);
                        }

                        ti++;
                        ci++;
                        break;
                    case 1:            //（CASE 2）のケース
                        {
                            --newCameraId;

                            eqCamera.CameraId = newCameraId;

                            eqCamera.EquipmentId = equipment.EquipmentId;

                            OffLineEquipmentSettingDataSet.T_MOFFLINE_CAMERARow tRow2 = tmCamera.NewT_MOFFLINE_CAMERARow();
                            SetOffLineCameraRowValues(tRow2, eqCamera);
                            tRow2.INS_DATETIME = DateTime.MinValue;
                            tRow2.UPD_DATETIME = DateTime.MinValue;
                            tmCamera.AddT_MOFFLINE_CAMERARow(tRow2);

                            ci++;
                            break;
                        }
                    case 2:            //（CASE 1）のケース
                        tRow.Delete();
                        ti++;
                        break;
                }   //switch_end
            }   //whille_end
        }
        #endregion
    }
}
