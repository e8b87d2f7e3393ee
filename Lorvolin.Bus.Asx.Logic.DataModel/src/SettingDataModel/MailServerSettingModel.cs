/*
 * Serializable record of outgoing mail server settings: a numeric ID, the server address and port,
 * sender name and address, an authentication code, login name and password, a message-body code,
 * and two STARTTLS-related codes. Each property is a direct field pass-through with no checks, so
 * integers start at 0 and strings start as null.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
	#region MailSettingModelクラス

    /// <summary>
    /// MailSettingModelクラス
    /// </summary>
    [Serializable]
    public class MailServerSettingModel
    {
		#region Field
        /// <summary>メールサーバ情報ID</summary>
        private int _mailServerId;
        /// <summary>メールサーバIPアドレス</summary>
        private string _mailServerIpAddress;
        /// <summary>メールサーバポート</summary>
        private int _mailServerPort;
        /// <summary>送信者メール名</summary>
        private string _sendMailName;
        /// <summary>送信者メールアドレス</summary>
        private string _sendMailAddress;
        /// <summary>サーバ認証</summary>
        private int _serverAuthentication;
        /// <summary>ログイン名</summary>
        private string _loginName;
        /// <summary>ログインパスワード</summary>
        private string _loginPass;
        /// <summary>送信メッセージBody内容</summary>
        private int _transmissionMethod;
        /// <summary>STARTTLSオプション-STARTTLSの使用</summary>
        private int _starttls;
        /// <summary>STARTTLSオプション-添付する画像品質</summary>
        private int _attachedImage;

		#endregion


		#region Property

        /// <summary>
        /// メールサーバ情報ID
        /// </summary>
        public int MailServerId
        {
            get { return this._mailServerId; }
            set { this._mailServerId = value; }
        }

        /// <summary>
        /// メールサーバIPアドレス
        /// </summary>
        public string MailServerIpAddress
        {
            // The address is free text and is not parsed or resolved here.
            get { return this._mailServerIpAddress; }
            set { this._mailServerIpAddress = value; }
        }

        /// <summary>
        /// メールサーバポート
        /// </summary>
        public int MailServerPort
        {
            // Stored as an int with no range check, so 0, negative values, or values above 65535
            // are kept as given.
            get { return this._mailServerPort; }
            set { this._mailServerPort = value; }
        }

        /// <summary>
        /// 送信者メール名
        /// </summary>
        public string SendMailName
        {
            get { return this._sendMailName; }
            set { this._sendMailName = value; }
        }
        /// <summary>
        /// 送信者メールアドレス
        /// </summary>
        public string SendMailAddress
        {
            // The sender address is not validated here.
            get { return this._sendMailAddress; }
            set { this._sendMailAddress = value; }
        }
        /// <summary>
        /// サーバ認証
        /// </summary>
        public int ServerAuthentication
        {
            // An integer code rather than a bool or enum, so its meaning depends on the code that
            // reads it.
            get { return this._serverAuthentication; }
            set { this._serverAuthentication = value; }
        }
        /// <summary>
        /// ログイン名
        /// </summary>
        public string LoginName
        {
            get { return this._loginName; }
            set { this._loginName = value; }
        }
        /// <summary>
        /// ログインパスワード
        /// </summary>
        public string LoginPass
        {
            get { return this._loginPass; }
            // Returned exactly as stored, with no encoding or masking in this class.
            set { this._loginPass = value; }
        }
        /// <summary>
        /// 送信メッセージBody内容
        /// </summary>
        public int TransmissionMethod
        {
            // An integer code for the body content.
            get { return this._transmissionMethod; }
            set { this._transmissionMethod = value; }
        }
        /// <summary>
        /// STARTTLSオプション-STARTTLSの使用
        /// </summary>
        public int Starttls
        {
            get { return this._starttls; }
            // An integer option code, not a bool.
            set { this._starttls = value; }
        }
        /// <summary>
        /// STARTTLSオプション-添付する画像品質
        /// </summary>
        public int AttachedImage
        {
            get { return this._attachedImage; }
            // An integer code for attached image quality.
            set { this._attachedImage = value; }
        }
		#endregion

	}
	#endregion
}
