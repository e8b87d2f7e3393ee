/*
 * Keeps a process-wide table of DVRs loaded from a comma-separated file. The table maps sequential
 * ids to host, port and name. The single instance loads the file when it is first accessed, and
 * Load can be called again to reread it. The file path comes from the CSVFilePath constant, with
 * environment variables expanded. It falls back to the application XML folder when that file is
 * missing or the existence check takes too long. Callers use the ids to list names, to check that
 * an id exists, or to open the DVR's web page in a browser window.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// DVR情報マネージャクラス
    /// （システムで共通で使用するため実装をシングルトンクラスにしている）
    /// </summary>
    public class TalvatoDvrManager
    {
        /// <summary>
        /// DVR情報テーブル　キー：DVRごと識別ID／バリュー：DVR情報
        /// </summary>
        private Dictionary<int, TalvatoDvrData> _talvatoDvrDataTable;

        /// <summary>
        /// パス付きファイル名一時出力保持
        /// </summary>
        private static string _fileTalvatoDvrNameTmp = ConstantManager.Instance.GetAsString("CSVFilePath") + "\\" + "sanyodvr.csv";

        /// <summary>
        /// パス付きファイル名出力保持
        /// </summary>
        private static string _fileTalvatoDvrNameDef = ConstantManager.GetApplicationXmlPath() + "\\" + "sanyodvr.csv";

        /// <summary>
        /// パス付きファイル名出力保持
        /// </summary>
        private string _fileTalvatoDvrName;

        /// <summary>
        /// シングルトンインスタンス
        /// </summary>
        private static TalvatoDvrManager _TalvatoDvrManager;

        /// <summary>
        /// ロックオブジェクト
        /// </summary>
        private static readonly object _syncRoot = new object();
 
        /// <summary>
        /// DVR情報テーブルのゲッター
        /// </summary>
        public Dictionary<int, TalvatoDvrData> TalvatoDvrDataTable
        {
            get
            {
                // This returns the live dictionary. Load replaces the object, so a reference taken
                // earlier keeps the old entries.
                return _talvatoDvrDataTable;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private TalvatoDvrManager()
        {
            APLog.Print("TalvatoDvrManager", APLog.LogLevel.Debug, "TalvatoDvrManager()");
            // As a result, the first Instance access reads the CSV synchronously, and that can
            // include up to 5 seconds spent on the existence check.
            Load();
        }

        /// <summary>
        /// インスタンス
        /// </summary>
        public static TalvatoDvrManager Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock once the instance exists,
                // and the inner test stops a second construction when two threads race past the
                // outer one.
                if (_TalvatoDvrManager == null)
                {
                    lock (_syncRoot)
                    {
                        if (_TalvatoDvrManager == null)
                        {
                            _TalvatoDvrManager = new TalvatoDvrManager();
                        }
                    }
                }
                return _TalvatoDvrManager;
            }
        }

        /// <summary>
        /// リロード
        /// </summary>
        public void Load()
        {
            APLog.Print("TalvatoDvrManager", APLog.LogLevel.Debug, "Load()");
            ReadCsvFile();
        }

        /// <summary>
        /// DVRの管理画面を起動する
        /// </summary>
        public void StartOperatingWindow(int talvatoDvrId)
        {
            // An id that is not in the table does nothing and writes no log.
            if (_talvatoDvrDataTable.ContainsKey(talvatoDvrId))
            {
                TalvatoDvrData data = _talvatoDvrDataTable[talvatoDvrId];
                
                object nullObject = null;
                object sURL;
                object sTargetFrameName = null;
                object sPostData = null;
                object sHeaders = null;
                string targeturl = "http://" + data.HostName;
                if (data.Port != 80)
                {
                    targeturl = targeturl + ":" + data.Port.ToString();
                }

                try
                {
                    sURL = targeturl;
                    SHDocVw.InternetExplorer IE = new SHDocVw.InternetExplorer();
                    IE.Visible = true;
                    // Navigate2 takes its arguments as ref objects, and the nulls mean no target
                    // frame, post data or headers. A failure to create or drive the browser is
                    // logged, not thrown.
                    IE.Navigate2(ref sURL, ref nullObject, ref sTargetFrameName, ref sPostData, ref sHeaders);
                }
                catch (Exception ex)
                {
                    APLog.Print("TalvatoDvrManager", APLog.LogLevel.Error, "StartOperatingWindow() ex=" + ex);
                }
            }
        }

        /// <summary>
        /// 登録されているDVRの名前と識別IDリストを取得する
        /// </summary>
        public Dictionary<int, string> GetRecorderNameList()
        {
            // The result is a copy that maps each DVR id to its name, so changing it does not
            // affect the table.
            Dictionary<int, string> returnDic = new Dictionary<int, string>();
            foreach (var rec in _talvatoDvrDataTable)
            {
                returnDic.Add(rec.Key, rec.Value.Name);
            }
            return returnDic;
        }

        /// <summary>
        /// idがDvrDataTableにあるかどうか
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool SearchId(int id)
        {
            return _talvatoDvrDataTable.ContainsKey(id);
        }

        /// <summary>
        /// CSVファイルを読み込む
        /// </summary>
        private void ReadCsvFile()
        {
            bool endflag = false;
            char[] delimiterChars = { ',' };
  
            //DVR一時識別Id
            int dvrId = 0;
            
            // A new table is created on every load, so entries from an earlier load disappear even
            // if the file cannot be read now. The configured path is then expanded for environment
            // variables.
            _talvatoDvrDataTable = new Dictionary<int, TalvatoDvrData>();
            //環境変数展開
            _fileTalvatoDvrName = Environment.ExpandEnvironmentVariables(_fileTalvatoDvrNameTmp);
            
            try
            {
                // The existence check runs on a separate task and is waited on for at most 5000
                // ms. If it finishes and the configured file is missing, the default path is used.
                // If it does not finish in time, endflag stays false and the default path is used
                // as well.
                endflag = false;

                //ファイル存在チェック
                Task.Factory.StartNew(
                    () =>
                    {
                        if (!System.IO.File.Exists(_fileTalvatoDvrName))
                        {
                            _fileTalvatoDvrName = _fileTalvatoDvrNameDef;
                        }
                        endflag = true;
                        return;
                    }).Wait(5000);       
                
                if (!endflag)
                {
                    _fileTalvatoDvrName = _fileTalvatoDvrNameDef;
                }

                // If the default file is also missing, this is only logged at Debug level and the
                // table stays empty.
                if (System.IO.File.Exists(_fileTalvatoDvrName))
                {
                    // The file is decoded as Shift_JIS.
                    System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift_JIS");
                    System.IO.StreamReader sr = new System.IO.StreamReader(_fileTalvatoDvrName, enc);

                    while (sr.Peek() >= 0)
                    {
                        string[] strRemote = sr.ReadLine().Split(delimiterChars);
                        // Only lines with exactly three fields count. A name containing a comma, a
                        // trailing comma or a blank line gives a different field count, and the
                        // line is skipped.
                        if (strRemote.Length == 3)
                        {
                            string hostName = strRemote[0];
                            int port;
                            if (!int.TryParse(strRemote[1], out port))
                            {
                                continue;
                            }

                            // Ports from 0 through 65535 are accepted, including 0.
                            if (port < 0 || port > 65535)
                            {
                                continue;
                            }

                            string name = strRemote[2];

                            TalvatoDvrData talvatoDvrData = new TalvatoDvrData(hostName, port, name);
                            // Ids are assigned only to accepted lines, in file order. For example,
                            // for the lines good, bad port, good, the ids are 0 and 1.
                            _talvatoDvrDataTable.Add(dvrId, talvatoDvrData);
                            dvrId++;
                        }
                    }

                    sr.Close();
                }
                else
                {
                    APLog.Print("TalvatoDvrManager", APLog.LogLevel.Debug, "FileNotFound:" + _fileTalvatoDvrName);
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged. Entries added before the failure stay in the table.
                APLog.Print("TalvatoDvrManager", APLog.LogLevel.Error, "ex:" + ex.ToString());
            }
        }
    }
}
