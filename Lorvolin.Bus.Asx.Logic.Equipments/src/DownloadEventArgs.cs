/*
 * Carries a download progress report as an EventArgs payload: the last transferred file name, its
 * status, a file total, an optional remote subfolder and a list of file names. The two shorter
 * constructors keep the field's own new list and add the single file name to it, while the longest
 * one replaces that list with the caller's. FileNames is the only member that exposes a mutable
 * object; every other value is read-only after construction.
 */
using System;
using System.Collections.Generic;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// 機器DLファイル進捗状況の取得イベントの引き数を表現するクラスです。
    /// </summary>
    public class DownloadEventArgs : EventArgs
    {
        private String _fileName;
        private DownloadStatus _filesStatus;
        private int _fileMax;
        private string _subfolder;
        /// <summary>
        /// Created for each instance so that the one-file constructors have a list to append to;
        /// the five-argument constructor discards it.
        /// </summary>
        private List<string> _fileNames = new List<string>();

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="fileName">前回の転送中ファイルのファイル名</param>
        /// <param name="subfolder">リモートホストのサブフォルダ名</param>
        /// <param name="filesStatus">前回の転送中ファイルの転送ステータス</param>
        /// <param name="fileMax">
        /// オンメモリのすべてのファイルの情報取得の場合は、全ファイル数
        /// 指定した番号のファイルの情報取得ASの場合は、1
        /// </param>
        public DownloadEventArgs(String fileName, string subfolder, DownloadStatus filesStatus, int fileMax)
        {
            _fileName = fileName;
            _filesStatus = filesStatus;
            _fileMax = fileMax;
            _subfolder = subfolder;
            // The list ends up with exactly one entry, this file name, even when the name is null,
            // so FileNames.Count is 1.
            _fileNames.Add(fileName);
        }

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="fileName">前回の転送中ファイルのファイル名</param>
        /// <param name="filesStatus">前回の転送中ファイルの転送ステータス</param>
        /// <param name="fileMax">
        /// オンメモリのすべてのファイルの情報取得の場合は、全ファイル数
        /// 指定した番号のファイルの情報取得ASの場合は、1
        /// </param>
        public DownloadEventArgs(String fileName, DownloadStatus filesStatus, int fileMax)
        {
            _fileName = fileName;
            _filesStatus = filesStatus;
            _fileMax = fileMax;
            // This form has no subfolder, so SubFolder reads null and listeners must handle that.
            _subfolder = null;
            _fileNames.Add(fileName);
        }

        /// <summary>
        /// インスタンスを初期化する。
        /// </summary>
        /// <param name="fileName">前回の転送中ファイルのファイル名</param>
        /// <param name="subfolder">リモートホストのサブフォルダ名</param>
        /// <param name="filesStatus">前回の転送中ファイルの転送ステータス</param>
        /// <param name="fileMax">
        /// オンメモリのすべてのファイルの情報取得の場合は、全ファイル数
        /// 指定した番号のファイルの情報取得ASの場合は、1
        /// </param>
        /// <param name="fileNames">全てのファイル名</param>
        public DownloadEventArgs(String fileName, string subfolder, DownloadStatus filesStatus, int fileMax, List<string> fileNames)
        {
            _fileName = fileName;
            _filesStatus = filesStatus;
            _fileMax = fileMax;
            _subfolder = subfolder;
            // The caller's list is stored by reference, not copied, so later changes on either
            // side show through FileNames, and passing null makes FileNames null. fileName is not
            // added here, so the list need not contain ResultDownloadFilesName.
            _fileNames = fileNames;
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
        public DownloadStatus ResultDownloadFilesStatus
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
        /// リモートホストのサブフォルダ名
        /// </summary>
        public string SubFolder
        {
            get { return _subfolder; }
        }

        /// <summary>
        /// 転送検索するファイル名のリスト
        /// </summary>
        public List<string> FileNames
        {
            // Returns the live list, so adding or removing items changes the data for every later
            // listener.
            get { return _fileNames; }
        }
    }
}
