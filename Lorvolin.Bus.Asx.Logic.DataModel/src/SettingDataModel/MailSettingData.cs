/*
 * Represents one mail recipient with an ID, a display name and an address. It is built either
 * empty, with the ID at 0 and both strings null, or fully through the three-argument constructor.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// メール設定を保持するクラスです
    /// </summary>
    [Serializable()]
    public class MailSettingData
    {
        #region メンバ変数
        private Int32 _id;
        private String _name;
        private String _mailAddr;
        #endregion

        #region プロパティ
        /// <summary>
        /// メール送信先ID
        /// </summary>
        public Int32 MailID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// メール送信先名
        /// </summary>
        public String Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// メールアドレス
        /// </summary>
        public String MailAddr
        {
            // No address format check is done on assignment.
            get { return _mailAddr; }
            set { _mailAddr = value; }
        }
        #endregion

        #region Method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MailSettingData()
        {
        }

        /// <summary>
        /// オーバーライドしたコンストラクタ
        /// </summary>
        /// <param name="id">メール送信先ID</param>
        /// <param name="name">メール送信先名</param>
        /// <param name="mailAddr">メール送信先のメールアドレス</param>
        public MailSettingData(Int32 id, String name, String mailAddr)
        {
            // The arguments are stored as given without checks, so a null or malformed address is
            // kept as is.
            this._id = id;
            this._name = name;
            this._mailAddr = mailAddr;
        }
        #endregion
    }
}
