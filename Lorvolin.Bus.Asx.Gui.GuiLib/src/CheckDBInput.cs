/*
 * Holds three checks for database settings screens, each run through
 * CheckInputString.CheckInputData, which applies the length bounds and then the class's
 * CheckRestriction. The path check and the password check each reject one character, while the
 * LDAP host check allows only ASCII letters, digits, '.' and '-'.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{
    /// <summary>
    /// DBパスをチェックするクラス
    /// </summary>
    public class CheckDBInput : CheckInputString
    {
        public CheckDBInput(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // Only a backslash makes this condition true, so a path written with '/' passes
                // and "C:\db" fails.
                if ((ch.CompareTo('/') != 0) && (ch.CompareTo('\\') == 0))
                {
                    return false;
                }
            }
            return true;
        }
    }
    /// <summary>
    /// DBパスワードをチェックするクラス
    /// </summary>
    public class CheckDBPassword : CheckInputString
    {
        public CheckDBPassword(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // Only a single quote makes this condition true; '-', spaces and every other
                // character pass, so "pa'ss" fails and "pa-ss" passes.
                if ((ch.CompareTo('-') != 0) && (ch.CompareTo('\'') == 0))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// LDAPサーバホスト名をチェックするクラス
    /// </summary>
    public class CheckLDAP : CheckInputString
    {
        public CheckLDAP(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // A character passes if it is '-', '.', or an ASCII digit or letter, so
                // "ldap-01.local" passes while "ldap_01" or a name with a space fails; an empty
                // string passes this loop and is left to the length bounds.
                if ((ch.CompareTo('-') != 0)
                    && (ch.CompareTo('.') != 0)
                    && (ch.CompareTo('0') < 0 || ch.CompareTo('9') > 0)
                    && (ch.CompareTo('a') < 0 || ch.CompareTo('z') > 0)
                    && (ch.CompareTo('A') < 0 || ch.CompareTo('Z') > 0)
                    )
                {
                    return false;
                }
            }
            return true;
        }
    }
}
