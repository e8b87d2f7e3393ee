using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.Equipments.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
    /// カメラのFTPダウンロードに関する機能を提供するオペレーションを表します。
	/// </summary>
    public interface ICameraFtpDownload : ICommand
    {
        #region プロパティ
		/// <summary>
		/// CSEC FW対応 FTPパスワードをSHA1ハッシュ化するためにUIDまた
        /// CGIのgetUIDで取得した値を使用。
        /// NCのログイン画面で入力したパスワードがFTPパスワードになる。
		/// </summary>
        string Uid { set; get; } 
        #endregion
        #region メソッド
        #region コンストラクタ・デストラクタ
        #region destructor
        /// <summary>
        /// <para>ICameraFtpDownloadの終了処理を行います。</para>
        /// <para>Disposing ICameraFtpDownload.</para>
        /// </summary>
        void Dispose();
        #endregion // destructor
        #region publicメソッド
        /// <summary>
        /// <para>FTP情報構造体にパラメータを設定します。</para>
        /// <para>Setting the parameter to the FTP information structure.</para>
        /// </summary>
        /// <returns>
        /// <para>処理結果を返します。</para>
        /// <para>Returns the result of the process.</para>
        /// <para>0=OK</para>
        /// <para>0以外=NG</para>
        /// </returns>
        int SetFTPParameta();
        #endregion
        #endregion
        #region ステートメント
        #region 画像/音声/情報機能へのアクセスメソッド
        /// <summary>
        /// <para>FTPコマンドPASV/PORT＋NLSTコマンドで該当ファイルのリストを取得を行います。</para>
        /// </summary>
        /// <param name="imageType">取得する画像の種類（0=JPEG,1=MPEG4,2=H264）</param>
        /// <param name="fFtpFileList">リスト</param>
        /// <returns>処理の結果</returns>
        int GetLogFileList(int imageType, ref List<FoFtpFileListInfoDisp> fFtpFileList);

        /// <summary>
        /// ダウンロードを開始します。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルのファイル名リスト</param>
        /// <param name="path">ダウンロードファイルの格納先</param>
        /// <param name="FileType">ファイル種別</param>
        /// <param name="stream2"></param>
        /// <param name="downloadList"></param>
        void StartFTPDownload(Collection<String> downloadFileNameList, String path, Boolean FileType, Boolean stream2, Collection<SDDownloadInfo> downloadList);

        /// <summary>
        /// ダウンロードを中断します。
        /// デコーダを使用しての再生/ビットレート/動画圧縮方式制等で使用する。
        /// </summary>
        void StopFTPDownload();
        #endregion // 画像/音声/情報機能へのアクセスメソッド

        #region publicイベント
        /// <summary>
        /// ファイルのダウンロード結果がNGまたはTimeOutの時に発生する。
        /// </summary>
        event EventHandler<CameraDownloadEventArgs> DownloadEvent;

        /// <summary>
        /// 全てのファイルダウンロードが終了した時に発生する。
        /// </summary>
        event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;
        #endregion

        #region 画像/音声/情報機能へのアクセスメソッド
        /// <summary>
        /// ファイルが存在しているか確認を行います。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルのファイル名リスト</param>
        /// <param name="path">ダウンロードファイルの格納先</param>
        /// <returns>0：すべてのファイルが存在する、1：一つでもファイルが存在しないものがある</returns>
        int CheckFileNameINFolder(Collection<String> downloadFileNameList, String path);

        /// <summary>
        /// Takes the period as strings and fills searchResult by ref; the bool gives success.
        /// </summary>
        bool getMp4List(String dataFrom, String dataTo, Boolean stream2, ref GetMp4ListInfoCommon searchResult);

        /// <summary>
        /// 録音期間を取得します。
        /// </summary>
        /// <param name="recordingSummary">録音期間リスト</param>
        /// <param name="stream2"></param>
        /// <returns>getRecordingSummary取得結果可否</returns>
        bool getRecordingSummary(ref Common.GetRecordingSummaryInfoCommon recordingSummary, Boolean stream2);
        #endregion // 画像/音声/情報機能へのアクセスメソッド

        #region 録画リスト/設定情報/認証
        /// <summary>
        /// SDファイルの録画リストの取得を行います。（２００７対応）
        /// </summary>
        /// <param name="searchToken">検索ID 以前に取得した録画期間サーチオペレーション(getRecSeqSearchResults)の
        /// 結果ファイルであれば有効</param>
        /// <param name="extInfo">リクエストの拡張情報を付加するか否か true:付加する false:付加しない</param>
        /// <param name="searchResult">録画リスト</param>
        /// <returns></returns>
        bool getRecordingSeqSearchResults(String searchToken, Boolean extInfo,
            ref GetRecSeqSearchResultsInfoCommon searchResult);

        /// <summary>
        /// SDファイルの録画リストの検索を行います。（２００７対応）
        /// </summary>
        /// <param name="dataFrom">検索対象期間(開始) YYYYMMDDhhmmss形式のUTCの日時形式です。ブランクと無効時は検索期間を指定しないことを意味します。</param>
        /// <param name="dataTo">検索対象期間(終了) YYYYMMDDhhmmss形式のUTCの日時形式です。ブランクと無効時は検索期間を指定しないことを意味します。</param>
        /// <param name="stream2"></param>
        /// <param name="frsic">録画リスト</param>
        /// <returns></returns>
        bool FindRecordingSeqs(String dataFrom, String dataTo, Boolean stream2, ref FindRecSeqInfoCommon frsic);

        /// <summary>
        /// カメラの情報を取得する。
        /// </summary>
        /// <param name="dic">返却用Dictionary(取得データ)</param>
        /// <returns>処理結果</returns>
        HttpStatusCode GetSetData(ref Dictionary<String, String> dic);

        /// <summary>
        /// カメラの認証に必要なUIDを設定を行います。(セキュリティ機能追加対応)
        /// </summary>
        /// <param name="mutex">共有メモリ更新用</param>
        /// <param name="shareMemName">処理詳細を記載する共有メモリ</param>
        /// <param name="sendCgi">setUidログコントロールフラグ</param>
        /// <returns>処理結果</returns>
        bool setCameraUID(Mutex mutex, SharedMemoryName shareMemName, ref bool sendCgi);
        
        /// <summary>
        /// カメラの認証ヘルスチェックを行います。(セキュリティ機能追加対応)
        /// </summary>
        /// <param name="mutex">共有メモリ更新用</param>
        /// <param name="shareMemName">処理詳細を記載する共有メモリ</param>
        /// <param name="formCloseFlag">画面終了時ログ記録抑止用</param>
        /// <returns>処理結果</returns>
        bool getCameraUIDHealthCheck(Mutex mutex, SharedMemoryName shareMemName, Boolean formCloseFlag);
        
        /// <summary>
        /// カメラから録画リストの取得を行います。(セキュリティ機能追加対応)
        /// </summary>
        /// <returns>処理結果</returns>
        bool getSDRecordingSearchResult(String type, String from, String fromDate,
           String to, String toDate, String page, String channel, String device,
           Mutex mutex, SharedMemoryName shareMemName,  
           ref GetRecSeqSearchResultsInfoCommon searchResult);

        /// <summary>
        /// カメラからSDファイルIDの取得を行います。(セキュリティ機能追加対応)
        /// </summary>
        /// <returns>処理結果</returns>
        bool getSDFileID(String res_type, String get_type, String alm_kind, 
            String time_info, String channel, String device, String uid,
            Mutex mutex, SharedMemoryName shareMemName,  ref Collection<String> searchResult);


        #endregion // 録画リスト/設定情報/認証

        #endregion // ステートメント
        #endregion // メソッド
    }

}
