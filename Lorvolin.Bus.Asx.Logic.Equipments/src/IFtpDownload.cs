using System;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.FW.DateLib;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{	
	/// <summary>
	///  FTPダウンロードに関する機能を提供するオペレーションを表します。
	/// </summary>
	public interface IFtpDownload : ICommand
	{
        #region メソッド
        #region FTPダウンロード情報取得・設定
        /// <summary>
        /// ダウンロード対象のファイル名を取得を行います。
        /// </summary>
        /// <param name="chNo">ダウンロード対象のチャンネル番号 例：引数0 = 0CHのファイル名（A-0-...）対象</param>
        /// <param name="startTime">ダウンロードを行うファイル作成時刻</param>
        /// <param name="endTime">ダウンロードを行うファイル更新時刻</param>
        /// <param name="audioCheck">音声モニタファイルの指定確認</param>
        /// <param name="extension">ファイル拡張子の指定</param>
        /// <returns>ファイル名集合</returns>
        Collection<String> GetDownloadFileNames(Int32[] chNo, AsDateTime startTime, AsDateTime endTime, Boolean audioCheck, EXTENSION extension);

        /// <summary>
        /// ダウンロード対象の録画情報ファイル名を取得を行います。
        /// </summary>
        /// <param name="chNo">ダウンロード対象のチャンネル番号 例：引数0 = 0CHのファイル名（A-0-...）対象</param>
        /// <param name="startTime">ダウンロードを行うファイル作成時刻</param>
        /// <param name="endTime">ダウンロードを行うファイル更新時刻</param>
        /// <param name="dir">ダウンロード対象のディレクトリ 0:アラーム記録コメント文字ログ</param>
        /// <param name="extension">ファイル拡張子の指定</param>
        /// <returns>ファイル名集合</returns>
        Collection<String> GetDownloadInfoFileNames(Int32[] chNo, AsDateTime startTime, AsDateTime endTime, Int32 dir, EXTENSION extension);

        /// <summary>
        /// ファイルが存在しているか確認を行います。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルのファイル名リスト</param>
        /// <param name="path">ダウンロードファイルの格納先</param>
        /// <returns>0：すべてのファイルが存在する、1：一つでもファイルが存在しないものがある</returns>
        Int32 CheckFileNameINFolder(Collection<String> downloadFileNameList, String path, Boolean sdCheck);

        /// <summary>
        /// ダウンロードを開始します。
        /// </summary>
        /// <param name="downloadFileNameList">ダウンロード対象ファイルのファイル名リスト</param>
        /// <param name="path">ダウンロードファイルの格納先</param>
        /// <param name="viewerCheck">FTPクラントかビュアー（0=FTPクラント、　１＝ビュアー）</param>
        void StartDownloadFiles(Collection<String> downloadFileNameList, String path, Boolean viewerCheck, Boolean sdCheck, Boolean audioCheck);

        /// <summary>
        /// 緊急停止時に使用する。
        /// ダウンロード対象ファイルのファイル名リストを受け取る必要がない
        /// </summary>
        /// <param name="path">ダウンロードファイルの格納先</param>
        /// <returns>処理結果</returns>
        Int32 SvStartDownloadFiles(Collection<String> downloadFileNameList, String path, Boolean viewerCheck, Boolean sdCheck, Boolean audioCheck);

        /// <summary>
        /// ダウンロードを中断します。
        /// デコーダを使用しての再生/ビットレート/動画圧縮方式制等で使用する。
        /// </summary>
        void StopDownloadFiles();

        /// <summary>
        /// ダウンロードを中断します。
        /// </summary>
        void SvStopDownloadFiles();
        #endregion
        #region publicイベント
        /// <summary>
        /// ダウンロード失敗時等を知らせる
        /// </summary>
        event EventHandler<DownloadEventArgs> DownloadEvent;

        /// <summary>
        /// 全てのファイルダウンロードが終了した時に発生する。
        /// </summary>
        event EventHandler<DownloadFinalEventArgs> DownloadFinalEvent;
        #endregion
        #endregion
    }
}
