/*
 * Holds the secure-connection settings from the Get_Secure_Info reply: the HTTPS state and port,
 * the license totals and two integer status lists. The full constructor validates and stores its
 * arguments. The parameterless one leaves every count at -1 and both lists empty, so an unfilled
 * count reads as -1 rather than 0. Every value stays settable afterwards.
 */
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
    /// <summary>
    /// Get_Secure_Info.cgiの取得情報１の情報です。
    /// </summary>
    public class GetSecureInfoItem
    {
        // SEC_CONNECTION
        private int _secConnection = -1;
        // SEC_HTTPS_PORT 
        private int _secHttpsPort = -1;
        // SEC_TOTAL_LICENSES 
        private int _totalLicenses = -1;
        // SEC_SETPED_LICENSES 
        private int _settedLicenses = -1;
        // SEC_HTTPS_STATUS_列 
        private List<int> _httpsStatusList = new List<int>();
        // SEC_ENC_STATUS_列 
        private List<int> _encStatusList = new List<int>();
       

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public GetSecureInfoItem(int secConnection, int secHttpsPort, int totalLicenses, int settedLicenses,List<int> httpsStatusList,List<int> encStatusList)
        {
            // A negative count or port is rejected with an exception naming the parameter, so the
            // constructor never stores a value below 0. A value of 0 is accepted.
            if (secConnection < 0) throw new ArgumentNullException("secConnection");
            if (secHttpsPort < 0) throw new ArgumentNullException("secHttpsPort");
            if (totalLicenses < 0) throw new ArgumentNullException("totalLicenses");
            if (settedLicenses < 0) throw new ArgumentNullException("settedLicenses");
            // Both lists must be present; they are stored by reference, so later changes the
            // caller makes to them show up here.
            if (httpsStatusList == null) throw new ArgumentNullException("httpsStatusList");
            if (encStatusList == null) throw new ArgumentNullException("encStatusList");
            _secConnection = secConnection;
            _secHttpsPort = secHttpsPort;
            _totalLicenses = totalLicenses;
            _settedLicenses = settedLicenses;
            _httpsStatusList = httpsStatusList;
            _encStatusList = encStatusList;
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        public GetSecureInfoItem()
        {
        }

        /// <summary>
        /// HTTPS暗号化通信有効か有効でないかを示すIntを取得します。
        /// </summary>
        public int SecConnection
        {
            get { return _secConnection; }
            set { _secConnection = value; }
        }    

        /// <summary>
        /// HTTPS(セキュア通信有効/不可)。
        /// </summary>
        public bool SecConnectionBool
        {
            get { 
                // Only exactly 1 counts as enabled; 0, 2 and the unfilled -1 all give false.
                if(_secConnection == 1){
                    return true;
                }
                else{
                    return false;
                }
            }
        }

        /// <summary>
        /// ポート番号を取得します。
        /// </summary>
        public int SecHttpsPort
        {
            get { return _secHttpsPort; }
            // The setters skip the constructor's checks, so a negative port or count can still be
            // stored this way.
            set { _secHttpsPort = value; }
        }

        /// <summary>
        /// 暗号化ライセンスの総数を取得します。
        /// </summary>
        public int TotalLicenses
        {
            get { return _totalLicenses; }
            set { _totalLicenses = value; }
        }

        /// <summary>
        /// 使用中の暗号化ライセンスの数を取得します。
        /// </summary>
        public int SettedLicenses
        {
            get { return _settedLicenses; }
            set { _settedLicenses = value; }
        }

        /// <summary>
        /// 機器のHttp通信状態をのリストを取得します。
        /// </summary>
        public List<int> HttpsStatusList
        {
            get { return _httpsStatusList; }
            // Unlike the constructor, the list setters accept null, so readers cannot assume a
            // list is present after assignment.
            set { _httpsStatusList = value; }
        }

        /// <summary>
        /// 機器のカメラのHttps暗号化SDKの状態を取得します。
        /// </summary>
        public List<int> EncStatusList
        {
            get { return _encStatusList; }
            set { _encStatusList = value; }
        }
    }
}
