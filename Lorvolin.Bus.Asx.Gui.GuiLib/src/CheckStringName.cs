/*
 * Holds two deny-list checks for names, run through the inherited CheckInputData that applies
 * length bounds before CheckRestriction. Both reject the same ASCII symbols except that
 * CheckStringNameUnderBar allows '_'; letters, digits, space and non-ASCII characters pass in
 * both.
 */
namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// 入力文字と文字列つくるだめなチェック
    /// </summary>
    public class CheckStringName : CheckInputString
    {
        public CheckStringName(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // 入力制限
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                // Symbols not on the list, such as '#', '&', '(', '-', '.' and '/', are accepted,
                // so "Room-1/A" passes while "Room_1" fails here.
                char ch = tmp[i];
                // ( '!', '$', '%', '\'', '<', '=', '>', '@', '[', '\\', ']', '^', '_', '`', '{', '|', '}', '~')
                if (ch.Equals('!')
                    || ch.Equals('$')
                    || ch.Equals('%')
                    || ch.Equals('\'')
                    || ch.Equals('<')
                    || ch.Equals('=')
                    || ch.Equals('>')
                    || ch.Equals('@')
                    || ch.Equals('[')
                    || ch.Equals('\\')
                    || ch.Equals(']')
                    || ch.Equals('^')
                    || ch.Equals('_')
                    || ch.Equals('`')
                    || ch.Equals('{')
                    || ch.Equals('|')
                    || ch.Equals('}')
                    || ch.Equals('~'))
                {
                    // The first listed symbol ends the scan; an empty string never enters the loop
                    // and passes, leaving it to the minimum length.
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// 入力文字と文字列つくるだめなチェック
    /// </summary>
    public class CheckStringNameUnderBar : CheckInputString
    {
        public CheckStringNameUnderBar(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // 入力制限
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                // The list matches the one above minus '_', so "Room_1" passes here; keeping the
                // two checks aligned means editing both lists.
                char ch = tmp[i];
                // ( '!', '$', '%', '\'', '<', '=', '>', '@', '[', '\\', ']', '^', '`', '{', '|', '}', '~')
                if (ch.Equals('!')
                    || ch.Equals('$')
                    || ch.Equals('%')
                    || ch.Equals('\'')
                    || ch.Equals('<')
                    || ch.Equals('=')
                    || ch.Equals('>')
                    || ch.Equals('@')
                    || ch.Equals('[')
                    || ch.Equals('\\')
                    || ch.Equals(']')
                    || ch.Equals('^')
                    || ch.Equals('`')
                    || ch.Equals('{')
                    || ch.Equals('|')
                    || ch.Equals('}')
                    || ch.Equals('~'))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
