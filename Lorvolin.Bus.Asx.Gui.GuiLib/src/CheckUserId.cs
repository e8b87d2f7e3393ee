/*
 * Holds two user ID checks, both run through the inherited CheckInputData that tests length bounds
 * first. Each accepts only ASCII digits and letters, and CheckCommonUserId also rejects a fixed
 * set of reserved names.
 */
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// ユーザIDをチェックするクラス
    /// </summary>
    public class CheckUserId : CheckInputString
    {
        public CheckUserId(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // アルファベットと数字以外の文字
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // Ordinal ranges, so "user01" passes while "user_01", "user.01" and full-width
                // letters fail.
                if ((ch.CompareTo('0') < 0
                    || ch.CompareTo('9') > 0)
                    && (ch.CompareTo('a') < 0
                    || ch.CompareTo('z') > 0)
                    && (ch.CompareTo('A') < 0
                    || ch.CompareTo('Z') > 0)
                   )
                {
                    return false;
                }
            }
            return true;
        }


    }

    /// <summary>
    /// ユーザIDをチェックするクラス
    /// </summary>
    public class CheckCommonUserId : CheckInputString
    {
        public CheckCommonUserId(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // アルファベットと数字以外の文字
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // Same allow list as CheckUserId; the reserved-name test below only sees strings
                // that already passed it.
                if ((ch.CompareTo('0') < 0
                    || ch.CompareTo('9') > 0)
                    && (ch.CompareTo('a') < 0
                    || ch.CompareTo('z') > 0)
                    && (ch.CompareTo('A') < 0
                    || ch.CompareTo('Z') > 0)
                   )
                {
                    return false;
                }
            }

            // 自己定義パラメータではないか
            tmp = this.InputData;
            // The match is exact and case-sensitive, so "guest" fails but "Guest" and "guest1"
            // pass; an empty string matches no case and returns true if the length bounds allowed
            // it.
            switch (tmp)
            {
                case "administrator":
                case "guest":
                case "users":
                case "operator":
                case "shutdown":
                case "nogroup":
                case "hdusers":
                case "shadow":
                    return false;
            }

            return true;
        }
    }
}
