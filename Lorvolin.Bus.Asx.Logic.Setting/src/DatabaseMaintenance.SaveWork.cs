/*
 * Runs the background work behind the settings database's save options, each handler reporting
 * progress through RemoteStatus, the worker or Progress, and leaving its outcome in Result, where
 * the copy and failure paths set 1. The registry save copies the setting fields into
 * _sqlMaintenance and rewrites the registry table through two SQLite transactions. It then signals
 * 50 so the dialog can go on to the local save, which exports the database and copies it to
 * _saveFilePath. The timeline and HDDSmartInfo saves stop their service, copy its database file
 * beside _saveFilePath under another extension, and restart the service in finally whatever
 * happened.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading;
using Lorvolin.Bus.Asx.FW.APLogLib;
using Lorvolin.Bus.Asx.FW.DBConnectionLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Setting
{
    public partial class DatabaseMaintenance : IDisposable
    {
        /// <summary>
        /// Calls GetSettingRegValue, copies the setting fields into _sqlMaintenance and replaces
        /// the registry table's rows. The sender is used as a BackgroundWorker only when its
        /// runtime type is named BackgroundWorker; otherwise cancellation is never checked.
        /// </summary>
        private void workProgressDialog_SaveRegistryDoWork(Object sender, DoWorkEventArgs e)
        {
            BackgroundWorker backWorker = null;

            Type senderType = sender.GetType();
            if (sender != null && senderType.Name == "BackgroundWorker")
            {
                backWorker = (BackgroundWorker)sender;
            }
            try
            {
                // Status 0 marks the start; the later 30 and 50 steps show how far the save got.
                RemoteStatus.Instance.NoticeStatusChange(0, 0, null, false);

                GetSettingRegValue();

                // First cancel point, before any value is handed to _sqlMaintenance. A cancelled
                // run reports 100 and sets e.Cancel, so the worker's completed event sees
                // Cancelled.
                if (backWorker != null && backWorker.CancellationPending == true)
                {
                    RemoteStatus.Instance.NoticeStatusChange(100, 0, null, false);
                    e.Cancel = true;
                    return;
                }

                //言語
                RemoteStatus.Instance.NoticeStatusChange(MAX_SCREEN_MINI, 0, null, false);
                // Each assignment below copies one field of this class onto the same-named
                // _sqlMaintenance property. All of them must be set before the drop and insert
                // transactions, which are run through _sqlMaintenance further down.
                _sqlMaintenance.LanguageValue = this._languageValue;

                //日付・時刻フォーマット
                _sqlMaintenance.DateFormatValue = this._datetimeFormatValue;
                _sqlMaintenance.HourFormatValue = this._hourFormatValue;
                _sqlMaintenance.ColorType = this._colorType;

                //音声再生
                _sqlMaintenance.AudioLivePlay = this._audioLivePlay;

                //HD300自動更新
                _sqlMaintenance.HD300RefreshRate = this._HD300RefreshRate;

                //操作開始時モニタ起動
                _sqlMaintenance.OpeStartMonitor = this._opeStartMonitor;

                //映像表示方法
                _sqlMaintenance.ImageDisplayMethod = this._imageDisplayMethod;

                //外部インターフェース使用
                _sqlMaintenance.OuterInterface = this._outerInterface;

                //外部インターフェースポート番号
                _sqlMaintenance.OuterInterfacePort = this._outerInterfacePort;

                //早送り再生時の操作
                _sqlMaintenance.SmoothFastPlay = this._smoothFastPlay;

                //画像スキップ
                _sqlMaintenance.SmoothFastPlaySkip = this._smoothFastPlaySkip;

                //魚眼デコードモード
                _sqlMaintenance.FishEyeDecodeMode = this._fishEyeDecodeMode;

                //魚眼デコード有効設定
                _sqlMaintenance.FishEyeDecodeEnabled = this._fishEyeDecodeEnabled;

                // 認証結果表示
                _sqlMaintenance.FaceSearchMonitorStarter = this._faceSearchMonitorStarter;

                //スムーズビュー
                _sqlMaintenance.SmoothView = this._smoothView;

                //マークを表示する
                _sqlMaintenance.Logo = this._logo;

                //色相・明度を整える
                _sqlMaintenance.Halftone = this._halftone;

                //映像レンジを正確に再生する
                _sqlMaintenance.Fullrange = this._fullrange;

                //デインターレース処理方式
                _sqlMaintenance.Drawmode = this._drawmode;

                //マイク音量の調節
                _sqlMaintenance.MicVolume = this._micVolume;

                //画面の表示サイズ
                _sqlMaintenance.UseDisplaySize = this._useDisplaySize;

                //パネルバーのサイズ
                _sqlMaintenance.PanelBar = this._panelBar;

                //機器階層モード
                _sqlMaintenance.HierarchyMode = this._hierarchyMode;

                //連続再生自動モード
                _sqlMaintenance.PlayContinue = this._playContinue;

                //自動ログアウト時間指定
                _sqlMaintenance.AutoLogout = this._autoLogout;

                //カメラセレクト画面に各カメラのカメラ名表示
                _sqlMaintenance.CameraSelectDisplay = this._cameraSelectDisplay;

                //画像保存
                _sqlMaintenance.ImageSave = this._imageSave;

                //再生ストリーム選択
                _sqlMaintenance.PlayStream = this._playStream;

                //ツールチップ表示
                _sqlMaintenance.ToolTipDisplay = this._toolTipDisplay;

                //映像情報表示設定
                _sqlMaintenance.ImageInfoDisplay = this._imageInfoDisplay;

                //映像情報表示 文字色切替
                _sqlMaintenance.ImageInfoDisplayColor = this._imageInfoDisplayColor;

                //アラームログ保存
                _sqlMaintenance.AlarmLog = this._alarmLog;

                //機器エラーログ保存
                _sqlMaintenance.EquipmentErrorLog = this._equipmentErrorLog;

                //ネットワークエラーログ保存
                _sqlMaintenance.NetworkErrorLog = this._networkErrorLog;

                //カメラ名表示
                _sqlMaintenance.CameraNameDisplay = this._cameraNameDisplay;

                //地図上でカメラ映像、地図を表示
                _sqlMaintenance.MapPreview = this._mapPreview;

                //カメラ表示枠
                _sqlMaintenance.CameraBorder = this._cameraBorder;

                //タブに固定位置を設ける
                _sqlMaintenance.TabFixedSetting = this._tabFixedSetting;

                //地図名を表示
                _sqlMaintenance.MapNameDisplay = this._mapNameDisplay;

                //魚眼カメラ映像表示方式
                _sqlMaintenance.FishEyeDisplayMethod = this._fishEyeDisplayMethod;

                //拡大時のカメラ映像表示
                _sqlMaintenance.ZoomVideoDisplay = this._zoomVideoDisplay;

                //仰角可動域を超えて水平方向に回転
                _sqlMaintenance.CentralBeyondLimit = this._centralBeyondLimit;
                
                //パン・チルト移動速度
                _sqlMaintenance.JoystickMovingSpeed = this._joystickMovingSpeed;

                //高負荷時にフレーム間引きする
                _sqlMaintenance.ThinningDuringHighLoad = this._thinningDuringHighLoad;

                //AI機能:プライバシーガードOFF表示
                _sqlMaintenance.AiPrivacyGuardOffDisplay = this._aiPrivacyGuardOffDisplay;

                //魚眼１台使用時のPTZ機能使用有無
                _sqlMaintenance.FishEye1PtzDecodeEnabled = this._fishEye1PtzDecodeEnabled;

                //WebBrowser
                _sqlMaintenance.WebBrowser = this._webBrowser;

                //負荷監視項目
                _sqlMaintenance.PerformanceCheck = this._performanceCheck;

                //エラーメッセージ自動消去
                _sqlMaintenance.PerformanceMessageAutoClose = this._performanceMessageAutoClose;

                //負荷計測間隔
                _sqlMaintenance.PerformanceInterval = this._performanceInterval;

                //エラー発生回数
                _sqlMaintenance.PerformanceErrorCountLimit = this._performanceErrorCountLimit;

                //CPU使用率閾値
                _sqlMaintenance.PerformanceCpuThreshold = this._performanceCpuThreshold;

                //Memory使用率閾値
                _sqlMaintenance.PerformanceMemoryThreshold = this._performanceMemoryThreshold;

                //高負荷警告メッセージ
                _sqlMaintenance.PerformanceLimitMessage = this._performanceLimitMessage;

                //高負荷警告メッセージ自動消去
                _sqlMaintenance.PerformanceLimitMessageAutoClose = this._performanceLimitMessageAutoClose;

                // Second and last cancel point; it comes before the drop, so a cancel cannot fall
                // between dropping the registry table and inserting the new rows.
                if (backWorker != null && backWorker.CancellationPending == true)
                {
                    RemoteStatus.Instance.NoticeStatusChange(100, 0, null, false);
                    e.Cancel = true;
                    return;
                }
                RemoteStatus.Instance.NoticeStatusChange(30, 0, null, false);

                //データベースから既存レジストリ情報を削除
                SQLiteDBConnection.ExecTransCommand(_sqlMaintenance.DropRegistryTableExecTrans, 0, 1000, false);

                //データベースにレジストリ情報を保存
                SQLiteDBConnection.ExecTransCommand(_sqlMaintenance.InsertRegistryTableExecTrans, 0, 1000, false);

                // Result is read from _sqlMaintenance only after both transactions and is sent
                // with the status in finally.
                Result = _sqlMaintenance.Result;

            }
            catch
            {
                // Rethrows unchanged; finally still runs, so status 50 is sent even when the save
                // throws.
                throw;
            }
            finally
            {
                // finally also runs after either cancel return, so a cancelled run sends 100 and
                // then 50 with whatever Result holds.
                RemoteStatus.Instance.NoticeStatusChange(50, Result, null, false);
                // The progress dialog's page gets the same status: at 50 it saves the database to
                // the chosen file (SaveDBDataLocal), as the save pages of 011 and 017 do.
                BackgroundWorker progressWorker = sender as BackgroundWorker;
                // BackgroundWorker.ReportProgress throws InvalidOperationException when
                // WorkerReportsProgress is false, hence the check; the as cast gives null for any
                // other sender type.
                if (progressWorker != null && progressWorker.WorkerReportsProgress)
                {
                    progressWorker.ReportProgress(50);
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// 進捗ダイアログでローカルに保存オプションのバックグラウンド処理
        /// </summary>
        /// <param name="sender">妥当制情報</param>
        /// <param name="e">実行結果</param>
        private void workProgressDialog_SaveLocalDoWork(Object sender, DoWorkEventArgs e)
        {
            // Every exception is caught and turned into Result = 1 after logging, so a failure
            // shows only through Result, never through the worker's Error.
            try
            {
                //エクスポートを行う
                _sqlMaintenance.ExportDBData();
                // Progress goes to 80 after the export whether or not it succeeded; finally always
                // ends at 100.
                Progress = 80;

                Result = _sqlMaintenance.Result;
                // Only an export with Result 0 is joined and copied; a nonzero Result from the
                // export is kept as it is.
                if (Result == 0)
                {
                    try
                    {
                        // JoinFile gets the four _sqlMaintenance paths before the copy, so
                        // FilePath is copied as it stands after that call; the copy's overwrite
                        // flag replaces an existing file at _saveFilePath.
                        CapabilityInfoManager.Instance.JoinFile(_sqlMaintenance.FilePath, _sqlMaintenance.FilePath2, _sqlMaintenance.FilePath3, _sqlMaintenance.FilePath4);

                        //DBファイルを保存
                        File.Copy(_sqlMaintenance.FilePath, _saveFilePath, true);
                    }
                    catch (Exception ex) //ファイルコピーエラー
                    {
                        //ログ出力
                        APLog.Print("TRACE", APLog.LogLevel.Warning,
                             "DatabaseMaintenance.workProgressDialog_SaveLocalDoWork ex=" + ex.ToString());
                        // A failure in JoinFile or the copy is logged and turns the export's 0
                        // into 1.
                        this.Result = 1; //コピーエラー
                    }
                }
            }
            catch (Exception ex) //失敗
            {
                //ログ出力
                APLog.Print("TRACE", APLog.LogLevel.Warning,
                     "DatabaseMaintenance.workProgressDialog_SaveLocalDoWork ex=" + ex.ToString());

                //コピーエラー
                this.Result = 1;
            }
            finally
            {
                Progress = 100;
            }
        }

        /// <summary>
        /// Backs up the timeline database. Stops its service, copies the file from the common
        /// application data folder to a .tba path beside _saveFilePath, and restarts the service in
        /// finally. With e null, progress goes through RemoteStatus instead of ReportProgress.
        /// </summary>
        private void workProgressDialog_TLSaveDoWork(Object sender, DoWorkEventArgs e)
        {
            string commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Plain string concatenation, so ASDBPATH has to supply the separators between the
            // folder and the file name.
            string sourcePath = commonPath + ASDBPATH + DB_FILE_ASM300TL;

            try
            {
                // The same choice is made at every step: ReportProgress when e is present,
                // RemoteStatus when it is null. The steps run MAX_SCREEN_MINI, 40, 60, 80 and then
                // 100 in finally.
                if (e != null)
                {
                    ReportProgress(MAX_SCREEN_MINI);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(MAX_SCREEN_MINI, 0, null, false);
                }

                if (e != null)
                {
                    ReportProgress(40);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(40, 0, null, false);
                }

                //ASTL停止処理を実行する
                SMRemoteObjectManager.Instance.DBMaintenance.StopTimeLineServerService();

                // 60 and 80 follow each other with no work between them once the service has
                // stopped.
                if (e != null)
                {
                    ReportProgress(60);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(60, 0, null, false);
                }

                if (e != null)
                {
                    ReportProgress(80);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(80, 0, null, false);
                }

                // Result is not computed here; it is read from _sqlMaintenance as earlier work
                // left it. A nonzero value skips the copy but still restarts the service.
                Result = _sqlMaintenance.Result;
                if (Result == 0)
                {
                    try 
                    {
                        //時刻付きファイル生成を行う
                        string targetPath = "";
                        // For example, a _saveFilePath of setting.db gives setting.tba in the same
                        // folder.
                        targetPath = getASTLDBBackupFileName(_saveFilePath);

                        //astlDbをバックアップする
                        File.Copy(sourcePath, targetPath, true);
                    }
                    catch (Exception ex)
                    {
                        // A copy failure is logged and sets Result to 1 without rethrowing. When e
                        // is null, finally passes that 1 on with status 100.
                        APLog.Print("FileCopyError", APLog.LogLevel.Warning, ex.ToString());
                        Result = 1; //コピーエラー
                    }
                }
            }
            catch
            {
                // 処理失敗
                Result = 1;
                // Other failures set Result to 1 and rethrow; finally still restarts the service
                // before the exception leaves the method.
                throw;
            }
            finally
            {
                //ASTL開始処理を実行する
                SMRemoteObjectManager.Instance.DBMaintenance.StartTimeLineServerService();
         
                // The ReportProgress branch carries no Result; only the RemoteStatus branch passes
                // it on.
                if (e != null)
                {
                    ReportProgress(100);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(100, Result, null, false);
                }

                Thread.Sleep(1000);
            }

        }

        /// <summary>
        /// ASTL保存ファイルのファイル名変換
        /// </summary>
        /// <param name="ASDBBackupFileName">ASDB保存設定ファイル</param>
        /// <returns></returns>
        private string getASTLDBBackupFileName(string ASDBBackupFileName)
        {
            // Cuts at the last '.' and appends .tba, so set.db becomes set.tba and a.b.c becomes
            // a.b.tba. A name with no '.' makes LastIndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException. A dot only in a folder name cuts the path inside that
            // folder name.
            return ASDBBackupFileName.Substring(0, ASDBBackupFileName.LastIndexOf(".")) + ".tba";
            
        }

        /// <summary>
        /// Same sequence as the timeline save, applied to the HDDSmartInfo database and its
        /// service, with the .hba name built inline instead of through a helper.
        /// </summary>
        private void workProgressDialog_HDDInfoSaveDoWork(Object sender, DoWorkEventArgs e)
        {
            string commonPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string sourcePath = commonPath + ASDBPATH + DB_FILE_ASM300HDD_INFO;

            try
            {
                if (e != null)
                {
                    ReportProgress(MAX_SCREEN_MINI);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(MAX_SCREEN_MINI, 0, null, false);
                }

                if (e != null)
                {
                    ReportProgress(40);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(40, 0, null, false);
                }

                //HDDSmartInfo停止処理を実行する
                SMRemoteObjectManager.Instance.DBMaintenance.StopHDDSmartInfoService();

                if (e != null)
                {
                    ReportProgress(60);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(60, 0, null, false);
                }

                if (e != null)
                {
                    ReportProgress(80);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(80, 0, null, false);
                }

                // As in the timeline save, a nonzero Result left by earlier work skips the copy.
                Result = _sqlMaintenance.Result;
                if (Result == 0)
                {
                    try
                    {
                        // The same extension swap as getASTLDBBackupFileName but with .hba, so
                        // setting.db becomes setting.hba. A _saveFilePath with no '.' throws in
                        // the same way.
                        string targetPath = _saveFilePath.Substring(0, _saveFilePath.LastIndexOf(".")) + ".hba";

                        //HDDSmartInfo保存設定ファイルをバックアップする
                        File.Copy(sourcePath, targetPath, true);
                    }
                    catch (Exception ex)
                    {
                        APLog.Print("FileCopyError", APLog.LogLevel.Warning, ex.ToString());
                        // The copy error is kept in Result rather than rethrown, so the service
                        // restart and the status with Result still follow in finally.
                        Result = 1; //コピーエラー
                    }
                }
            }
            catch
            {
                // 処理失敗
                Result = 1;
                // The service is restarted in finally before this rethrow leaves the method.
                throw;
            }
            finally
            {
                //HDDSmartInfo開始処理を実行する
                SMRemoteObjectManager.Instance.DBMaintenance.StartHDDSmartInfoService();

                if (e != null)
                {
                    ReportProgress(100);
                }
                else
                {
                    RemoteStatus.Instance.NoticeStatusChange(100, Result, null, false);
                }

                Thread.Sleep(1000);
            }
        }
    }
}
