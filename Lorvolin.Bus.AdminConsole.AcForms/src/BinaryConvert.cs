/*
 * Converts a device settings binary into a tab-separated text file and reports the outcome in a
 * dialog. BinaryConvertText can first swap the shared language, fonts and wording for another
 * language. It then loads the binary into a list of RecStructData with the loader chosen by model
 * number. Each record becomes one tab-separated row: dictionary words, translated indexes, a
 * formatted value and the record's key name. The rows are written to a file named after the binary
 * with a .csv extension. The outcome goes into m_ResultMessage, which BinaryConvertResult later
 * reads to pick the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcForms;

namespace Lorvolin.Bus.AdminConsole.AcForms
{

    /// <summary>
    /// エラー文言の参照IDです。
    /// </summary>
    public partial class BinaryConvert
    {
        /// <summary>
        /// error word id
        /// </summary>
        public enum ErrWordId
        {
#pragma warning disable 1591

            /// <summary>
            /// Dictionary IDs for the title and error texts that BinaryConvertResult looks up with
            /// CmnForm.GetWord.
            /// </summary>
            Dummy = 0,
            lblTitleError = 110212002,
            ErrBinaryRead = 3011001,
            ErrBinaryConvert = 4000986,

#pragma warning restore 1591
        }

        /// <summary>
        /// 言語ファイルの辞書IDです。
        /// </summary>
        public enum WordIds
        {
#pragma warning disable 1591

            /// <summary>
            /// Dictionary IDs read directly from the freshly loaded wording in SetupWordEnvironment
            /// to set the standard font face and size.
            /// </summary>
            Dummy = 0,
            FontFaceName = 110000010,
            FontSize = 110000001,

#pragma warning restore 1591
        }
    }


    /// <summary>
    /// バイナリ変換を実行するクラスです。
    /// </summary>
    public partial class BinaryConvert
    {
        #region メンバ

        /// <summary>
        /// バイナリ変換のモデル番号
        /// </summary>
        public enum eBinaryModelIds
        {
            /// <summary>未設定</summary>
            Dummy = -1,
            /// <summary>NV200</summary>
            NV200 = 0,
            /// <summary>ND400</summary>
            ND400 = 1,
            /// <summary>HD616</summary>
            HD616 = 2,
            /// <summary>HD716</summary>
            HD716 = 3,
            /// <summary>NV300</summary>
            NV300 = 4,
            /// <summary>NV250</summary>
            NV250 = 5,
            /// <summary>NX400</summary>
            NX400 = 6,
            /// <summary>NX200</summary>
            NX200 = 7,
            /// <summary>NX300</summary>
            NX300 = 8
        }

        /// <summary>
        /// バイナリ変換の実行結果のステップメッセージ番号
        /// </summary>
        public enum eConvertResult
        {
            /// <summary>結果なし</summary>
            None = -1,
            /// <summary>OK</summary>
            OK = 0,
            /// <summary>Err設定値のデータサイズ不正</summary>
            ErrFileSize,
            /// <summary>Err設定値の不正</summary>
            ErrInvalidValue,
            /// <summary>Err処理エラー</summary>
            ErrConvert
        }

        /// <summary>
        /// バイナリ変換ファイルのヘッダー
        /// </summary>
        public enum eFileHeaderID
        {
            /// <summary>未使用</summary>
            Dummy = 0,
            /// <summary>Prop名称</summary>
            PropName = 4100000,
            /// <summary>Index</summary>
            Index = 4100001,
            /// <summary>設定値</summary>
            Value = 4100002,
            /// <summary>データ識別子</summary>
            KeyWord = 4100003
        }

        /// <summary>
        /// インデックスの参照IDです。
        /// </summary>
        public enum eIndexTranslationID
        {
#pragma warning disable 1591

            /// <summary>未使用</summary>
            Dummy = 0,
            /// <summary>
            /// Dictionary IDs that IndexTranslation and its helpers turn into words; Camera is also
            /// the prefix put before camera numbers, e.g. the Camera word followed by "3".
            /// </summary>
            Camera = 4000772,
            /// <summary>
            /// CamGroupTranslation maps group index 0 to Camera1_4 and so on, in declaration order,
            /// up to 15 for Camera61_64.
            /// </summary>
            Camera1_4 = 2253011,
            Camera5_8 = 2253012,
            Camera9_12 = 2253013,
            Camera13_16 = 2253014,
            Camera17_20 = 2253015,
            Camera21_24 = 2253016,
            Camera25_28 = 2253017,
            Camera29_32 = 2253018,
            Camera33_36 = 2253019,
            Camera37_40 = 2253020,
            Camera41_44 = 2253021,
            Camera45_48 = 2253022,
            Camera49_52 = 2253023,
            Camera53_56 = 2253024,
            Camera57_60 = 2253025,
            Camera61_64 = 2253026,
            /// <summary>
            /// NetworkPortTranslation maps indexes 0, 1 and 2 to these three IDs in this order.
            /// </summary>
            CameraPort = 2271006,
            ClientPcPort = 2271007,
            MaintenancePort = 2271008,
            /// <summary> 独自メッセージ－ユーザレベル名称</summary>
            Manager = 4000461,
            /// <summary>
            /// UserLevelTranslation maps 0 to Manager, 1 to Operator, 2 to Viewer and 3 to Logout.
            /// </summary>
            Operator = 4000462,
            Viewer = 4000463,
            Logout = 4000464,
            /// <summary>
            /// UserLevelND4Translation maps indexes 0 to 3 to LV1 to LV4.
            /// </summary>
            LV1 = 2100174,
            LV2 = 2100175,
            LV3 = 2100176,
            LV4 = 2100177,
            /// <summary> 共通－曜日名称</summary>
            Monday = 4000746, Tuesday, Wednesday, Thursday, Friday, Saturday, Sunday,
            /// <summary> 共通－毎日；拡張スケジュール</summary>
            Daily = 2241008,
            /// <summary>
            /// Monday is 4000746 and the following days take the next values by implicit increment,
            /// so Sunday is 4000752; DaysRecordTranslation maps 0 to 6 to Monday to Sunday, 7 to
            /// Daily and 8 to Ext.
            /// </summary>
            Ext = 2241009,

            // NV300
            /// <summary>NV300 カメラポート(初期値80)</summary>
            CameraPortNv3 = 4200054,
            /// <summary> 共通－PC接続ポート</summary>
            ClientPcPortNv3 = 4200055,

            /// <summary>NX400 ターミナル</summary>
            Terminal = 4000211,
            /// <summary> NX400 CMDボタン</summary>
            CMD = 4200074,
            /// <summary> NX400 面番号</summary>
            TerminalAlarm = 4000195,
            /// <summary>
            /// SpotEventTranslation maps indexes 0 to 3 to TerminalAlarm, CameraSiteAlarm,
            /// CommandAlarm and FaceMatchingAlarm in that order.
            /// </summary>
            CameraSiteAlarm = 4000196, // Cameraは既に定義してある
            CommandAlarm = 4000197,
            FaceMatchingAlarm = 4000198,
            /// <summary>
            /// NetworkPortTranslationNx4 maps 0, 1 and 2 to these three IDs, while
            /// NetworkPortTranslationNv3 maps only 0 and 1, to CameraPortNv3 and ClientPcPortNv3.
            /// </summary>
            CameraPortNx4 = 6000289,
            ClientPcPortNx4 = 6000290,
            MaintenancePortNx4 = 6000515

#pragma warning restore 1591
        }


        /// <summary>
        /// CSVファイルの辞書IDです。
        /// </summary>
        public enum eWordIds
        {
#pragma warning disable 1591

            Dummy = 0,
            /// <summary>
            /// BinaryConvertResult shows this word as both the text and the title after a
            /// successful conversion.
            /// </summary>
            msgCompleted = 130000114,

#pragma warning restore 1591
        }



        /// <summary>
        /// データ暗号化のキー文字列
        /// </summary>
        const string ENC_ADMINCONSOLE_KEY = "ADMINCONSOLE_KEY_PLACEHOLDER";

        /// <summary>
        /// 設定データサイズ不正のメッセージ
        /// </summary>
        const string ERR_MESSE_FILE_SIZE = "ErrFileSize";

        /// <summary>
        /// 無効な設定値のメッセージ
        /// </summary>
        const string ERR_MESSE_INVALID_VALUE = "ErrInvalidValue";

        /// <summary>
        /// ScreenSelTranslation picks from these by zero-based index, so index 0 gives 4200059 and
        /// index 14 gives 4200096; an index of 15 or more is written as its number instead.
        /// </summary>
        private static int[] WordScreenSel =
        {
            // SwitchScreen
            4200059, //(1)カメラ1
            4200060, //(2)カメラ2
            4200061, //(3)カメラ3
            4200062, //(4)カメラ4
            4200063, //(5)カメラ5
            4200064, //(6)カメラ6
            4200065, //(7)カメラ7
            4200066, //(8)カメラ8
            4200067, //(9)カメラ9
            4200068, //(10)カメラ10
            4200069, //(11)カメラ11
            4200070, //(12)カメラ12
            4200094, //(13)ページ切り替え(前)
            4200095, //(14)ページ切り替え(次)
            4200096  //(15)セクション切り替え
        };


        /// <summary>
        /// [Prop]バイナリ変換の結果
        /// </summary>
        public int ResultMessage { get { return this.m_ResultMessage; } }
        /// <summary>
        /// Holds an eConvertResult value as an int; it is None until BinaryConvertText runs and is
        /// reset at the start of each call, so a result from an earlier file is not reported again.
        /// </summary>
        private int m_ResultMessage = (int)eConvertResult.None;
        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public BinaryConvert()
        {

        }

        #endregion


        #region public メソッド
        /// <summary>
        /// [Prop]バイナリ→CSV変換
        /// </summary>
        /// <param name="binaryFilePath"> 変換元となるファイル名(binary) </param>
        /// <param name="outputFilePath"> 変換後を保存するディレクトリ名 </param>
        /// <param name="modelType"> 変換モデルのタイプ </param>
        /// <param name="languageIndex"> 言語ID </param>
        public void BinaryConvertText(string binaryFilePath, string outputFilePath, int modelType, int languageIndex)
        {
            // Reset before the language swap so that if SetupWordEnvironment throws, the result
            // stays None and BinaryConvertResult shows nothing.
            this.m_ResultMessage = (int)eConvertResult.None;

            // Declared outside the try so the catch can close a writer opened before the failure.
            StreamWriter writer = null;

            //現在の言語情報を退避
            int curLanguage = (int)SharedInstance.Language;
            string curFontFaceName = SharedInstance.StdFontFaceName;
            float curFontSize = SharedInstance.StdFontSize;
            WordingCtrl curWording = SharedInstance.Wording;
            // A languageIndex of -1, the value of eBinaryModelIds.Dummy, keeps the current
            // language. Any other value is cast to WordingCtrl.LanguageType, and the shared state
            // stays swapped for the whole conversion until it is restored on each exit path.
            if (languageIndex != (int)eBinaryModelIds.Dummy)
            {
                //ワールドファイルを設定
                SharedInstance.Language = (WordingCtrl.LanguageType)languageIndex;
                // Font face and size are first set to their current values; SetupWordEnvironment
                // overwrites them from the new dictionary once it loads.
                SharedInstance.StdFontFaceName = curFontFaceName;
                SharedInstance.StdFontSize = curFontSize;
                // A new WordingCtrl receives the dictionary files, so the saved object in
                // curWording is left untouched for the restore.
                SharedInstance.Wording = new WordingCtrl();
                // If no dictionary exists for the language this throws. The saved language, fonts
                // and wording are put back, and the exception then goes to the caller with the
                // result still None.
                try
                {
                    SetupWordEnvironment((int)SharedInstance.Language);
                }
                catch (Exception)
                {
                    SharedInstance.Language = (WordingCtrl.LanguageType)curLanguage;
                    SharedInstance.StdFontFaceName = curFontFaceName;
                    SharedInstance.StdFontSize = curFontSize;
                    SharedInstance.Wording = curWording;
                    throw;
                }
            }

            // Any exception while loading, formatting or writing is caught below. There the shared
            // state is restored and the result set to ErrConvert, and the exception is not
            // rethrown.
            try
            {

                // リソース読み込み
                //---共通---
                List<RecStructData> m_fRecPropNv2 = new List<RecStructData>();
                // Stays -1 when modelType matches no branch, HD616 and HD716 included, and is then
                // compared against DataFile.eRetFileAccess.OK like any loader result.
                int nRetComLoad = -1;
                // Each branch fills m_fRecPropNv2 through a ref argument and returns a
                // DataFile.eRetFileAccess code; NV300 and NV250 share the DataFileNv300 loader and
                // differ only in the model string passed.
                if (modelType == (int)eBinaryModelIds.NV200)
                {
                    //---NV200---
                    DataFileNv200 m_objDataFileNv2 = new DataFileNv200();
                    nRetComLoad = m_objDataFileNv2.LoadBinNv2(binaryFilePath, ref m_fRecPropNv2);
                }
                else if (modelType == (int)eBinaryModelIds.ND400)
                {

                    //---ND4---
                    DataFileNd400 m_objDataFileNd4 = new DataFileNd400();
                    nRetComLoad = m_objDataFileNd4.LoadBinNd4(binaryFilePath, ref m_fRecPropNv2);
                }
                else if ((modelType == (int)eBinaryModelIds.HD616) || (modelType == (int)eBinaryModelIds.HD716))
                {

                    //---HD6/HD7---
                    //バイナリファイルの生成処理なし
                }
                else if (modelType == (int)eBinaryModelIds.NV300)
                {
                    //---NV300---
                    DataFileNv300 dataFileNv3 = new DataFileNv300();
                    nRetComLoad = dataFileNv3.LoadBinNv3(binaryFilePath, ref m_fRecPropNv2, "NV300");
                }
                else if (modelType == (int)eBinaryModelIds.NV250)
                {
                    DataFileNv300 dataFileNv2 = new DataFileNv300();
                    nRetComLoad = dataFileNv2.LoadBinNv3(binaryFilePath, ref m_fRecPropNv2, "NV250");
                }
                else if (modelType == (int)eBinaryModelIds.NX400)
                {
                    //---NX400---
                    DataFileNx400 dataFileNx4 = new DataFileNx40v22x();
                    // NX400, NX300 and NX200 each create a different object, but all three call
                    // LoadBinNx4 with their own model string.
                    nRetComLoad = dataFileNx4.LoadBinNx4(binaryFilePath, ref m_fRecPropNv2, "NX400");
                }
                else if (modelType == (int)eBinaryModelIds.NX300)
                {
                    //---NX300---
                    DataFileNx300 dataFileNx3 = new DataFileNx30v22x();
                    nRetComLoad = dataFileNx3.LoadBinNx4(binaryFilePath, ref m_fRecPropNv2, "NX300");
                }
                else if (modelType == (int)eBinaryModelIds.NX200)
                {
                    //---NX200---
                    DataFileNx200 dataFileNx2 = new DataFileNx20v22x();
                    nRetComLoad = dataFileNx2.LoadBinNx4(binaryFilePath, ref m_fRecPropNv2, "NX200");
                }


                // CSV変換出力処理
                if (nRetComLoad != (int)DataFile.eRetFileAccess.OK)
                {
                    //カレント言語の辞書を再設定
                    if (languageIndex != (int)eBinaryModelIds.Dummy)
                    {
                        //ワールドファイルを設定
                        SharedInstance.Language =(WordingCtrl.LanguageType) curLanguage;
                        // The shared language state is restored here because the return below
                        // skips the restore at the end of the method.
                        SharedInstance.StdFontFaceName = curFontFaceName;
                        SharedInstance.StdFontSize = curFontSize;
                        // The new WordingCtrl is replaced at once by the saved one, so the
                        // instance active before the call is what remains.
                        SharedInstance.Wording = new WordingCtrl();
                        SharedInstance.Wording = curWording;
                    }

                    //バイナリ変換エラー
                    if (nRetComLoad == (int)DataFile.eRetFileAccess.ErrStructSize)
                    {
                        // ErrStructSize maps to ErrFileSize, ErrFileReadContents to
                        // ErrInvalidValue, and every other non-OK code, including the -1 left when
                        // no loader ran, to ErrConvert.
                        this.m_ResultMessage = (int)eConvertResult.ErrFileSize;
                    }
                    else if (nRetComLoad == (int)DataFile.eRetFileAccess.ErrFileReadContents)
                    {
                        this.m_ResultMessage = (int)eConvertResult.ErrInvalidValue;
                    }
                    else
                    {
                        this.m_ResultMessage = (int)eConvertResult.ErrConvert;
                    }
                    // No writer exists yet and the state was already restored, so nothing else
                    // needs undoing before this return.
                    return;
                }

                /* ファイルに記述 */
                List<string> listPropData = new List<string>();
                // The header's tab counts line it up with the data rows, which have four name
                // columns, two index columns, the value and the key name.
                StringBuilder tabStr = new StringBuilder();

                // CSVの見出し
                tabStr.Append(CmnForm.GetWord((int)eFileHeaderID.PropName)); //Prop名称
                tabStr.Append("\t\t\t\t"); //3つ分
                tabStr.Append(CmnForm.GetWord((int)eFileHeaderID.Index)); //Index
                tabStr.Append("\t\t"); //2つ分
                tabStr.Append(CmnForm.GetWord((int)eFileHeaderID.Value)); //設定値
                tabStr.Append("\t");
                tabStr.Append(CmnForm.GetWord((int)eFileHeaderID.KeyWord)); //識別子
                listPropData.Add(tabStr.ToString());

                // 以下CSVの内容
                tabStr = new StringBuilder();
                // Each record normally yields one row; a merged summer-time record advances i past
                // the seven records after it, so those get no row of their own.
                for (int i = 0; i < m_fRecPropNv2.Count; i++)
                {
                    //プロパティ名称
                    RecStructData tmpProp = m_fRecPropNv2[i];

                    //Prop名称
                    if (tmpProp.Id1 != -1)
                    {
                        tabStr.Append(CmnForm.GetWord(tmpProp.Id1));
                    }
                    else
                    {
                        tabStr.Append(string.Empty);
                    }
                    // The tab is added whether or not the Id was -1, so an empty name still takes
                    // its column and later columns stay aligned.
                    tabStr.Append('\t');
                    if (tmpProp.Id2 != -1)
                    {
                        tabStr.Append(CmnForm.GetWord(tmpProp.Id2));
                    }
                    else
                    {
                        tabStr.Append(string.Empty);
                    }
                    tabStr.Append('\t');
                    if (tmpProp.Id3 != -1)
                    {
                        tabStr.Append(CmnForm.GetWord(tmpProp.Id3));
                    }
                    else
                    {
                        tabStr.Append(string.Empty);
                    }
                    tabStr.Append('\t');
                    if (tmpProp.Id4 != -1)
                    {
                        tabStr.Append(CmnForm.GetWord(tmpProp.Id4));
                    }
                    else
                    {
                        tabStr.Append(string.Empty);
                    }
                    tabStr.Append('\t');

                    //index
                    tabStr.Append(IndexTranslation(tmpProp.Index1, tmpProp.Format1));
                    // Index1 is translated with Format1 and Index2 with Format2; IndexTranslation
                    // gives an empty string when either number is -1.
                    tabStr.Append('\t');
                    tabStr.Append(IndexTranslation(tmpProp.Index2, tmpProp.Format2));
                    tabStr.Append('\t');

                    //設定値
                    string strValue1 = string.Empty;
                    // A null value always gives an empty value column, before any format is
                    // checked.
                    if (tmpProp.Val == null)
                    {
                        strValue1 = string.Empty;
                    }
                    else if (tmpProp.Format1 == (int)DataFile.eDataFormat.Time
                    || tmpProp.Format1 == (int)DataFile.eDataFormat.TimeB
                    || tmpProp.Format2 == (int)DataFile.eDataFormat.Time
                    || tmpProp.Format2 == (int)DataFile.eDataFormat.TimeB) //時間形式
                    {
                        // The key name is split on '.', and fixed positions in the parts decide
                        // how the time is shown; a name with too few parts makes the list indexing
                        // throw, which the outer catch reports as ErrConvert.
                        List<string> listTimeDataType = GetTimeDataType(tmpProp.StrName);

                        if (listTimeDataType[2] == "sSummerTime")
                        {
                            if (listTimeDataType[5] == "wYear")
                            {
                                // ReadTimeData collects values from this record on while the key
                                // prefix matches; the first five are written as [0][1][2], a
                                // space, [3], ':' and [4]. E.g. "2014","3","30","2","0" become
                                // "140330 02:00". Fewer than five values makes the indexing throw.
                                List<string> listTime = ReadTimeData(i, m_fRecPropNv2);
                                strValue1 = listTime[0] + listTime[1] + listTime[2]
                                + " " + listTime[3] + ":" + listTime[4];

                                // Index番号の加算
                                i += 7;
                            }
                            else
                            {
                                // Summer-time parts other than wYear are written as their raw
                                // value.
                                strValue1 = tmpProp.Val;
                            }
                        }
                        else if (listTimeDataType[0] == "sSheduleRec"
                          || listTimeDataType[2] == "sQuickSch"
                          || listTimeDataType[2].IndexOf("sAdvancedSch") >= 0)
                        {
                            // Only the record whose last two parts are sStart and bHour gets a
                            // value, checked at positions that depend on a part count of 5, 6 or
                            // 7; any other count or position leaves the value empty.
                            int isScheduleTime = 0;
                            // 要素数が5
                            if (listTimeDataType.Count == 5)
                            {
                                if (listTimeDataType[3] == "sStart" && listTimeDataType[4] == "bHour")
                                {
                                    isScheduleTime = 1;
                                }
                            }
                            // 要素数が6　※サマータイム設定除く
                            else if (listTimeDataType.Count == 6)
                            {
                                if (listTimeDataType[4] == "sStart" && listTimeDataType[5] == "bHour")
                                {
                                    isScheduleTime = 1;
                                }
                            }
                            // 要素数が7
                            else if (listTimeDataType.Count == 7)
                            {
                                if (listTimeDataType[5] == "sStart" && listTimeDataType[6] == "bHour")
                                {
                                    isScheduleTime = 1;
                                }
                            }

                            // Start comes from the group at i and end from the group at i + 2,
                            // each using its first two values. E.g. start "9","30" and end
                            // "18","0" give "09:30 - 18:00". i is not advanced, so the following
                            // records still get their own rows.
                            if (isScheduleTime == 1)
                            {
                                // 開始時間のデータ読込
                                List<string> listStartTimeData = ReadTimeData(i, m_fRecPropNv2);

                                // Index番加算
                                int indexCounter = i + 2; // 開始時間2個分
                                // 終了時間のデータ読込
                                List<string> listEndTimeData = ReadTimeData(indexCounter, m_fRecPropNv2);

                                // 変換形式に合わせて文字列を作成する
                                // 変換例：09:30 - 18:00
                                strValue1 = listStartTimeData[0] +
                                ":" + listStartTimeData[1] +
                                " - " + listEndTimeData[0] +
                                ":" + listEndTimeData[1];
                            }
                            else
                            {
                                strValue1 = string.Empty;
                            }
                        }
                        else
                        {
                            strValue1 = tmpProp.Val;
                        }
                    }
                    else if (tmpProp.Format1 == (int)DataFile.eDataFormat.Selection
                    || tmpProp.Format2 == (int)DataFile.eDataFormat.Selection)
                    {
                        // Selection values are stored from 0 and written from 1, so "0" becomes
                        // "1"; a non-numeric value throws FormatException, which the outer catch
                        // reports as ErrConvert.
                        int val = System.Convert.ToInt32(tmpProp.Val);
                        val++;
                        strValue1 = val.ToString();
                    }
                    else if (tmpProp.Format1 == 19) //カメラ番号(割当)
                    {
                        // A value of 0 is replaced by a fixed dictionary word; any other value is
                        // written as its raw text after the Camera word.
                        if (System.Convert.ToInt32(tmpProp.Val) == 0)
                        {
                            strValue1 = CmnForm.GetWord(4000347);
                        }
                        else
                        {
                            strValue1 =  CmnForm.GetWord((int)eIndexTranslationID.Camera) + tmpProp.Val;
                        }
                    }
                    else if (tmpProp.Format2 == 21) //カメラ番号(入力ポート割当)
                    {
                        // Same pattern as the branch above, but keyed on Format2 and with a
                        // different word for 0; a record matching both conditions takes the
                        // earlier branch.
                        if (System.Convert.ToInt32(tmpProp.Val) == 0)
                        {
                            strValue1 = CmnForm.GetWord(2000002);
                        }
                        else
                        {
                            strValue1 = CmnForm.GetWord((int)eIndexTranslationID.Camera) + tmpProp.Val;
                        }
                    }
                    else if (tmpProp.Format1 == (int)DataFile.eDataFormat.BoolAssigned)
                    {
                        // 0 gives one word and every other number gives the other.
                        if (System.Convert.ToInt32(tmpProp.Val) == 0)
                        {
                            strValue1 = CmnForm.GetWord(2291014);
                        }
                        else
                        {
                            strValue1 = CmnForm.GetWord(2291015);
                        }
                    }
                    else if (tmpProp.Format1 == (int)DataFile.eDataFormat.Password
                    || tmpProp.Format2 == (int)DataFile.eDataFormat.Password)
                    {
                        //暗号化・・・共通に含まれておらず、prop_editorのバイナリ解析で使用されているのでここに記載する。
                        if (!string.IsNullOrEmpty(tmpProp.Val))
                        {
                            // Non-empty passwords are written encoded with CryptographyCtrl.Encode
                            // and ENC_ADMINCONSOLE_KEY; an empty one leaves the column empty.
                            strValue1 = CryptographyCtrl.Encode(ENC_ADMINCONSOLE_KEY, tmpProp.Val);
                        }
                    }
                    else
                    {
                        strValue1 = tmpProp.Val;
                    }
                    // The value column is followed by the record's full StrName as the key column,
                    // which ends the row.
                    tabStr.Append(strValue1);
                    tabStr.Append('\t');

                    //キーワード
                    tabStr.Append(tmpProp.StrName);
                    listPropData.Add(tabStr.ToString());
                    tabStr = new StringBuilder();
                }

                // ファイル名設定
                //パス無しのファイル名を得る
                string strCSVFileName = Path.GetFileName(binaryFilePath);
                //拡張子を変更する
                strCSVFileName = Path.ChangeExtension(strCSVFileName, ".csv");

                // CSV出力先の存在チェック
                if (!Directory.Exists(outputFilePath))
                {
                    Directory.CreateDirectory(outputFilePath);
                }

                // The output name is the binary's file name with its extension replaced, e.g.
                // "set.bin" becomes "set.csv", joined to outputFilePath, which was created above
                // if missing.
                string strCSVFilePath = Path.Combine(outputFilePath, strCSVFileName);

                // CSV書き込み
                writer = new StreamWriter(
                    strCSVFilePath,
                    false,
                    Encoding.Unicode);
                // TSVへ保存
                foreach (var item in listPropData)
                {
                    // Rows go out in list order, header first; Encoding.Unicode writes UTF-16
                    // little-endian with a byte-order mark, and the false argument overwrites any
                    // existing file of that name.
                    writer.WriteLine(item.ToString());
                }
            }
            catch (Exception)
            {
                //カレント言語の辞書を再設定
                if (languageIndex != (int)eBinaryModelIds.Dummy)
                {
                    //ワールドファイルを設定
                    SharedInstance.Language = (WordingCtrl.LanguageType)curLanguage;
                    SharedInstance.StdFontFaceName = curFontFaceName;
                    SharedInstance.StdFontSize = curFontSize;
                    SharedInstance.Wording = new WordingCtrl();
                    SharedInstance.Wording = curWording;
                }

                //バイナリ変換エラー
                this.m_ResultMessage = (int)eConvertResult.ErrConvert;

                // Closing matters here when a write failed after the file was opened, because this
                // return skips the close that follows the try.
                if (writer != null)
                {
                    writer.Close();
                }

                return;
            }

            // Reached only when the try finished without returning, so the file is closed before
            // the state is restored and the result becomes OK.
            if (writer != null)
            {
                writer.Close();
            }

            //カレント言語の辞書を再設定
            if (languageIndex != (int)eBinaryModelIds.Dummy)
            {
                //ワールドファイルを設定
                SharedInstance.Language = (WordingCtrl.LanguageType)curLanguage;
                SharedInstance.StdFontFaceName = curFontFaceName;
                SharedInstance.StdFontSize = curFontSize;
                SharedInstance.Wording = new WordingCtrl();
                SharedInstance.Wording = curWording;
            }

            //バイナリ変換結果
            this.m_ResultMessage = (int)eConvertResult.OK;

            return;
        }



        /// <summary>
        /// バイナリ変換結果
        /// </summary>
        public void BinaryConvertResult()
        {
            string errMsg = string.Empty;
            CmnForm cmnform = new CmnForm();

            // None means no conversion has finished or SetupWordEnvironment threw, so no dialog
            // appears; a value outside the four handled results also shows nothing.
            if (this.m_ResultMessage == (int)eConvertResult.None)
            {
                return;
            }

            // Success uses msgCompleted for both text and title; the three error cases all use the
            // lblTitleError word as their title.
            if (this.m_ResultMessage == (int)eConvertResult.OK)
            {
                errMsg = CmnForm.GetWord((int)eWordIds.msgCompleted);
                cmnform.ShowMsg(errMsg, errMsg);
            }
            else if (this.m_ResultMessage == (int)eConvertResult.ErrFileSize)
            {
                // Read errors append the fixed constant to the dictionary text, e.g. the
                // ErrBinaryRead word followed by "ErrFileSize".
                errMsg = CmnForm.GetWord((int)ErrWordId.ErrBinaryRead)
                + ERR_MESSE_FILE_SIZE;
                cmnform.ShowErrMsg(errMsg, CmnForm.GetWord((int)ErrWordId.lblTitleError));
            }
            else if (this.m_ResultMessage == (int)eConvertResult.ErrInvalidValue)
            {
                errMsg = CmnForm.GetWord((int)ErrWordId.ErrBinaryRead)
                + ERR_MESSE_INVALID_VALUE;
                cmnform.ShowErrMsg(errMsg, CmnForm.GetWord((int)ErrWordId.lblTitleError));
            }
            else if (this.m_ResultMessage == (int)eConvertResult.ErrConvert)
            {
                // ErrConvert uses its own dictionary word with nothing appended.
                errMsg = CmnForm.GetWord((int)ErrWordId.ErrBinaryConvert);
                cmnform.ShowErrMsg(errMsg, CmnForm.GetWord((int)ErrWordId.lblTitleError));
            }
        }

        #endregion

        #region プライベートメソッド
        /// <summary>Indexの文言へ変換する</summary>
        /// <param name="indexNo">Index番号</param>
        /// <param name="FormatNo">Format(データ形式)</param>
        /// <returns>Indexの内容</returns>
        /// <remarks>
        /// Indexの内容から、その内容を解釈して文言にして返す
        /// </remarks>
        private static string IndexTranslation(int indexNo, int FormatNo)
        {
            string strTraslation = string.Empty;

            // -1の場合はスキップ
            if ((indexNo == -1) || (FormatNo == -1))
            {
                return strTraslation;
            }

            // Formats not listed leave the result empty. Time and TimeAndWeek write the zero-based
            // index plus one, so 0 becomes "1".
            switch (FormatNo)
            {
                case (int)DataFile.eDataFormat.TimeAndWeek:     //時間＆曜日(希望/拡張)
                    indexNo++;
                    strTraslation = indexNo.ToString();
                    break;
                case (int)DataFile.eDataFormat.Time:            //時間(ラップ24) 
                    indexNo++;
                    strTraslation = indexNo.ToString();
                    break;
                case (int)DataFile.eDataFormat.AssignedIndex:   //カメラ番号
                    // AssignedIndex, Terminal and CMD each add one and prefix their own word, so
                    // index 2 gives the Camera word followed by "3".
                    indexNo++;
                    // 2014.09.05 修正 カメラ番号の表示を変更
                    strTraslation = CmnForm.GetWord((int)eIndexTranslationID.Camera) + indexNo.ToString();
                    break;
                case (int)DataFile.eDataFormat.Terminal:        //ターミナル番号
                    indexNo++;
                    // 2014.09.05 修正 ターミナルの表示を変更
                    strTraslation = CmnForm.GetWord((int)eIndexTranslationID.Terminal) + indexNo.ToString();
                    break;
                case (int)DataFile.eDataFormat.CMD:        //CMD番号 2015.05.07 Add NX400用のCMD表示
                    indexNo++;
                    // 2014.09.05 修正 CMDの表示を変更
                    strTraslation = CmnForm.GetWord((int)eIndexTranslationID.CMD) + indexNo.ToString();
                    break;
                case (int)DataFile.eDataFormat.AssignedCameraInputport:     //カメラ番号 ※カメラ1～16(1～64に変更する事)
                    // This format adds 17 instead of 1, so index 0 is written as the Camera word
                    // followed by "17".
                    indexNo += 17; //INPUTPORT16番からの加算で作成しているらしい。
                    strTraslation = CmnForm.GetWord((int)eIndexTranslationID.Camera) + indexNo.ToString();
                    break;
                // The remaining cases pass the index unchanged to a helper that maps it to a word.
                case (int)DataFile.eDataFormat.Assigned1UserLevel:  //ユーザレベル番号
                    strTraslation = UserLevelTranslation(indexNo);
                    break;
                case (int)DataFile.eDataFormat.AssignedDaysRecord:  //曜日番号？
                    strTraslation = DaysRecordTranslation(indexNo);
                    break;
                case (int)DataFile.eDataFormat.AssignedGroup:       //カメラ番号
                    strTraslation = CamGroupTranslation(indexNo);
                    break;
                case (int)DataFile.eDataFormat.AssignedNetworkPort: //ネットワークポート番号
                    strTraslation = NetworkPortTranslation(indexNo);
                    break;
                case (int)DataFile.eDataFormat.AssignedUserLevel:   //ユーザレベル番号
                    strTraslation = UserLevelND4Translation(indexNo);
                    break;
                // Four screen formats share one lookup into WordScreenSel.
                case (int)DataFile.eDataFormat.ScreenDir:
                case (int)DataFile.eDataFormat.ScreenFile:
                case (int)DataFile.eDataFormat.ScreenName:
                case (int)DataFile.eDataFormat.SwitchScreen:
                    strTraslation = ScreenSelTranslation(indexNo);
                    break;
                case (int)DataFile.eDataFormat.AssignedNetworkPortNv3:
                    strTraslation = NetworkPortTranslationNv3(indexNo);
                    break;
                case (int)DataFile.eDataFormat.AssignedNetworkPortNx4:
                    strTraslation = NetworkPortTranslationNx4(indexNo);
                    break;
                case (int)DataFile.eDataFormat.SpotEvent:   //2015.07.27 Add
                    strTraslation = SpotEventTranslation(indexNo);
                    break;
            }

            return strTraslation;
        }


        /// <summary>ユーザーレベルの番号と文字列の変換</summary>
        /// <param name="indexNo">Format:21での、ユーザーレベル番号</param>
        /// <returns>一致する文字列</returns>
        private static string UserLevelTranslation(int indexNo)
        {
            string name;

            // Indexes outside 0 to 3 give an empty string; each switch-based helper below likewise
            // returns empty outside its own range.
            switch (indexNo)
            {
                case 0:		//管理者
                    name = CmnForm.GetWord((int)eIndexTranslationID.Manager);
                    break;
                case 1:		//操作者
                    name = CmnForm.GetWord((int)eIndexTranslationID.Operator);
                    break;
                case 2:		//閲覧者
                    name = CmnForm.GetWord((int)eIndexTranslationID.Viewer);
                    break;
                case 3:		//ログアウト
                    name = CmnForm.GetWord((int)eIndexTranslationID.Logout);
                    break;
                default:
                    name = string.Empty;
                    break;
            }

            return name;
        }

        /// <summary>曜日の番号⇔文字列の変換</summary>
        /// <param name="indexNo">Format:31での	曜日番号</param>
        /// <returns>一致する文字列</returns>
        private static string DaysRecordTranslation(int indexNo)
        {
            string name;

            switch (indexNo)
            {
                case 0:		//月曜
                    name = CmnForm.GetWord((int)eIndexTranslationID.Monday);
                    break;
                case 1:		//火曜
                    name = CmnForm.GetWord((int)eIndexTranslationID.Tuesday);
                    break;
                case 2:		//水曜
                    name = CmnForm.GetWord((int)eIndexTranslationID.Wednesday);
                    break;
                case 3:		//木曜
                    name = CmnForm.GetWord((int)eIndexTranslationID.Thursday);
                    break;
                case 4:		//金曜
                    name = CmnForm.GetWord((int)eIndexTranslationID.Friday);
                    break;
                case 5:		//土曜
                    name = CmnForm.GetWord((int)eIndexTranslationID.Saturday);
                    break;
                case 6:		//日曜
                    name = CmnForm.GetWord((int)eIndexTranslationID.Sunday);
                    break;
                case 7:		//毎日
                    name = CmnForm.GetWord((int)eIndexTranslationID.Daily);
                    break;
                case 8:		//拡張
                    name = CmnForm.GetWord((int)eIndexTranslationID.Ext);
                    break;
                default:
                    name = string.Empty;
                    break;
            }

            return name;
        }

        /// <summary>カメラグループの番号と文字列の変換</summary>
        /// <param name="indexNo">Format:27がつくもの でのカメラ番号</param>
        /// <returns>一致する文字列</returns>
        private static string CamGroupTranslation(int indexNo)
        {
            string name;

            switch (indexNo)
            {
                case 0:		//カメラ1-4
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera1_4);
                    break;
                case 1:		//カメラ5-8
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera5_8);
                    break;
                case 2:		//カメラ9-12
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera9_12);
                    break;
                case 3:		//カメラ13-16
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera13_16);
                    break;
                case 4:		//カメラ17-20
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera17_20);
                    break;
                case 5:		//カメラ21-24
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera21_24);
                    break;
                case 6:		//カメラ25-28
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera25_28);
                    break;
                case 7:		//カメラ29-32
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera29_32);
                    break;
                case 8:	    //カメラ33-36
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera33_36);
                    break;
                case 9:	    //カメラ37-40
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera37_40);
                    break;
                case 10:	//カメラ41-44
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera41_44);
                    break;
                case 11:	//カメラ45-48
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera45_48);
                    break;
                case 12:	//カメラ49-52
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera49_52);
                    break;
                case 13:	//カメラ53-56
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera53_56);
                    break;
                case 14:	//カメラ57-60
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera57_60);
                    break;
                case 15:	//カメラ61-64
                    name = CmnForm.GetWord((int)eIndexTranslationID.Camera61_64);
                    break;
                default:
                    name = string.Empty;
                    break;
            }

            return name;
        }

        /// <summary>ネットワークポートの番号と文字列の変換</summary>
        /// <param name="indexNo">Format:41での ネットワークポート番号</param>
        /// <returns>一致する文字列</returns>
        private static string NetworkPortTranslation(int indexNo)
        {
            string name;

            switch (indexNo)
            {
                case 0:		//カメラポート
                    name = CmnForm.GetWord((int)eIndexTranslationID.CameraPort);
                    break;
                case 1:		//PC接続ポート
                    name = CmnForm.GetWord((int)eIndexTranslationID.ClientPcPort);
                    break;
                case 2:	    //保守ポート
                    name = CmnForm.GetWord((int)eIndexTranslationID.MaintenancePort);
                    break;
                default:
                    name = string.Empty;
                    break;
            }

            return name;
        }



        /// <summary>NDの設定からユーザの番号と文字列の変換</summary>
        /// <param name="indexNo">Format:61での	レベル番号</param>
        /// <returns>一致する文字列</returns>
        private static string UserLevelND4Translation(int indexNo)
        {
            string name;

            switch (indexNo)
            {
                case 0:		//LV1
                    name = CmnForm.GetWord((int)eIndexTranslationID.LV1);
                    break;
                case 1:		//LV2
                    name = CmnForm.GetWord((int)eIndexTranslationID.LV2);
                    break;
                case 2:		//LV3
                    name = CmnForm.GetWord((int)eIndexTranslationID.LV3);
                    break;
                case 3:		//LV4
                    name = CmnForm.GetWord((int)eIndexTranslationID.LV4);
                    break;
                default:
                    name = string.Empty;
                    break;
            }

            return name;
        }


        /// <summary>Time記録の読出し
        /// 時間データのみ取得
        /// </summary>
        /// <param name="idx">Index番号</param>
        /// <param name="m_fRecPropNv2">PropファイルのNV200 構造体</param>
        /// <returns>idx番からの時間データ</returns>
        private static List<string> ReadTimeData(
        int idx, List<RecStructData> m_fRecPropNv2)
        {
            List<string> listTimeDataType = new List<string>();

            // 最初の値をセットする為にIDの0番をセットする
            RecStructData tmpProp = m_fRecPropNv2[idx];
            // The value at idx is always taken, so the result holds at least one entry; an idx
            // outside the list throws ArgumentOutOfRangeException.
            listTimeDataType.Add(timeLengthAdjust(tmpProp.Val));
            // Records are grouped by StrName with its last '.' part removed, e.g. names ending
            // ".bHour.0" and ".bHour.1" with the same leading text share one key.
            string keyString = GetKeyString(tmpProp.StrName);
            string getkeyString = string.Empty;

            // インデックス番号の加算をしながらListに加えていく
            for (int tmpIdx = idx; ; tmpIdx++)
            {
                // 加算する毎に合わせてListのサイズ取得と最大値チェック
                if (tmpIdx + 1 >= m_fRecPropNv2.Count)
                {
                    break;
                }

                RecStructData tmpProp2 = m_fRecPropNv2[tmpIdx + 1];
                getkeyString = GetKeyString(tmpProp2.StrName);

                // IDが同じならデータを加える
                // IDが超えたらかExitの場合は終了
                if (keyString == getkeyString)
                {
                    // Collection stops at the first record whose key differs or at the end of the
                    // list, so only one consecutive run is returned.
                    listTimeDataType.Add(timeLengthAdjust(tmpProp2.Val));
                }
                else
                {
                    break;
                }
            }

            return listTimeDataType;
        }


        /// <summary>時間データの桁性調整
        /// 1桁→2桁へ調整する
        /// 4桁→2桁へ調整する
        /// </summary>
        /// <param name="timeData">調整する時間データ</param>
        /// <returns>調整済みの時間データ</returns>
        private static string timeLengthAdjust(string timeData)
        {
            string retStr = string.Empty;

            // E.g. "7" becomes "07", "2014" becomes "14", and "30" or "123" stay unchanged; a null
            // value throws on Length, which the outer catch in BinaryConvertText reports as
            // ErrConvert.
            switch (timeData.Length)
            {
                // 1桁なら0を加える
                case 1:
                    retStr = "0" + timeData;
                    break;
                // 4桁なら後ろから2桁を切り取る
                case 4:
                    retStr = timeData.Substring(timeData.Length - 2);
                    break;
                default:
                    retStr = timeData;
                    break;
            }

            return retStr;
        }

        /// <summary>時刻種別の解析
        /// .で分けて分解する
        /// </summary>
        /// <param name="strName">時刻の識別子</param>
        /// <returns>分解した解析後の時刻種別データ</returns>
        private static List<string> GetTimeDataType(string strName)
        {
            List<string> tmpList = new List<string>();

            // Split keeps empty parts, so "a..b" yields three entries; the part count drives the
            // schedule check in BinaryConvertText.
            tmpList.AddRange(strName.Split('.'));

            return tmpList;
        }

        /// <summary>時間データのKey文字列の取得
        /// 時刻に関するデータは最後の.マーク以降に数値が加算で付く
        /// 例）sSheduleRec.Data.ScheduleData.0.sQuickSch.0.sStart.0.bHour.0 ※0は6個分まで
        /// ここから最後の.マーク以降を除いたStringの条件を参照とする
        /// 例）sSheduleRec.Data.ScheduleData.0.sQuickSch.0.sStart.0.bHour
        /// </summary>
        /// <param name="strName">識別子</param>
        /// <returns>最後の.以降の文字列を除外した文字列</returns>
        private static string GetKeyString(string strName)
        {
            // With no '.', LastIndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            int foundPosition = strName.LastIndexOf('.');

            return strName.Substring(0, foundPosition);
        }
        #endregion

        #region 画面選択文字列の変換
        private static string ScreenSelTranslation(int indexNo)
        {
            // Normal
            string strTraslation = string.Empty;
            // Only the upper bound is checked; a negative index other than -1, which
            // IndexTranslation already filters out, would make the array access throw.
            if (indexNo < WordScreenSel.Length)
            {
                strTraslation = CmnForm.GetWord(WordScreenSel[indexNo]);
            }
            else
            {
                strTraslation = indexNo.ToString();
            }

            return strTraslation;
        }
        #endregion

        #region プライベートメソッド ネットワーク番号変換（Nv300用）
        // NV300の設定からネットワークポートの番号と文字列の変換
        private static string NetworkPortTranslationNv3(int indexNo)
        {
            string name;

            // Only two ports are mapped for NV300, so index 2 gives an empty string here but a
            // word in the NX400 version.
            switch (indexNo)
            {
                case 0:
                    name = CmnForm.GetWord((int)eIndexTranslationID.CameraPortNv3);
                    break;
                case 1:
                    name = CmnForm.GetWord((int)eIndexTranslationID.ClientPcPortNv3);
                    break;
                default:
                    name = string.Empty;
                    break;
            }
            return name;
        }
        #endregion

        #region プライベートメソッド ネットワーク番号変換（Nx4用）
        // NX400の設定からネットワークポートの番号と文字列の変換
        private static string NetworkPortTranslationNx4(int indexNo)
        {
            string name;

            switch (indexNo)
            {
                case 0:
                    name = CmnForm.GetWord((int)eIndexTranslationID.CameraPortNx4);
                    break;
                case 1:
                    name = CmnForm.GetWord((int)eIndexTranslationID.ClientPcPortNx4);
                    break;
                case 2:
                    name = CmnForm.GetWord((int)eIndexTranslationID.MaintenancePortNx4);
                    break;
                default:
                    name = string.Empty;
                    break;
            }
            return name;
        }
        #endregion
        #region プライベートメソッド 面変換用(NX用)
        // 面変換
        private static string SpotEventTranslation(int indexNo)
        {
            // NX400 面番変換
            int[] NX400_STR_ID = 
            {
                (int)eIndexTranslationID.TerminalAlarm, 
                (int)eIndexTranslationID.CameraSiteAlarm,
                (int)eIndexTranslationID.CommandAlarm,  
                (int)eIndexTranslationID.FaceMatchingAlarm
            };

            string name = string.Empty;
            // Indexes 4 and above come back as their decimal text, e.g. 5 gives "5".
            if( indexNo < NX400_STR_ID.Length )
            {
                name = CmnForm.GetWord(NX400_STR_ID[indexNo]);
            }
            else
            {
                name = Convert.ToString(indexNo);
            }
            return name;
        }
        #endregion

        #region 言語辞書ファイルの設定
        /// <summary>言語辞書設定</summary>
        /// <param name="nLangID">言語ID</param>
        /// <remarks>
        /// 指定した言語の言語辞書をセットアップする
        /// </remarks>
        private static void SetupWordEnvironment(int nLangID)
        {
            // Wordingテーブル設定
            var words = new string[]
            {
                Path.Combine(SharedInstance.DataPath , "words_Common.csv"),
                Path.Combine(SharedInstance.DataPath ,"words_prop_editor.csv"),
                Path.Combine(SharedInstance.DataPath ,"words_prop_editor_nx.csv"),

            };
            // A non-zero result from LoadFile means the dictionary for this language could not be
            // loaded. The exception goes to BinaryConvertText's caller after the saved language
            // is put back.
            if (SharedInstance.Wording.LoadFile(nLangID, words) != 0)
            {
                // 該当言語の辞書がない場合、ユーザー操作を行っていないのでログを出力しない。
                throw new AdminConsoleException(-1);
            }

            // 標準フォント種別
            SharedInstance.StdFontFaceName = SharedInstance.Wording.GetWord((int)WordIds.FontFaceName);
            // 標準フォントサイズ
            try
            {
                // Convert.ToSingle parses the dictionary text with the current culture; any
                // exception from reading or parsing lands in one of the catches below, both of
                // which set 13.
                SharedInstance.StdFontSize = Convert.ToSingle(SharedInstance.Wording.GetWord((int)WordIds.FontSize));
            }
            // 辞書ファイルにFontSizeが無いかfloat形式ではない場合
            // form.Fontのダイアログデザイナエラーが発生するので辞書内容を除外する
            catch (InvalidCastException)
            {
                // 既定値の13を格納する
                SharedInstance.StdFontSize = 13;
            }
            catch (Exception)
            {
                // 既定値の13を格納する
                SharedInstance.StdFontSize = 13;
            }
        }
        #endregion

    }
}
