using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// カメラのHTTPダウンロードに関する機能を提供するオペレーションを表します。（JPEGダウンロード）
    /// </summary>
    public interface ICameraHttpDownload : ICommand
    {
        #region メソッド

        /// <summary>
        /// ダウンロードを開始します。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルのファイル名リスト</param>
        /// <param name="path"></param>
        /// <param name="FileType"></param>
        void StartDownloadFiles(Collection<String> downloadFileNameList, String path, Boolean FileType);

        #region 画像/音声/情報機能へのアクセスメソッド

        /// <summary>
        /// MP4ファイルを取得します。
        /// </summary>
        /// <param name="dlFile"></param>
        /// <param name="stream2"></param>
        /// <returns></returns>
        HttpBinData GetMP4File(String dlFile, Boolean stream2);

        /// <summary>
        /// 録音期間を取得します。
        /// </summary>
        /// <param name="dataFrom"></param>
        /// <param name="dataTo"></param>
        /// <param name="stream2"></param>
        /// <returns>getRecordingSummary取得結果可否</returns>
        bool getRecordingSummary(ref String dataFrom, ref String dataTo, Boolean stream2);
        #endregion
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
        /// Same signature as the FTP interface method, so both download paths can be used the same
        /// way.
        /// </summary>
        bool getMp4List(String dataFrom, String dataTo, Boolean stream2, ref GetMp4ListInfoCommon searchResult);

        /// <summary>
        /// FTPコマンドPASV/PORT＋NLSTコマンドで該当ファイルのリストを取得を行います。
        /// </summary>
        /// <param name="imageType"></param>
        /// <param name="fFtpFileList"></param>
        /// <returns></returns>
        int GetLogFileList(int imageType, ref List<FoFtpFileListInfoDisp> fFtpFileList);

        /// <summary>
        /// ファイルが存在しているか確認を行います。
        /// </summary>
        /// <param name="downloadFileNameList"></param>
        /// <param name="path"></param>
        /// <returns></returns>
        int CheckFileNameINFolder(Collection<String> downloadFileNameList, String path);

        /// <summary>
        /// 録画リストの検索を行います。
        /// </summary>
        /// <param name="dataFrom">検索対象期間(開始) YYYYMMDDhhmmss形式のUTCの日時形式です。ブランクと無効時は検索期間を指定しないことを意味します。</param>
        /// <param name="dataTo">検索対象期間(終了) YYYYMMDDhhmmss形式のUTCの日時形式です。ブランクと無効時は検索期間を指定しないことを意味します。</param>
        /// <param name="searchToken">結果を取得するための検索ID</param>
        /// <returns></returns>
        bool FindRecordingSeqs(String dataFrom, String dataTo, ref String searchToken);

        /// <summary>
        /// SETCGIを取得を行います。
        /// </summary>
        /// <param name="dic"></param>
        /// <returns></returns>
        bool GetSetData(ref Dictionary<String, String> dic);

        /// <summary>
        /// 録画リストの取得を行います。
        /// </summary>
        /// <param name="searchToken">検索ID 以前に取得した録画期間サーチオペレーション(getRecSeqSearchResults)の結果ファイルであれば有効</param>
        /// <param name="extInfo">リクエストの拡張情報を付加するか否か</param>
        /// <param name="searchResult">録画リスト</param>
        /// <returns></returns>
        bool getRecordingSeqSearchResults(String searchToken, Boolean extInfo,
            ref GetRecSeqSearchResultsInfoCommon searchResult);
        #endregion
        #endregion
    }
}
