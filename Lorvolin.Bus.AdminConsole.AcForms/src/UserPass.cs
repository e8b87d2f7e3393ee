/*
 * Stores one user name and password pair, holding both only in encrypted form under the
 * Authentication key. User and Password decrypt on each read and encrypt on each write. UserCrypto
 * and PasswordCrypto expose the stored ciphertext directly and are the only members written to
 * XML, so XmlSerializer passes the encrypted strings through unchanged.
 */
using System.Xml.Serialization;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcForms
{
    [XmlRoot("UserPass")]
    public class UserPass
    {
        /// <summary>
        /// Each instance creates its own manager, so the encrypted fields are always read and
        /// written with the Authentication key.
        /// </summary>
        private AESCryptographyManager cryptoMng;

        private string _user;
        private string _password;

        /// <summary>
        /// ユーザー名
        /// </summary>
        [XmlIgnore]
        public string User
        {
            get
            {
                // Decodes on every read; the field itself never holds plain text.
                return cryptoMng.Decode(_user);
            }
            set
            {
                _user = cryptoMng.Encode(value);
            }
        }

        /// <summary>
        /// パスワード
        /// </summary>
        [XmlIgnore]
        public string Password
        {
            get
            {
                return cryptoMng.Decode(_password);
            }
            set
            {
                _password = cryptoMng.Encode(value);
            }
        }

        /// <summary>
        /// 暗号化済みのユーザー名
        /// </summary>
        [XmlElement("User")]
        public string UserCrypto
        {
            get
            {
                // Serialization reads and writes the field directly, with no encoding, so XML
                // holds the ciphertext.
                return _user;
            }
            set
            {
                _user = value;
            }
        }

        /// <summary>
        /// 暗号化済みのパスワード
        /// </summary>
        [XmlElement("Password")]
        public string PasswordCrypto
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// コンストラクタ(引数なし)
        /// </summary>
        public UserPass()
        {
            //新暗号化
            cryptoMng = new AESCryptographyManager((int)AESCryptographyManager.KeyID.Authentication);
            // The setters store the encrypted form of an empty string, so a new entry reads back
            // as empty.
            User = string.Empty;
            Password = string.Empty;
        }

        /// <summary>
        /// コンストラクタ（引数あり）
        /// </summary>
        /// <param name="cryptoUser">暗号化済みのユーザー</param>
        /// <param name="cryptPassword">暗号化済みパスワード</param>
        public UserPass(string cryptoUser, string cryptPassword)
        {
            //新暗号化
            cryptoMng = new AESCryptographyManager((int)AESCryptographyManager.KeyID.Authentication);
            // Values are stored without encoding, so callers pass text already encrypted with the
            // Authentication key; User and Password later decode it with that key.
            _user = cryptoUser;
            _password = cryptPassword;
        }
    }
}
