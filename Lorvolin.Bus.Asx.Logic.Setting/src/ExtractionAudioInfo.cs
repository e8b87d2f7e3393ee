/*
 * Reads, deletes and stores saved extraction audio settings through a SqlExtractionAudioInfo
 * object, running each operation with SQLiteDBConnection.ExecTransCommand and the same arguments.
 * The SQL object doubles as a parameter and result holder: ExAudioModel or ExAudioInfo is set
 * before a command, and ExAudioInfo is read after the get command. Settings are nested
 * dictionaries keyed first by camera ID and then by camera group sequence, as the lookups in
 * DeleteExtractionAudioInfo show. The delete and check methods reload all settings first, then
 * return 0 if they deleted at least one entry and 3 otherwise.
 */
using System;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Lorvolin.Bus.Asx.Logic.Setting;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;


namespace Lorvolin.Bus.Asx.Logic.Setting
{
    //----------------------------------------
    // 抽出映像音声再開情報管理クラス
    //----------------------------------------
    public class ExtractionAudioInfo : IDisposable
    {
        /// <summary>
        /// Created in the constructor and set to null by Dispose, so no method may be called after
        /// disposal.
        /// </summary>
        private SqlExtractionAudioInfo _sqlSqlExAudioInfo;

        //----------------------------------------
        // コンストラクタ
        //----------------------------------------
        public ExtractionAudioInfo()
        {
            this._sqlSqlExAudioInfo = new SqlExtractionAudioInfo();
        }

        //----------------------------------------
        // Dispose
        //----------------------------------------
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Dispose 用  --------------------------------------------
        
        /// <summary>
        /// Dispose 用 Implementation
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the owned SQL object is released, and only when called from Dispose(); a false
            // disposing does nothing.
            if (disposing)
            {
                if (this._sqlSqlExAudioInfo != null)
                {
                    this._sqlSqlExAudioInfo.Dispose();
                    this._sqlSqlExAudioInfo = null;
                }
            }
        }

        #endregion

        //----------------------------------------
        // 抽出映像音声情報取得
        //----------------------------------------
        public int GetExtractionAudioInfo(out Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "ExtractionAudioInfo.GetExtractionAudioInfo()");

            exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>();
            int ret = -9999;

            SQLiteDBConnection.ExecTransCommand(
                this._sqlSqlExAudioInfo.GetExtractionAudioInfo,
                0,
                1000,
                false);

            // Copies only the outer dictionary; the inner per-camera dictionaries and their models
            // are still the objects held by the SQL object.
            exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>(this._sqlSqlExAudioInfo.ExAudioInfo);

            // Returns 1 when no settings are stored and 0 otherwise; the out dictionary is always
            // a fresh outer copy.
            if (exAudioInfo.Count == 0)
            {
                ret = 1;
            }
            else
            {
                ret = 0;
            }
            return ret;
        }

        //----------------------------------------
        // 抽出映像音声情報削除
        //----------------------------------------
        public int DeleteExtractionAudioInfo(Collection<GroupSettingModel> groupSettingModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "ExtractionAudioInfo.DeleteExtractionAudioInfo()");

            int ret = 3;

            Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>();
            // The reload's return code is ignored; an empty result simply means nothing is found
            // below and 3 is returned.
            this.GetExtractionAudioInfo(out exAudioInfo);

            ExtractionAudioModel exAudioModel = new ExtractionAudioModel();

            foreach (GroupSettingModel Model in groupSettingModel)
            {
                foreach (GroupSettingInfoModel InfoModel in Model.SettingInfoCollection)
                {
                    // An entry is looked up for each camera in each group under that group's
                    // sequence; for example, group 5 with cameras 1 and 2 checks only [1][5] and
                    // [2][5].
                    if (exAudioInfo.ContainsKey(InfoModel.CameraId) == true
                        && exAudioInfo[InfoModel.CameraId].ContainsKey(Model.CameraGroupSeq) == true)
                    {

                        exAudioModel = exAudioInfo[InfoModel.CameraId][Model.CameraGroupSeq];

                        // Entries whose GroupSeqID is 0 are found and logged but not deleted, and
                        // they do not change the return code.
                        if (exAudioModel.GroupSeqID != 0)
                        {
                            // The delete command reads its target from ExAudioModel, so that
                            // property must be set before each command.
                            this._sqlSqlExAudioInfo.ExAudioModel = exAudioModel;

                            SQLiteDBConnection.ExecTransCommand(
                                this._sqlSqlExAudioInfo.DeleteExtractionAudioInfo,
                                0,
                                1000,
                                false);

                            ret = 0;
                        }

                        APLog.Print("ExtractionAudioInfo", APLog.LogLevel.Debug,
                                    "SetExtractionAudioPrevSettings() Find : camID = " + InfoModel.CameraId + ", grpID = " + Model.CameraGroupSeq);
                    }
                }
            }

            return ret;
        }

        //----------------------------------------
        // 抽出映像音声情報有無確認
        //----------------------------------------
        public int CheckExtractionAudioInfo(int grpSeqId, Collection<GroupSettingModel> groupSettingModel)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "ExtractionAudioInfo.CheckExtractionAudioInfo()");

            int ret = 3;

            Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo = new Dictionary<int, Dictionary<int, ExtractionAudioModel>>();
            this.GetExtractionAudioInfo(out exAudioInfo);

            bool IdAgreement = false;

            // Scans every stored entry whose group key equals grpSeqId and deletes it when its
            // camera no longer belongs to that group. Example: with grpSeqId 5, a stored entry for
            // camera 3, and group 5 now holding cameras 1 and 2, camera 3 is not found, so the
            // entry is deleted and 0 is returned.
            foreach (KeyValuePair<int, Dictionary<int, ExtractionAudioModel>> paras in exAudioInfo)
            {
                foreach (KeyValuePair<int, ExtractionAudioModel> para in paras.Value)
                {
                    if (grpSeqId == para.Key)
                    {
                        // グループIDが一致する設定データなら
                        ExtractionAudioModel exAudioModel = new ExtractionAudioModel();
                        exAudioModel = para.Value;

                        // If no group in groupSettingModel has sequence grpSeqId, nothing is
                        // deleted and 3 is returned.
                        foreach (GroupSettingModel Model in groupSettingModel)
                        {
                            // グループIDが一致する画質データなら
                            if (grpSeqId == Model.CameraGroupSeq)
                            {
                                // Reset for each matching group so that a match found in an
                                // earlier group cannot carry over.
                                IdAgreement = false;

                                foreach (GroupSettingInfoModel InfoModel in Model.SettingInfoCollection)
                                {
                                    if (exAudioModel.CameraID == InfoModel.CameraId)
                                    {
                                        IdAgreement = true;
                                        break;
                                    }
                                }

                                if (IdAgreement == false)
                                {
                                    // Deletions go only to the database; the exAudioInfo being
                                    // enumerated is not modified, so the loops continue
                                    // unaffected.
                                    if (exAudioInfo[exAudioModel.CameraID][grpSeqId].GroupSeqID != 0)
                                    {
                                        this._sqlSqlExAudioInfo.ExAudioModel = exAudioModel;

                                        SQLiteDBConnection.ExecTransCommand(
                                            this._sqlSqlExAudioInfo.DeleteExtractionAudioInfo,
                                            0,
                                            1000,
                                            false);

                                        ret = 0;
                                    }

                                    APLog.Print("ExtractionAudioInfo", APLog.LogLevel.Debug,
                                                "SetExtractionAudioPrevSettings() Find : camID = " + exAudioModel.CameraID + ", grpID = " + Model.CameraGroupSeq);
                                }
                            }
                        }

                    }
                }
            }
            return ret;
        }

        //----------------------------------------
        // 抽出映像音声情報登録
        //----------------------------------------
        public int SetExtractionAudioInfo(Dictionary<int, Dictionary<int, ExtractionAudioModel>> exAudioInfo)
        {
            APLog.Print("AsDB", APLog.LogLevel.Debug, "ExtractionAudioInfo.SetExtractionAudioInfo()");

            // The caller's dictionary is handed to the SQL object through ExAudioInfo before the
            // insert command runs.
            this._sqlSqlExAudioInfo.ExAudioInfo = exAudioInfo;
            SQLiteDBConnection.ExecTransCommand(this._sqlSqlExAudioInfo.SetExtractionAudioInfo, 0, 1000, false);
            // Always returns 0; the command's outcome is not inspected here.
            return 0;
        }
    }
}
