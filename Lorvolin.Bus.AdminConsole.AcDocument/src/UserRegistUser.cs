namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// ユーザ登録ユーザ
    /// </summary>
    public class UserRegistUser : RegistUser
    {
        /// <summary>
        /// ユーザ名
        /// </summary>
        protected string m_regusrUserName;
        /// <summary>
        /// パスワード
        /// </summary>
        protected string m_regusrPassword;


        /// <summary>
        /// ユーザ名を設定／取得します。
        /// </summary>
        public string UserName
        {
            // No null or length check; these values are stored as given.
            get { return m_regusrUserName; }
            set { m_regusrUserName = value; }
        }

        /// <summary>
        /// パスワードを設定／取得します。
        /// </summary>
        public string Password
        {
            // Held as a plain string.
            get { return m_regusrPassword; }
            set { m_regusrPassword = value; }
        }

    }

}
