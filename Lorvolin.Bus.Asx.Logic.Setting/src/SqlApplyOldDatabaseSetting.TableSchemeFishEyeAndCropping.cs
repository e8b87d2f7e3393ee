/*
 * Reads migration rules from a scheme XML element into dictionaries, runs prepared commands that
 * raise stored monitor maxima, rewrites camera rows whose catalog and version pass the fish-eye or
 * 4K2K capability checks, deletes cropping data, and compares two SQL Server version arrays. The
 * camera migration has three steps. SearchFishEyeCamera reads the capability query into three
 * lists and closes its reader, GetNewId then gives each generated channel row a fresh camera ID,
 * and UpdateFishEyeCamera writes all three lists back. The methods share prepared SQLiteCommand
 * fields whose parameters are overwritten before every execution, and three public methods record
 * their outcome in _retValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.Linq;
using System.Xml;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;
using Lorvolin.Bus.Asx.Logic.AsDB;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// Sql旧データ移行設定
    /// </summary>
    public partial class SqlApplyOldDatabaseSetting : Component
    {
        #region 内部メソッド

        /// <summary>
        /// スキームファイル追加情報のリストを取得する
        /// </summary>
        /// <param name="reader">スキームファイルの追加行設定</param>
        private void GetTableSchemeAddRows(XmlElement reader)
        {
            // Builds _dicTableScchemeAddDataRows. For each name in _arrayNewTableName it looks for
            // a table element with that name attribute, then a lineup element named
            // _backupDBLineup inside it, then each addRow inside that. Each row child becomes one
            // AddColumnData holding its name, value and type attributes. GetElementsByTagName
            // searches all descendants, not only direct children, so nested elements with the same
            // tag are picked up too.
            APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "GetTableSchemeAddRows()");

            System.Collections.ObjectModel.Collection<System.Collections.ObjectModel.Collection<AddColumnData>> dataRow = null;
            System.Collections.ObjectModel.Collection<AddColumnData> tmpRow = new System.Collections.ObjectModel.Collection<AddColumnData>();
            AddColumnData tmpAddColumn = new AddColumnData();

            // 取得したTableNameごとに解析を行う
            XmlNodeList tableElements = reader.GetElementsByTagName("table");
            // The table element list is fetched once and scanned in full again for every target
            // name, so the work grows with names times table elements.
            for (int ii = 0; ii < _arrayNewTableName.Length; ++ii)
            {
                // Tableの要素を1つずつ処理する
                if (tableElements != null &&
                    0 < tableElements.Count)
                {
                    for (int iii = 0; iii < tableElements.Count; ++iii)
                    {
                        XmlElement curTableElement = (XmlElement)tableElements.Item(iii);
                        // 対象の Tableであれば
                        if (curTableElement.GetAttribute("name").Equals(_arrayNewTableName[ii]))
                        {
                            // Columnの要素を1つずつ処理する
                            XmlNodeList lineupElements = curTableElement.GetElementsByTagName("lineup");
                            if (lineupElements != null &&
                            0 < lineupElements.Count)
                            {
                                for (int iiii = 0; iiii < lineupElements.Count; ++iiii)
                                {
                                    XmlElement curLineupElement = (XmlElement)lineupElements.Item(iiii);
                                    // 対象の Columnであれば
                                    if (curLineupElement.GetAttribute("name").Equals(_backupDBLineup))
                                    {
                                        // AddRowの要素を1つずつ処理する
                                        XmlNodeList addRowElements = curLineupElement.GetElementsByTagName("addRow");
                                        if (addRowElements != null &&
                                               0 < addRowElements.Count)
                                        {
                                            // dataRow is created anew whenever a matching lineup
                                            // has addRow elements, so if several table or lineup
                                            // elements match the same name, only the rows from the
                                            // last such lineup reach the dictionary.
                                            dataRow = new System.Collections.ObjectModel.Collection<System.Collections.ObjectModel.Collection<AddColumnData>>();
                                            for (int iiiii = 0; iiiii < addRowElements.Count; ++iiiii)
                                            {
                                                XmlElement curDataElement = (XmlElement)addRowElements.Item(iiiii);
                                                XmlNodeList addElements = curDataElement.GetElementsByTagName("row");
                                                if (addElements != null &&
                                                0 < addElements.Count)
                                                {
                                                    // An addRow without row children adds nothing, so
                                                    // every stored inner collection holds at least one
                                                    // column.
                                                    tmpRow = new System.Collections.ObjectModel.Collection<AddColumnData>();

                                                    for (int iiiiii = 0; iiiiii < addElements.Count; ++iiiiii)
                                                    {
                                                        tmpAddColumn = new AddColumnData();

                                                        XmlElement curDataNameElement = (XmlElement)addElements.Item(iiiiii);
                                                        // GetAttribute returns an empty string for a missing
                                                        // attribute, so absent name, value or type
                                                        // attributes become empty strings, not null.
                                                        tmpAddColumn.columnName = curDataNameElement.GetAttribute("name");
                                                        tmpAddColumn.columnValue = curDataNameElement.GetAttribute("value");
                                                        tmpAddColumn.columnType = curDataNameElement.GetAttribute("type");

                                                        tmpRow.Add(tmpAddColumn);
                                                    }
                                                    dataRow.Add(tmpRow);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // A table is stored only when it ended up with at least one row collection.
                // Dictionary.Add throws ArgumentException if the name is already a key, for
                // example when a name repeats in _arrayNewTableName.
                if (dataRow != null &&
                    0 < dataRow.Count)
                {
                    _dicTableScchemeAddDataRows.Add(_arrayNewTableName[ii], dataRow);
                }
                // Reset so that the next table name does not inherit this table's rows.
                dataRow = null;
            }
        }

        /// <summary>
        /// スキームファイル変更テーブル名のリストを取得する
        /// </summary>
        /// <param name="reader">スキームファイルの変更テーブル名設定</param>
        private void GetTableChangeTableName(XmlElement reader)
        {
            // Fills _dicTableScchemeChangeTableNames from tableName elements, mapping each name
            // attribute (old table name) to its value attribute (new table name).
            APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "GetTableChangeTableName()");

            XmlNodeList changeNodeList = reader.GetElementsByTagName("changeTable");
            // With no changeTable element the dictionary is left as it was. When several exist,
            // only the first one is read.
            if (changeNodeList.Count <= 0)
            {
                return;
            }
            XmlNodeList tableNodeList = ((XmlElement)changeNodeList[0]).GetElementsByTagName("tableName");

            for (int ii = 0; ii < tableNodeList.Count; ++ii)
            {
                XmlElement curTableElement = (XmlElement)tableNodeList.Item(ii);

                String oldTableName = curTableElement.GetAttribute("name");
                String newTableName = curTableElement.GetAttribute("value");

                // A repeated old name makes Dictionary.Add throw ArgumentException, and the
                // entries added before it stay in the dictionary.
                _dicTableScchemeChangeTableNames.Add(oldTableName, newTableName);
            }
        }
        /// <summary>
        /// スキームファイル変更カラム名のリストを取得する
        /// </summary>
        /// <param name="reader">スキームファイルの変更カラム名設定</param>
        private void GetTableChangeColumnName(XmlElement reader)
        {
            // Works like GetTableChangeTableName, but reads columnName elements under the first
            // changeColumn element into _dicTableScchemeChangeColumnNames.
            APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "GetTableChangeColumnName()");

            XmlNodeList changeNodeList = reader.GetElementsByTagName("changeColumn");
            if (changeNodeList.Count <= 0)
                return;
            XmlNodeList columnNodeList = ((XmlElement)changeNodeList[0]).GetElementsByTagName("columnName");

            for (int ii = 0; ii < columnNodeList.Count; ++ii)
            {
                XmlElement curColumnElement = (XmlElement)columnNodeList.Item(ii);

                String oldColumnName = curColumnElement.GetAttribute("name");
                String newColumnName = curColumnElement.GetAttribute("value");

                // Keys are bare column names with no table part, so one old column name maps to a
                // single new name for every table.
                _dicTableScchemeChangeColumnNames.Add(oldColumnName, newColumnName);
            }
        }

        /// <summary>
        /// 他APLiveMonitorTableの最大値更新
        /// </summary>
        public void UpdateLiveMonitorMax(SQLiteDBConnection connection)
        {
            // Runs the prepared sqlUpdataLiveMonitorMax command with _updateLiveMonitorMax bound
            // to @updataLiveMonitorMax, and records the outcome in _retValue.
            APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "UpdateLiveMonitorMax()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Preset to AbnormalEnd so that a thrown exception leaves the failure code in place.
            // It becomes NormalEnd only after the command has run.
            _retValue = (int)ReturnCode.AbnormalEnd;

            SQLiteCommand cmd = sqlUpdataLiveMonitorMax;
            cmd.Parameters["@updataLiveMonitorMax"].Value = _updateLiveMonitorMax;
            cmd.CommandTimeout = TIME_OUT_NUM;

            SQLiteDataReader reader = null;
            try
            {
                // The statement runs through ExecQuery. The returned reader is never read, only
                // closed and disposed in finally.
                reader = connection.ExecQuery(cmd);
                _retValue = (int)ReturnCode.NormalEnd;
            }
            catch (SQLiteException ex)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "UpdateLiveMonitorMax() ★SqlException ex=" + ex.ToString());
                // エラーメッセージを出力
                WriteAPLogSqlException(ex);
                // SQLite errors are also passed to WriteAPLogSqlException before the bare throw
                // rethrows them with their original stack trace. Other exceptions are only logged
                // before being rethrown.
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "UpdateLiveMonitorMax() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // reader is still null here when ExecQuery threw, so the null test keeps the
                // finally block from failing.
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }
        }
        /// <summary>
        /// 他APOpeMonitorTableの最大値更新
        /// </summary>
        public void UpdateOpeMonitorMax(SQLiteDBConnection connection)
        {
            // Follows the same steps as UpdateLiveMonitorMax, with sqlUpdataOpeMonitorMax and
            // _updateOpeMonitorMax bound to @updataOpeMonitorMax.
            APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "UpdateOpeMonitorMax()");

            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Stays AbnormalEnd if the command throws, and becomes NormalEnd only after ExecQuery
            // returns.
            _retValue = (int)ReturnCode.AbnormalEnd;

            SQLiteCommand cmd = sqlUpdataOpeMonitorMax;
            cmd.Parameters["@updataOpeMonitorMax"].Value = _updateOpeMonitorMax;
            cmd.CommandTimeout = TIME_OUT_NUM;

            SQLiteDataReader reader = null;
            try
            {
                reader = connection.ExecQuery(cmd);
                _retValue = (int)ReturnCode.NormalEnd;
            }
            catch (SQLiteException ex)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "UpdateOpeMonitorMax() ★SqlException ex=" + ex.ToString());
                // エラーメッセージを出力
                WriteAPLogSqlException(ex);
                // Logged through WriteAPLogSqlException, then rethrown unchanged to the caller.
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "UpdateOpeMonitorMax() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }

        }

        /// <summary>
        /// 魚眼カメラ/配置カメラ用の設定値の移行を行う
        /// </summary>
        /// <param name="ASDBConnection">DBへの接続情報</param>
        public void ChageAsDbForFishEyeCamera(SQLiteDBConnection ASDBConnection)
        {
            // 魚眼対応で、固定値変更を反映していない可能性があるのでもう一度反映する
            SearchFishEyeCamera(ASDBConnection);


            // Reached only when SearchFishEyeCamera returns normally. An exception propagates and
            // leaves _retValue as it was before the call.
            _retValue = (int)ReturnCode.NormalEnd;
        }

        /// <summary>
        /// 撮像装置情報の検索を行う
        /// </summary>
        /// <param name="dbConnect">DBへの接続情報</param>
        private void SearchFishEyeCamera(SQLiteDBConnection dbConnect)
        {
            // The reader is opened before the try block, so a failing ExecQuery throws without
            // reaching CloseSqlDataReader. Once the reader is open, the finally block closes it on
            // every path.
            SQLiteDataReader dataReader = dbConnect.ExecQuery(sqlGetCapabilityInfo);
            // recCamList gets one update model per recorder row, indCamListForChOne one model per
            // IndCamera row, and indCamList three new models per IndCamera row.
            List<CameraModel> recCamList = new List<CameraModel>();
            List<CameraModel> indCamListForChOne = new List<CameraModel>();
            List<CameraModel> indCamList = new List<CameraModel>();
            try
            {
                // CAPABILITYINFO.CAPABILITY_DATAから扱いが必要なcatalogkeyのみ取得
                while (dataReader.Read())
                {
                    String curCatalog = dataReader["DISP_CATALOG_NAME"].ToString();
                    int equipType = Convert.ToInt32(dataReader["EQUIPMENT_TYPE"]);
                    String versionNo = dataReader["VERSION_NO"].ToString();
                    // A row is handled only if its display catalog name and version pass either
                    // capability check, and only recorder and IndCamera equipment types are
                    // processed. All other rows are skipped.
                    if (Logic.Equipments.Common.CapabilityInfoCommon.CheckFishEyeFunction(curCatalog, versionNo) ||　// 魚眼対応
                        Logic.Equipments.Common.CapabilityInfoCommon.Check4K2KCameraFunction(curCatalog,versionNo)) // 4K2K対応
                    { 
                        if (equipType == (int)DBEquipmentType.Recorder)
                        {
                            // InternetModeTypeに関してのケアを追加
                            // KeyValueで記録媒体を送っていない場合はStreamTypeではダメと判断
                            int cameraId = Convert.ToInt32(dataReader["CAMERA_ID"]);
                            // When both checks pass, the fish-eye catalog name is chosen.
                            String catalogName = Logic.Equipments.Common.CapabilityInfoCommon.CheckFishEyeFunction(curCatalog, versionNo) ? "FISHEYE_CAMERA" : "CAMERA_4K2K";
                            short encoderChannel;
                            int panTiltType, fourStreamMode;
                            int ftpPortNo = Convert.ToInt32(dataReader["FTP_PORT_NO"]);
                            int resolutionType = Convert.ToInt32(dataReader["RESOLUTION_TYPE"]);
                            // FrameRateはfloat型
                            float frameRate = Convert.ToSingle(dataReader["FRAME_RATE"]);
                            int streamType = Convert.ToInt32(dataReader["STREAM_TYPE"]);
                            int internetModeType = Convert.ToInt32(dataReader["INTERNET_MODE_TYPE"]);

                            CameraModel curCamModel = new CameraModel();
                            // The encoder channel is the number after the last '-' in the display
                            // catalog name, or 0 when there is none. For example, "XYZ-2" gives 2
                            // and "XYZ" gives 0.
                            GetEncoderChannel(curCatalog, "-", out encoderChannel);
                            panTiltType = (int)TiltTypeValue.NO_PAN_TILT;
                            fourStreamMode = (int)FourStreamMode.FourStream;
                            // With a nonzero channel the model becomes OtherAp, PAN_TILT and FTP
                            // port PORT_88, and GET_TARGET is read. If that equals LowModeType,
                            // resolution and frame rate are zeroed and stream type becomes
                            // MultiStream. With channel 0 the model keeps NO_PAN_TILT, FourStream
                            // and the values read from the row, and GetTarget is not set.
                            if (encoderChannel != 0)
                            {
                                fourStreamMode = (int)FourStreamMode.OtherAp;
                                panTiltType = (int)TiltTypeValue.PAN_TILT;
                                ftpPortNo = (int)FtpPortNo.PORT_88;
                                curCamModel.GetTarget = Convert.ToInt32(dataReader["GET_TARGET"]);
                                if(curCamModel.GetTarget == (int)GetTargetModeType.LowModeType)
                                {
                                    resolutionType = 0;
                                    frameRate = 0;
                                    streamType = (int)StreamType.MultiStream;
                                }
                            }
                            curCamModel.CameraId = cameraId;
                            curCamModel.CatalogName = catalogName;
                            curCamModel.EncChannelId = encoderChannel;
                            curCamModel.PanTiltType = panTiltType;
                            curCamModel.FourStreamMode = fourStreamMode;
                            curCamModel.FtpPortNo = ftpPortNo;
                            curCamModel.ResolutionType = resolutionType;
                            curCamModel.FrameRate = frameRate;
                            curCamModel.StreamType = streamType;
                            curCamModel.InternetModeType = internetModeType;
                            recCamList.Add(curCamModel);
                        }
                        else if (equipType == (int)DBEquipmentType.IndCamera)
                        {
                            // Chだけ旧アプリのままなのでとりあえず更新
                            CameraModel curCamModel = new CameraModel();
                            // The existing camera row is rewritten as channel 1 of a four-stream
                            // camera: encoder channel 1, channel name "1", NO_PAN_TILT,
                            // FourStream, plus the equipment ID that UpdateFishEyeCamera uses to
                            // update the equipment row.
                            int cameraId = Convert.ToInt32(dataReader["CAMERA_ID"]);
                            curCamModel.CameraId = cameraId;
                            curCamModel.CatalogName = Logic.Equipments.Common.CapabilityInfoCommon.CheckFishEyeFunction(curCatalog, versionNo) ? "IND_FISHEYE_CAMERA" : "IND_CAMERA_4K2K";
                            curCamModel.EncChannelId = 1;
                            curCamModel.PanTiltType = (int)TiltTypeValue.NO_PAN_TILT;
                            curCamModel.FourStreamMode = (int)FourStreamMode.FourStream;
                            curCamModel.FourStreamChName = "1";
                            curCamModel.EquipmentId = Convert.ToInt32(dataReader["EQUIPMENT_ID"]);
                            indCamListForChOne.Add(curCamModel);

                            // ここから４分割カメラの更新
                            for (int curCh = 2; curCh <= 4; ++curCh)
                            {
                                // Channels 2 to 4 each get a new model that copies the row's
                                // columns, with ChannelId, EncChannelId and FourStreamChName all
                                // set to the channel number. For example, channel 3 gets 3, 3 and
                                // "3".
                                CameraModel cameraModel = new CameraModel();
                                // 0 is a placeholder that the loop after the reader closes
                                // replaces with an ID from GetNewId.
                                cameraModel.CameraId = 0;
                                cameraModel.CameraName = dataReader["CAMERA_NAME"].ToString();
                                cameraModel.ChannelId = curCh;
                                cameraModel.EquipmentId = Convert.ToInt32(dataReader["EQUIPMENT_ID"]);
                                cameraModel.CatalogName = Logic.Equipments.Common.CapabilityInfoCommon.CheckFishEyeFunction(curCatalog, versionNo) ? "IND_FISHEYE_CAMERA" : "IND_CAMERA_4K2K";
                                cameraModel.DispCatalogName = dataReader["DISP_CATALOG_NAME"].ToString();
                                cameraModel.EncChannelId = curCh;
                                cameraModel.VersionNo = dataReader["VERSION_NO"].ToString();
                                cameraModel.CameraLogId = dataReader["CAMERA_LOG_ID"].ToString();
                                cameraModel.CameraLogPass = dataReader["CAMERA_LOG_PASS"].ToString();
                                cameraModel.IPAddress = dataReader["IP_ADDRESS"].ToString();
                                cameraModel.HttpPortNo = Convert.ToInt32(dataReader["HTTP_PORT_NO"]);
                                cameraModel.FtpPortNo = Convert.ToInt32(dataReader["FTP_PORT_NO"]);
                                cameraModel.GetTarget = Convert.ToInt32(dataReader["GET_TARGET"]);
                                cameraModel.PanTiltType = (int)TiltTypeValue.NO_PAN_TILT;
                                cameraModel.TimeZone = Convert.ToInt32(dataReader["TIME_ZONE"]);
                                cameraModel.ResolutionType = Convert.ToInt32(dataReader["RESOLUTION_TYPE"]);
                                // FRAME_RATE is parsed here from its string form with float.Parse,
                                // while the recorder branch converts the value with
                                // Convert.ToSingle.
                                cameraModel.FrameRate = float.Parse(dataReader["FRAME_RATE"].ToString());
                                cameraModel.CompressType = Convert.ToInt32(dataReader["COMPRESS_TYPE"]);
                                cameraModel.AudioBitrate = Convert.ToInt32(dataReader["AUDIO_BIT_RATE"]);
                                cameraModel.AudionInterval = Convert.ToInt32(dataReader["AUDIO_INTERVAL"]);
                                cameraModel.StreamType = Convert.ToInt32(dataReader["STREAM_TYPE"]);
                                cameraModel.InternetModeType = Convert.ToInt32(dataReader["INTERNET_MODE_TYPE"]);
                                cameraModel.AutoTracking = Convert.ToInt32(dataReader["AUTO_TRACKING"]);
                                cameraModel.FourStreamMode = (int)FourStreamMode.FourStream;
                                cameraModel.FourStreamChName = curCh.ToString();
                                cameraModel.Mikami = Convert.ToInt32(dataReader["MIKAMI"]);
                                cameraModel.AllocID = Convert.ToInt32(dataReader["ALLOC_ID"]);
                                cameraModel.Authentication = (Lorvolin.Bus.Asx.FW.CgiLib.HttpConnection.AuthenticationType)Convert.ToInt32(dataReader["AUTHENTICATION"]);
                                cameraModel.BaseCatalogName = dataReader["BASE_CATALOG_NAME"].ToString();
                                cameraModel.AIPrivacyGuard = Convert.ToInt32(dataReader["AI_PRIVACY_GUARD"]);
                                cameraModel.AIPrivacyGuardCh = Convert.ToInt32(dataReader["AI_PRIVACY_GUARD_CH"]);
                                indCamList.Add(cameraModel);
                            }
                        }
                    }
                }
            }
            finally
            {
                CloseSqlDataReader(dataReader);
            }
            // 架空のカメラID作成(DBに直接指定してもチェックが入る)
            foreach (var indCam in indCamList)
            {
                // Each generated camera takes one numbering call, and the calls run only after the
                // capability reader is closed. So three IndCamera rows need nine calls.
                indCam.CameraId = GetNewId(dbConnect);
            }
            // Writing happens only after every ID has been assigned, so a failure in GetNewId
            // leaves the database without any of these updates or inserts.
            UpdateFishEyeCamera(recCamList, indCamListForChOne, indCamList, dbConnect);
        }

        /// <summary>
        /// カタログキーからエンコーダーチャネルを抽出
        /// </summary>
        /// <param name="name">カタログキー</param>
        /// <param name="key">"/"等区切り文字</param>
        /// <param name="encoderChannel">エンコーダーチャネル情報</param>
        private void GetEncoderChannel(String name, String key, out short encoderChannel)
        {
            // Example: "ABC-01" with key "-" gives LastIndexOf 3, start 4 and substring "01",
            // which parses to 1. "ABC" has no key, "ABC-" has start 4 equal to the length, and
            // "ABC-X1" or "ABC-99999" fail Int16.TryParse. All three leave 0.
            encoderChannel = 0;	//初期値

            //カタログから付属の/01等のエンコーダーチャンネルを取得していた
            int count = name.LastIndexOf(key);
            if (count >= 0)
            {
                count = count + key.Length;
                short parseShortValue;
                if (count < name.Length && Int16.TryParse(name.Substring(count), out parseShortValue))
                {
                    encoderChannel = parseShortValue;
                }
            }
        }
        
        /// <summary>
        /// 接続機器ID生成情報取得
        /// </summary>
        /// <param name="dbConnect">DBへの接続情報</param>
        /// <returns>新規撮像装置ID</returns>
        private int GetNewId(SQLiteDBConnection dbConnect)
        {
            // Runs sqlEquipNextIdCommand with @TableNum set to MEquipment and @OutNextId preset to
            // -1, closes the returned reader at once, and returns the value left in @OutNextId.
            // With a null dbConnect nothing runs and 0 is returned.
            int outNextId = 0;

            SQLiteCommand command = sqlEquipNextIdCommand;
            // 行ロック処理対象テーブルをセットする
            command.Parameters["@TableNum"].Value = UniqueIdNumberingTable.MEquipment;
            // 存在しないときの返却値のセット
            command.Parameters["@OutNextId"].Value = -1;

            if (dbConnect != null)
            {
                dbConnect.ExecQuery(command).Close();
                // The cast unboxes the parameter value, so the value must be a boxed int after the
                // command runs, or an InvalidCastException is thrown.
                outNextId = (int)(command.Parameters["@OutNextId"].Value);
            }
            return outNextId;
        }

        /// <summary>
        /// Writes the three lists through shared prepared commands. Each model's values overwrite
        /// the previous parameters before ExecCommand runs, so every command must be executed
        /// before the next model is bound.
        /// </summary>
        private void UpdateFishEyeCamera(List<CameraModel> recCamInfoList, List<CameraModel> indCamInfoListForChOne, List<CameraModel> indCamInfoList, SQLiteDBConnection dbConnect)
        {
            // 撮像装置情報の更新
            if (recCamInfoList.Count != 0)
            {
                foreach (var recCamInfo in recCamInfoList)
                {
                    // Recorder cameras are updated in place by CAMERA_ID with the catalog name,
                    // channel, pan-tilt, stream, port, resolution, frame rate and internet mode
                    // worked out in SearchFishEyeCamera.
                    SQLiteCommand command = sqlUpdateRecCamInfo;

                    command.Parameters["@CAMERA_ID"].Value = recCamInfo.CameraId;
                    command.Parameters["@CATALOG_NAME"].Value = recCamInfo.CatalogName;
                    command.Parameters["@ENC_CHANNEL_ID"].Value = recCamInfo.EncChannelId;
                    command.Parameters["@PAN_TILT_TYPE"].Value = recCamInfo.PanTiltType;
                    command.Parameters["@FOUR_STREAM_MODE"].Value = recCamInfo.FourStreamMode;
                    command.Parameters["@FTP_PORT_NO"].Value = recCamInfo.FtpPortNo;
                    command.Parameters["@RESOLUTION_TYPE"].Value = recCamInfo.ResolutionType;
                    command.Parameters["@FRAME_RATE"].Value = recCamInfo.FrameRate;
                    command.Parameters["@STREAM_TYPE"].Value = recCamInfo.StreamType;
                    command.Parameters["@INTERNET_MODE"].Value = recCamInfo.InternetModeType;

                    dbConnect.ExecCommand(command);
                }
            }

            // 同じモノを同じように扱うように各情報を更新

            // 撮像装置情報の更新
            if (indCamInfoList.Count != 0)
            {
                // 全員分のチャンネル１の撮像装置情報の更新
                foreach (var indCamInfo in indCamInfoListForChOne)
                {
                    // The enclosing test checks indCamInfoList but the loop walks
                    // indCamInfoListForChOne. SearchFishEyeCamera adds one entry to the latter for
                    // every three it adds to the former, so both lists are empty or non-empty
                    // together.
                    SQLiteCommand command = sqlUpdateIndCamInfo;
                    command.Parameters["@CAMERA_ID"].Value = indCamInfo.CameraId;
                    command.Parameters["@CATALOG_NAME"].Value = indCamInfo.CatalogName;
                    command.Parameters["@ENC_CHANNEL_ID"].Value = indCamInfo.EncChannelId;
                    command.Parameters["@PAN_TILT_TYPE"].Value = indCamInfo.PanTiltType;
                    command.Parameters["@FOUR_STREAM_MODE"].Value = indCamInfo.FourStreamMode;
                    command.Parameters["@FOUR_STREAM_CHANNEL_NAME"].Value = indCamInfo.FourStreamChName;
                    dbConnect.ExecCommand(command);

                    // APLIVメインカメラ/配置カメラ情報テーブル一覧の更新
                    SQLiteCommand command2 = sqlUpdaetEquipInfo;
                    // Each channel-1 camera update is followed by an update of its equipment row,
                    // found by EQUIPMENT_ID, that sets the same catalog name and four-stream mode.
                    command2.Parameters["@EQUIPMENT_ID"].Value = indCamInfo.EquipmentId;
                    command2.Parameters["@CATALOG_NAME"].Value = indCamInfo.CatalogName;
                    command2.Parameters["@FOUR_STREAM_MODE"].Value = indCamInfo.FourStreamMode;
                    dbConnect.ExecCommand(command2);
                }
                // カメラ情報の登録
                foreach (var indCamInfo in indCamInfoList)
                {
                    // Each generated channel 2 to 4 model is inserted as a new camera row, using
                    // the CameraId assigned by GetNewId and the column values copied from the
                    // source row.
                    SQLiteCommand command = sqlInsertCamera;
                    command.Parameters["@CAMERA_ID"].Value = indCamInfo.CameraId;
                    command.Parameters["@CAMERA_NAME"].Value = indCamInfo.CameraName;
                    command.Parameters["@CHANNEL_ID"].Value = indCamInfo.ChannelId;
                    command.Parameters["@EQUIPMENT_ID"].Value = indCamInfo.EquipmentId;
                    command.Parameters["@CATALOG_NAME"].Value = indCamInfo.CatalogName;
                    command.Parameters["@DISP_CATALOG_NAME"].Value = indCamInfo.DispCatalogName;
                    command.Parameters["@ENC_CHANNEL_ID"].Value = indCamInfo.EncChannelId;
                    command.Parameters["@VERSION_NO"].Value = indCamInfo.VersionNo;
                    command.Parameters["@CAMERA_LOG_ID"].Value = indCamInfo.CameraLogId;
                    command.Parameters["@CAMERA_LOG_PASS"].Value = indCamInfo.CameraLogPass;
                    command.Parameters["@IP_ADDRESS"].Value = indCamInfo.IPAddress;
                    command.Parameters["@HTTP_PORT_NO"].Value = indCamInfo.HttpPortNo;
                    command.Parameters["@FTP_PORT_NO"].Value = indCamInfo.FtpPortNo;
                    command.Parameters["@GET_TARGET"].Value = indCamInfo.GetTarget;
                    command.Parameters["@PAN_TILT_TYPE"].Value = indCamInfo.PanTiltType;
                    command.Parameters["@TIME_ZONE"].Value = indCamInfo.TimeZone;
                    command.Parameters["@RESOLUTION_TYPE"].Value = indCamInfo.ResolutionType;
                    command.Parameters["@FRAME_RATE"].Value = indCamInfo.FrameRate;
                    command.Parameters["@COMPRESS_TYPE"].Value = indCamInfo.CompressType;
                    command.Parameters["@AUDIO_BIT_RATE"].Value = indCamInfo.AudioBitrate;
                    command.Parameters["@AUDIO_INTERVAL"].Value = indCamInfo.AudionInterval;
                    command.Parameters["@STREAM_TYPE"].Value = indCamInfo.StreamType;
                    command.Parameters["@INTERNET_MODE_TYPE"].Value = indCamInfo.InternetModeType;
                    command.Parameters["@AUTO_TRACKING"].Value = indCamInfo.AutoTracking;
                    command.Parameters["@FOUR_STREAM_MODE"].Value = indCamInfo.FourStreamMode;
                    command.Parameters["@FOUR_STREAM_CHANNEL_NAME"].Value = indCamInfo.FourStreamChName;
                    command.Parameters["@MIKAMI"].Value = indCamInfo.Mikami;
                    command.Parameters["@ALLOC_ID"].Value = indCamInfo.AllocID;
                    command.Parameters["@AUTHENTICATION"].Value = indCamInfo.Authentication;
                    command.Parameters["@BASE_CATALOG_NAME"].Value = indCamInfo.BaseCatalogName;

                    // AIプライバシーガード対応
                    command.Parameters["@AI_PRIVACY_GUARD"].Value = indCamInfo.AIPrivacyGuard;
                    command.Parameters["@AI_PRIVACY_GUARD_CH"].Value = indCamInfo.AIPrivacyGuardCh;

                    dbConnect.ExecCommand(command);
                }
            }
        }

        /// <summary>
        /// データ参照対象テーブルからフォーカスライン表示情報を削除する。
        /// </summary>
        /// <param name="connection">DBへの接続情報</param>
        public void DeleteCroppingInfo(SQLiteDBConnection connection)
        {
            // Throws ArgumentNullException for a null connection. Otherwise it runs the prepared
            // sqlDeleteCroppingInfo command without binding any parameters here.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            connection.ExecCommand(sqlDeleteCroppingInfo);

        }
        
        /// <summary>
        /// データ参照対象テーブルからクロッピング時の解像度変更値情報を削除する。
        /// </summary>
        /// <param name="connection">DBへの接続情報</param>
        public void DeleteCroppingResolutionInfo(SQLiteDBConnection connection)
        {
            // Throws ArgumentNullException for a null connection. Otherwise it runs the prepared
            // sqlDeleteCroppingResolutionInfo command as it stands.
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }
            connection.ExecCommand(sqlDeleteCroppingResolutionInfo);
        }

        /// <summary>
        /// SqlServerバージョンチェック
        /// </summary>
        /// <returns>チェック結果(true:正常、false:バージョン不正)</returns>
        private bool CheckSqlServerVersion()
        {
            // Returns true unless both version arrays exist and their first two elements, joined
            // without a separator, differ. For example, {"15","0"} against {"13","0"} compares
            // "150" with "130", logs both strings and returns false.
            APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "CheckSqlServerVersion()");
            // SQL Serverバージョン
            String[] sqlServerVersion = CapabilityInfoManager.SQLServerVersion;
            // SQL Serverバージョン(バックアップファイル)
            String[] sqlServerVersionBackup = CapabilityInfoManager.SQLServerVersionBackup;
            // メジャーバージョン、マイナーバージョン結合値
            String sqlServerVersionConcat = null;
            String sqlServerVersionBackupConcat = null;
            // 結果
            bool resultFlag = true;

            // If either array is null, no comparison is made and the check passes.
            if ((sqlServerVersion != null) &&
                (sqlServerVersionBackup != null))
            {
                // メジャーバージョン、マイナーバージョンの2個取得する(FillerByteで取得した値は除く)
                for (int ii = 0; ii < 2; ii++)
                {
                    // An index is used only when both arrays have it. If both arrays are empty,
                    // both joined strings stay null, string.Compare(null, null) returns 0, and the
                    // result is true.
                    if ((ii < sqlServerVersion.Length) &&
                        (ii < sqlServerVersionBackup.Length))
                    {
                        sqlServerVersionConcat += sqlServerVersion[ii];
                        sqlServerVersionBackupConcat += sqlServerVersionBackup[ii];
                    }
                }
                // バージョンの比較
                if (string.Compare(sqlServerVersionConcat, sqlServerVersionBackupConcat) != 0)
                {
                    // Any nonzero comparison result logs the error and both joined values, and the
                    // method returns false.
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "CheckSqlServerVersion() SQLServerバージョンエラー");
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "CheckSqlServerVersion() SQLServerバージョン="+sqlServerVersionConcat);
                    APLog.Print(this.GetType().Name, APLog.LogLevel.Function, "CheckSqlServerVersion() SQLServerバージョン(バックアップファイル)=" + sqlServerVersionBackupConcat);
                    resultFlag = false;
                }
            }

            return (resultFlag);
        }
        #endregion
    }
}
