/*
 * Loads a recorder's binary setting file into a property table chosen by model and version, reads
 * camera and schedule values out of it, edits entries in place, and moves the file to and from the
 * recorder. ReadBinFile must run first. The RecorderBinModel it returns carries the property
 * table, the file object and the local path that every later edit uses. Each edit method writes
 * the whole file back through SaveBinFile at once. The network path logs on through two CGI calls
 * to get a session UID, then opens the recorder's FTP server by CGI. It moves the file over FTP,
 * closes the server again and releases the UID, except that a successful upload hands its UID to
 * the caller.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.CgiLib;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.Logic.DataModel.DeviceEditorDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    /// <summary>
    /// レコーダーの設定ファイル(.bin)を読み、カメラと録画スケジュールの値を取り出す。
    /// ファイルの読み書きは AdminConsole の RecProperties / DataFileCtrl が行う。
    /// Written from its callers in 017 (setting console); only the members they call.
    /// NV3 family (NV300/NV250) values are read and written with 003's property kinds; the NX4
    /// properties are built on the NV3 tables (RecordingPropertiesNx4 : RecordingPropertiesNv3),
    /// so the setting console writes them the same way. ND4 files are loaded, and only the
    /// camera address entries and the NTP server are written through the base tables.
    /// </summary>
    public class RecorderBinFileComponent
    {
        /// <summary>レコーダー機種ID (DeviceSettingAssistant.GetRecorderModelIDForSetBin の値)</summary>
        public const int ND4 = (int)DeviceEditorDefine.ModelID.ND400;
        /// <summary>
        /// GetModelId returns one of these four IDs or 0, and IsTargetRecorder treats 0 as a
        /// recorder this class does not handle.
        /// </summary>
        public const int NV3 = (int)DeviceEditorDefine.ModelID.NV300;
        public const int NV3H3 = (int)DeviceEditorDefine.ModelID.NV250;
        public const int NX4 = (int)DeviceEditorDefine.ModelID.NX400;

        // NV3 の項目 (RecPropertiesNv3V10x)。V1.2.0 以降もファイル(DataFileNv30/Nv25)に入るのはこの項目 (RECEvtx4 は入らない)
        private const int KIND_NV3_CAM_MODEL = (int)RecProperties.PropRecKind.NWCamSetCamModelNv3;
        private const int KIND_NV3_MODEL_NAME = (int)RecProperties.PropRecKind.NWCamSetModelNameNv3;
        private const int KIND_NV3_CAM_ADDRESS = (int)RecProperties.PropRecKind.NWCamSetCamAdrNv3;
        private const int KIND_NV3_CAM_TITLE = (int)RecProperties.PropRecKind.DISPMainMoniCamTitleCamDispTitleNv3;
        private const int KIND_NV3_SA_DATE_LAYOUT = (int)RecProperties.PropRecKind.RECEvtSchAdvschDateLayoutNv3;
        private const int KIND_NV3_SA_POSTTIME = (int)RecProperties.PropRecKind.RECEvtSchAdvschPosttimeNv3;
        private const int KIND_NV3_SA_PRETIME = (int)RecProperties.PropRecKind.RECEvtSchAdvschPreTimetNv3;
        private const int KIND_NV3_SA_SCH_DISKSAVE = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeSchTblDiskSaveNv3;
        private const int KIND_NV3_SA_SCH_ST_HOUR = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeSchTblStHourNv3;
        private const int KIND_NV3_SA_EVT_DISKSAVE = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeEvtTblDiskSaveNv3;
        private const int KIND_NV3_SA_EVT_ST_HOUR = (int)RecProperties.PropRecKind.RECEvtSchAdvschTimeEvtTblStHourNv3;
        private const int KIND_NV3_CAM_RATE = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamRateNv3;
        private const int KIND_NV3_CAM_RESOLVE = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamResolveNv3;
        private const int KIND_NV3_CAM_QUALITY = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamQualityNv3;
        private const int KIND_NV3_CAM_AUDIO = (int)RecProperties.PropRecKind.RECEvtSchAdvRecCamAudioNv3;
        private const int KIND_NV3_CAM_CHKBOX = (int)RecProperties.PropRecKind.NWCamSetChkBoxNv3;
        private const int KIND_NV3_CAM_PORT = (int)RecProperties.PropRecKind.NWCamSetCamPortNumNv3;
        private const int KIND_NV3_CAM_USER = (int)RecProperties.PropRecKind.NWCamSetUserNameNv3;
        private const int KIND_NV3_CAM_PASSWORD = (int)RecProperties.PropRecKind.NWCamSetPasswordNv3;
        /// <summary>
        /// Read by GetCameraMax to narrow channel loops to the channel count stored in the file
        /// itself.
        /// </summary>
        private const int KIND_NV3_MAX_CH = (int)RecProperties.PropRecKind.SetupVerMaxChNv3;
        private const int KIND_NV3_ADMIN_USER = (int)RecProperties.PropRecKind.USRAddAdminUserNameNv3;
        private const int KIND_NV3_ADMIN_PASSWORD = (int)RecProperties.PropRecKind.USRAddAdminPasswordNv3;
        private const int KIND_NV3_ADMIN_REG = (int)RecProperties.PropRecKind.USRAddAdminRegNv3;
        private const int KIND_NV3_NTP_MODE = (int)RecProperties.PropRecKind.NWNwNtpModeNv3;
        private const int KIND_NV3_NTP_ADDRESS = (int)RecProperties.PropRecKind.NWNwNtpSvrAdrNv3;
        private const int KIND_NV3_NTP_ADDRESS2 = (int)RecProperties.PropRecKind.NWNwNtpSvrAdr2Nv3;
        private const int KIND_NV3_LANGUAGE = (int)RecProperties.PropRecKind.SysBasLanguageNv3;
        // ND4 (RecPropertiesNd400 の基本テーブル)
        private const int KIND_ND4_CAM_ADDRESS = (int)RecProperties.PropRecKind.CamNetAddress;
        private const int KIND_ND4_CAM_PORT = (int)RecProperties.PropRecKind.CamNetPort;
        private const int KIND_ND4_CAM_TITLE = (int)RecProperties.PropRecKind.CamNetTitle;
        private const int KIND_ND4_CAM_USER = (int)RecProperties.PropRecKind.CamNetUser;
        private const int KIND_ND4_CAM_PASSWORD = (int)RecProperties.PropRecKind.CamNetPassword;
        private const int KIND_ND4_NTP = (int)RecProperties.PropRecKind.SrvNtp;
        private const int KIND_ND4_NTP_ADDRESS = (int)RecProperties.PropRecKind.SrvNtpServerAddress;
        /// <summary>
        /// File type passed to every Load and Save of the DataFileCtrl, both in ReadBinFile and in
        /// SaveBinFile.
        /// </summary>
        private const int BIN_FILE = (int)DataFileCtrl.FileType.Bin;
        /// <summary>
        /// Bound for the NV3/NV25 channel tables. GetSchedule always reads audio for this many
        /// channels, and WriteShedule caps at it, or at the file's smaller count, also for NX4.
        /// </summary>
        private const int NV3_CAMERA_MAX = 32;
        // ND4 の基本テーブルのカメラ数 (CamNet* の添字 0-63)
        private const int ND4_CAMERA_MAX = 64;
        /// <summary>
        /// Section name for every APLog entry this class writes.
        /// </summary>
        private const string LOG_SECTION = "Setting";
        // レコーダーログオンの暗号長 (録画装置プラグインと同じ)
        private const int CRYPTSIZ = 32;
        /// <summary>
        /// Passed as the timeout argument of every HttpConnection.Send in SendRecorderCgi.
        /// </summary>
        private const int CGI_TIMEOUT = 5000;
        // The recorder's setting files where the AdminConsole's recorder control reads and writes them
        // over FTP (007 RecCtrlHD600v10x, which the NV and NX recorder controls build on): the current
        // file, and the new one that saveload.cgi loads.
        private const string RECORDER_SETUP_FOLDER = "/user/HDR/USER_DATA/";
        private const string RECORDER_SETUP_FILE = "hd600set.bin";
        private const string RECORDER_NEW_SETUP_FILE = "hd600save.bin";
        /// <summary>
        /// Fallback when the network setup page holds no txtFtpPortNo value or no UID is at hand.
        /// </summary>
        private const int FTP_DEFAULT_PORT = 21;
        /// <summary>
        /// In milliseconds, used for both the FTP request timeout and its read/write timeout.
        /// </summary>
        private const int FTP_TIMEOUT = 30000;

        /// <summary>
        /// .bin ファイルを機種・バージョンに合う RecProperties へ読み込む。
        /// </summary>
        /// <param name="dispCatalogName">レコーダー表示機種名</param>
        /// <param name="versionNo">レコーダーのバージョン (例 "1.70")</param>
        /// <param name="binFilePath">.bin ファイルパス</param>
        /// <param name="isError">読めなかった時 true</param>
        public RecorderBinModel ReadBinFile(string dispCatalogName, string versionNo, string binFilePath, out bool isError)
        {
            RecorderBinModel model = new RecorderBinModel();
            // The path is kept on the model so SaveBinFile later writes edits back to this same
            // file.
            model.BinFilePath = binFilePath;
            // isError starts true so that every early return, including an unknown model, reports
            // failure; only a successful Load clears it.
            isError = true;

            RecProperties prop;
            DataFileCtrl reader;
            // An unreadable version string becomes 0 and so picks the oldest table set for
            // NV3/NV25. An unknown name gives model 0 and no objects, and the returned model keeps
            // BinProperties null.
            if (!CreateFileObjects(GetModelId(dispCatalogName), GetVersion(versionNo), out prop, out reader))
            {
                return model;
            }
            prop.InitFuncs(false);
            // The table and the file object are stored even if Load then fails, so the caller must
            // check isError before editing. The edit methods save through this same object and
            // path.
            model.BinProperties = prop;
            model.BinFileReader = reader;
            try
            {
                // Load fills prop from the file. A false return or any exception is reported
                // through isError rather than thrown.
                isError = !reader.Load(BIN_FILE, binFilePath, prop);
            }
            catch (Exception)
            {
                isError = true;
            }
            return model;
        }

        /// <summary>
        /// 1 チャンネル分のカメラ設定を .bin の値から取り出す。audioDic にはチャンネルの音声記録有無を入れる。
        /// </summary>
        public static void GetCameraData(int recorderModelId, RecProperties recProperty, int channel,
            out int cameraModelId, out string cameraTitle, out string modelName, out string cameraAddress,
            out int recCompress, out string catalogName, out string openedCatalogName, out string vsTLibModelName,
            out int cameraType, out int resolution, out int rate, out int quality, out int audioRecord,
            Dictionary<int, bool> audioDic)
        {
            // Every out value gets a default first so an early return still leaves them assigned.
            // recCompress, catalogName, openedCatalogName, vsTLibModelName and cameraType are
            // never read from the file and always come back as these defaults.
            cameraModelId = 0;
            cameraTitle = string.Empty;
            modelName = string.Empty;
            cameraAddress = string.Empty;
            recCompress = 0;
            catalogName = string.Empty;
            openedCatalogName = string.Empty;
            vsTLibModelName = string.Empty;
            cameraType = 0;
            resolution = 0;
            rate = 0;
            quality = 0;
            audioRecord = 0;

            // ND4 and NX4 return here with the defaults; only NV300/NV250 files are read.
            if (recProperty == null || !IsNv3Family(recorderModelId))
            {
                return;
            }

            // channel is 1-based and the property tables are 0-based, so channel 1 reads index 0.
            int index = channel - 1;
            recProperty.GetValue(KIND_NV3_CAM_MODEL, index, ref cameraModelId);
            recProperty.GetValue(KIND_NV3_MODEL_NAME, index, ref modelName);
            recProperty.GetValue(KIND_NV3_CAM_ADDRESS, index, ref cameraAddress);
            recProperty.GetValue(KIND_NV3_CAM_TITLE, index, ref cameraTitle);
            recProperty.GetValue(KIND_NV3_CAM_RESOLVE, index, ref resolution);
            recProperty.GetValue(KIND_NV3_CAM_RATE, index, ref rate);
            recProperty.GetValue(KIND_NV3_CAM_QUALITY, index, ref quality);
            recProperty.GetValue(KIND_NV3_CAM_AUDIO, index, ref audioRecord);
            // The dictionary is keyed by the 1-based channel, the same keys GetSchedule fills.
            if (audioDic != null)
            {
                audioDic[channel] = (audioRecord != 0);
            }
        }

        /// <summary>
        /// 録画スケジュール(第 1 スケジュール)を .bin の値から取り出す。audioDic には全カメラの音声記録有無を入れる。
        /// </summary>
        public void GetSchedule(int recorderModelId, ref ScheduleDataModel schedule, RecProperties recProperty, ref Dictionary<int, bool> audioDic)
        {
            // Only NV300/NV250 are read. For every other model the schedule and audioDic are left
            // as handed in.
            if (recProperty == null || schedule == null || !IsNv3Family(recorderModelId))
            {
                return;
            }

            // Only the first of the recorder's schedules (index 0) is read here and written by
            // WriteShedule.
            const int scheIndex = 0;
            int value = 0;
            // File days 0-6 map to RecordingDay keys 1-7.
            for (int day = 0; day < 7; day++)
            {
                recProperty.GetValue(KIND_NV3_SA_DATE_LAYOUT, scheIndex, day, ref value);
                schedule.RecordingDay[day + 1] = (value != 0);
            }
            recProperty.GetValue(KIND_NV3_SA_POSTTIME, scheIndex, ref value);
            schedule.EventRecordingTime = value;
            recProperty.GetValue(KIND_NV3_SA_PRETIME, scheIndex, ref value);
            schedule.PreRecordingTime = value;

            // 時間帯 3 つ (HH:MM 開始/終了の 4 項目が続く)
            schedule.ScheduleRecordRange = ReadRanges(recProperty, KIND_NV3_SA_SCH_ST_HOUR, scheIndex);
            schedule.EventRecordRange = ReadRanges(recProperty, KIND_NV3_SA_EVT_ST_HOUR, scheIndex);
            // The six disk-save flags sit in a 2x3 table. For i = 4, row 4/3 = 1 and column 4%3 =
            // 1 are read, so flags 0-2 come from row 0 and flags 3-5 from row 1.
            for (int i = 0; i < 6; i++)
            {
                recProperty.GetValue(KIND_NV3_SA_SCH_DISKSAVE, scheIndex, i / 3, i % 3, ref value);
                schedule.ScheduleRecordingFlag[i] = value;
                recProperty.GetValue(KIND_NV3_SA_EVT_DISKSAVE, scheIndex, i / 3, i % 3, ref value);
                schedule.EventRecordingFlag[i] = value;
            }

            // audioDic is passed by ref so a null one can be replaced by a new dictionary that the
            // caller receives.
            if (audioDic == null)
            {
                audioDic = new Dictionary<int, bool>();
            }
            // All 32 NV3 channels are read whatever channel count the file holds; keys run from 1
            // to 32.
            for (int i = 0; i < NV3_CAMERA_MAX; i++)
            {
                // value is reset before each read, so a channel whose read leaves it untouched
                // counts as no audio instead of taking the previous channel's value.
                value = 0;
                recProperty.GetValue(KIND_NV3_CAM_AUDIO, i, ref value);
                audioDic[i + 1] = (value != 0);
            }
        }

        #region レコーダー判定・UID
        /// <summary>
        /// この機能で .bin を扱うレコーダー(ND4/NV3/NV25/NX4)か。
        /// </summary>
        /// <param name="modelName">機種名</param>
        public bool IsTargetRecorder(string modelName)
        {
            // Matches by substring, as GetModelId does, so any display name containing ND4, NV25,
            // NV3 or NX4 counts.
            return GetModelId(modelName) != 0;
        }

        /// <summary>
        /// レコーダーにログオンしてUIDを取得する (start.cgi のキーで USER/PASS を暗号化し ulogin.cgi)。
        /// </summary>
        /// <param name="conn">レコーダーへの接続</param>
        /// <param name="userName">ユーザー名</param>
        /// <param name="password">パスワード</param>
        /// <param name="recorderUid">取得したUID (失敗時は空)</param>
        public LogOnResult GetRecorderUid(HttpConnection conn, string userName, SecureString password, out string recorderUid)
        {
            recorderUid = string.Empty;
            try
            {
                // Replies are read by this part's RecorderLogOnCgiRetAnalyzer (key, UID or AS60_ERR code).
                RecorderLogOnInfoData info = AnalyzeLogOn(SendRecorderCgi(conn, "/cgi-bin/start.cgi?TEMP=" + CgiSender.GetRandomValue, "0"));
                // When the first reply asks for no attestation, its own result and UID are
                // returned as they are and no credentials are sent.
                if (info.AttestationFlg)
                {
                    // User name and password are each turned into 64 hex characters by Crypt with
                    // the start.cgi key, and the key itself goes along as KEY. This call uses
                    // crypt mode "1". A null user or password is sent as an empty string.
                    info = AnalyzeLogOn(SendRecorderCgi(conn, "/cgi-bin/ulogin.cgi?USER=" + Crypt(info.KeyCode, userName ?? string.Empty)
                        + "&PASS=" + Crypt(info.KeyCode, SecureStringConverter.Decode(password) ?? string.Empty)
                        + "&KEY=" + info.KeyCode + "&TEMP=" + CgiSender.GetRandomValue, "1"));
                }
                // recorderUid is never null on return, so callers can test it with IsNullOrEmpty.
                recorderUid = info.RecUID ?? string.Empty;
                return info.LoginResult;
            }
            catch (WebException e)
            {
                // Only WebException is turned into ContactError; other exception types are not
                // caught here.
                APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Warn, conn.HostName + ", Error = " + e);
                return LogOnResult.ContactError;
            }
        }

        /// <summary>
        /// 取得したUIDを解放する (logout.cgi)。通信エラーはログのみ。
        /// </summary>
        public void ReleaseRecorderUId(HttpConnection conn, string recorderUid)
        {
            // An empty UID means no session was opened, so nothing is sent. This lets callers
            // release unconditionally in finally blocks.
            if (string.IsNullOrEmpty(recorderUid))
            {
                return;
            }
            try
            {
                // The reply is ignored, and a non-200 status goes unreported.
                SendRecorderCgi(conn, "/cgi-bin/logout.cgi?UID=" + recorderUid + "&TEMP=" + CgiSender.GetRandomValue, string.Empty);
            }
            catch (WebException e)
            {
                APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Warn, conn.HostName + ", Error = " + e);
            }
        }
        #endregion

        #region .bin ファイルの取得・送信
        /// <summary>
        /// レコーダーの .bin を HTTP(S) で取得する: a session of its own over the HTTP(S) connection
        /// made from these values, the recorder's FTP port from its network setup page, then the
        /// same FTP steps as GetRecBinFile (the FTP steps do not depend on HTTPS).
        /// </summary>
        public string GetRecBinFileHttp(string ipAddress, int httpPort, string userName, SecureString password, string modelName,
            bool secure, bool useProxy, string proxyHostName, int proxyPort, out bool succeeded)
        {
            succeeded = false;
            // Digest authentication uses the same user and password that the recorder log-on then
            // sends.
            HttpConnection conn = new HttpConnection(ipAddress, httpPort, proxyHostName, proxyPort, useProxy, userName, password,
                secure, HttpConnection.AuthenticationType.Digest);
            string recorderUid;
            // The log-on result is not checked here. GetRecBinFile refuses anything but OK with a
            // UID, and with an empty UID GetRecorderFtpPort sends nothing and yields port 21.
            LogOnResult logOnResult = GetRecorderUid(conn, userName, password, out recorderUid);
            try
            {
                // The FTP port is looked up before GetRecBinFile opens the FTP server.
                return GetRecBinFile(ipAddress, userName, password, modelName, logOnResult, conn, recorderUid, out succeeded,
                    GetRecorderFtpPort(conn, recorderUid));
            }
            finally
            {
                // The session is released however the transfer ends; ReleaseRecorderUId skips an
                // empty UID.
                ReleaseRecorderUId(conn, recorderUid);
            }
        }

        /// <summary>
        /// レコーダーの .bin を FTP で取得する (ログオン済みのUIDで): the recorder's FTP server is opened
        /// over the handed connection (ftpservercontrol.cgi), the setting file read from the setting
        /// folder with the log-on account, and the FTP server closed again. Returns the local copy.
        /// </summary>
        public string GetRecBinFile(string ipAddress, string userName, SecureString password, string modelName,
            LogOnResult logOnResult, HttpConnection conn, string recorderUid, out bool succeeded, int ftpPort)
        {
            succeeded = false;
            // Nothing is attempted without a successful log-on, a UID and a connection. succeeded
            // stays false and an empty path is returned.
            if (logOnResult != LogOnResult.OK || string.IsNullOrEmpty(recorderUid) || conn == null)
            {
                APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Warn, ipAddress + " " + modelName + ": not logged on (" + logOnResult + "), no bin file read.");
                return string.Empty;
            }
            // The local copy goes to the temp folder, named after the model and address, with ':'
            // replaced by '_' because Windows file names cannot hold colons. The same recorder
            // always maps to the same file, which File.Create overwrites.
            string binFilePath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), modelName + "_" + ipAddress.Replace(':', '_') + ".bin");
            try
            {
                // A non-200 reply to the FTP server switch ends here, before any FTP is tried.
                if (!SetRecorderFtpServer(conn, recorderUid, true))
                {
                    return string.Empty;
                }
                try
                {
                    // The download uses the recorder log-on account as FTP credentials. It reads
                    // the current setting file, not the new-setting file that UploadBinFile
                    // writes.
                    FtpWebRequest request = CreateFtpRequest(ipAddress, ftpPort, RECORDER_SETUP_FILE, userName, password, WebRequestMethods.Ftp.DownloadFile);
                    using (WebResponse response = request.GetResponse())
                    using (System.IO.Stream stream = response.GetResponseStream())
                    using (System.IO.FileStream file = System.IO.File.Create(binFilePath))
                    {
                        // The stream is copied whole. After an error a partly written local file
                        // stays on disk, but its path is not returned.
                        stream.CopyTo(file);
                    }
                }
                finally
                {
                    // The FTP server is switched off again even if the download throws; that
                    // exception then reaches the catch below.
                    SetRecorderFtpServer(conn, recorderUid, false);
                }
                // succeeded is set only after the file is fully copied and the FTP server switched
                // off.
                succeeded = true;
                return binFilePath;
            }
            catch (Exception e) when (e is WebException || e is System.IO.IOException)
            {
                APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Warn, ipAddress + ":" + ftpPort + " " + modelName + ": bin file not read, " + e.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 編集した .bin をレコーダーへ送り、続く再起動(Recorder_SaveLoad_Cgi)で使うUIDを返す: a session over
        /// the HTTP(S) connection made from these values, the file written over FTP as the recorder's
        /// new setting file, then the setting session opened (setup.cgi); the caller's saveload.cgi
        /// loads it and logs the session off. An empty id means nothing was sent.
        /// </summary>
        public string UploadBinFile(string ipAddress, int httpPort, string userName, SecureString password, bool useProxy,
            string proxyHostName, int proxyPort, string binFilePath, int recorderModelId, bool sslFlag)
        {
            HttpConnection conn = new HttpConnection(ipAddress, httpPort, proxyHostName, proxyPort, useProxy, userName, password,
                sslFlag, HttpConnection.AuthenticationType.Digest);
            string recorderUid;
            // Both a non-OK result and an empty UID stop before anything is sent, and no session
            // needs releasing then.
            if (GetRecorderUid(conn, userName, password, out recorderUid) != LogOnResult.OK || string.IsNullOrEmpty(recorderUid))
            {
                APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Warn, ipAddress + ":" + httpPort + " (" + recorderModelId + "): not logged on, " + binFilePath + " not sent.");
                return string.Empty;
            }
            try
            {
                // The port lookup happens before the FTP server is opened, as in the download
                // path.
                int ftpPort = GetRecorderFtpPort(conn, recorderUid);
                // If opening the FTP server fails, nothing is uploaded and control falls through
                // to release the UID and return empty.
                if (SetRecorderFtpServer(conn, recorderUid, true))
                {
                    try
                    {
                        // The file goes to the recorder's new-setting file name, leaving the
                        // current setting file untouched.
                        FtpWebRequest request = CreateFtpRequest(ipAddress, ftpPort, RECORDER_NEW_SETUP_FILE, userName, password, WebRequestMethods.Ftp.UploadFile);
                        using (System.IO.Stream stream = request.GetRequestStream())
                        using (System.IO.FileStream file = System.IO.File.OpenRead(binFilePath))
                        {
                            // The local file is sent as it stands, so it must already hold the
                            // edits that SaveBinFile wrote.
                            file.CopyTo(stream);
                        }
                        // Closing the request stream alone does not finish an FTP upload;
                        // GetResponse waits for the server to accept the file and throws
                        // WebException if it does not.
                        request.GetResponse().Close();
                    }
                    finally
                    {
                        // The FTP server is closed before setup.cgi is sent, also when the upload
                        // throws.
                        SetRecorderFtpServer(conn, recorderUid, false);
                    }
                    // The recorder grants the setting session with SETUPSTAT 0.
                    string reply = SendRecorderCgi(conn, "/cgi-bin/setup.cgi?UID=" + recorderUid, string.Empty);
                    // The \b stops SETUPSTAT=0 from matching a longer code such as SETUPSTAT=01. A
                    // null reply, meaning non-200, fails the check.
                    if (reply != null && Regex.IsMatch(reply, @"SETUPSTAT\s*=\s*0\b"))
                    {
                        // On success the UID is returned still open. The caller's saveload.cgi
                        // uses it and logs off, so it must not be released here.
                        return recorderUid;
                    }
                    APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Warn, ipAddress + ": setting session refused: " + reply);
                }
            }
            catch (Exception e) when (e is WebException || e is System.IO.IOException)
            {
                APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Warn, ipAddress + ":" + httpPort + " " + binFilePath + ": not sent, " + e.Message);
            }
            // Reached by every failure after log-on: a refused setup session, a failed FTP switch,
            // or a caught network or file error.
            ReleaseRecorderUId(conn, recorderUid);
            return string.Empty;
        }

        /// <summary>レコーダーの FTP サーバーを開く/閉じる (ftpservercontrol.cgi)。</summary>
        private static bool SetRecorderFtpServer(HttpConnection conn, string recorderUid, bool on)
        {
            // Success means only an HTTP 200 reply; the reply text is not examined.
            return SendRecorderCgi(conn, "/cgi-bin/ftpservercontrol.cgi?UID=" + recorderUid + "&SERVER=" + (on ? "ON" : "OFF")
                + "&TEMP=" + CgiSender.GetRandomValue, string.Empty) != null;
        }

        /// <summary>
        /// レコーダーの FTP ポート: from its network setup page (txtFtpPortNo), as the AdminConsole
        /// reads it; the default port when the page gives none.
        /// </summary>
        private static int GetRecorderFtpPort(HttpConnection conn, string recorderUid)
        {
            // Without a UID no request is sent, and the default port is returned.
            string reply = string.IsNullOrEmpty(recorderUid) ? null : SendRecorderCgi(conn,
                "/cgi-bin/nwsetup.cgi?UID=" + recorderUid + "&HTML=comsetup.html&TEMP=" + CgiSender.GetRandomValue, string.Empty);
            // Finds the number assigned to the txtFtpPortNo field in the page's script, quoted or
            // not. A reply containing txtFtpPortNo").value = "2121" gives 2121; a null or
            // non-matching reply gives 21.
            Match m = Regex.Match(reply ?? string.Empty, @"txtFtpPortNo""\)\.value\s*=\s*[""']?(\d+)");
            return m.Success ? int.Parse(m.Groups[1].Value) : FTP_DEFAULT_PORT;
        }

        /// <summary>FTP request for a file of the recorder's setting folder, passive, no proxy.</summary>
        private static FtpWebRequest CreateFtpRequest(string ipAddress, int ftpPort, string fileName, string userName, SecureString password, string method)
        {
            // The URI combines host, port, the setting folder and the file name, e.g.
            // /user/HDR/USER_DATA/hd600set.bin.
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new UriBuilder(Uri.UriSchemeFtp, ipAddress, ftpPort, RECORDER_SETUP_FOLDER + fileName).Uri);
            request.Method = method;
            request.UseBinary = true;
            // In passive mode this side opens the data connection. KeepAlive false closes the
            // control connection after each request.
            request.UsePassive = true;
            request.KeepAlive = false;
            // No proxy is used for FTP, even when the HTTP connection goes through one.
            request.Proxy = null;
            request.Timeout = FTP_TIMEOUT;
            request.ReadWriteTimeout = FTP_TIMEOUT;
            // The password is decoded to a plain string for the credential.
            request.Credentials = new NetworkCredential(userName, SecureStringConverter.Decode(password));
            return request;
        }
        #endregion

        #region カメラ登録
        /// <summary>ND4: チャンネル(0 始まり)のカメラ登録を消す。表のカメラ数を超えるチャンネルは無い。</summary>
        public void DeleteCamera_ND4(int index, RecorderBinModel binModel)
        {
            // index is 0-based. An index of 64 or more is beyond the ND4 table and returns without
            // touching the file.
            if (index >= ND4_CAMERA_MAX)
            {
                return;
            }
            RecProperties prop = binModel.BinProperties;
            // Only address and title are cleared; port, user and password stay in the file.
            prop.SetValue(KIND_ND4_CAM_ADDRESS, index, string.Empty);
            prop.SetValue(KIND_ND4_CAM_TITLE, index, string.Empty);
            // Each edit saves the whole file at once, and a failed write throws IOException from
            // SaveBinFile.
            SaveBinFile(binModel);
        }

        /// <summary>NV3/NV25: チャンネル(0 始まり)のカメラ登録を消す。レコーダーのカメラ数を超えるチャンネルは無い。</summary>
        public void DeleteCamera_NV3(int index, RecorderBinModel binModel)
        {
            DeleteCameraNv3Tables(index, binModel, NV3_CAMERA_MAX);
        }

        /// <summary>NX4: NV3 の表で消す (NX4 の設定は NV3 の表の上にある)。</summary>
        public void DeleteCamera_NX4(int index, RecorderBinModel binModel)
        {
            // The NX4 channel bound comes from its own registered-camera maximum, still narrowed
            // by the file's channel count.
            DeleteCameraNv3Tables(index, binModel, (int)RecPropertiesCommonNx001.Nx4MaxValues.RegCamera);
        }

        /// <summary>
        /// Disables and blanks one NV3-table camera entry. An index at or beyond GetCameraMax is
        /// ignored: with a file reporting 16 channels on a 32-channel model, index 16 and above
        /// does nothing. Check box 0 turns the entry off. Port, user, password and the recording
        /// items are left in the file.
        /// </summary>
        private static void DeleteCameraNv3Tables(int index, RecorderBinModel binModel, int modelCameraMax)
        {
            RecProperties prop = binModel.BinProperties;
            if (index >= GetCameraMax(prop, modelCameraMax))
            {
                return;
            }
            prop.SetValue(KIND_NV3_CAM_CHKBOX, index, 0);
            prop.SetValue(KIND_NV3_MODEL_NAME, index, string.Empty);
            prop.SetValue(KIND_NV3_CAM_ADDRESS, index, string.Empty);
            prop.SetValue(KIND_NV3_CAM_TITLE, index, string.Empty);
            SaveBinFile(binModel);
        }

        /// <summary>
        /// ND4: カメラを登録する (アドレス・ポート・表示名・ユーザー)。
        /// The ND4 items for the link to another channel and the image pattern are not known: not written.
        /// </summary>
        public void EntryCamera_ND4(EquipmentSettingType equipmentType, string cameraTitle, CameraModel camModel, RecorderBinModel binModel,
            ConstantManager.DestinationType destination, int linkedCamera, AdvancedSettingViewModel.ImagePatternType imagePattern)
        {
            RecProperties prop = binModel.BinProperties;
            int index = GetChannelIndex(camModel);
            // Null strings from the camera model are written as empty strings, here and in
            // SetCameraEntryNv3.
            prop.SetValue(KIND_ND4_CAM_ADDRESS, index, camModel.IPAddress ?? string.Empty);
            prop.SetValue(KIND_ND4_CAM_PORT, index, camModel.HttpPortNo);
            prop.SetValue(KIND_ND4_CAM_TITLE, index, cameraTitle ?? string.Empty);
            prop.SetValue(KIND_ND4_CAM_USER, index, camModel.CameraLogId ?? string.Empty);
            prop.SetValue(KIND_ND4_CAM_PASSWORD, index, camModel.CameraLogPass ?? string.Empty);
            SaveBinFile(binModel);
        }

        /// <summary>
        /// NV3/NV25: カメラを登録する (接続・機種名・アドレス・ポート・ユーザー・表示名と記録の解像度・レート・画質・音声)。
        /// The NV3 tables have no item for the link to another channel or the image pattern: not written.
        /// </summary>
        public void EntryCamera_NV3(EquipmentSettingType equipmentType, string cameraTitle, int recorderModelId, CameraModel camModel,
            EquipmentSettingDataModel registInfo, RecorderBinModel binModel, ConstantManager.DestinationType destination,
            int resolution, int rate, int quality, int audioRecording, int linkedCamera, AdvancedSettingViewModel.ImagePatternType imagePattern)
        {
            RecProperties prop = binModel.BinProperties;
            int index = GetChannelIndex(camModel);
            // The entry fields are written first, then the four recording items at the same index;
            // the file is saved once after all of them.
            SetCameraEntryNv3(prop, index, cameraTitle, camModel);
            prop.SetValue(KIND_NV3_CAM_RESOLVE, index, resolution);
            prop.SetValue(KIND_NV3_CAM_RATE, index, rate);
            prop.SetValue(KIND_NV3_CAM_QUALITY, index, quality);
            prop.SetValue(KIND_NV3_CAM_AUDIO, index, audioRecording);
            SaveBinFile(binModel);
        }

        /// <summary>
        /// NX4: NV3 の表でカメラを登録する (接続・機種名・アドレス・ポート・ユーザー・表示名)。
        /// The NX4 record items (RECEvtSchAdvRecCam*Nx4) are not known for resolution/rate/quality/audio,
        /// nor the link and image pattern: not written.
        /// </summary>
        public void EntryCamera_NX4(EquipmentSettingType equipmentType, string cameraTitle, int recorderModelId, CameraModel camModel,
            EquipmentSettingDataModel registInfo, RecorderBinModel binModel, ConstantManager.DestinationType destination,
            int resolution, int rate, int quality, int audioRecording, int linkedCamera, AdvancedSettingViewModel.ImagePatternType imagePattern)
        {
            // Only the entry fields are written; the resolution, rate, quality and audio arguments
            // are not used.
            SetCameraEntryNv3(binModel.BinProperties, GetChannelIndex(camModel), cameraTitle, camModel);
            SaveBinFile(binModel);
        }

        /// <summary>
        /// Writes the shared NV3-table entry for NV3/NV25 and for NX4. Check box 1 marks the
        /// channel registered, and DeleteCameraNv3Tables sets it back to 0. The catalog name goes
        /// into the model-name item. It does not save; its callers do.
        /// </summary>
        private static void SetCameraEntryNv3(RecProperties prop, int index, string cameraTitle, CameraModel camModel)
        {
            prop.SetValue(KIND_NV3_CAM_CHKBOX, index, 1);
            prop.SetValue(KIND_NV3_MODEL_NAME, index, camModel.CatalogName ?? string.Empty);
            prop.SetValue(KIND_NV3_CAM_ADDRESS, index, camModel.IPAddress ?? string.Empty);
            prop.SetValue(KIND_NV3_CAM_PORT, index, camModel.HttpPortNo);
            prop.SetValue(KIND_NV3_CAM_USER, index, camModel.CameraLogId ?? string.Empty);
            prop.SetValue(KIND_NV3_CAM_PASSWORD, index, camModel.CameraLogPass ?? string.Empty);
            prop.SetValue(KIND_NV3_CAM_TITLE, index, cameraTitle ?? string.Empty);
        }
        #endregion

        #region スケジュール・レコーダー設定
        /// <summary>
        /// 録画スケジュール(第 1 スケジュール)とカメラ毎の音声記録を .bin に書く (GetSchedule の逆)。
        /// ND4 のスケジュール項目は見つからないので書かない。
        /// </summary>
        /// <param name="modelName">機種名</param>
        /// <param name="schedule">スケジュール</param>
        /// <param name="advancedSetting">チャンネル番号毎の詳細設定</param>
        /// <param name="binModel">.bin</param>
        public void WriteShedule(string modelName, ScheduleDataModel schedule, Dictionary<int, AdvancedSettingViewModel> advancedSetting, RecorderBinModel binModel)
        {
            RecProperties prop = binModel.BinProperties;
            // Unlike GetSchedule, this also accepts NX4, because its settings sit on the NV3
            // tables. ND4 and unknown names return without saving.
            if (schedule == null || !UsesNv3Tables(GetModelId(modelName)))
            {
                return;
            }

            const int scheIndex = 0;
            for (int day = 0; day < 7; day++)
            {
                bool recording;
                // Only days present in RecordingDay are written, keys 1-7 going to days 0-6. A
                // missing day keeps its value in the file.
                if (schedule.RecordingDay.TryGetValue(day + 1, out recording))
                {
                    prop.SetValue(KIND_NV3_SA_DATE_LAYOUT, scheIndex, day, recording ? 1 : 0);
                }
            }
            prop.SetValue(KIND_NV3_SA_POSTTIME, scheIndex, schedule.EventRecordingTime);
            prop.SetValue(KIND_NV3_SA_PRETIME, scheIndex, schedule.PreRecordingTime);
            WriteRanges(prop, KIND_NV3_SA_SCH_ST_HOUR, scheIndex, schedule.ScheduleRecordRange);
            WriteRanges(prop, KIND_NV3_SA_EVT_ST_HOUR, scheIndex, schedule.EventRecordRange);
            // Same 2x3 layout as GetSchedule; missing flag keys leave the file value as it is.
            for (int i = 0; i < 6; i++)
            {
                int diskSaveFlag;
                if (schedule.ScheduleRecordingFlag.TryGetValue(i, out diskSaveFlag))
                {
                    prop.SetValue(KIND_NV3_SA_SCH_DISKSAVE, scheIndex, i / 3, i % 3, diskSaveFlag);
                }
                if (schedule.EventRecordingFlag.TryGetValue(i, out diskSaveFlag))
                {
                    prop.SetValue(KIND_NV3_SA_EVT_DISKSAVE, scheIndex, i / 3, i % 3, diskSaveFlag);
                }
            }

            if (advancedSetting != null)
            {
                // 記録の項目 (RECEvtSchAdvRecCam*Nv3) は NV3 の 32 チャンネル分 (NX4 も)
                int cameraMax = GetCameraMax(prop, NV3_CAMERA_MAX);
                foreach (KeyValuePair<int, AdvancedSettingViewModel> pair in advancedSetting)
                {
                    // Keys are 1-based channel numbers. Key 0, null entries and keys above
                    // cameraMax are skipped.
                    if (pair.Value != null && pair.Key >= 1 && pair.Key <= cameraMax)
                    {
                        prop.SetValue(KIND_NV3_CAM_AUDIO, pair.Key - 1, pair.Value.AudioRecording);
                    }
                }
            }
            // The file is saved even when advancedSetting is null.
            SaveBinFile(binModel);
        }

        /// <summary>
        /// レコーダーの管理者(第 1 管理者)のユーザー名・パスワードを .bin に書く。
        /// ND4 の管理者項目は見つからないので書かない。
        /// </summary>
        public void setRecorderAdminuser(string userName, string password, string modelName, ref RecorderBinModel binModel)
        {
            // ND4 and unknown names return without changing or saving the file.
            if (!UsesNv3Tables(GetModelId(modelName)))
            {
                return;
            }
            RecProperties prop = binModel.BinProperties;
            // Slot 0 is the first administrator, and the registration item is set to true
            // alongside the name and password.
            prop.SetValue(KIND_NV3_ADMIN_USER, 0, userName ?? string.Empty);
            prop.SetValue(KIND_NV3_ADMIN_PASSWORD, 0, password ?? string.Empty);
            prop.SetValue(KIND_NV3_ADMIN_REG, 0, true);
            SaveBinFile(binModel);
        }

        /// <summary>
        /// ND4: 時刻同期。別の NTP サーバーを使う時はその(マスター)アドレスを書く。
        /// </summary>
        /// <param name="timeSyncType">同期の種類。当たる ND4 の項目が見つからないので書かない</param>
        /// <param name="useDiffSetting">NTP サーバーを使う</param>
        /// <param name="master">NTP サーバー(マスター)</param>
        /// <param name="slave">NTP サーバー(スレーブ)。ND4 の表には 1 つだけ</param>
        public void setTimeSync_ND4(int timeSyncType, bool useDiffSetting, string master, string slave, ref RecorderBinModel binModel)
        {
            RecProperties prop = binModel.BinProperties;
            // The NTP flag is written either way, the address only when the flag is on, so turning
            // it off keeps the old address in the file. slave and timeSyncType are not used.
            prop.SetValue(KIND_ND4_NTP, useDiffSetting);
            if (useDiffSetting)
            {
                prop.SetValue(KIND_ND4_NTP_ADDRESS, master ?? string.Empty);
            }
            SaveBinFile(binModel);
        }

        /// <summary>
        /// NV3/NV25/NX4: 時刻同期。別の NTP サーバーを使う時はマスター・スレーブのアドレスを書く。
        /// </summary>
        /// <param name="timeSyncType">同期の種類。当たる NV3 の項目が見つからないので書かない</param>
        public void setTimeSync_NV(int timeSyncType, bool useDiffSetting, string master, string slave, ref RecorderBinModel binModel)
        {
            RecProperties prop = binModel.BinProperties;
            // There is no model check here: NV3 kinds are written to whatever table binModel
            // holds, so this method suits NV3/NV25/NX4 files only.
            prop.SetValue(KIND_NV3_NTP_MODE, useDiffSetting);
            if (useDiffSetting)
            {
                // The master goes to the first NTP address item and the slave to the second. With
                // the mode off, both addresses stay as they were.
                prop.SetValue(KIND_NV3_NTP_ADDRESS, master ?? string.Empty);
                prop.SetValue(KIND_NV3_NTP_ADDRESS2, slave ?? string.Empty);
            }
            SaveBinFile(binModel);
        }

        /// <summary>
        /// レコーダーの表示言語をこのソフトの言語("ja","en",...)に合わせる。
        /// レコーダーが選べない言語と ND4 (項目の値が見つからない) は書かない。
        /// </summary>
        public void SetLanguage(string language, string modelName, RecorderBinModel binModel)
        {
            if (!UsesNv3Tables(GetModelId(modelName)) || string.IsNullOrEmpty(language))
            {
                return;
            }
            RecProperties prop = binModel.BinProperties;
            // Only the text before the first '-' counts: "en-US" and "en" both give SetupEnglish,
            // and an unlisted code gives None.
            int value = GetRecorderLanguage(language);
            int[] options = null;
            // The code is written only if it is among the options the property reports for this
            // recorder version. Otherwise the file is neither changed nor saved.
            prop.GetOption(KIND_NV3_LANGUAGE, ref options);
            if (options != null && Array.IndexOf(options, value) >= 0)
            {
                prop.SetValue(KIND_NV3_LANGUAGE, value);
                SaveBinFile(binModel);
            }
        }

        /// <summary>
        /// レコーダーの日付・時刻表示形式。
        /// The NV3 tables register no date/time-format item, and the ND4 codes are not known: nothing is written.
        /// </summary>
        public void setDateFormat(AsDateFormat dateFormat, int timeFormat, string modelName, RecorderBinModel binModel)
        {
            // Only traces; binModel is neither changed nor saved.
            APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Trace, modelName + ": the recorder's date format item is not known, not written.");
        }

        /// <summary>
        /// レコーダーのタイムゾーン(標準時の UTC 差 [時間])。
        /// The recorders keep a zone code (0-32) whose table of offsets is named nowhere in the suite: nothing is written.
        /// </summary>
        public void setTimezoneInfo(double utcOffsetHours, string modelName, RecorderBinModel binModel)
        {
            // The format gives a signed offset with up to two decimals: 9 logs as UTC+9, -3.5 as
            // UTC-3.5, and 0 as UTC+0.
            APLog.PrintEx(LOG_SECTION, APLog.LogLevel.Trace, modelName + ": no time zone code is known for UTC" + utcOffsetHours.ToString("+0.##;-0.##") + ", not written.");
        }
        #endregion

        /// <summary>編集した値を .bin へ書き戻す (UploadBinFile はファイルを送る)。</summary>
        private static void SaveBinFile(RecorderBinModel binModel)
        {
            // Writes with the file object and path chosen at load time, so the format stays the
            // one ReadBinFile matched. A false return becomes an IOException, which the edit
            // methods do not catch.
            if (!binModel.BinFileReader.Save(BIN_FILE, binModel.BinFilePath, binModel.BinProperties))
            {
                throw new System.IO.IOException("The bin file could not be written: " + binModel.BinFilePath);
            }
        }

        /// <summary>
        /// Writes at most three ranges, fewer if the list is shorter, and nothing for null; slots
        /// past the list keep their file values. It relies on the start-hour kind being followed
        /// directly by the start-minute, end-hour and end-minute kinds, at startHourKind+1 to +3.
        /// </summary>
        private static void WriteRanges(RecProperties prop, int startHourKind, int scheIndex, List<TimeRangeDataModel> ranges)
        {
            for (int i = 0; ranges != null && i < 3 && i < ranges.Count; i++)
            {
                prop.SetValue(startHourKind, scheIndex, 0, i, ranges[i].StTime.Hour);
                prop.SetValue(startHourKind + 1, scheIndex, 0, i, ranges[i].StTime.Minute);
                prop.SetValue(startHourKind + 2, scheIndex, 0, i, ranges[i].EdTime.Hour);
                prop.SetValue(startHourKind + 3, scheIndex, 0, i, ranges[i].EdTime.Minute);
            }
        }

        /// <summary>チャンネル番号(1 始まり)から項目の添字。</summary>
        private static int GetChannelIndex(CameraModel camModel)
        {
            // ChannelId 1 maps to index 0, and a ChannelId of 0 or below is clamped to index 0.
            return Math.Max(camModel.ChannelId - 1, 0);
        }

        /// <summary>.bin のカメラ数 (読めなければ機種の最大)。</summary>
        private static int GetCameraMax(RecProperties prop, int modelCameraMax)
        {
            // Takes the file's channel count only when it lies between 1 and modelCameraMax-1. A
            // count of 16 against 32 gives 16; 0, a read that leaves 0, or 40 gives 32.
            int max = 0;
            prop.GetValue(KIND_NV3_MAX_CH, ref max);
            return (max > 0 && max < modelCameraMax) ? max : modelCameraMax;
        }

        /// <summary>
        /// Model IDs whose files are edited through the NV3 property kinds: NV300, NV250 and NX400.
        /// </summary>
        private static bool UsesNv3Tables(int recorderModelId)
        {
            return IsNv3Family(recorderModelId) || recorderModelId == NX4;
        }

        /// <summary>"ja", "en-US" ... → RecLanguageNv3</summary>
        private static int GetRecorderLanguage(string language)
        {
            // Takes the text before the first '-' in lower case: "zh-CN" gives SetupChina, "pt-BR"
            // gives SetupPortugal, and any other code gives None.
            switch (language.Split('-')[0].ToLower())
            {
                case "ja": return (int)RecProperties.RecLanguageNv3.SetupJapan;
                case "en": return (int)RecProperties.RecLanguageNv3.SetupEnglish;
                case "fr": return (int)RecProperties.RecLanguageNv3.SetupFrance;
                case "es": return (int)RecProperties.RecLanguageNv3.SetupSpain;
                case "de": return (int)RecProperties.RecLanguageNv3.SetupGerman;
                case "it": return (int)RecProperties.RecLanguageNv3.SetupItaly;
                case "ru": return (int)RecProperties.RecLanguageNv3.SetupRussian;
                case "zh": return (int)RecProperties.RecLanguageNv3.SetupChina;
                case "pt": return (int)RecProperties.RecLanguageNv3.SetupPortugal;
                case "th": return (int)RecProperties.RecLanguageNv3.SetupThai;
                default: return (int)RecProperties.RecLanguageNv3.None;
            }
        }

        /// <summary>レコーダーへ CGI を送り応答文を返す (HTTP 200 以外は null)。cryptMode は CgiLib の crypt_mode。</summary>
        private static string SendRecorderCgi(HttpConnection conn, string cgi, string cryptMode)
        {
            HttpStatusCode status;
            string reply;
            bool authErr;
            // The crypt mode is a property of the shared connection, so it is set before every
            // send. The log-on uses "0" then "1", and the other calls use an empty string.
            conn.CryptMode = cryptMode;
            conn.Send(cgi, CGI_TIMEOUT, 1, 1000, out status, out reply, out authErr);
            // A 200 reply is never null, since an empty body becomes an empty string. Any other
            // status gives null, which callers treat as failure. authErr is not used.
            return status == HttpStatusCode.OK ? (reply ?? string.Empty) : null;
        }

        /// <summary>ログオン応答の解析 (null は HTTP 200 以外)。</summary>
        private static RecorderLogOnInfoData AnalyzeLogOn(string reply)
        {
            // A null reply is passed with a NotFound status, so the analyzer treats it as a failed
            // request rather than an empty answer.
            return (RecorderLogOnInfoData)new RecorderLogOnCgiRetAnalyzer().Analyze(reply, reply == null ? HttpStatusCode.NotFound : HttpStatusCode.OK, false);
        }

        /// <summary>ログオンの USER/PASS 暗号化 (録画装置プラグインの RecorderLogOnCgiSender と同じ方式)。</summary>
        private static string Crypt(string codeKey, string codeWord)
        {
            // Always produces 64 lowercase hex characters. The word fills a zero-padded 32-byte
            // block and is cut after 32 bytes, and every ASCII byte of the key string is applied
            // at each position.
            byte[] strBin = new byte[CRYPTSIZ];
            byte[] key = new byte[CRYPTSIZ];
            // Encoding.ASCII turns characters outside ASCII into '?', so such characters all
            // encode alike.
            byte[] word = Encoding.ASCII.GetBytes(codeWord);
            Array.Copy(word, key, Math.Min(word.Length, CRYPTSIZ));
            byte[] keyBytes = Encoding.ASCII.GetBytes(codeKey);
            StringBuilder enStr = new StringBuilder();
            for (int i = 0; i < CRYPTSIZ; i++)
            {
                byte tempByte = key[i];
                // From the second byte on, each byte is first XORed with the previous output byte,
                // so a change in one byte alters every later one.
                if (i != 0)
                {
                    tempByte ^= strBin[i - 1];
                }
                foreach (byte tempKey in keyBytes)
                {
                    // Each key byte k turns t into (t XOR k) - k, wrapping modulo 256: with t =
                    // 0x61 and k = 0x01, 0x60 - 0x01 gives 0x5F.
                    tempByte = (byte)((tempByte ^ tempKey) - tempKey);
                }
                strBin[i] = tempByte;
                enStr.Append(string.Format("{0:x2}", strBin[i]));
            }
            return enStr.ToString();
        }

        /// <summary>
        /// Always returns three ranges, read in the same four-kind layout that WriteRanges writes;
        /// hours and minutes are taken from the file as they are.
        /// </summary>
        private static List<TimeRangeDataModel> ReadRanges(RecProperties recProperty, int startHourKind, int scheIndex)
        {
            List<TimeRangeDataModel> ranges = new List<TimeRangeDataModel>();
            for (int i = 0; i < 3; i++)
            {
                int stHour = 0, stMin = 0, enHour = 0, enMin = 0;
                recProperty.GetValue(startHourKind, scheIndex, 0, i, ref stHour);
                recProperty.GetValue(startHourKind + 1, scheIndex, 0, i, ref stMin);
                recProperty.GetValue(startHourKind + 2, scheIndex, 0, i, ref enHour);
                recProperty.GetValue(startHourKind + 3, scheIndex, 0, i, ref enMin);
                TimeRangeDataModel range = new TimeRangeDataModel();
                range.StTime.SetTime(stHour, stMin);
                range.EdTime.SetTime(enHour, enMin);
                ranges.Add(range);
            }
            return ranges;
        }

        /// <summary>
        /// Only NV300 and NV250 qualify; NX400 is outside this family for reading camera data and
        /// schedules.
        /// </summary>
        private static bool IsNv3Family(int recorderModelId)
        {
            return recorderModelId == NV3 || recorderModelId == NV3H3;
        }

        /// <summary>表示機種名から機種ID (017 DeviceSettingAssistant.GetRecorderModelIDForSetBin と同じ判定)</summary>
        private static int GetModelId(string dispCatalogName)
        {
            // A case-insensitive substring test where the first hit wins. ND4 is checked first and
            // NV25 before NV3, so a name containing both NV25 and NV3 maps to NV250. Null or no
            // match gives 0.
            string name = (dispCatalogName ?? string.Empty).ToUpper();
            if (name.Contains("ND4")) return ND4;
            if (name.Contains("NV25")) return NV3H3;
            if (name.Contains("NV3")) return NV3;
            if (name.Contains("NX4")) return NX4;
            return 0;
        }

        /// <summary>"1.70" / "V1.70" → 170。読めなければ 0。</summary>
        private static int GetVersion(string versionNo)
        {
            // Uses the first "digits.digit[digit]" in the text: "1.70" gives 100+70+0 = 170,
            // "V1.5" gives 150, and "2.23a" gives 223. No match gives 0.
            Match m = Regex.Match(versionNo ?? string.Empty, @"(\d+)\.(\d)(\d?)");
            if (!m.Success)
            {
                return 0;
            }
            return int.Parse(m.Groups[1].Value) * 100 + int.Parse(m.Groups[2].Value) * 10
                + (m.Groups[3].Value.Length > 0 ? int.Parse(m.Groups[3].Value) : 0);
        }

        /// <summary>
        /// 機種・バージョンの RecProperties と DataFileCtrl (PropEditor 067 の組み合わせ)。
        /// ND4 / NX4 は最新の版。
        /// </summary>
        private static bool CreateFileObjects(int modelId, int version, out RecProperties prop, out DataFileCtrl reader)
        {
            prop = null;
            reader = null;
            switch (modelId)
            {
                // NV300 thresholds: up to 109 takes V10x, 110-119 V11x, 120-129 V12x, 130-139
                // V13x, 140-159 V14x. From 160 on it takes V16x properties with the V14x file
                // object, e.g. 170.
                case NV3:
                    if (version < 110) { prop = new RecPropertiesNv3V10x(); reader = new DataFileNv30v10x(); }
                    else if (version < 120) { prop = new RecPropertiesNv3V11x(); reader = new DataFileNv30v11x(); }
                    else if (version < 130) { prop = new RecPropertiesNv3V12x(); reader = new DataFileNv30v12x(); }
                    else if (version < 140) { prop = new RecPropertiesNv3V13x(); reader = new DataFileNv30v13x(); }
                    else if (version < 160) { prop = new RecPropertiesNv3V14x(); reader = new DataFileNv30v14x(); }
                    else { prop = new RecPropertiesNv3V16x(); reader = new DataFileNv30v14x(); }
                    break;
                // NV250 keeps its own file objects but uses NV3 properties from 103 on: up to 102
                // takes the NV25 V10x pair, 103-119 V11x, 120 alone V12x, 121-129 V13x, 130-149
                // V14x, and 150 on V16x.
                case NV3H3:
                    if (version < 103) { prop = new RecPropertiesNv25V10x(); reader = new DataFileNv25v10x(); }
                    else if (version < 120) { prop = new RecPropertiesNv3V11x(); reader = new DataFileNv25v11x(); }
                    else if (version < 121) { prop = new RecPropertiesNv3V12x(); reader = new DataFileNv25v12x(); }
                    else if (version < 130) { prop = new RecPropertiesNv3V13x(); reader = new DataFileNv25v13x(); }
                    else if (version < 150) { prop = new RecPropertiesNv3V14x(); reader = new DataFileNv25v14x(); }
                    else { prop = new RecPropertiesNv3V16x(); reader = new DataFileNv25v14x(); }
                    break;
                // ND4 and NX4 ignore the version and always use one fixed pair.
                case ND4:
                    prop = new RecPropertiesNd4V59x();
                    reader = new DataFileNd4V33x();
                    break;
                case NX4:
                    prop = new RecPropertiesNx4V22x();
                    reader = new DataFileNx40v22x();
                    break;
            }
            // Any other model ID, including 0, leaves both null and returns false.
            return prop != null;
        }
    }
}
