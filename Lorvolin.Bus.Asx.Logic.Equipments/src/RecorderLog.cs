/*
 * A mutable record for one operating-log entry of a recorder, holding an index, a timestamp, a
 * protocol name and the detail text. It has only a parameterless constructor, so callers fill each
 * value through the property setters. Until set, LogNo is 0 and the string values are null.
 */
using System;

using Lorvolin.Bus.Asx.FW.DateLib;
using Lorvolin.Bus.Asx.FW.Equipments;


namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    //------------------------------------------------------------------------
    /// <summary>
    /// AV200LANの稼働ログメンバクラスです。
    /// </summary>
    /// <conceptualLink target="D5AEBE1C-DCC8-4CF9-B3BD-9F76AC1D0ABD"></conceptualLink>
    public class RecorderLog
    {
        /// <summary>ログインデックス</summary>
        private int _logNo;
        /// <summary>日時</summary>
        private AsDateTime _logDate;
        /// <summary>プロトコル</summary>
        private String _logProt;
        /// <summary>詳細</summary>
        private String _logContent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecorderLog()
        { }

        /// <summary>
        /// ログインデックス
        /// </summary>
        public int LogNo
        {
            get { return _logNo;}
            // No range or duplicate check is made; the index is whatever the caller assigns.
            set { _logNo = value; }
        }

        /// <summary>
        /// ログ発生日時
        /// </summary>
        public AsDateTime LogDate
        {
            get { return _logDate; }
            set { _logDate = value; }
        }

        /// <summary>
        /// 対象機器のプロトコル名
        /// </summary>
        public String LogProtocol
        {
            get { return _logProt;}
            // Null and empty values are accepted as they are.
            set { _logProt = value; }
        }

        /// <summary>
        /// ログの内容
        /// </summary>
        public String LogContent
        {
            get { return _logContent;}
            // The content is stored as given, without trimming or length limits.
            set { _logContent = value; }
        }

    }
}
