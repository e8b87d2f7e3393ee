/*
 * Adds a password change flag and a uint password update time to UserRegistUser. RegistUser's Copy
 * keeps the runtime type, so copying one of these returns a UserRegistUserExt with both values,
 * typed as RegistUser and needing a cast back.
 */
namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// ユーザ登録ユーザ-拡張版
    /// </summary>
    public class UserRegistUserExt : UserRegistUser
    {

        /// <summary>
        /// パスワード更新フラグ
        /// </summary>
        protected byte m_regusrPassChgFlg;

        /// <summary>
        /// パスワード更新日時
        /// </summary>
        protected uint m_regusrRegTime;

        /// <summary>
        /// パスワード更新フラグを設定／取得します。
        /// </summary>
        public byte PassChgFlg
        {
            get { return m_regusrPassChgFlg; }
            set { m_regusrPassChgFlg = value; }
        }

        /// <summary>
        /// パスワード更新日時を設定／取得します。
        /// </summary>
        public uint RegistTime
        {
            get { return m_regusrRegTime; }
            set { m_regusrRegTime = value; }
        }

    }

}
