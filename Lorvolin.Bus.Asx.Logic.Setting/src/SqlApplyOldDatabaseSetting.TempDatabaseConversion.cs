/*
 * Converts settings read from an older database into a temporary ASDB SQLite database by running a
 * series of queries and update statements on an SQLiteDBConnection. Most steps reuse SQLiteCommand
 * objects held in class fields. Each step sets the command's timeout to TIME_OUT_NUM, runs it
 * through ExecQuery or ExecCommand with the arguments 0 and 1000, reads any rows it needs, and
 * then releases the reader through CloseSqlDataReader. GetLayoutPattern, GetDBVersion and
 * CheckDeviceNumber return values to their caller. ChangeAsDbTemp stores what it reads in instance
 * fields (camera text settings, device login values and four RecorderCameraInfo lists) and then
 * deletes devices. ChangeAsDbTempForASM200Backup trims sequences first and alarm logs second.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// 従来DBの設定を読み出しASDBの設定を更新する際に使用するクラス
    /// </summary>
    public partial class SqlApplyOldDatabaseSetting : Component
    {
        /// <summary>レイアウトパターンTBLより現在のレイアウトパターン情報を取得します、複数レイアウトパターンが存在する場合は最大のものを返します。</summary>
        /// <param name="ASDB_TEMPConnection">ASDBのコネクション</param>
        /// <returns>key:画面間隔, value:最大レイアウトパターン</returns>
        /// <exception cref="SQLiteException">
        /// sql処理失敗
        /// </exception>
        private Dictionary<int, int> GetLayoutPattern(SQLiteDBConnection ASDB_TEMPConnection)
        {

            APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Info,
                    "GetLayoutPattern()");

            // The SELECT is built here instead of taken from a shared field, so this method is the
            // only code shown that sets its text; execution still goes through
            // ASDB_TEMPConnection.ExecQuery.
            SQLiteCommand sqlExecCommand = new SQLiteCommand()
                                    {CommandText = "SELECT OPE_MONITOR_MAX \r\n  FROM T_MSYSTEM_SETTING", Connection = sqlConnection1};
            sqlExecCommand.CommandTimeout = TIME_OUT_NUM;
            SQLiteDataReader sqlASDB_TEMPDataReader = null;
            // Keys are screen indexes starting at 1. Every recognised monitor count fills keys 1
            // to 5 exactly; an unrecognised count leaves the dictionary empty.
            Dictionary<int, int> layoutPatternDic = new Dictionary<int, int>();
            try
            {
                sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlExecCommand,
                                                                        0,
                                                                        1000);
                // This starting value is always replaced or unused: with rows it is overwritten
                // from the column, and without rows the method throws before the switch.
                int layoutPattern = 16;

                if (sqlASDB_TEMPDataReader.HasRows)
                {

                    // *******正常処理*******
                    sqlASDB_TEMPDataReader.Read();

                    // Only the first row is read. A NULL column becomes an empty string and a
                    // non-numeric value also makes int.Parse throw FormatException, which the
                    // general catch below logs and rethrows.
                    layoutPattern = int.Parse(sqlASDB_TEMPDataReader["OPE_MONITOR_MAX"].ToString());
                    // Counts above 16 are capped to 16 unless the AlarmListPlay option is
                    // licensed. For example, a stored 25 without the option becomes 16 and yields
                    // {1:1, 2:4, 3:6, 4:9, 5:16}; with the option it stays 25 and yields {1:1,
                    // 2:4, 3:9, 4:16, 5:25}.
                    if (layoutPattern > 16 && !ConstantManager.OptionList.Contains(LicenceKeyManage.OptionFunction.AlarmListPlay))
                    {
                        layoutPattern = 16;
                    }
                    // The post-increment keeps the keys consecutive, so the five Add calls in each
                    // case use keys 1 to 5. A repeated key would make Dictionary.Add throw.
                    int layoutIndex = 1;
                    switch (layoutPattern)
                    {
                        // A single monitor sets only key 1 to 1. The loop then pads keys 2 to 5
                        // with 0, so callers still find all five keys.
                        case 1:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            for (int i = layoutIndex; i < 6; i++)
                            {
                                layoutPatternDic.Add(i, 0);
                            }
                            break;
                        // Three keys are filled here and the loop pads keys 4 and 5 with 0, giving
                        // {1:1, 2:201, 3:202, 4:0, 5:0}.
                        case 2:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 201);
                            layoutPatternDic.Add(layoutIndex++, 202);
                            for (int i = layoutIndex; i < 6; i++)
                            {
                                layoutPatternDic.Add(i, 0);
                            }
                            break;
                        // From this case on, every case adds exactly five entries, so no padding
                        // loop is needed.
                        case 3:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 201);
                            layoutPatternDic.Add(layoutIndex++, 301);
                            layoutPatternDic.Add(layoutIndex++, 302);
                            layoutPatternDic.Add(layoutIndex++, 303);
                            break;
                        case 4:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 201);
                            layoutPatternDic.Add(layoutIndex++, 202);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 405);
                            break;
                        case 5:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 201);
                            layoutPatternDic.Add(layoutIndex++, 202);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 5);
                            break;
                        case 6:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 201);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 6);
                            layoutPatternDic.Add(layoutIndex++, 603);
                            break;
                        case 7:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 6);
                            layoutPatternDic.Add(layoutIndex++, 7);
                            layoutPatternDic.Add(layoutIndex++, 701);
                            break;
                        case 9:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 201);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 6);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            break;
                        case 10:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 6);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            layoutPatternDic.Add(layoutIndex++, 10);
                            break;
                        case 13:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 6);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            layoutPatternDic.Add(layoutIndex++, 13);
                            break;
                        case 16:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 6);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            layoutPatternDic.Add(layoutIndex++, 16);
                            break;
                        case 25:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            layoutPatternDic.Add(layoutIndex++, 16);
                            layoutPatternDic.Add(layoutIndex++, 25);
                            break;
                        case 36:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            layoutPatternDic.Add(layoutIndex++, 16);
                            layoutPatternDic.Add(layoutIndex++, 36);
                            break;
                        case 49:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            layoutPatternDic.Add(layoutIndex++, 16);
                            layoutPatternDic.Add(layoutIndex++, 49);
                            break;
                        case 64:
                            layoutPatternDic.Add(layoutIndex++, 1);
                            layoutPatternDic.Add(layoutIndex++, 4);
                            layoutPatternDic.Add(layoutIndex++, 9);
                            layoutPatternDic.Add(layoutIndex++, 16);
                            layoutPatternDic.Add(layoutIndex++, 64);
                            break;
                        // Values with no matching case (for example 8 or 12) fall here and return
                        // an empty dictionary instead of throwing, so callers must handle a result
                        // with no keys.
                        default:
                            break;
                    }
                }
                else
                {
                    // *******エラー処理*******--------------------------------------

                    // ログ出力
                    // "DBに結果がない為エラー"
                    APLog.Print(
                            "SqlApplyOldDatabaseSetting",
                            APLog.LogLevel.Error,
                            "GetLayoutPattern() ★DBに結果がない為エラー");
                    // This exception is thrown inside the try, so the general catch below logs it
                    // a second time before it reaches the caller.
                    throw new Exception("DB結果なしエラー");
                }

                // Returned from inside the try, so the finally block still closes the reader
                // before control leaves.
                return layoutPatternDic;

            }
            catch (SQLiteException sqlEx)
            {
                // ログ出力
                APLog.Print(
                        "SqlApplyOldDatabaseSetting",
                        APLog.LogLevel.Error,
                        "GetLayoutPattern() ★SqlException ex=" + sqlEx.ToString());
                // The exception is passed to the shared SQLite logging helper in addition to the
                // line above, and the bare throw keeps the original stack trace.
                WriteAPLogSqlException(sqlEx);
                throw;
            }
            catch (Exception ex)
            {
                // ログ出力
                APLog.Print(
                        "SqlApplyOldDatabaseSetting",
                        APLog.LogLevel.Error,
                        "GetLayoutPattern() ★Exception ex=" + ex.ToString());
                // The exception is rethrown unchanged, so the caller sees the original exception
                // type: FormatException from parsing, or the no-rows Exception.
                throw;
            }
            finally
            {
                // Runs on success and on every exception path. The null check covers a failure
                // inside ExecQuery, before any reader was assigned.
                if ((sqlASDB_TEMPDataReader != null && sqlASDB_TEMPDataReader.IsClosed == false))
                {
                    sqlASDB_TEMPDataReader.Close();
                    sqlASDB_TEMPDataReader.Dispose();
                }
            }
        }

        /// <summary>DBバージョンを取得します。</summary>
        /// <param name="ASDBConnection">ASDB接続コネクション</param>
        /// <returns></returns>
        private string GetDBVersion(SQLiteDBConnection ASDBConnection)
        {
            APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Info,
                    "GetDBVersion()");

            // This is the shared field command, not a copy, so the timeout set on the next line
            // stays on that object for later users.
            SQLiteCommand sqlExecCommand=sqlGetMaxDBVersion;
            sqlExecCommand.CommandTimeout = TIME_OUT_NUM;

            SQLiteDataReader sqlExecDataReader = null;
            // If the column is NULL, DBNull.ToString gives an empty string, so the method can
            // return "" without raising an error.
            string targetDBVersion= "";
            try
            {
                sqlExecDataReader = ASDBConnection.ExecQuery(sqlExecCommand, 0, 1000);

                // Only the first row is read, so the query is expected to return its single
                // MAX_DB_VERSION value there.
                if (sqlExecDataReader.HasRows)
                {
                    sqlExecDataReader.Read();
                    try
                    {
                        targetDBVersion = sqlExecDataReader["MAX_DB_VERSION"].ToString();
                    }
                    catch (FormatException formatEx)
                    {
                        APLog.Print(
                            "SqlApplyOldDatabaseSetting",
                            APLog.LogLevel.Error,
                            "GetDBVersion() ★FormatException ex=" + formatEx.ToString());

                        targetDBVersion = sqlExecDataReader["MAX_DB_VERSION"].ToString();
                        APLog.Print(
                            "SqlApplyOldDatabaseSetting",
                            APLog.LogLevel.Error,
                            "GetDBVersion() ASDB_Version=" + targetDBVersion);
                    }
                }
                else
                {
                    APLog.Print(
                        "SqlApplyOldDatabaseSetting",
                        APLog.LogLevel.Error,
                        "GetDBVersion() ★両方のDBに結果がない為エラー");
                    // As in GetLayoutPattern, this exception is caught by the general catch of the
                    // same try, logged again and rethrown.
                    throw new Exception("両DB結果なしエラー");
                }
                // The version is returned as text. No numeric parsing happens here, so any
                // comparison is left to the caller.
                return targetDBVersion;
            }
            catch (SQLiteException sqlEx)
            {
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Error,
                    "GetDBVersion() ★SqlException ex=" + sqlEx.ToString());
                // The exception is logged through the shared helper as well, and then rethrown
                // with its original stack trace.
                WriteAPLogSqlException(sqlEx);
                throw;
            }
            catch (Exception ex)
            {
                APLog.Print(
                    "SqlApplyOldDatabaseSetting",
                    APLog.LogLevel.Error,
                    "GetDBVersion() ★Exception ex=" + ex.ToString());
                throw;
            }
            finally
            {
                // The reader is closed on every path, including when ExecQuery itself failed and
                // the reader is still null.
                if ((sqlExecDataReader != null && sqlExecDataReader.IsClosed == false))
                {
                    sqlExecDataReader.Close();
                    sqlExecDataReader.Dispose();
                }
            }
        }

        /// <summary>機器登録数制限があるかチェック　TRUE＝OK FALSE＝NG 
        /// </summary>
        /// <param name="maxRecorder">録画装置MAX</param>
        /// <param name="maxCamera">カメラMAX</param>
        /// <param name="maxEncoder">エンコーダMAX</param>
        /// <param name="maxNetworkMic">ネットワークマイクMAX</param>
        /// <returns></returns>
        private bool CheckDeviceNumber(SQLiteDBConnection connection, int maxRecorder, int maxCamera, int maxEncoder, int maxNetworkMic)
        {
            // One reader variable is reused for four count queries, and each reader is closed
            // before the next query is run.
            SQLiteDataReader sqlReader = null;
            int registedRecorderCount = 0;
            int registedCameraCount = 0;
            int registedEncoderCount = 0;
            int registedNetworkMicCount = 0;
            // 登録済みレコーダ数をチェック
            sqlGetRegistedRecorderCount.CommandTimeout = TIME_OUT_NUM;
            // The checks run in a fixed order: recorders, cameras, encoders, then network
            // microphones. The method returns false at the first count over its limit and skips
            // the remaining queries.
            sqlReader = connection.ExecQuery(sqlGetRegistedRecorderCount, 0, 1000);

            if (sqlReader.HasRows)
            {
                sqlReader.Read();

                // If the query returns no rows, the count stays 0 and that device type passes the
                // check.
                registedRecorderCount = System.Convert.ToInt32(sqlReader["RecorderNumber"]);
            }

            CloseSqlDataReader(sqlReader);

            // The comparison is strictly greater, so a count equal to the limit passes. For
            // example, with maxRecorder 8, 8 registered recorders pass and 9 return false.
            if (registedRecorderCount > maxRecorder)
            {
                return false;
            }
            // 登録済みカメラ数をチェック
            sqlGetRegistedCameraCount.CommandTimeout = TIME_OUT_NUM;
            sqlReader = connection.ExecQuery(sqlGetRegistedCameraCount, 0, 1000);

            if (sqlReader.HasRows)
            {
                sqlReader.Read();

                registedCameraCount = System.Convert.ToInt32(sqlReader["CameraNumber"]);
            }

            CloseSqlDataReader(sqlReader);

            if (registedCameraCount > maxCamera)
            {
                return false;
            }

            // 登録済みエンコーダ数をチェック
            sqlGetRegistedEncoderCount.CommandTimeout = TIME_OUT_NUM;
            sqlReader = connection.ExecQuery(sqlGetRegistedEncoderCount, 0, 1000);

            if (sqlReader.HasRows)
            {
                sqlReader.Read();

                registedEncoderCount = System.Convert.ToInt32(sqlReader["EncoderNumber"]);
            }

            CloseSqlDataReader(sqlReader);

            if (registedEncoderCount > maxEncoder)
            {
                return false;
            }
            // ネットワークマイク登録台数をチェック
            sqlGetRegistedNetworkMicCount.CommandTimeout = TIME_OUT_NUM;
            sqlReader = connection.ExecQuery(sqlGetRegistedNetworkMicCount, 0, 1000);

            if (sqlReader.HasRows)
            {
                sqlReader.Read();
                registedNetworkMicCount = System.Convert.ToInt32(sqlReader["NetworkMicNumber"]);
            }

            CloseSqlDataReader(sqlReader);

            if (registedNetworkMicCount > maxNetworkMic)
            {
                return false;
            }

            // This point is reached only when all four registered counts are within their limits.
            return true;
        }

        /// <summary>カメラ接続/取得先更新</summary>
        /// <param name="ASDB_TEMPConnection">ASDB接続コネクション</param>
        private void ChangeAsDbTemp(SQLiteDBConnection ASDB_TEMPConnection)
        {
            // One reader variable is reused for every step. Each step closes it before the next
            // ExecQuery, so only one reader is open at a time on this connection.
            SQLiteDataReader sqlASDB_TEMPDataReader = null;

            #region カメラ名カタログ対応
            // Step 1 runs only for the 1080p lineup. For other lineups the camera text fields are
            // not set by this method.
            if (ConstantManager.Lineup == ConstantManager.LineupValue.Lineup1080p)
            {
                //--------------------------------------------------------------------
                //1. T_EQUIPMENT_GROUP.CAM_TEXT_DISPデータの内容、T_MAP_CAMERA.CAM_TEXT_DISPデータを表示言語=英語に置き換える
                //--------------------------------------------------------------------
                sqlChangeLanguage.CommandTimeout = TIME_OUT_NUM;
                sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlChangeLanguage, 0, 1000);
                CloseSqlDataReader(sqlASDB_TEMPDataReader);

                sqlGetCameraText.CommandTimeout = TIME_OUT_NUM;
                // This read runs after the language change on the same connection. Only its first
                // row is used to set the three camera text fields.
                sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetCameraText, 0, 1000);

                if (sqlASDB_TEMPDataReader.HasRows)
                {
                    sqlASDB_TEMPDataReader.Read();
                    // The value is stored as text in instance fields for later use outside this
                    // method.
                    _camTextDisp = sqlASDB_TEMPDataReader["CAM_TEXT_DISP"].ToString();
                    _camTextSize = sqlASDB_TEMPDataReader["CAM_TEXT_SIZE"].ToString();
                    _camTextPosition = sqlASDB_TEMPDataReader["CAM_TEXT_POSITION"].ToString();
                }

                CloseSqlDataReader(sqlASDB_TEMPDataReader);
            }
            #endregion

            //--------------------------------------------------------------------
            //2.	カメラ座標を変換する
            //--------------------------------------------------------------------
            sqlChangeCameraCoordinates.CommandTimeout = TIME_OUT_NUM;
            // Steps 2 to 5 are update statements run through ExecQuery. The returned reader is
            // closed at once and no rows are read.
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlChangeCameraCoordinates, 0, 1000);
            CloseSqlDataReader(sqlASDB_TEMPDataReader);
            //--------------------------------------------------------------------
            //3.	マップ座標を変換する
            //--------------------------------------------------------------------
            sqlChangeMapCoordinates.CommandTimeout = TIME_OUT_NUM;
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlChangeMapCoordinates, 0, 1000);
            CloseSqlDataReader(sqlASDB_TEMPDataReader);
            //--------------------------------------------------------------------
            //4.	カメラアイコン情報を変換する
            //--------------------------------------------------------------------
            sqlChangeCameraIconStatus.CommandTimeout = TIME_OUT_NUM;
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlChangeCameraIconStatus, 0, 1000);
            CloseSqlDataReader(sqlASDB_TEMPDataReader);
            //--------------------------------------------------------------------
            //5.	JPEG解像度情報を変換する
            //--------------------------------------------------------------------
            sqlChangeJpegResolution.CommandTimeout = TIME_OUT_NUM;
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlChangeJpegResolution, 0, 1000);
            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            #region 機器ログイン情報対応
            //--------------------------------------------------------------------
            //6.	機器ログイン情報を取得する
            //--------------------------------------------------------------------
            sqlGetEquipmentLoginInfo.CommandTimeout = TIME_OUT_NUM;
            // Only the first row supplies the login values. If there are no rows, both fields keep
            // whatever they held before.
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetEquipmentLoginInfo, 0, 1000);

            if (sqlASDB_TEMPDataReader.HasRows)
            {
                sqlASDB_TEMPDataReader.Read();
                // The ID and password are kept in instance fields as plain strings for use outside
                // this method.
                _equipmentLoginId = sqlASDB_TEMPDataReader["EQUIPMENT_LOG_ID"].ToString();
                _equipmentLoginPass = sqlASDB_TEMPDataReader["EQUIPMENT_LOG_PASS"].ToString();
            }

            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            // 7: 録画機配下のカメラ情報を取得する
            sqlGetOtherCameraUnderRecorder.CommandTimeout = TIME_OUT_NUM;
            // Step 7 reads these rows before the step 8 update runs, so _getTargetList holds the
            // values as they were before that update.
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetOtherCameraUnderRecorder, 0, 1000);

            if (sqlASDB_TEMPDataReader.HasRows)
            {
                while (sqlASDB_TEMPDataReader.Read())
                {

                    RecorderCameraInfo info = new RecorderCameraInfo();
                    info.cameraCatalogName = sqlASDB_TEMPDataReader["CameraDispCatalogName"].ToString();
                    info.cameraName = sqlASDB_TEMPDataReader["CameraName"].ToString();
                    info.cameraId = sqlASDB_TEMPDataReader["CameraId"].ToString();
                    info.recorderCatalogName = sqlASDB_TEMPDataReader["EquipmentDispCatalogName"].ToString();
                    info.recorderName = sqlASDB_TEMPDataReader["EquipmentName"].ToString();
                    info.recorderId = sqlASDB_TEMPDataReader["EquipmentId"].ToString();

                    // The list is appended to and is not cleared here, so calling this method more
                    // than once adds the same rows again.
                    _getTargetList.Add(info);
                }
            }
            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            //--------------------------------------------------------------------
            //8.	取得先を更新する
            //--------------------------------------------------------------------
            sqlChangeGetTarget.CommandTimeout = TIME_OUT_NUM;
            // Step 8 follows the read in step 7. Swapping the two would make _getTargetList
            // reflect the data after the update instead.
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlChangeGetTarget, 0, 1000);
            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            //--------------------------------------------------------------------
            //9.	その他の機器情報を取得する
            //--------------------------------------------------------------------
            sqlGetOtherEquipment.CommandTimeout = TIME_OUT_NUM;
            // The device, group and map lists below are all read before the delete loop at the
            // end, so they describe devices that the loop then removes.
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetOtherEquipment, 0, 1000);
            if (sqlASDB_TEMPDataReader.HasRows)
            {
                while (sqlASDB_TEMPDataReader.Read())
                {
                    RecorderCameraInfo info = new RecorderCameraInfo();
                    info.recorderId = sqlASDB_TEMPDataReader["EquipmentId"].ToString();
                    info.recorderName = sqlASDB_TEMPDataReader["EquipmentName"].ToString();
                    info.recorderCatalogName = sqlASDB_TEMPDataReader["EquipmentDispCatalogName"].ToString();
                    info.cameraId = sqlASDB_TEMPDataReader["CameraId"].ToString();
                    info.cameraName = sqlASDB_TEMPDataReader["CameraName"].ToString();
                    info.cameraCatalogName = sqlASDB_TEMPDataReader["CameraDispCatalogName"].ToString();

                    _otherEquipmentList.Add(info);
                }
            }
            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            //カメラグループのカメラを取得する 
            sqlGetOtherEquipmentGroup.CommandTimeout = TIME_OUT_NUM;
            // The same column mapping as above is used, with GroupName added; each row becomes one
            // entry in _otherEquipmentGroupList.
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetOtherEquipmentGroup, 0, 1000);

            if (sqlASDB_TEMPDataReader.HasRows)
            {
                while (sqlASDB_TEMPDataReader.Read())
                {
                    RecorderCameraInfo info = new RecorderCameraInfo();
                    info.recorderId = sqlASDB_TEMPDataReader["EquipmentId"].ToString();
                    info.recorderName = sqlASDB_TEMPDataReader["EquipmentName"].ToString();
                    info.recorderCatalogName = sqlASDB_TEMPDataReader["EquipmentDispCatalogName"].ToString();
                    info.cameraId = sqlASDB_TEMPDataReader["CameraId"].ToString();
                    info.cameraName = sqlASDB_TEMPDataReader["CameraName"].ToString();
                    info.cameraCatalogName = sqlASDB_TEMPDataReader["CameraDispCatalogName"].ToString();
                    info.groupName = sqlASDB_TEMPDataReader["GroupName"].ToString();

                    _otherEquipmentGroupList.Add(info);
                }
            }
            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            // マップ上のカメラを取得する
            sqlGetOtherEquipmentMap.CommandTimeout = TIME_OUT_NUM;
            // The same column mapping again, with MapName added for cameras placed on maps.
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetOtherEquipmentMap, 0, 1000);

            if (sqlASDB_TEMPDataReader.HasRows)
            {
                while (sqlASDB_TEMPDataReader.Read())
                {
                    RecorderCameraInfo info = new RecorderCameraInfo();
                    info.recorderId = sqlASDB_TEMPDataReader["EquipmentId"].ToString();
                    info.recorderName = sqlASDB_TEMPDataReader["EquipmentName"].ToString();
                    info.recorderCatalogName = sqlASDB_TEMPDataReader["EquipmentDispCatalogName"].ToString();
                    info.cameraId = sqlASDB_TEMPDataReader["CameraId"].ToString();
                    info.cameraName = sqlASDB_TEMPDataReader["CameraName"].ToString();
                    info.cameraCatalogName = sqlASDB_TEMPDataReader["CameraDispCatalogName"].ToString();
                    info.mapName = sqlASDB_TEMPDataReader["MapName"].ToString();

                    _otherEquipmentMapList.Add(info);
                }
            }
            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            // Tracks device IDs already deleted, so a device that appears on several rows of
            // _otherEquipmentList is deleted only once.
            List<int> updEquipmentIdList = new List<int>();

            // 対象機器の削除 (機器ID毎に1回実行)
            foreach (RecorderCameraInfo info in _otherEquipmentList)
            {
                // The device ID column is parsed as an int, so a non-numeric ID throws
                // FormatException and stops the loop. Deletes that have already run stay done.
                int equipmentId = int.Parse(info.recorderId);
                // For example, IDs "3", "3", "7" produce two deletes, for 3 and for 7.
                if (!updEquipmentIdList.Contains(equipmentId))
                {
                    updEquipmentIdList.Add(equipmentId);

                    SQLiteCommand deleteEquipmentSql = sqlDeleteEquipment;

                    // The parameter is set on the shared command field, so the last ID deleted
                    // stays set on it after the loop ends.
                    deleteEquipmentSql.Parameters["@EQUIPMENT_ID"].Value = equipmentId;

                    deleteEquipmentSql.CommandTimeout = TIME_OUT_NUM;

                    // The delete goes through ExecCommand, so no reader is opened for it.
                    ASDB_TEMPConnection.ExecCommand(deleteEquipmentSql, 0, 1000);

                    CloseSqlDataReader(sqlASDB_TEMPDataReader);
                }
            }

            #endregion
        }

        /// <summary>ASDBのテンポラリファイルを変換処理を行う
        /// </summary>
        /// <param name="ASDB_TEMPConnection">ASDB接続コネクション</param>
        /// <exception cref="SQLiteException">
        /// sql処理失敗
        /// </exception>
        private void ChangeAsDbTempForASM200Backup(SQLiteDBConnection ASDB_TEMPConnection)
        {
            // Sequences are trimmed first and alarm logs second. The two steps do not share any
            // data.
            ChangeSequence(ASDB_TEMPConnection);
            ChangeAlarmLog(ASDB_TEMPConnection);
        }

        #region シーケンス対応

        /// <summary>
        /// シーケンスが上限件数を超えていた場合、超過分を削除する
        /// </summary>
        /// <param name="ASDB_TEMPConnection">ASDB接続コネクション</param>
        private void ChangeSequence(SQLiteDBConnection ASDB_TEMPConnection)
        {
            // The reader is closed before the delete runs, so no reader is open while ExecCommand
            // executes.
            SQLiteDataReader sqlASDB_TEMPDataReader = null;

            // ローカル定数格納
            int maxSequence = ConstantManager.Instance.GetAsInt("MaxSequence");

            // SortedList keeps the sequences ordered by SequenceSeq in ascending order, so index
            // positions match ascending sequence numbers.
            SortedList<int, string> sequenceIdNameDictionary = new SortedList<int, string>();

            sqlGetSequence.CommandTimeout = TIME_OUT_NUM;
            sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetSequence, 0, 1000);

            if (sqlASDB_TEMPDataReader.HasRows)
            {
                while (sqlASDB_TEMPDataReader.Read())
                {
                    int sequenceSeq = System.Convert.ToInt32(sqlASDB_TEMPDataReader["SequenceSeq"]);
                    string sequenceName = sqlASDB_TEMPDataReader["SequenceName"].ToString();
                    // Add throws ArgumentException if the same SequenceSeq appears twice, which
                    // ends the whole conversion with an exception.
                    sequenceIdNameDictionary.Add(sequenceSeq, sequenceName);
                }
            }

            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            // Strictly greater: exactly maxSequence entries are kept untouched, and nothing is
            // deleted.
            if (sequenceIdNameDictionary.Count > maxSequence)
            {
                // The key at index maxSequence is the first sequence beyond the limit. For
                // example, with maxSequence 3 and keys 10, 20, 30, 40, 50 it is 40.
                int sequenceId = sequenceIdNameDictionary.Keys[maxSequence];

                // シーケンス削除SQLにパラメータ設定
                SQLiteCommand deleteSequenceSql = sqlDeleteSequence;
                // Only that one boundary ID is passed to the delete statement. How many rows are
                // removed depends on the statement held in sqlDeleteSequence.
                deleteSequenceSql.Parameters["@SEQUENCE_ID"].Value = sequenceId;
                deleteSequenceSql.CommandTimeout = TIME_OUT_NUM;

                ASDB_TEMPConnection.ExecCommand(deleteSequenceSql, 0, 1000);

                CloseSqlDataReader(sqlASDB_TEMPDataReader);

                // 削除されるシーケンスをログ出力
                for (int i = maxSequence; i < sequenceIdNameDictionary.Count; i++)
                {
                    // Logs each entry from index maxSequence to the end; in the example above
                    // these are 40 and 50.
                    APLog.Print(
                            "SqlApplyOldDatabaseSetting",
                            APLog.LogLevel.Info,
                            "ChageAsDbTempForASM200Backup() シーケンス削除 シーケンスID=" + sequenceIdNameDictionary.Keys[i].ToString() + ", シーケンス名=" + sequenceIdNameDictionary.Values[i]);
                }
            }
        }

        #endregion

        #region アラームログ対応

        /// <summary>
        /// アラームログが上限件数以上の場合、指定件数を残して残りを削除する
        /// </summary>
        /// <param name="ASDB_TEMPConnection"></param>
        private void ChangeAlarmLog(SQLiteDBConnection ASDB_TEMPConnection)
        {
            // ローカル定数格納
            int maxAlarmLog = ConstantManager.Instance.GetAsInt("MaxAlarmLog");
            // This is the number of rows handed to the delete as @REMAIN_COUNT. It is separate
            // from the maxAlarmLog threshold that decides whether the delete runs at all.
            int afterDelAlarmLog = ConstantManager.Instance.GetAsInt("AfterDelAlarmLog");

            int alarmLogCnt = 0;

            sqlGetAlarmLogCount.CommandTimeout = TIME_OUT_NUM;
            SQLiteDataReader sqlASDB_TEMPDataReader = ASDB_TEMPConnection.ExecQuery(sqlGetAlarmLogCount, 0, 1000);

            if (sqlASDB_TEMPDataReader.HasRows)
            {
                // The loop breaks after its first row, so only the first COUNT value is used.
                while (sqlASDB_TEMPDataReader.Read())
                {
                    alarmLogCnt = System.Convert.ToInt32(sqlASDB_TEMPDataReader["COUNT"]);
                    break;
                }
            }

            CloseSqlDataReader(sqlASDB_TEMPDataReader);

            // The check uses greater-or-equal, unlike the sequence check. For example, with
            // maxAlarmLog 10000, a count of exactly 10000 already runs the delete. With no rows
            // the count is 0, and the delete runs only if the limit is 0 or less.
            if (alarmLogCnt >= maxAlarmLog)
            {
                SQLiteCommand deleteAlarmLogSql = sqlDeleteAlarmLog;
                // The value is set on the shared command field, so it stays on that object after
                // this call.
                deleteAlarmLogSql.Parameters["@REMAIN_COUNT"].Value = afterDelAlarmLog;
                deleteAlarmLogSql.CommandTimeout = TIME_OUT_NUM;

                ASDB_TEMPConnection.ExecCommand(deleteAlarmLogSql, 0, 1000);

                //SqlDataReaderをクローズする。
                CloseSqlDataReader(sqlASDB_TEMPDataReader);

            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>SQLDataReader のNULLチェックおよびクローズ処理を行う</summary>
        /// <param name="sqlASDB_TEMPDataReader"></param>
        private void CloseSqlDataReader(SQLiteDataReader sqlASDB_TEMPDataReader)
        {
            // NULLチェック
            if ((sqlASDB_TEMPDataReader != null && sqlASDB_TEMPDataReader.IsClosed == false))
            {
                // READER解放
                sqlASDB_TEMPDataReader.Close();
                // Dispose follows Close. A null or already closed reader skips both, so calling
                // this again on the same reader does nothing.
                sqlASDB_TEMPDataReader.Dispose();
            }
        }
        #endregion
    }
}
