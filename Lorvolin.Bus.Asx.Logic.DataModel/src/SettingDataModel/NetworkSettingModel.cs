/*
 * Holds HTTP and FTP proxy settings, an address and a port for each, plus an FTP mode flag,
 * together with the management sequence number inherited from SEQSettingModel. The properties pass
 * values straight through, so an unset address is null and an unset port is 0. No check ensures a
 * port lies in 0 to 65535.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// システムのエラー時、ネットワーク設定を保持するクラスです
    /// </summary>
    [Serializable()]
    public class NetworkSettingModel : SEQSettingModel
    {
        #region メンバ変数
        /// <summary>
        /// HTTPプロキシ設定アドレス
        /// </summary>
        private String _httpProxyAddress;
        /// <summary>
        /// HTTPプロキシ設定ポート番号
        /// </summary>
        private Int32 _httpProxyPortNo;
        /// <summary>
        /// FTPプロキシ設定アドレス
        /// </summary>
        private String _ftpProxyAddress;
        /// <summary>
        /// FTPプロキシ設定ポート番号
        /// </summary>
        private Int32 _ftpProxyPortNo;
        /// <summary>
        /// FTPモード
        /// </summary>
        private Boolean _ftpMode;
        #endregion
        #region プロパティ
        /// <summary>
        /// HTTPプロキシ設定アドレス
        /// </summary>
        public String HttpProxyAddress
        {
            get { return this._httpProxyAddress; }
            set { this._httpProxyAddress = value; }
        }
        /// <summary>
        /// HTTPプロキシ設定ポート番号
        /// </summary>
        public Int32 HttpProxyPortNo
        {
            // A port of 0 is the default for a new object and cannot be told apart from an
            // explicitly stored 0.
            get { return this._httpProxyPortNo; }
            set { this._httpProxyPortNo = value; }
        }
        /// <summary>
        /// FTPプロキシ設定アドレス
        /// </summary>
        public String FtpProxyAddress
        {
            get { return this._ftpProxyAddress; }
            set { this._ftpProxyAddress = value; }
        }
        /// <summary>
        /// FTPプロキシ設定ポート番号
        /// </summary>
        public Int32 FtpProxyPortNo
        {
            get { return this._ftpProxyPortNo; }
            set { this._ftpProxyPortNo = value; }
        }
        /// <summary>
        /// FTPモード
        /// </summary>
        public Boolean FtpMode
        {
            // A single Boolean, so only two FTP modes can be expressed; which one true means is
            // left to the reader of this value.
            get { return this._ftpMode; }
            set { this._ftpMode = value; }
        }
        #endregion
    }
}
