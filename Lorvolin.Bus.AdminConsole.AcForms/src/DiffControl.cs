/*
 * Turns the set-data text returned by a camera's GetSetData CGI into tab-separated files. It
 * writes a setting listing for each camera and a diff file that sets Before and After cameras side
 * by side. The constructor loads an association file that maps each set-data key to a word ID, a
 * category, an output flag and optional value corrections, and every public save method except
 * MakeSetdataCGIDiffData returns at once if that load failed. Each save path parses raw text with
 * MakeSetDataDictionary, converts it to display name and value pairs with Translation, and writes
 * them with SaveCGIFileExec or SaveCGIFileExec2. The diff paths also collect per-camera
 * differences into m_diffData through DiffCheck, which SaveDiffFileExec then writes. A directory
 * helper must run before any writer, because it sets the folder paths the writers read, and
 * failures are reported as CmnForm error dialogs rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Lorvolin.Bus.AdminConsole;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    /// <summary>
    /// 差分データ取得機能制御クラス
    /// </summary>
    public class DiffControl
    {
        #region 列挙体・定数

        /// <summary>
        /// 文言ID
        /// </summary>
        private enum eWordIDs
        {
            /// <summary>
            /// Values are word IDs resolved through CmnForm.GetWord. The two directory names are
            /// used for the Before and After sub-folders, DiffFileName names the diff file, and
            /// BeforWord and AfterWord head the diff file's value columns.
            /// </summary>
            Dummy = 0,
            /// <summary>
            /// 「Cameras before storing」
            /// </summary>
            BeforDirectoryName = 77401000,
            /// <summary>
            /// 「Cameras after storing」
            /// </summary>
            AfterDirectoryName = 77401001,
            /// <summary>
            /// 「Diff info」
            /// </summary>
            DiffFileName = 77401002,
            /// <summary>
            /// 「Before」
            /// </summary>
            BeforWord = 77401003,
            /// <summary>
            /// 「After」
            /// </summary>
            AfterWord = 77401004,

            FontFaceName = 110000010,
            FontSize = 110000001,

        }

        /// <summary>
        /// エラーID
        /// </summary>
        private enum eErrMsg
        {
            /// <summary>
            /// Message IDs passed to CmnForm.ShowErrMsg. lblTitleError is always passed as the
            /// dialog title, and one of the other three is passed as the message.
            /// </summary>
            Dummy = 0,
            lblTitleError = 110212002,                  // ここで表示するメッセージのタイトル
            ErrCGIFileSave = 77401005,
            ErrDiffFileSave = 77401006,
            ErrReadWordFile = 77401007
        }

        /// <summary>
        /// 対応付けファイルの名前
        /// </summary>
        private const string ASSOCIATE_FILENAME = "SetdataConvertInfo.csv";

        /// <summary>
        /// 対応付けファイルのキー名「SetdataKey」
        /// </summary>
        private const string KEY_SETDATAKEY = "SetdataKey";
        /// <summary>
        /// 対応付けファイルのキー名「WordID」
        /// </summary>
        private const string KEY_WORDID = "WordID";
        /// <summary>
        /// 対応付けファイルのキー名「Category」
        /// </summary>
        private const string KEY_CATEGORY = "Category";
        /// <summary>
        /// 対応付けファイルのキー名「Output」
        /// </summary>
        private const string KEY_OUTPUT = "Output";
        #endregion

        #region メンバ変数

        /// <summary>
        /// エラーメッセージ表示用フォーム
        /// </summary>
        private CmnForm m_errForm = new CmnForm();

        /// <summary>
        /// 文言ファイル読み込みの成功/失敗
        /// </summary>
        private bool m_wordFileFlag = true;

        /// <summary>
        /// 変換するための「値の対応付け」保持用Dictionary
        /// キー:SetDataのキー
        /// 値：Wordファイルの番号
        /// </summary>
        private Dictionary<string, string> m_wordNumberDictionary = null;
        /// <summary>
        /// カテゴリ情報保持用Dictionary
        /// キー：SetDataのキー
        /// 値：Category文字列
        /// </summary>
        private Dictionary<string, string> m_categoryDictionary = null;
        /// <summary>
        /// 「選択肢の補正」情報保持用Dictionary
        /// </summary>
        private Dictionary<string, Dictionary<string, string>> m_choicesCorection = null;

        /// <summary>
        /// 出力するかどうか保持用Dictionary
        /// </summary>
        private Dictionary<string, string> m_outputDictionary = null;

        /// <summary>
        /// Diffデータ保持用Dictionary
        /// </summary>
        private Dictionary<string, Dictionary<int, List<string>>> m_diffData = null;

        /// <summary>
        /// 保存ディレクトリのベースパス
        /// </summary>
        private string m_directoryBasePath = null;
        /// <summary>
        /// Befor側の保存ディレクトリパス
        /// </summary>
        private string m_beforDirectoryPath = null;
        /// <summary>
        /// After側の保存ディレクトリパス
        /// </summary>
        private string m_afterDirectoryPath = null;
        #endregion

        /// <summary>
        /// DiffControlクラスの新規作成
        /// </summary>
        public DiffControl()
        {
            // All four maps must exist before LoadWordingFile runs, because it adds each row of
            // the association file into them directly.
            this.m_wordNumberDictionary = new Dictionary<string, string>();         // 関連付けファイルによって作成される、SetDataと文言ID対応付け
            this.m_categoryDictionary = new Dictionary<string, string>();
            this.m_choicesCorection = new Dictionary<string, Dictionary<string, string>>();
            this.m_outputDictionary = new Dictionary<string, string>();

            // 文言ファイルからWordNumber,choicesCorection,category,ouputDictionaryの作成
            if (LoadWordingFile())
            {
                // A successful load leaves the flag true, so the public save methods go ahead.
                this.m_wordFileFlag = true;
            }
            else
            {
                this.m_errForm.ShowErrMsg((int)eErrMsg.ErrReadWordFile, (int)eErrMsg.lblTitleError);   // 文言ファイルの読み込みに失敗しました。
                // With the flag false, every public save method except MakeSetdataCGIDiffData
                // returns immediately. The error dialog is shown only here, once, during
                // construction.
                this.m_wordFileFlag = false;
            }
        }

        #region パブリック

        /// <summary>
        /// 設定データファイルの保存処理
        /// </summary>
        /// <param name="beforIPAdderDic">Before配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="beforCGIResultDic">BeforカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="afterIPAdderDic">After配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="afterCGIResultDic">AfterカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="selectedPath">選択したフォルダのパス</param>
        public void SaveCGIFile(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> beforCGIResultDic, Dictionary<int, string> afterIPAdderDic, Dictionary<int, string> afterCGIResultDic, string selectedPath)
        {
            // 診断対象のファイルの読み込みに失敗していた場合何もする必要がない
            if (!this.m_wordFileFlag)
            {
                // No dialog is shown here, since the constructor has already reported the failed
                // load.
                return;
            }

            // NullArgument対策
            this.NullArgumentSupport(ref beforIPAdderDic, ref beforCGIResultDic, ref afterIPAdderDic, ref afterCGIResultDic);

            // Stays true unless a camera's file fails to write. A failing camera does not stop the
            // remaining cameras from being written, and all failures together produce one dialog.
            bool saveResultSummary = true;

            // Reboot前設定保存用ディレクトリの作成
            if (!this.CreateSaveCGIDirctory(selectedPath))
            {
                // CreateSaveCGIDirctory creates the timestamped folder with its Before and After
                // sub-folders. If it fails, the save error is reported and no camera is processed.
                this.CheckCGISaveFlag(false);
                return;
            }

            // Each camera ID from the union of both layouts is handled on each side separately. A
            // side is written only when its CGI result exists and is not null, and its file is
            // named after that side's camera IP. A camera present on only one side therefore gets
            // a file in only that side's folder.
            Dictionary<string, List<string>> beforTranslatedData = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> afterTranslatedData = new Dictionary<string, List<string>>();

            // BeforCameraIPとAfterCameraIPをマージしてforeachのIterator
            List<int> unionCameraIDIterator = this.MakeCameraIDIterator(beforIPAdderDic, afterIPAdderDic);

            // カメラのIP数分ループ
            foreach (int cameraID in unionCameraIDIterator)
            {
                // カメラIDがある場合はデータを保存
                if (beforCGIResultDic.ContainsKey(cameraID) && beforCGIResultDic[cameraID] != null)
                {
                    //ディクショナリに格納
                    Dictionary<string, string> buf_beforSetdata = this.MakeSetDataDictionary(beforCGIResultDic[cameraID]);

                    //変換された出力用データの作成
                    beforTranslatedData = this.Translation(buf_beforSetdata);

                    // Befor側の設定データ出力
                    if (!this.SaveCGIFileExec(this.m_beforDirectoryPath, beforIPAdderDic[cameraID], beforTranslatedData))
                    {
                        saveResultSummary = false;
                    }
                }

                // カメラIDがある場合はデータを保存
                if (afterCGIResultDic.ContainsKey(cameraID) && afterCGIResultDic[cameraID] != null)
                {
                    //ディクショナリに格納
                    Dictionary<string, string> buf_afterSetdata = this.MakeSetDataDictionary(afterCGIResultDic[cameraID]);

                    //変換された出力用データの作成
                    afterTranslatedData = this.Translation(buf_afterSetdata);

                    // After側の設定データ出力
                    if (!this.SaveCGIFileExec(this.m_afterDirectoryPath, afterIPAdderDic[cameraID], afterTranslatedData))
                    {
                        saveResultSummary = false;
                    }
                }
            }

            // 1台でも設定保存失敗していたらエラーを出力する
            this.CheckCGISaveFlag(saveResultSummary);
        }

        /// <summary>
        /// 設定データファイルの保存処理(設定テスト用)
        /// </summary>
        /// <param name="ipAdderDic">配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="cgiResultDic">カメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="fileNameDic">保存ファイル名[CameraID,FileName]</param>
        /// <param name="selectedPath">選択したフォルダのパス</param>
        public void SaveCGIFile(Dictionary<int, string> ipAdderDic, Dictionary<int, string> cgiResultDic, Dictionary<int, string> fileNameDic, string selectedPath)  // 指定のファイル名をCSVに格納
        {
            // 診断対象のファイルの読み込みに失敗していた場合何もする必要がない
            if (!this.m_wordFileFlag)
            {
                return;
            }

            // NullArgument対策
            this.NullArgumentSupport(ref ipAdderDic, ref cgiResultDic);
            // A null fileNameDic becomes empty. Every camera with a result then counts as a
            // failure, because no file name can be found for it.
            if (fileNameDic == null)
            {
                fileNameDic = new Dictionary<int, string>();
            }

            bool saveResultSummary = true;

            // Only the keys of ipAdderDic are walked, so a result whose camera ID is not in
            // ipAdderDic is ignored.
            Dictionary<string, List<string>> translatedData = new Dictionary<string, List<string>>();
            this.m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();

            // 保存用ディレクトリの作成
            if (!this.CreateSaveDiffDirctory(selectedPath))
            {
                // Files for this path go straight into the timestamped folder made by
                // CreateSaveDiffDirctory, with no Before or After sub-folder.
                this.CheckCGISaveFlag(false);
                return;
            }

            // カメラのIP数分ループ
            foreach (int cameraID in ipAdderDic.Keys)
            {
                // カメラIDがある場合はデータを保存
                if (cgiResultDic.ContainsKey(cameraID) && cgiResultDic[cameraID] != null)
                {
                    //ディクショナリに格納
                    Dictionary<string, string> buf_setdata = this.MakeSetDataDictionary(cgiResultDic[cameraID]);

                    //変換された出力用データの作成
                    translatedData = this.Translation(buf_setdata);

                    // 設定データ出力
                    string fileName;
                    // A camera that has a result but no entry in fileNameDic counts as a failure
                    // without writing anything, and the short-circuit keeps SaveCGIFileExec2 from
                    // running without a name. Cameras with no result are skipped and do not count
                    // as failures.
                    if (!fileNameDic.TryGetValue(cameraID, out fileName) || !this.SaveCGIFileExec2(m_directoryBasePath, fileName, translatedData))
                    {
                        saveResultSummary = false;
                    }
                }
            }

            // 1台でも設定保存失敗していたらエラーを出力する
            this.CheckCGISaveFlag(saveResultSummary);                                // CGI出力のエラーがあるか確認
        }

        /// <summary>
        /// 差分情報ファイルの保存処理
        /// </summary>
        /// <param name="beforIPAdderDic">Before配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="beforCGIResultDic">BeforカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="afterIPAdderDic">After配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="afterCGIResultDic">AfterカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="selectedPath">差分情報ファイルの保存先</param>
        public void SaveDiffFile(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> beforCGIResultDic, Dictionary<int, string> afterIPAdderDic, Dictionary<int, string> afterCGIResultDic, string selectedPath)
        {
            // 診断対象のファイルの読み込みに失敗していた場合何もする必要がない
            if (!this.m_wordFileFlag)
            {
                return;
            }

            // NullArgument対策
            this.NullArgumentSupport(ref beforIPAdderDic, ref beforCGIResultDic, ref afterIPAdderDic, ref afterCGIResultDic);

            // saveResultSummaryDiff is reset for each camera and becomes false when either side's
            // result is missing or null. Only cameras with both sides present take part in the
            // diff.
            bool saveResultSummaryDiff;
            bool saveResultSummary = true;

            Dictionary<string, List<string>> beforTranslatedData = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> afterTranslatedData = new Dictionary<string, List<string>>();
            // m_diffData must start empty on each run. DiffCheck adds each camera ID under each
            // key with Dictionary.Add, which throws on an ID already recorded under that key.
            this.m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();

            // Holds the compared camera IDs in comparison order. SaveDiffFileExec uses this order
            // for its pairs of Before and After columns.
            List<int> diffId = new List<int>();

            // 保存用ディレクトリの作成
            if (!this.CreateSaveDiffDirctory(selectedPath))
            {
                // On folder failure only the diff error is reported, and nothing is written.
                this.CheckDiffSaveFlag(false);
                return;
            }


            // BeforCameraIPとAfterCameraIPをマージしてforeachのIterator
            List<int> unionCameraIDIterator = this.MakeCameraIDIterator(beforIPAdderDic, afterIPAdderDic);

            //カメラのIP数分ループ                
            foreach (int cameraID in unionCameraIDIterator)
            {
                // A camera starts as comparable. Any missing or null result on either side below
                // clears the flag for this camera only.
                saveResultSummaryDiff = true;

                // BeforCGIResultDicに存在する
                if (beforCGIResultDic.ContainsKey(cameraID))
                {
                    //対象のセットデータ群を取得できている
                    if (beforCGIResultDic[cameraID] != null)
                    {
                        //ディクショナリに格納
                        Dictionary<string, string> buf_beforSetdata = this.MakeSetDataDictionary(beforCGIResultDic[cameraID]);

                        //変換された出力用データの作成
                        beforTranslatedData = this.Translation(buf_beforSetdata);
                    }
                    else
                    {
                        saveResultSummaryDiff = false;
                    }
                }
                else//BeforCGIResultDicに存在しない
                {
                    saveResultSummaryDiff = false;
                }

                //AfterCGIResultDicに存在する
                if (afterCGIResultDic.ContainsKey(cameraID))
                {
                    //対象のセットデータ群を取得できている
                    if (afterCGIResultDic[cameraID] != null)
                    {
                        //ディクショナリに格納
                        Dictionary<string, string> buf_afterSetdata = this.MakeSetDataDictionary(afterCGIResultDic[cameraID]);

                        //変換された出力用データの作成
                        afterTranslatedData = this.Translation(buf_afterSetdata);

                    }
                    else
                    {
                        saveResultSummaryDiff = false;
                    }

                }
                else//AfterCGIResultDicに存在しない
                {
                    saveResultSummaryDiff = false;
                }

                // 前後設定取得に成功した場合、DiffCheck実施
                if (saveResultSummaryDiff)
                {
                    // When the flag is still true, both translated dictionaries were reassigned in
                    // this iteration, so data left from an earlier camera is never compared.
                    this.DiffCheck(beforTranslatedData, afterTranslatedData, cameraID);
                    diffId.Add(cameraID);
                }
            }

            //差分情報ファイルの出力
            saveResultSummary = this.SaveDiffFileExec(diffId, afterIPAdderDic);

            //差分情報ファイルの出力エラーチェック
            this.CheckDiffSaveFlag(saveResultSummary);
        }

        /// <summary>
        /// 設定情報ファイルと差分情報ファイルの保存処理
        /// </summary>
        /// <param name="beforIPAdderDic">Before配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="beforCGIResultDic">BeforカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="afterIPAdderDic">After配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="afterCGIResultDic">AfterカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="selectedPath">差分情報ファイルの保存先</param>
        public void SaveCGIAndDiffFile(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> beforCGIResultDic, Dictionary<int, string> afterIPAdderDic, Dictionary<int, string> afterCGIResultDic, string selectedPath)
        {
            // 診断対象のファイルの読み込みに失敗していた場合何もする必要がない
            if (!this.m_wordFileFlag)
            {
                return;
            }

            // NullArgument対策
            this.NullArgumentSupport(ref beforIPAdderDic, ref beforCGIResultDic, ref afterIPAdderDic, ref afterCGIResultDic);

            bool saveResultSummaryDiff;
            bool saveResultSummary = true;
            // saveResultSummaryCGI tracks the per-camera setting files and is reported separately
            // from the diff file's result, so a single run can show both dialogs.
            bool saveResultSummaryCGI = true;

            Dictionary<string, List<string>> beforTranslatedData = new Dictionary<string, List<string>>();
            Dictionary<string, List<string>> afterTranslatedData = new Dictionary<string, List<string>>();
            // Reset for the same reason as in SaveDiffFile: DiffCheck cannot add a camera ID twice
            // under one key.
            this.m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();

            List<int> diffId = new List<int>();

            // 保存用ディレクトリの作成
            if (!this.CreateSaveCGIDirctory(selectedPath))
            {
                // CreateSaveCGIDirctory also sets the timestamped base folder that
                // SaveDiffFileExec later writes into. One folder therefore holds the Before and
                // After folders and the diff file. On failure only the setting-file error is
                // reported.
                this.CheckCGISaveFlag(false);
                return;
            }


            // BeforCameraIPとAfterCameraIPをマージしてforeachのIterator
            List<int> unionCameraIDIterator = this.MakeCameraIDIterator(beforIPAdderDic, afterIPAdderDic);

            //カメラのIP数分ループ                
            foreach (int cameraID in unionCameraIDIterator)
            {
                // Only a missing or null result clears this flag. A failed write of a setting file
                // still lets the camera be compared.
                saveResultSummaryDiff = true;

                // BeforCGIResultDicに存在する
                if (beforCGIResultDic.ContainsKey(cameraID))
                {
                    //対象のセットデータ群を取得できている
                    if (beforCGIResultDic[cameraID] != null)
                    {
                        //ディクショナリに格納
                        Dictionary<string, string> buf_beforSetdata = this.MakeSetDataDictionary(beforCGIResultDic[cameraID]);

                        //変換された出力用データの作成
                        beforTranslatedData = this.Translation(buf_beforSetdata);

                        // Befor側の設定データ出力
                        if (!this.SaveCGIFileExec(this.m_beforDirectoryPath, beforIPAdderDic[cameraID], beforTranslatedData))
                        {
                            // Records the write failure for the setting-file dialog only; the
                            // camera still enters the diff if the After side is also present.
                            saveResultSummaryCGI = false;
                        }
                    }
                    else
                    {
                        saveResultSummaryDiff = false;
                    }
                }
                else//BeforCGIResultDicに存在しない
                {
                    saveResultSummaryDiff = false;
                }

                //AfterCGIResultDicに存在する
                if (afterCGIResultDic.ContainsKey(cameraID))
                {
                    //対象のセットデータ群を取得できている
                    if (afterCGIResultDic[cameraID] != null)
                    {
                        //ディクショナリに格納
                        Dictionary<string, string> buf_afterSetdata = this.MakeSetDataDictionary(afterCGIResultDic[cameraID]);

                        //変換された出力用データの作成
                        afterTranslatedData = this.Translation(buf_afterSetdata);

                        // After側の設定データ出力
                        if (!this.SaveCGIFileExec(this.m_afterDirectoryPath, afterIPAdderDic[cameraID], afterTranslatedData))
                        {
                            saveResultSummaryCGI = false;
                        }
                    }
                    else
                    {
                        saveResultSummaryDiff = false;
                    }

                }
                else//AfterCGIResultDicに存在しない
                {
                    saveResultSummaryDiff = false;
                }

                // 前後設定取得に成功した場合、DiffCheck実施
                if (saveResultSummaryDiff)
                {
                    // The camera is compared only after both of its setting files have been
                    // attempted in this iteration.
                    this.DiffCheck(beforTranslatedData, afterTranslatedData, cameraID);
                    diffId.Add(cameraID);
                }
            }

            //差分情報ファイルの出力
            saveResultSummary = this.SaveDiffFileExec(diffId, afterIPAdderDic);

            //差分情報ファイルの出力エラーチェック
            this.CheckCGISaveFlag(saveResultSummaryCGI);
            // The setting-file check runs first, so its dialog, if any, appears before the diff
            // file's.
            this.CheckDiffSaveFlag(saveResultSummary);
        }
        #endregion

        #region プライベート

        /// <summary>
        /// 文言ファイルの内容を読み込む
        /// </summary>
        /// <returns>処理成功：True</returns>
        private bool LoadWordingFile()
        {
            string line;
            string[] items = new string[0];

            //文言一覧ファイル名からフルパスを取得
            string filePath = Path.Combine(AcCommon.SharedInstance.DataPath, DiffControl.ASSOCIATE_FILENAME);

            // The reader is closed in finally, so the file is released on every path, including
            // the early return when a header column is missing.
            StreamReader sr = null;
            try
            {
                //UTF-8で上から下に全行読み込み
                sr = new StreamReader(filePath, Encoding.UTF8);

                // Columns are found by header name, so their order in the file is free; -1 marks a
                // name not yet found.
                int setdataItemIndex = -1, categoryIndex = -1, outputIndex = -1, wordIDIndex = -1;

                // ヘッダ行を読み込む
                line = sr.ReadLine();

                // Cells are split on tabs even though the file is named .csv. An empty file makes
                // ReadLine return null and the Split throw, and the outer catch turns that into a
                // false result.
                items = line.Split('\t');

                for (int i = 0; i < items.Length; i++)
                {
                    if (items[i] == KEY_SETDATAKEY)
                    {
                        setdataItemIndex = i;
                    }
                    else if (items[i] == KEY_CATEGORY)
                    {
                        categoryIndex = i;
                    }
                    else if (items[i] == KEY_OUTPUT)
                    {
                        outputIndex = i;
                    }
                    else if (items[i] == KEY_WORDID)
                    {
                        wordIDIndex = i;
                    }
                }

                // All four named columns are required; a missing one fails the load.
                if (setdataItemIndex < 0 || categoryIndex < 0 || outputIndex < 0 || wordIDIndex < 0)
                {
                    return false;
                }

                //読み込んだデータをメモリ上に格納
                while ((line = sr.ReadLine()) != null)
                {
                    if (line == "")
                    {
                        continue;
                    }
                    items = line.Split('\t');

                    // Rows with an empty key or word ID get no entry in any map, so their items
                    // are later output with the raw key and raw value. A row shorter than the
                    // highest found column index throws and fails the whole load. So does a
                    // SetdataKey that appears twice, because Dictionary.Add throws on a duplicate
                    // key.
                    if (items[setdataItemIndex] == "" || items[wordIDIndex] == "")
                    {
                        continue;
                    }

                    //セットデータの辞書格納
                    //変換するための「値の対応付け」保持用Dictionary
                    //キー:SetDataのキー
                    //値：Wordファイルの番号
                    m_wordNumberDictionary.Add(items[setdataItemIndex], items[wordIDIndex]);

                    //カテゴリの辞書格納
                    if (items[categoryIndex] == "")
                    {
                        m_categoryDictionary.Add(items[setdataItemIndex], "");
                    }
                    else
                    {
                        try
                        {
                            // The category cell holds a word ID, and the word text is stored. A
                            // cell that is not a number, or any exception from the lookup, leaves
                            // the category empty instead of failing the load.
                            m_categoryDictionary.Add(items[setdataItemIndex], CmnForm.GetWord(int.Parse(items[categoryIndex])));
                        }
                        catch
                        {
                            m_categoryDictionary.Add(items[setdataItemIndex], "");
                        }
                    }

                    //出力するかどうかを辞書格納
                    m_outputDictionary.Add(items[setdataItemIndex], items[outputIndex]);

                    //選択肢補正用文字列の開始位置
                    int j = outputIndex + 1;

                    //配列の長さ(行の長さ)より短い && 要素が空白じゃない時に処理続行
                    if (items.Length > j && items[j] != "")        // 選択肢の補正対応付けあり
                    {
                        // データ名,設定,データ名,設定,・・・と続く形式でデータに入っているので、
                        // 配列の中身がなくなるまでキーバリューペアにして辞書に放り込む
                        Dictionary<string, string> choicesList = new Dictionary<string, string>();

                        int offset = 0;     // データ名の次は常に設定という形で取り扱う

                        // Worked example: if the cells after Output are ON, 101, OFF, 102, the
                        // loop adds ON→101 and OFF→102. It stops at the end of the row or at the
                        // first empty name cell. Any column placed after Output is read as part of
                        // these pairs. A name with no value cell after it makes the index throw,
                        // which fails the load.
                        while (items[j + offset] != "")
                        {
                            choicesList.Add(items[j + offset], items[j + offset + 1]);
                            offset += 2;

                            if (items.Length <= j + offset)
                            {
                                break;
                            }
                        }

                        m_choicesCorection.Add(items[setdataItemIndex], choicesList);
                    }
                }
            }
            catch
            {
                // Any exception, from opening the file to a malformed row, fails the load. Entries
                // added before the failure stay in the maps.
                return false;
            }
            finally
            {
                if (sr != null)
                {
                    sr.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Before/After設定情報ファイルを出力するためのフォルダの作成
        /// </summary>
        /// <param name="selectedPath">選択されたパス</param>
        /// <returns>処理成功：True</returns>
        private bool CreateSaveCGIDirctory(string selectedPath)
        {
            // Sets m_directoryBasePath to a new timestamped folder under selectedPath; both
            // sub-folders are made beneath it.
            CreateSaveDiffDirctory(selectedPath);

            // Befor設定情報用ディレクトリの作成・選択
            try
            {
                // The sub-folder names come from word IDs, so they follow the loaded wording.
                this.m_beforDirectoryPath = Path.Combine(this.m_directoryBasePath, CmnForm.GetWord((int)eWordIDs.BeforDirectoryName));
                if (!Directory.Exists(this.m_beforDirectoryPath))
                {
                    // ディレクトリの作成失敗で例外発生（失敗理由の確認はできない）
                    Directory.CreateDirectory(this.m_beforDirectoryPath);
                }

                // After設定情報用ディレクトリの作成
                this.m_afterDirectoryPath = Path.Combine(this.m_directoryBasePath, CmnForm.GetWord((int)eWordIDs.AfterDirectoryName));
                if (!Directory.Exists(this.m_afterDirectoryPath))
                {
                    // ディレクトリの作成失敗で例外発生（失敗理由の確認はできない）
                    Directory.CreateDirectory(this.m_afterDirectoryPath);
                }
            }
            catch
            {
                // An exception from either creation returns false. By then m_beforDirectoryPath
                // may already be set even though the After folder failed.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 差分情報ファイルを出力するためのフォルダの作成
        /// </summary>
        /// <param name="selectedPath">設定情報ファイルを保存するパス</param>
        /// <returns>処理成功：True</returns>
        private bool CreateSaveDiffDirctory(string selectedPath)
        {
            // 設定情報ファイルを保存するフォルダ名にタイムスタンプを付与
            this.m_directoryBasePath = Path.Combine(selectedPath, DateTime.Now.ToString("yyyyMMdd_HHmmss"));

            // 設定情報ファイルを保存するフォルダの作成
            if (!Directory.Exists(this.m_directoryBasePath))
            {
                // The folder name is the local time to the second, formatted yyyyMMdd_HHmmss. Two
                // saves within the same second share one folder, because an existing folder is
                // reused, and same-named files in it are overwritten.
                try
                {
                    Directory.CreateDirectory(this.m_directoryBasePath);
                }
                catch
                {
                    // On failure m_directoryBasePath still points at the folder that could not be
                    // created.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// CameraIDの取り出し用IteratorInterfaceの作成
        /// </summary>
        /// <param name="beforIPAdderDic">Befor配置設定(CameraID,CameraIPAdder)</param>
        /// <param name="afterIPAdderDic">After配置設定(CameraID,CameraIPAdder)</param>
        /// <returns>IteratorInterface</returns>
        private List<int> MakeCameraIDIterator(Dictionary<int, string> beforIPAdderDic, Dictionary<int, string> afterIPAdderDic)
        {
            // Before IDs come first, in the before dictionary's enumeration order, and after-only
            // IDs are appended. For example, before {1, 2} and after {2, 3} give [1, 2, 3], with
            // each ID once.
            int[] beforIDs = new int[beforIPAdderDic.Keys.Count];
            List<int> unionCameraIDIterator = new List<int>();

            beforIPAdderDic.Keys.CopyTo(beforIDs, 0);
            unionCameraIDIterator.AddRange(beforIDs);

            foreach (int cameraID in afterIPAdderDic.Keys)
            {
                if (!unionCameraIDIterator.Contains(cameraID))
                {
                    unionCameraIDIterator.Add(cameraID);
                }
            }

            return unionCameraIDIterator;
        }

        /// <summary>
        /// Dictionary<セットデータのキー, セットデータの値>の作成
        /// </summary>
        /// <param name="setdataResult">設定データ</param>
        /// <returns>Dictionary<セットデータのキー, セットデータの値></returns>
        private Dictionary<string, string> MakeSetDataDictionary(string setdataResult)
        {
            Dictionary<string, string> setdataDic = new Dictionary<string, string>();

            // Splitting on both CR and LF leaves an empty string between the two characters of
            // each CRLF. Those strings, and whitespace-only lines, are dropped by the check below.
            string[] splitSetdataResult = setdataResult.Split(new char[] { '\r', '\n' });
            foreach (string setdataItem in splitSetdataResult)
            {
                string trimedSetdataItem = setdataItem.Trim();
                char[] chars = trimedSetdataItem.ToCharArray();

                if (trimedSetdataItem.CompareTo("") != 0 && !string.IsNullOrEmpty(trimedSetdataItem))
                {
                    // A line whose first character after trimming is U+FEFF, the byte-order mark,
                    // is skipped as a whole.
                    if (chars.Length == 0 || chars[0] != 0xFEFF)
                    {
                        // The untrimmed line is passed on, so spaces around the key stay part of
                        // it. The key is the text before the first comma.
                        string[] resultSetdataItem = separateKeyAndValue(setdataItem);

                        // When a key repeats, the later line's value replaces the earlier one. For
                        // example, the lines A,"x" and A,2 give A→2.
                        if (setdataDic.ContainsKey(resultSetdataItem[0]))
                        {
                            setdataDic[resultSetdataItem[0]] = resultSetdataItem[1];
                        }
                        else
                        {
                            setdataDic.Add(resultSetdataItem[0], resultSetdataItem[1]);
                        }
                    }
                }
            }

            return setdataDic;
        }

        /// <summary>
        /// セットデータからキーと値に分割する
        /// </summary>
        /// <param name="dataString">セットデータ</param>
        /// <returns>[キー][値]</returns>
        private string[] separateKeyAndValue(string dataString)
        {
            string[] returnData = new string[2];
            StringBuilder returnValue = new StringBuilder();

            // Each line is expected to contain a comma. The key is everything before the first
            // comma, and any further commas stay in the value, which is how TIMEDATE keeps all its
            // comma-separated parts.
            int separateIndex = dataString.IndexOf(',');        // 最初のカンマのインデックスを取得し
            returnData[0] = dataString.Substring(0, separateIndex);     // 0からcommaまで
            string strvalue = dataString.Substring(separateIndex + 1);    // cut後の文字列（要素）

            // 頭がダブルクオーテーションなら除去、最後がダブルクオーテーションなら除去
            if (strvalue.Length >= 2)
            {
                // Both ends are checked against the original characters, so one leading and one
                // trailing quote are removed independently. For example, "abc" becomes abc, "abc
                // becomes abc, and a one-character value is left as is. Inner quotes are never
                // touched.
                char[] checkvalue = strvalue.ToCharArray();

                if (checkvalue[0] == '\"')
                {
                    strvalue = strvalue.Remove(0, 1);
                }
                if (checkvalue[checkvalue.Length - 1] == '\"')
                {
                    strvalue = strvalue.Remove(strvalue.Length - 1);
                }
            }
            returnData[1] = strvalue;

            return returnData;
        }

        /// <summary>
        /// 「→表示名」の部分の作成(「→正規化済みNVR設定項目名」ではないのに注意)
        /// </summary>
        /// <param name="setdataDic">Dictionary<セットデータのキー, セットデータの値></param>
        /// <returns>Dictionary<セットデータのキー, [表示名, 表示値]></returns>
        private Dictionary<string, List<string>> Translation(Dictionary<string, string> setdataDic)
        {
            Dictionary<string, List<string>> translatedDataDic = new Dictionary<string, List<string>>();

            List<string> translatedItems;
            string wordNumber = "";

            // セットデータ項目ループ
            foreach (string setdataItemName in setdataDic.Keys)                 // ここのdataItemNameは英語セットデータ項目名
            {
                if (this.CheckDisuseItem(setdataItemName)) continue;        // この項目は出力対象とならない

                translatedItems = new List<string>();
                // Only keys listed in the association file get a display name and value
                // translation. Other keys keep their raw key and raw value.
                if (this.m_wordNumberDictionary.TryGetValue(setdataItemName, out wordNumber))
                {
                    // 文言ID得られた場合、その文言を得る
                    string translatedSetdataItem = CmnForm.GetWord(int.Parse(wordNumber));

                    // 空文字以外が取得されていれば、その文言をセットデータ項目名として格納する
                    if (translatedSetdataItem.Trim() == "")
                    {
                        // 空文字が取得された場合は元の英語セットデータ項目名を格納する
                        translatedItems.Add(setdataItemName);
                    }
                    else
                    {
                        translatedItems.Add(translatedSetdataItem);
                    }

                    string unUsedWord;

                    // Composite items such as dates, schedules and addresses are built from
                    // several keys first. Only when TryUniqueTranslationValue declines is the
                    // single value mapped through the choice table.
                    if (TryUniqueTranslationValue(setdataItemName, setdataDic, out unUsedWord))
                    {
                        translatedItems.Add(unUsedWord);              // 複合した値の設定
                    }
                    else
                    {
                        // 一対一の値の設定
                        translatedItems.Add(TranslationValue(setdataItemName, setdataDic[setdataItemName]));
                    }
                }
                else
                {
                    // 文言ID得られない場合、英語セットデータ項目名と元の値を格納する
                    translatedItems.Add(setdataItemName);
                    translatedItems.Add((setdataDic[setdataItemName]));
                }
                // The result keeps the original set-data key, so DiffCheck matches Before and
                // After items by that key. Each list holds exactly [display name, display value].
                translatedDataDic.Add(setdataItemName, translatedItems);
            }

            return translatedDataDic;
        }

        /// <summary>
        /// 出力対象外のセットデータ項目（Output欄が空）の場合「true」を返す
        /// </summary>
        /// <param name="setdataItemName">セットアイテム名</param>
        /// <returns>出力対象外のセットデータ項目：True</returns>
        private bool CheckDisuseItem(string setdataItemName)
        {
            string disuseSign = "";

            // An item is dropped only when it is listed with an empty Output cell. Keys absent
            // from the association file are still output. For example, Output "1" keeps the item
            // and "" drops it.
            if (m_outputDictionary.TryGetValue(setdataItemName, out disuseSign))
            {
                if (disuseSign == "")
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// 複合セットデータの変換値再取得
        /// </summary>
        /// <param name="setdataItemName">セットデータ項目名</param>
        /// <param name="setdataDic">Befor/After配置設定での設定データ</param>
        /// <param name="translatedValue">変換値</param>
        /// <returns>変換値再取得の有無</returns>
        private bool TryUniqueTranslationValue(string setdataItemName, Dictionary<string, string> setdataDic, out string translatedValue)
        {
            // Assigned before the switch because an out parameter must be set on every path,
            // including the default one that returns false.
            translatedValue = "";

            switch (setdataItemName)
            {
                // 日時を表示用の文字列に変換
                case "TIMEDATE":
                    // The value holds year, month, day, hour, minute and second separated by
                    // commas, kept whole by separateKeyAndValue. A null provider means the current
                    // culture is used. A value in any other shape throws FormatException, which
                    // reaches the calling save method.
                    DateTime setTime = DateTime.ParseExact(setdataDic[setdataItemName],
                                                            "yyyy,M,d,H,m,s",
                                                            null);
                    // "F" is the current culture's full date and time pattern, which may itself
                    // contain commas.
                    translatedValue = setTime.ToString("F");
                    if (translatedValue.Contains(","))           // 差分ファイルのCSV内にカンマを含む文字列が出力されてしまうための対応処理
                    {
                        translatedValue = translatedValue.Replace(",", "");
                    }
                    return true;

                // The start value is shown as month/week day-of-week/hour AM-PM, each part
                // translated through its own choice table. For example, parts M, W, D, H and P
                // give "M/W D/H P". The companion keys must be present in the same set data, or
                // the indexer throws KeyNotFoundException.
                case "STIMES_MON":
                    translatedValue = TranslationValue(setdataItemName, setdataDic[setdataItemName])
                        + "/" + TranslationValue("STIMES_WEEK", setdataDic["STIMES_WEEK"]) + " " + TranslationValue("STIMES_DOTW", setdataDic["STIMES_DOTW"])
                        + "/" + TranslationValue("STIMES_HOUR", setdataDic["STIMES_HOUR"]) + " " + TranslationValue("STIMES_AMPM", setdataDic["STIMES_AMPM"]);
                    return true;
                // Same layout for the end value, built from the STIMEE_ companion keys.
                case "STIMEE_MON":
                    translatedValue = TranslationValue(setdataItemName, setdataDic[setdataItemName])
                        + "/" + TranslationValue("STIMEE_WEEK", setdataDic["STIMEE_WEEK"]) + " " + TranslationValue("STIMEE_DOTW", setdataDic["STIMEE_DOTW"])
                        + "/" + TranslationValue("STIMEE_HOUR", setdataDic["STIMEE_HOUR"]) + " " + TranslationValue("STIMEE_AMPM", setdataDic["STIMEE_AMPM"]);
                    return true;

                // 「IPアドレス」を分割取得して「1.1.1.1」の形にしてreturn
                case "PRIP4ADDR1":
                    // A blank first part yields an empty value. Otherwise the four parts are
                    // joined with dots, so parts 1, 2, 3 and 4 give 1.2.3.4. The keys for parts 2
                    // to 4 must exist whenever the first part is not blank. The address cases
                    // below follow the same pattern with their own keys.
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["PRIP4ADDR2"] + "." + setdataDic["PRIP4ADDR3"] + "." + setdataDic["PRIP4ADDR4"];
                    return true;

                case "PRIP4ADDR1_2":
                    // Second address of the same kind, read from the keys with the _2 suffix.
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["PRIP4ADDR2_2"] + "." + setdataDic["PRIP4ADDR3_2"] + "." + setdataDic["PRIP4ADDR4_2"];
                    return true;

                case "EIP1":
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["EIP2"] + "." + setdataDic["EIP3"] + "." + setdataDic["EIP4"];
                    return true;

                case "EMASK1":
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["EMASK2"] + "." + setdataDic["EMASK3"] + "." + setdataDic["EMASK4"];
                    return true;

                case "EDGW1":
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["EDGW2"] + "." + setdataDic["EDGW3"] + "." + setdataDic["EDGW4"];
                    return true;

                case "PRISRV1":
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["PRISRV2"] + "." + setdataDic["PRISRV3"] + "." + setdataDic["PRISRV4"];
                    return true;

                case "SECSRV1":
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["SECSRV2"] + "." + setdataDic["SECSRV3"] + "." + setdataDic["SECSRV4"];
                    return true;

                case "PRISRVIP1":
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["PRISRVIP2"] + "." + setdataDic["PRISRVIP3"] + "." + setdataDic["PRISRVIP4"];
                    return true;

                case "SECSRVIP1":
                    translatedValue = (setdataDic[setdataItemName].Trim() == "")
                                    ? ""
                                    : setdataDic[setdataItemName] + "." + setdataDic["SECSRVIP2"] + "." + setdataDic["SECSRVIP3"] + "." + setdataDic["SECSRVIP4"];
                    return true;

                // UNAMEの分解
                case "UNAME":
                    // 値の取得
                    string tmpData = setdataDic[setdataItemName];
                    List<string> UNAMELIST = new List<string>();
                    StringBuilder buf = new StringBuilder();

                    // Scanning state, true while inside a double-quoted name. Characters inside
                    // quotes build one item. Outside quotes each digit is added as an item of its
                    // own, and all other characters, such as commas, are ignored.
                    bool Is_Quotation_Mark = false;

                    foreach (char chr in tmpData)
                    {
                        if (Is_Quotation_Mark)
                        {
                            if (chr == '\"')
                            {
                                UNAMELIST.Add(buf.ToString());

                                Is_Quotation_Mark = false;
                            }
                            else
                            {
                                buf.Append(chr);
                            }
                        }
                        else
                        {
                            if (chr == '\"')
                            {
                                Is_Quotation_Mark = true;
                                // Each opening quote starts a fresh buffer, so one name's text
                                // never carries into the next.
                                buf = new StringBuilder();
                            }
                            else if (Char.IsNumber(chr))
                            {
                                UNAMELIST.Add(chr.ToString());
                            }
                        }
                    }

                    buf = new StringBuilder();
                    // Items are paired as name and number. For example, "admin",1,"guest",3
                    // collects [admin, 1, guest, 3] and yields "admin[1] guest[3]".
                    for (int i = 0; i < UNAMELIST.Count; i += 2)
                    {
                        buf.Append(UNAMELIST[i] + "[" + UNAMELIST[i + 1] + "] ");
                    }
                    if (buf.Length > 0)
                    {
                        // Drops the space after the last pair; an empty list gives an empty value.
                        buf.Remove(buf.Length - 1, 1);
                    }

                    translatedValue = buf.ToString();

                    return true;

                // カンマ・半角スペースの分解
                case "PREPOSINAME":                                               // カメラプリポジションタイトル

                    // Titles are split on commas, trimmed and rejoined with slashes. For example,
                    // "a, b ,c" gives a/b/c.
                    string[] dataArray = setdataDic[setdataItemName].Split(',');

                    buf = new StringBuilder();

                    for (int i = 0; i < dataArray.Length; i++)
                    {
                        buf.Append(dataArray[i].Trim() + "/");
                    }

                    // Split always returns at least one element, so at least one slash was
                    // appended and this removes the trailing one. An empty value becomes "".
                    buf.Remove(buf.Length - 1, 1);

                    translatedValue = buf.ToString();
                    return true;
                default:
                    // Any other key is not composite, so Translation falls back to
                    // TranslationValue for it.
                    return false;
            }
        }

        /// <summary>
        /// 値の対応付け
        /// </summary>
        /// <param name="setdataItemName">セットデータ項目名</param>
        /// <param name="value">値</param>
        /// <returns>実際に表示する値</returns>
        private string TranslationValue(string setdataItemName, string value)
        {
            string translatedValue = "";
            string wordNumber = "";

            // セットデータ項目名で値の補正に関する情報を引けるか試行
            if (this.m_choicesCorection.ContainsKey(setdataItemName))
            {
                // Looks up the raw value among that key's correction pairs from the association
                // file. For example, with pairs ON→101 and OFF→102, the value OFF is shown as the
                // word for ID 102, and a value not listed is shown unchanged.
                if (this.m_choicesCorection[setdataItemName].TryGetValue(value, out wordNumber))
                {
                    try
                    {
                        // A word ID that is not a number, or a failed lookup, falls into the catch
                        // below and keeps the raw value.
                        translatedValue = CmnForm.GetWord(int.Parse(wordNumber));
                    }
                    catch
                    {
                        // 文言が得られない場合、元の値を格納
                        translatedValue = value;
                    }
                }
                else
                {
                    // 補正済みの文言ID得られない場合、元の値を格納
                    translatedValue = value;
                }
            }
            else
            {
                // 補正済みの文言ID得られない場合、元の値を格納
                translatedValue = value;
            }

            return translatedValue;
        }

        /// <summary>
        /// 設定情報ファイルの保存実態
        /// </summary>
        /// <param name="saveFolderPath">保存先</param>
        /// <param name="cameraIP">カメラIP</param>
        /// <param name="TranslatedData">【表示名，表示値】に変換された出力対象情報</param>
        /// <returns>処理成功：True</returns>
        private bool SaveCGIFileExec(string saveFolderPath, string cameraIP, Dictionary<string, List<string>> TranslatedData)
        {
            StreamWriter sw = null;

            try
            {
                // 出力用ファイルのフルパスの作成
                string outputFileFullpath = Path.Combine(saveFolderPath, cameraIP + ".csv");

                // 宛先の指定(true:追記 false:上書)
                sw = new StreamWriter(outputFileFullpath, false, Encoding.Unicode);

                // 変換済みセットデータ項目と値がセットになったループ
                foreach (string setdataItemName in TranslatedData.Keys)
                {
                    // Each line is category, display name and display value separated by tabs,
                    // although the file is named .csv. The file is overwritten and written as
                    // UTF-16 (Encoding.Unicode), and values are written unchanged.
                    string category, translatedSetdataItem, translatedValue;

                    // Keys with no association row get an empty category column.
                    if (!m_categoryDictionary.TryGetValue(setdataItemName, out category))
                    {
                        category = "";
                    }

                    // Index 0 is the display name and index 1 the display value, as built by
                    // Translation.
                    translatedSetdataItem = TranslatedData[setdataItemName][0];
                    translatedValue = TranslatedData[setdataItemName][1];

                    // CSVエスケープは行わずに書き込む
                    string outputline = category + "\t" + translatedSetdataItem + "\t" + translatedValue;
                    sw.WriteLine(outputline);
                }
            }
            catch
            {
                // Any exception while opening or writing returns false, and the caller folds this
                // into one save error. The writer is still closed in finally.
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Diffチェック
        /// </summary>
        /// <param name="beforTranslatedDataDic">Befor機器の設定辞書</param>
        /// <param name="afterTranslatedDataDic">After機器の設定辞書</param>
        /// <param name="cameraID">CameraID</param>
        private void DiffCheck(Dictionary<string, List<string>> beforTranslatedDataDic, Dictionary<string, List<string>> afterTranslatedDataDic, int cameraID)
        {
            // Only the keys of the Before data are walked, so an item present only on the After
            // camera produces no diff entry for this camera.
            foreach (string setdataItemName in beforTranslatedDataDic.Keys)
            {
                List<string> checkValue = new List<string>();

                // A setting is looked up in the after data by the before key. If the before camera
                // has an item the after camera lacks, the after value is taken as empty.
                List<string> afterItem;
                string afterValue = afterTranslatedDataDic.TryGetValue(setdataItemName, out afterItem) ? afterItem[1] : "";
                // Equal values are stored as two empty cells, so the camera still has an entry for
                // this item. Differing values keep both sides; for example, Before On and After
                // Off are stored as [On, Off].
                if (beforTranslatedDataDic[setdataItemName][1] == afterValue)
                {
                    checkValue.Add("");
                    checkValue.Add("");
                }
                else
                {
                    checkValue.Add(beforTranslatedDataDic[setdataItemName][1]);
                    checkValue.Add(afterValue);
                }

                // m_diffData maps each set-data key to a per-camera [before, after] pair and is
                // shared by all cameras of one run. A camera can be added under a key only once.
                if (this.m_diffData.ContainsKey(setdataItemName))
                {
                    this.m_diffData[setdataItemName].Add(cameraID, checkValue);
                }
                else
                {
                    Dictionary<int, List<string>> checkData = new Dictionary<int, List<string>>();
                    checkData.Add(cameraID, checkValue);

                    this.m_diffData.Add(setdataItemName, checkData);
                }
            }
        }

        /// <summary>
        /// 差分情報ファイルの書き込み
        /// フォルダ選択画面にて設定されたファイルパスに書き込み実行
        /// </summary>
        /// <param name="diffIdList">差分を取得したCameraIDのリスト</param>
        /// <param name="afterIPAdderDic">After配置設定[CameraID,CameraIPAdder]</param>
        /// <returns>処理成功：True</returns>
        private bool SaveDiffFileExec(List<int> diffIdList, Dictionary<int, string> afterIPAdderDic)
        {
            StreamWriter sw = null;

            try
            {
                // 出力用ファイルのフルパスの作成
                string outputFileFullpath = Path.Combine(this.m_directoryBasePath, CmnForm.GetWord((int)eWordIDs.DiffFileName) + ".csv");

                // 宛先の指定(true:追記 false:上書)
                sw = new StreamWriter(outputFileFullpath, false, Encoding.Unicode);

                // 出力（1行目はBefore/After見出し）
                StringBuilder outputline = new StringBuilder("\t\t");

                // 見出し行の作成
                foreach (int cameraID in diffIdList)
                {
                    // First row: two empty leading cells for the category and name columns, then a
                    // Before and After heading for each compared camera.
                    outputline.Append(CmnForm.GetWord((int)eWordIDs.BeforWord) + "\t" + CmnForm.GetWord((int)eWordIDs.AfterWord) + "\t");
                }
                // 一番右のタブを削除し出力
                outputline.Remove(outputline.Length - 1, 1);
                sw.WriteLine(outputline.ToString());

                // IP行の作成
                outputline = new StringBuilder("\t\t");
                foreach (int cameraID in diffIdList)
                {
                    // The second row repeats each camera's After IP above both of its columns.
                    // Every ID in diffIdList must be in afterIPAdderDic; otherwise the lookup
                    // throws and the method returns false.
                    outputline.Append(afterIPAdderDic[cameraID] + "\t" + afterIPAdderDic[cameraID] + "\t");
                }
                // 一番右のタブを削除し出力
                outputline.Remove(outputline.Length - 1, 1);
                sw.WriteLine(outputline.ToString());

                // 行データの作成
                foreach (string settingValue in m_diffData.Keys)
                {
                    // Each data row is built from the camera columns first and prefixed with
                    // category and name afterwards, so the emptiness test below sees only the
                    // value cells.
                    outputline = new StringBuilder("");

                    // Before,After値の作成
                    foreach (int cameraID in diffIdList)
                    {
                        // A camera with no entry for this key, such as one whose Before data
                        // lacked the item, gets two empty cells so the columns stay aligned.
                        if (m_diffData[settingValue].ContainsKey(cameraID))
                        {
                            outputline.Append(m_diffData[settingValue][cameraID][0] + "\t");
                            outputline.Append(m_diffData[settingValue][cameraID][1] + "\t");
                        }
                        else
                        {
                            // DiffData中に宛先（CameraID）の列が無い場合は空文字を出力
                            outputline.Append("\t\t");
                        }
                    }

                    // "\t"以外の文字がない場合、出力情報無しと判断し出力しない
                    if (outputline.ToString().Replace("\t", "") == "")
                    {
                        // A row where every compared camera had equal values, and so only empty
                        // cells, is left out. For example, with two cameras where only the second
                        // differs, the row is category, name, two empty cells, then that camera's
                        // before and after values.
                        continue;
                    }

                    // カテゴリ名の取得
                    string tmpDiffPath = "";

                    if (!m_categoryDictionary.TryGetValue(settingValue, out tmpDiffPath))
                    {
                        tmpDiffPath = "";
                    }

                    // 設定名称の取得
                    string doNotChangeMeName = "";
                    string result = "";
                    // The name comes straight from the word ID, and keys without an association
                    // row show the raw key.
                    if (m_wordNumberDictionary.TryGetValue(settingValue, out result))
                    {
                        doNotChangeMeName = CmnForm.GetWord(int.Parse(result));
                    }
                    else
                    {
                        doNotChangeMeName = settingValue;
                    }

                    // Inserting at position 0 twice puts the category before the name.
                    outputline.Insert(0, doNotChangeMeName + "\t");
                    outputline.Insert(0, tmpDiffPath + "\t");

                    // 一番右のタブを削除
                    outputline.Remove(outputline.Length - 1, 1);

                    // 出力
                    sw.WriteLine(outputline.ToString());
                }
            }
            catch
            {
                // Any exception, including a word ID that is not a number, returns false. Rows
                // already written are still flushed when finally closes the writer.
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// 設定情報ファイルの保存に失敗した場合メッセージダイアログ表示
        /// </summary>
        /// <param name="cgiSaveFlag">設定情報ファイル保存成功フラグ</param>
        private void CheckCGISaveFlag(bool cgiSaveFlag)
        {
            // Shows the setting-file error only for false; true shows nothing.
            if (!cgiSaveFlag)
            {
                this.m_errForm.ShowErrMsg((int)eErrMsg.ErrCGIFileSave, (int)eErrMsg.lblTitleError);
            }
        }

        /// <summary>
        ///差分情報ファイルの保存に失敗した場合メッセージダイアログ表示
        /// </summary>
        /// <param name="diffSaveFlag">差分情報ファイル保存成功フラグ</param>
        private void CheckDiffSaveFlag(bool diffSaveFlag)
        {
            // Shows the diff-file error only for false; true shows nothing.
            if (!diffSaveFlag)
            {
                this.m_errForm.ShowErrMsg((int)eErrMsg.ErrDiffFileSave, (int)eErrMsg.lblTitleError);
            }
        }

        /// <summary>
        /// Nullが代入されていた場合、空のDictionaryとするNullArgument対策(Before/After用)
        /// </summary>
        /// <param name="beforIPAdderDic">Befor配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="beforCGIResultDic">BeforカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        /// <param name="afterIPAdderDic">After配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="afterCGIResultDic">AfterカメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        private void NullArgumentSupport(ref Dictionary<int, string> beforIPAdderDic, ref Dictionary<int, string> beforCGIResultDic, ref Dictionary<int, string> afterIPAdderDic, ref Dictionary<int, string> afterCGIResultDic)
        {
            // The ref parameters replace null with empty dictionaries in the calling method's own
            // parameters, so later ContainsKey calls and loops there run on empty data instead of
            // throwing.
            if (beforIPAdderDic == null)
            {
                beforIPAdderDic = new Dictionary<int, string>();
            }
            if (beforCGIResultDic == null)
            {
                beforCGIResultDic = new Dictionary<int, string>();
            }
            if (afterIPAdderDic == null)
            {
                afterIPAdderDic = new Dictionary<int, string>();
            }
            if (afterCGIResultDic == null)
            {
                afterCGIResultDic = new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// Nullが代入されていた場合、空のDictionaryとするNullArgument対策(単独の設定情報ファイルの保存用)
        /// </summary>
        /// <param name="ipAdderDic">配置設定[CameraID,CameraIPAdder]</param>
        /// <param name="cgiResultDic">カメラのGetSetDataCGI結果[CameraID,Setdataresult]</param>
        private void NullArgumentSupport(ref Dictionary<int, string> ipAdderDic, ref Dictionary<int, string> cgiResultDic)
        {
            // Same replacement for the single-layout save, which handles its fileNameDic
            // separately.
            if (ipAdderDic == null)
            {
                ipAdderDic = new Dictionary<int, string>();
            }
            if (cgiResultDic == null)
            {
                cgiResultDic = new Dictionary<int, string>();
            }
        }

        /// <summary>
        /// 設定情報ファイルを出力するためのフォルダの作成
        /// </summary>
        /// <param name="selectedPath">選択されたパス</param>
        private void CreateSaveSetDataDirctory(string selectedPath)
        {
            // Unlike CreateSaveDiffDirctory, no timestamp folder is added, so files go directly
            // into selectedPath.
            m_directoryBasePath = selectedPath;

            // 設定情報ファイルを保存するフォルダの作成
            try
            {
                if (!Directory.Exists(m_directoryBasePath))
                {
                    Directory.CreateDirectory(m_directoryBasePath);
                }
            }
            catch
            {
                // 作成失敗時はファイル保存時にエラーとなる
            }
        }
        #endregion

        /// <summary>
        /// 設定データファイルの保存処理(1台分)
        /// </summary>
        /// <param name="ipAdder">カメラIP</param>
        /// <param name="cgiResult">GetSetDataCGI結果</param>
        /// <param name="selectedPath">保存先</param>
        /// <param name="saveFileName">保存ファイル名</param>
        public void SaveCGIFile(string ipAdder, string cgiResult, string selectedPath, string saveFileName)  // 指定のファイル名をCSVに格納
        {
            // 診断対象のファイルの読み込みに失敗していた場合何もする必要がない
            if (!this.m_wordFileFlag)
            {
                return;
            }

            // Null or empty input returns without writing and without showing a dialog.
            if (string.IsNullOrEmpty(ipAdder) || string.IsNullOrEmpty(cgiResult))
            {
                return;
            }

            bool saveResultSummary = true;

            Dictionary<string, List<string>> translatedData = new Dictionary<string, List<string>>();
            m_diffData = new Dictionary<string, Dictionary<int, List<string>>>();

            // 保存用ディレクトリの作成
            CreateSaveSetDataDirctory(selectedPath);

            // The whole result belongs to one camera, so it is parsed and translated once. The
            // folder is not checked first, and a folder that could not be created shows up as a
            // write failure below.
            Dictionary<string, string> setdata = MakeSetDataDictionary(cgiResult);
            translatedData = Translation(setdata);

            // 設定データ出力
            if (!SaveCGIFileExec2(m_directoryBasePath, saveFileName, translatedData))
            {
                saveResultSummary = false;
            }

            // 設定保存失敗していたらエラーを出力する
            CheckCGISaveFlag(saveResultSummary);                                // CGI出力のエラーがあるか確認
        }

        #region プライベート

        /// <summary>
        /// 設定情報ファイルの保存実態
        /// </summary>
        /// <param name="saveFolderPath">保存先</param>
        /// <param name="saveFileName">保存ファイル名</param>
        /// <param name="TranslatedData">【表示名，表示値】に変換された出力対象情報</param>
        /// <returns>処理成功：True</returns>
        private bool SaveCGIFileExec2(string saveFolderPath, string saveFileName, Dictionary<string, List<string>> TranslatedData)
        {
            // Writes the same tab-separated UTF-16 format as SaveCGIFileExec, but the caller
            // supplies the file name instead of a camera IP. Because .csv is appended, the name is
            // given without an extension.
            StreamWriter sw = null;

            try
            {
                // 出力用ファイルのフルパスの作成
                string outputFileFullpath = Path.Combine(saveFolderPath, saveFileName + ".csv");

                // 宛先の指定(true:追記 false:上書)
                sw = new StreamWriter(outputFileFullpath, false, Encoding.Unicode);

                // 変換済みセットデータ項目と値がセットになったループ
                foreach (string setdataItemName in TranslatedData.Keys)
                {
                    string category, translatedSetdataItem, translatedValue;

                    if (!m_categoryDictionary.TryGetValue(setdataItemName, out category))
                    {
                        category = "";
                    }

                    translatedSetdataItem = TranslatedData[setdataItemName][0];
                    translatedValue = TranslatedData[setdataItemName][1];

                    // CSVエスケープは行わずに書き込む
                    string outputline = category + "\t" + translatedSetdataItem + "\t" + translatedValue;
                    sw.WriteLine(outputline);
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return true;
        }
        #endregion

        #region 差分データ作成
        /// <summary>
        /// Befor/After配置設定での設定データを比較し、
        /// 値が異なる項目をDictionary<セットデータのキー, After側の値>に格納して返す
        /// </summary>
        /// <param name="beforSetdataResult">Before配置設定での設定データ</param>
        /// <param name="afterSetdataResult">After配置設定での設定データ</param>
        /// <returns>差分結果</returns>
        public Dictionary<string, string> MakeSetdataCGIDiffData(string beforSetdataResult, string afterSetdataResult)
        {
            //差分結果を格納するDictionary
            Dictionary<string, string> resultDic = new Dictionary<string, string>();

            // Befor用配列に値を格納する。
            Dictionary<string, string> beforSetdata = this.MakeSetDataDictionary(beforSetdataResult);

            // After用配列に値を格納する。
            Dictionary<string, string> afterSetdata = this.MakeSetDataDictionary(afterSetdataResult);

            // Compares raw set-data values, not translated ones, and does not check whether the
            // association file loaded. For example, before {A:1, B:2, C:3} and after {A:1, B:5,
            // D:7} give {B:5, D:7}; C, found only before, is left out.
            foreach (string key in beforSetdata.Keys)
            {
                // Both the before and after lists are read with the same key. A key that is
                // present only in the before data has no after value and is skipped. Keys found
                // only in the after data are returned by the loop below.
                string afterValue;
                if (afterSetdata.TryGetValue(key, out afterValue) && beforSetdata[key] != afterValue)
                {
                    resultDic.Add(key, afterValue);
                }
            }

            // After-only keys are returned with their after value. They cannot collide with keys
            // added by the first loop, since all of those were in the before data.
            foreach (string key in afterSetdata.Keys)
            {
                if (!beforSetdata.ContainsKey(key))
                {
                    resultDic.Add(key, afterSetdata[key]);
                }
            }

            return resultDic;
        }

        #endregion
    }
}
