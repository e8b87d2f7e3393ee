/*
 * Static helpers for the face-matching screens: they build server and thumbnail URLs, check the
 * registration limit against the broker, format similarity values, manage a temporary JPEG folder
 * and serve integer settings. Several values live in static fields shared by all callers for the
 * life of the process. The session id and start time are created on first request and then reused,
 * and the integer settings keep built-in defaults until a SetAsInt overload replaces them.
 * IsRegistMaxOver combines GetInterfaceUrl, a JSON post and MaxRegist. The URL, session, time and
 * registration-check methods rethrow failures wrapped in FaceMatchingException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Deployment.Application;

using Lorvolin.Bus.Asx.FW.Common;

using CALRIVEX.control.GUI.FMPanel.FaceMatching;
namespace CALRIVEX.control.GUI.FMPanel.FaceMatching
{
    /// <summary>
    /// 共通処理クラス
    /// </summary>
    public static class CommonUtil
    {
        #region 定数定義
        public const string CGI_GUARD_NOTIFICATION = "GuardInd.cgi";
        public const string CGI_ANY_NOTIFICATION = "AnydataInd.cgi";
        public const string CGI = "/cgi-bin/";
        #endregion //定数定義

        #region プロパティ

        # region カテゴリリスト
        /// <summary>
        /// A shared list sorted by its int key. It starts empty, and the setter swaps in a whole
        /// list that every later reader sees.
        /// </summary>
        private static SortedList<int, string> _CategoryList = new SortedList<int, string>();
        public static SortedList<int, string> CategoryList
        {
            get { return _CategoryList; }
            set { _CategoryList = value; }
        }
        #endregion
        #endregion //プロパティ

        #region メソッド

        #region 通信データ処理

        /// <summary>
        /// GenericHandlerとの通信URL生成処理
        /// </summary>
        /// <returns>生成したURL</returns>
        public static string GetServerAddress(string sv, string svPort)
        {
            string strUrl = "";
            try
            {
                string protocol = XmlConfig.GetXmlConfigInfo(XmlConfig.SRV_PROTCOL);
                string svIp = sv;
                string port = svPort;
                strUrl = protocol + "://" + svIp + ":" + port;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }

            return strUrl;
        }

        /// <summary>
        /// Cached for the whole process: the first GetSessionId call creates it and every later
        /// call returns the same value.
        /// </summary>
        private static string SessionId;
        /// <summary>
        /// Session Id取得処理
        /// </summary>
        /// <returns>Session Id</returns>
        public static string GetSessionId()
        {
            try
            {
                if (String.IsNullOrEmpty(SessionId))
                {
                    // Format "D" yields 32 hex digits in hyphen-separated groups, 36 characters in
                    // total.
                    SessionId = Guid.NewGuid().ToString("D");
                }
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }

            return SessionId;
        }

        /// <summary>
        /// インターフェース 通信用URL取得処理
        /// </summary>
        /// <param name="paramKey">パラメータKEY(key1)</param>
        /// <returns>インターフェース 通信用URL</returns>
        public static string GetInterfaceUrl(string paramKey, string sv, string svPort)
        {
            try
            {
                string servAddr = GetServerAddress(sv, svPort);
                string urlParam = ParameterInfo.GetParameterSelectKey(ParameterInfo.KEY1_IF_URL, paramKey);

                // The parameter value is appended with no separator, so any slash between address
                // and path must come from the stored parameter.
                return servAddr + urlParam;
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }
        #endregion //通信データ処理

        #region UUID

        /// <summary>
        /// 顔検出データ検索のUUID取得処理
        /// </summary>
        /// <returns>顔検出データ検索のUUID</returns>
        public static string GetFaceDetectionSearchGuid()
        {
            // Each of these UUID methods returns a fixed identifier string, identical on every
            // call.
            return "88fa5ec8-dd9f-4cd6-9bd3-c21efb653dfc";
        }

        /// <summary>
        /// 顔照会イベント検索のUUID取得処理
        /// </summary>
        /// <returns>顔照会イベント検索のUUID</returns>
        public static string GetFaceMatchingEventSearchGuid()
        {
            return "32871a08-c364-4e3f-8d74-ef4aad58b9e9";
        }

        /// <summary>
        /// 年齢・性別統計レポートのUUID取得処理
        /// </summary>
        /// <returns>年齢・性別統計レポートのUUID</returns>
        public static string GetAgeAndGenderStatisticalReportGuid()
        {
            return "2abcbf35-e613-4f1e-a6a5-455855331cb6";
        }

        /// <summary>
        /// 待ち時間統計レポートのUUID取得処理
        /// </summary>
        /// <returns>待ち時間統計レポートのUUID</returns>
        public static string GetWaitingTimeStatisticalReportGuid()
        {
            return "f9f34b6e-f86c-47f5-8624-5aaceca963c1";
        }

        /// <summary>
        /// 顔照会イベントのUUID取得処理
        /// </summary>
        /// <returns>顔照会イベントのUUID</returns>
        public static string GetFaceMatchingEventGuid()
        {
            return "350aa00a-77ee-4418-8ac8-3d14762acbcd";
        }

        #endregion //UUID

        #region 日付・時刻

        /// <summary>
        /// Captured on the first GetStartTimeDate call and never reset, so every call reports the
        /// same UTC start instant.
        /// </summary>
        private static DateTime? UtcDateTime; //UTC時刻
        /// <summary>
        /// 開始日時(UTC・LOCAL)取得処理
        /// </summary>
        /// <param name="utcTime">UTC時刻</param>
        /// <param name="localTime">LOCAL時刻</param>
        public static void GetStartTimeDate(ref DateTime utcTime, ref DateTime localTime)
        {
            try
            {
                if (!UtcDateTime.HasValue)
                {
                    UtcDateTime = DateTime.UtcNow;
                }

                utcTime = UtcDateTime.Value;
                // The local time is recomputed on each call from a string with millisecond
                // precision and no zone suffix, so any part below a millisecond is dropped before
                // conversion.
                localTime = DateTimeUtil.LocalDateTime(utcTime.ToString("yyyy-MM-ddTHH:mm:ss.fff"));
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }
        }

        #endregion //日付・時刻

        #region チェック処理

        /// <summary>
        /// 登録枠満杯チェック処理
        /// </summary>
        /// <returns>登録枠満杯チェック結果(登録枠範囲内・登録枠満杯超過・取得エラー)</returns>
        public static string IsRegistMaxOver()
        {
            try
            {
                //登録可能枠数取得
                string maxRegist = MaxRegist();

                //登録済人物画像情報取得Jsonデータ作成
                JsonUtil json = new JsonUtil();
                string sendJson = json.CreateJsonForRegistFaceList("2");

                //ヘッダクラスのインスタンス作成
                InterfaceHeader inHeader = new InterfaceHeader();

                //登録済人物画像情報取得要求
                XmlConfig.ServerInfo node = XmlConfig.GetBrokerNode();
                // inHeader is passed to PostJson freshly constructed; the status check below reads
                // XStatus[0] from it, so the post must fill it in.
                string matchResponseJson = json.PostJson(GetInterfaceUrl(ParameterInfo.KEY2_GET_REGISTERED_IMG2, node.IpAddr, node.Port), sendJson, inHeader);

                //登録済人物画像情報取得応答
                dynamic rejectInfos = json.JsonToDynamicData(matchResponseJson);

                //ステータスがNGの場合、エラー
                if (FaceMatchingConst.RES_NG == inHeader.XStatus[0])
                {
                    // An NG status returns the error result before data_count is looked at.
                    return FaceMatchingConst.REG_MAX_CHK_ERROR;
                }

                // data_count may arrive as a JSON string or as a number; either way it becomes a
                // string that is parsed below.
                string faceCount = rejectInfos.data_count is string ? rejectInfos.data_count : rejectInfos.data_count.ToString();

                // With the fixed limit of 1000, a count of 1000 or more returns the over result,
                // while 999 falls through to the in-range result. A non-numeric count throws and
                // is rethrown wrapped rather than reported as the error result.
                if (Int32.Parse(maxRegist) <= Int32.Parse(faceCount))
                {
                    //登録枠満杯超過
                    return FaceMatchingConst.REG_MAX_CHK_OVER;
                }
            }
            catch (Exception ex)
            {
                throw new FaceMatchingException(ex);
            }

            return FaceMatchingConst.REG_MAX_CHK_INRANGE;
        }

        /// <summary>
        /// 登録可能枠数取得処理
        /// </summary>
        /// <returns>登録可能枠数</returns>
        public static string MaxRegist()
        {
            //固定値を返す
            return "1000";
        }

        #endregion //チェック処理

        #region 小数点処理

        /// <summary>
        /// 類似度の小数点処理
        /// </summary>
        /// <param name="similarity">類似度</param>
        /// <returns>類似度(表示用)</returns>
        public static string GetSimilarityString(string similarity)
        {
            // 変換失敗時しようデフォルト値
            string strEquality = "0.00";

            try
            {
                // Example with a culture whose decimal separator is ",": input "0,856" becomes
                // "0.856", parses as 0.856 and is returned as "0.86". Under a "." culture the
                // input reaches the en-US parse unchanged.
                CultureInfo ci = CultureInfo.CurrentCulture;
                string separator = ci.NumberFormat.NumberDecimalSeparator;
                double equality = 0;

                string tmpEquality = similarity;
                // "," がデフォルトの場合
                if (separator != "." &&
                    tmpEquality.Contains(separator))
                {
                    tmpEquality = tmpEquality.Replace(separator, ".");
                }
                equality = Double.Parse(tmpEquality, CultureInfo.GetCultureInfo("en-US"));

                // The output uses "." and exactly two decimals regardless of the current culture.
                strEquality = equality.ToString("0.00", CultureInfo.GetCultureInfo("en-US"));
            }
            catch (Exception)
            {
                // Null input, or text that still fails to parse, yields "0.00".
                strEquality = "0.00";
            }
            return strEquality;
        }

        #endregion //小数点処理

        #region 画像取得処理

        /// <summary>
        /// サムネイル画像取得URL生成処理
        /// </summary>
        /// <param name="sIPaddr">IPアドレス</param>
        /// <param name="sPort">ポート番号</param>
        /// <param name="sKind">検索区分</param>
        /// <param name="sImageMatchingID">画像マッチングID</param>
        /// <param name="sCheckKey">画像生成キー</param>
        /// <param name="sFacePath">顔画像格納パス</param>
        /// <returns>サムネイル画像取得URL</returns>
        public static string MakeFaceUrl(string sIPaddr, string sPort,
                                            string sKind, string sImageMatchingID,
                                            string sCheckKey, string sFacePath)
        {
            string strUrl = null;
            string strTemp = null;

            // Without a stored face path, the URL is built from the search kind: "2" selects the
            // broker thumbnail endpoint and any other kind selects the fmnode one. No part is
            // escaped.
            if (String.IsNullOrEmpty(sFacePath))
            {
                //URL生成
                if (sKind == "2")
                {
                    strTemp = "http://{0}:{1}/ffss/brk/ctl_if0305/get_thumbnail_broker?kind={2}&img_matching_id={3}&check_key={4}";
                }
                else
                {
                    strTemp = "http://{0}:{1}/ffss/srh/ctl_if0210/get_thumbnail_fmnode?kind={2}&img_matching_id={3}&check_key={4}";
                }

                // サムネイル画像取得のURLを作成
                strUrl = string.Format(strTemp,
                                        sIPaddr,
                                        sPort,
                                        sKind,
                                        sImageMatchingID,
                                        sCheckKey
                                        );
            }
            else
            {
                //URL生成
                if (sFacePath.Substring(0, 1) == "/")
                {
                    // 顔格納パスが/から始まっている場合
                    strTemp = "http://{0}:{1}{2}";
                }
                else
                {
                    // 顔格納パスが/以外から始まっている場合
                    strTemp = "http://{0}:{1}/{2}";
                }

                // サムネイル画像取得のURLを作成
                strUrl = string.Format(strTemp,
                                        sIPaddr,
                                        sPort,
                                        sFacePath
                                        );
            }

            return strUrl;
        }

        /// <summary>
        /// テンポラリ画像フォルダ削除処理
        /// </summary>
        public static void DeleteTempJpegFolder()
        {
            // Any exception, such as one from a locked file inside the folder, is only traced, so
            // callers see none. An empty path from GetTempJpegFolder is skipped.
            try
            {
                //テンポラリ画像フォルダパス取得
                string tempFolder = CommonUtil.GetTempJpegFolder();

                //格納パスに画像ファイルが存在する場合
                if (!String.IsNullOrEmpty(tempFolder) &&
                    Directory.Exists(tempFolder))
                {
                    //Jpegフォルダ削除
                    Directory.Delete(tempFolder, true);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("### DeleteTempJpegFolder(): Exception=" + ex.Message);
            }
        }

        /// <summary>
        /// テンポラリ画像フォルダパス取得処理
        /// </summary>
        /// <returns>テンポラリ画像フォルダパス</returns>
        public static string GetTempJpegFolder()
        {
            string strTempJpgPath = "";

            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    strTempJpgPath = ApplicationDeployment.CurrentDeployment.DataDirectory; //Clickonceの場合、DataDirectoryは%appdata%\Local\Apps\2.0以下
                    strTempJpgPath += "\\";
                }
                else
                {
                    strTempJpgPath = System.Windows.Forms.Application.UserAppDataPath;
                    strTempJpgPath = strTempJpgPath.Remove(strTempJpgPath.IndexOf(System.Windows.Forms.Application.ProductVersion)); //ローカルの場合払い出されるバージョン番号を削除する
                }

                // Both branches end with a separator, so "tempjpg\" becomes a direct subfolder of
                // that path.
                strTempJpgPath += "tempjpg\\";
            }
            catch (Exception ex)
            {
                Trace.WriteLine("### GetTempJpegFolder(): Exception=" + ex.Message);
            }

            return strTempJpgPath;
        }

        #endregion //画像取得処理

        #region ログ
        public static void Log(string title, Level level, string msg)
        {
        }
        public static void OpLog(string msg, string screenName)
        {
        }

        public enum Level { Error, Warning, Information, Debug };
        #endregion //ログ

        #region ConstantManagerからの取得処理

        /// <summary>
        /// パラメータ取得処理(数値)
        /// </summary>
        /// <param name="key">パラメータキー</param>
        /// <returns>パラメータ</returns>
        public static int GetAsInt(string key)
        {
            // リスト画面の顔の表示最大数
            if (key == "DisplayFaceMaxNum")
            {
                // Keys are matched exactly and case-sensitively. Each returns its static field
                // below, which holds the built-in default until a SetAsInt call replaces it.
                return iDisplayFaceMaxNum;
            }
            // 顔検出最大サイズ
            else if (key == "FaceDetectMaxSize")
            {
                return iFaceDetectMaxSize;
            }
            // 顔画像切りだし余白領域(%)
            else if (key == "FaceExcessRegion")
            {
                return iFaceExcessRegion;
            }
            // 顔画像評価閾値
            else if (key == "FaceImageEvaluation")
            {
                return iFaceImageEvaluation;
            }
            // 目の動き評価閾値
            else if (key == "EyeMove")
            {
                return iEyeMove;
            }
            // 両目間の距離閾値
            else if (key == "EyesDistance")
            {
                return iEyesDistance;
            }
            // jpeg画像を登録するか、しないのか
            else if (key == "JpegRegist")
            {
                return iJpegRegist;
            }
            // jpeg画像クオリティ値
            else if (key == "JpegQuality")
            {
                return iJpegQuality;
            }
            // 顔データの保存を行うか、行わないか
            else if (key == "FaceSaveLoad")
            {
                return iFaceSaveLoad;
            }
            // 検索開始時間
            else if (key == "SearchStartTime")
            {
                return iSearchStartTime;
            }
            // 検索終了時間
            else if (key == "SearchEndTime")
            {
                return iSearchEndTime;
            }
            // 顔系サーバ間応答監視時間 タイムアウト時間(長い)
            else if (key == "FaceServerLongRspTime")
            {
                return iFaceServerLongRspTime;
            }
            // 顔系サーバ間応答監視時間 タイムアウト時間(通常)
            else if (key == "FaceServerRspTime")
            {
                return iFaceServerRspTime;
            }
            // 類似度表示、非表示設定
            else if (key == "FaceMatchingSimilarityVisible")
            {
                return iFaceMatchingSimilarityVisible;
            }
            // Any unknown or misspelled key returns 1, which callers cannot tell apart from a
            // stored 1.
            return 1;
        }

        // リスト画面の顔の表示最大数
        private static int iDisplayFaceMaxNum = 100;

        // 顔検出最大サイズ
        private static int iFaceDetectMaxSize = 320;

        // 顔画像切りだし余白領域(%)
        private static int iFaceExcessRegion = 50;

        // 顔画像評価閾値
        private static int iFaceImageEvaluation = 1;

        // 目の動き評価閾値
        private static int iEyeMove = 1;

        // 両目間の距離閾値
        private static int iEyesDistance = 40;

        // jpeg画像を登録するか、しないのか
        private static int iJpegRegist = 1;

        // jpeg画像クオリティ値
        private static int iJpegQuality = 100;

        // 顔データの保存を行うか、行わないか
        private static int iFaceSaveLoad = 1;

        // 検索開始時間
        private static int iSearchStartTime = 60;

        // 検索終了時間
        private static int iSearchEndTime = 60;

        // 顔系サーバ間応答監視時間 タイムアウト時間(長い)
        private static int iFaceServerLongRspTime = 600000;

        // 顔系サーバ間応答監視時間 タイムアウト時間(通常)
        private static int iFaceServerRspTime = 30000;

        // 類似度表示、非表示設定
        private static int iFaceMatchingSimilarityVisible = 1;

        /// <summary>
        /// パラメータ設定処理(数値)
        /// </summary>
        /// <param name="prm">設定パラメータ</param>
        public static void SetAsInt(string prm)
        {
            try
            {
                // Null or empty input leaves every setting unchanged.
                if (String.IsNullOrEmpty(prm))
                {
                    return;
                }

                string[] prmArr;
                // Expects at least nine comma-separated integers in field order and ignores any
                // extra items. This overload never sets the search times, the timeouts or the
                // similarity flag.
                prmArr = prm.Split(',');
                // Fields are assigned one by one, so a bad item stops the update part way:
                // "100,320,x,..." sets the first two and keeps the old values from the third on.
                // Fewer than nine items stop the same way at the first missing index.
                iDisplayFaceMaxNum = Int32.Parse(prmArr[0]);
                iFaceDetectMaxSize = Int32.Parse(prmArr[1]);
                iFaceExcessRegion = Int32.Parse(prmArr[2]);
                iFaceImageEvaluation = Int32.Parse(prmArr[3]);
                iEyeMove = Int32.Parse(prmArr[4]);
                iEyesDistance = Int32.Parse(prmArr[5]);
                iJpegRegist = Int32.Parse(prmArr[6]);
                iJpegQuality = Int32.Parse(prmArr[7]);
                iFaceSaveLoad = Int32.Parse(prmArr[8]);
            }
            catch
            {
                // 予防処理
                // 文字列パース時の例外発生に備える
            }
        }

        /// <summary>
        /// パラメータ設定処理(数値)
        /// </summary>
        /// <param name="DisplayFaceMaxNum">リスト画面の顔の表示最大数</param>
        /// <param name="FaceDetectMaxSize">顔検出最大サイズ</param>
        /// <param name="FaceExcessRegion">顔画像切りだし余白領域(%)</param>
        /// <param name="FaceImageEvaluation">顔画像評価閾値</param>
        /// <param name="EyeMove">目の動き評価閾値</param>
        /// <param name="EyesDistance">両目間の距離閾値</param>
        /// <param name="JpegRegist">jpeg画像を登録するか、しないのか</param>
        /// <param name="JpegQuality">jpeg画像クオリティ値</param>
        /// <param name="FaceSaveLoad">顔データの保存を行うか、行わないか</param>
        /// <param name="SearchStartTime">検索開始時間</param>
        /// <param name="SearchEndTime">検索終了時間</param>
        /// <param name="FaceServerLongRspTime">顔系サーバ間応答監視時間 タイムアウト時間(長い)</param>
        /// <param name="FaceServerRspTime">顔系サーバ間応答監視時間 タイムアウト時間(通常)</param>
        /// <param name="FaceMatchingSimilarityVisible">類似度表示、非表示設定</param>
        public static void SetAsInt(int DisplayFaceMaxNum,
                                    int FaceDetectMaxSize,
                                    int FaceExcessRegion,
                                    int FaceImageEvaluation,
                                    int EyeMove,
                                    int EyesDistance,
                                    int JpegRegist,
                                    int JpegQuality,
                                    int FaceSaveLoad,
                                    int SearchStartTime,
                                    int SearchEndTime,
                                    int FaceServerLongRspTime,
                                    int FaceServerRspTime,
                                    int FaceMatchingSimilarityVisible)
        {
            // Sets all fourteen settings at once without range checks, and GetAsInt returns them
            // exactly as given.
            iDisplayFaceMaxNum = DisplayFaceMaxNum;
            iFaceDetectMaxSize = FaceDetectMaxSize;
            iFaceExcessRegion = FaceExcessRegion;
            iFaceImageEvaluation = FaceImageEvaluation;
            iEyeMove = EyeMove;
            iEyesDistance = EyesDistance;
            iJpegRegist = JpegRegist;
            iJpegQuality = JpegQuality;
            iFaceSaveLoad = FaceSaveLoad;
            iSearchStartTime = SearchStartTime;
            iSearchEndTime = SearchEndTime;
            iFaceServerLongRspTime = FaceServerLongRspTime;
            iFaceServerRspTime = FaceServerRspTime;
            iFaceMatchingSimilarityVisible = FaceMatchingSimilarityVisible;
        }

        /// <summary>
        /// ConstantManagerからのパラメータ取得処理(文字列)
        /// </summary>
        /// <param name="key">キー項目</param>
        /// <returns>ConstantManagerから取得したパラメータ</returns>
        public static string GetAsString(string key)
        {

            // Unlike GetAsInt, string settings come from the shared ConstantManager instance
            // rather than from fields in this class.
            return Lorvolin.Bus.Asx.FW.Common.ConstantManager.Instance.GetAsString(key);
        }


        #endregion //ConstantManagerからの取得処理

        #region 登録画面表示判定処理
        /// <summary>
        /// 登録画面表示パーミッション判定処理
        /// </summary>
        /// <returns>true:表示可 false:表示不可</returns>
        public static bool FaceRegistPermission()
        {
            // Returns true unconditionally, so the registration-screen check always passes.
            return true;
        }

        #endregion
        #endregion //メソッド

        #region 現在がサマータイムであるかを確認するメソッド
        /// <summary>
        /// 現在がサマータイムであるかを確認する
        /// </summary>
        /// <returns>true: サマータイムあり　false: サマータイムなし</returns>
        public static bool IsSummertime(DateTime dt)
        {
            // サマータイムを常に非表示
            return false;
        }
        #endregion
    }
}
