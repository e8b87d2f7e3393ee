using System;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// ネットワークカメラ
    /// </summary>
    public class NwCamera
    {
        /// <summary>
        /// インターフェース番号
        /// </summary>
        protected byte m_nwcamIFNo;

        /// <summary>
        /// 機種名
        /// </summary>
        protected ushort m_nwcamModel;

        /// <summary>
        /// アドレス
        /// </summary>
        protected string m_nwcamAddress;

        /// <summary>
        /// HTTPポート
        /// </summary>
        protected ushort m_nwcamHttpPort;

        /// <summary>
        /// グループ番号
        /// </summary>
        protected byte m_nwcamGroupNo;

        /// <summary>
        /// タイムゾーン
        /// </summary>
        protected byte m_nwcamTimeZone;

        /// <summary>
        /// タイトル
        /// </summary>
        protected string m_nwcamTitle;

        /// <summary>
        /// ユーザ名
        /// </summary>
        protected string m_nwcamUserName;

        /// <summary>
        /// パスワード
        /// </summary>
        protected string m_nwcamPassword;

        /// <summary>
        /// インターフェース番号を設定／取得します。
        /// </summary>
        public byte CamIFNo
        {
            // No validation is done here. The model is a ushort code, the time zone is a byte
            // code, and the strings may be null.
            get { return m_nwcamIFNo; }
            set { m_nwcamIFNo = value; }
        }

        /// <summary>
        /// 機種名を設定／取得します。
        /// </summary>
        public ushort CamModel
        {
            get { return m_nwcamModel; }
            set { m_nwcamModel = value; }
        }

        /// <summary>
        /// アドレスを設定／取得します。
        /// </summary>
        public string Address
        {
            // Stored as given; no parsing or null check is done.
            get { return m_nwcamAddress; }
            set { m_nwcamAddress = value; }
        }

        /// <summary>
        /// HTTPポートを設定／取得します。
        /// </summary>
        public ushort HttpPort
        {
            // Port 0 is accepted, because a ushort has no lower bound to enforce.
            get { return m_nwcamHttpPort; }
            set { m_nwcamHttpPort = value; }
        }

        /// <summary>
        /// グループ番号を設定／取得します。
        /// </summary>
        public byte GroupNo
        {
            get { return m_nwcamGroupNo; }
            set { m_nwcamGroupNo = value; }
        }

        /// <summary>
        /// タイムゾーンを設定／取得します。
        /// </summary>
        public byte TimeZone
        {
            get { return m_nwcamTimeZone; }
            set { m_nwcamTimeZone = value; }
        }

        /// <summary>
        /// タイトルを設定／取得します。
        /// </summary>
        public string Title
        {
            get { return m_nwcamTitle; }
            set { m_nwcamTitle = value; }
        }

        /// <summary>
        /// ユーザ名を設定／取得します。
        /// </summary>
        public string UserName
        {
            get { return m_nwcamUserName; }
            set { m_nwcamUserName = value; }
        }

        /// <summary>
        /// パスワードを設定／取得します。
        /// </summary>
        public string Password
        {
            // Held as a plain string in memory and returned as it is stored.
            get { return m_nwcamPassword; }
            set { m_nwcamPassword = value; }
        }

        /// <summary>
        /// Returns a separate instance holding the same values.
        /// </summary>
        public NwCamera Copy()
        {
            return (NwCamera)this.MemberwiseClone();
        }
    }
}
