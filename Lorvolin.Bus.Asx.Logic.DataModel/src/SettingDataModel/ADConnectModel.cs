/*
 * Serializable container for one directory-service connection record: an integer ID, an enable
 * flag, a host address and port as strings, an integer schema, a base DN, and logon credentials.
 * There is no validation; each property reads and writes its backing field directly. Because the
 * class is marked Serializable, all eight private fields go into any serialized copy.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    #region ADConnectModelクラス

    /// <summary>
    /// ADConnectModelクラス
    /// </summary>
    [Serializable]
    public class ADConnectModel
    {
        #region Field

        /// <summary> Active Directory ID</summary>
        private int _adID;
        /// <summary>Active Directory使用有無フラグ</summary>
        private Boolean _enableFlg;
        /// <summary>IPｱﾄﾞﾚｽ</summary>
        private string _ip;
        /// <summary>Port</summary>
        private string _port;
        /// <summary>Schema</summary>
        private int _schema;
        /// <summary>BaseDN</summary>
        private string _baseDN;
        /// <summary>ログオンユーザーID</summary>
        private string _logonUser;
        /// <summary>ログオンパスワード</summary>
        private string _logonPassword;
        #endregion

        #region Property

        /// <summary>
        /// Active Directory ID
        /// </summary>
        public int ActiveDirectoryID
        {
            get { return _adID; }
            set { _adID = value; }
        }
        /// <summary>
        /// Active Directory使用有無フラグ
        /// </summary>
        public Boolean DirectroryServiceFlag
        {
            // Defaults to false, so a new instance reads as disabled until a caller sets the flag.
            get { return _enableFlg; }
            set { _enableFlg = value; }
        }

        /// <summary>
        /// IPｱﾄﾞﾚｽ
        /// </summary>
        public string IPAddress
        {
            // The address is free text and is not parsed here, so an empty or malformed value is
            // stored as given.
            get { return _ip; }
            set { _ip = value; }
        }

        /// <summary>
        /// Port
        /// </summary>
        public string Port
        {
            // The port is a string in this class; no numeric conversion or range check happens
            // here.
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// Schema
        /// </summary>
        public int Schema
        {
            // An unlabelled integer code that reads 0 if never set.
            get { return _schema; }
            set { _schema = value; }
        }

        /// <summary>
        /// BaseDN
        /// </summary>
        public string BaseDN
        {
            get { return _baseDN; }
            set { _baseDN = value; }
        }

        /// <summary>
        /// ログオンユーザーID
        /// </summary>
        public string LogonUser
        {
            get { return _logonUser; }
            set { _logonUser = value; }
        }

        /// <summary>
        /// ログオンパスワード
        /// </summary>
        public string LogonPassword
        {
            // Stored and returned as the same string reference, with no encoding or masking in
            // this class.
            get { return _logonPassword; }
            set { _logonPassword = value; }
        }

        #endregion

    }
    #endregion  
}
