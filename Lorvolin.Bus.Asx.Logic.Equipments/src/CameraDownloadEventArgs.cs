/*
 * Carries one progress report for a camera file download as an EventArgs payload. The constructor
 * copies the last file name, its transfer status, the file total and the count already fetched,
 * and read-only properties return them unchanged, so the values cannot change after the event is
 * raised.
 */
using System;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器DLファイル進捗状況の取得イベントの引き数を表現するクラスです。
    /// </summary>
    public class CameraDownloadEventArgs : EventArgs
    {
        /// <summary>
        /// Stored as passed; a null name is not rejected.
        /// </summary>
        private String _fileName;
        private CameraDownloadStatus _filesStatus;
        /// <summary>
        /// Neither count is range-checked, so DownloadedNum can be compared with FileMax only as
        /// far as the raiser supplied consistent numbers, for example 3 of 10.
        /// </summary>
        private int _fileMax;
        private int _downloadedNum;
        
        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="fileName">前回の転送中ファイルのファイル名</param>
        /// <param name="filesStatus">前回の転送中ファイルの転送ステータス</param>
        /// <param name="fileMax">
        /// オンメモリのすべてのファイルの情報取得の場合は、全ファイル数
        /// 指定した番号のファイルの情報取得ASの場合は、1
        /// </param>
        /// <param name="downloadedNum">取得済みのファイル数</param>
        public CameraDownloadEventArgs(String fileName, CameraDownloadStatus filesStatus,
                             int fileMax, int downloadedNum)
        {
            _fileName = fileName;
            _filesStatus = filesStatus;
            _fileMax = fileMax;
            _downloadedNum = downloadedNum;
        }

        /// <summary>
        /// 前回の転送中ファイルのファイル名
        /// </summary>
        public String ResultDownloadFilesName
        {
            get { return _fileName; }
        }

        /// <summary>
        /// 前回の転送中ファイルの転送ステータス
        /// </summary>
        public CameraDownloadStatus ResultDownloadFilesStatus
        {
            get { return _filesStatus; }
        }

        /// <summary>
        /// オンメモリのすべてのファイルの情報取得の場合は、オンメモリの全ファイル数
        /// 指定した番号のファイルの情報取得ASの場合は、1
        /// </summary>
        public int FileMax
        {
            get { return _fileMax; }
        }

        /// <summary>
        /// 取得済みのファイル数
        /// </summary>
        public int DownloadedNum
        {
            // There is no setter, so the count stays as it was at construction.
            get { return _downloadedNum; }
        }
    }
}
