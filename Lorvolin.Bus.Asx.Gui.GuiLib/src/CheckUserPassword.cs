/*
 * Three password checks built on CheckInputString, each supplying its own CheckRestriction that
 * scans the input one char at a time against ASCII letters, digits and a fixed symbol set.
 * CheckUserPassword only accepts or rejects characters, while CheckASMUserPassword and
 * CheckPolicyString sort each character into a class and require a minimum number of distinct
 * classes. CheckASMUserPassword also records why a check failed, in a result field that each
 * CheckInputData call overwrites, and its policy, fixed at construction, decides whether upper and
 * lower case count as separate classes. The inherited fields inputData, intMinLength and
 * intMaxLength carry the input and bounds from construction to the checks.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// ユーザパスワードをチェックするクラス
    /// </summary>
    public class CheckUserPassword : CheckInputString
    {
        public CheckUserPassword(string target, int min, int max)
            : base(target, min, max)
        {
            // The base constructor has already stored target, min and max, so these three
            // assignments leave the same values in place.
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        /// <summary>
        /// Allowed: ASCII letters, digits and the 28 listed symbols. Not allowed: space, '"',
        /// '&amp;', ':' and ';'.
        /// </summary>
        protected override bool CheckRestriction()
        {
            // アルファベットと数字以外の文字
            string tmp = this.InputData;
            // An empty string skips this loop and returns true, so rejecting empty input is left
            // to CheckLength, which the base CheckInputData runs first.
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // CompareTo on char compares UTF-16 code values, so the three ranges cover only
                // ASCII letters and digits; a full-width digit or an accented letter such as 'é'
                // falls outside every range and, not being a listed symbol, is rejected.
                if ((ch.CompareTo('0') < 0
                    || ch.CompareTo('9') > 0)
                    && (ch.CompareTo('a') < 0
                    || ch.CompareTo('z') > 0)
                    && (ch.CompareTo('A') < 0
                    || ch.CompareTo('Z') > 0)
                    && (!"!".Equals(ch.ToString()))
                    && (!"#".Equals(ch.ToString()))
                    && (!"$".Equals(ch.ToString()))
                    && (!"%".Equals(ch.ToString()))
                    && (!"'".Equals(ch.ToString()))
                    && (!"(".Equals(ch.ToString()))
                    && (!")".Equals(ch.ToString()))
                    && (!"-".Equals(ch.ToString()))
                    && (!"=".Equals(ch.ToString()))
                    && (!"^".Equals(ch.ToString()))
                    && (!"~".Equals(ch.ToString()))
                    && (!"\\".Equals(ch.ToString()))
                    && (!"|".Equals(ch.ToString()))
                    && (!"@".Equals(ch.ToString()))
                    && (!"`".Equals(ch.ToString()))
                    && (!"[".Equals(ch.ToString()))
                    && (!"]".Equals(ch.ToString()))
                    && (!"{".Equals(ch.ToString()))
                    && (!"}".Equals(ch.ToString()))
                    && (!"+".Equals(ch.ToString()))
                    && (!"*".Equals(ch.ToString()))
                    && (!",".Equals(ch.ToString()))
                    && (!".".Equals(ch.ToString()))
                    && (!"<".Equals(ch.ToString()))
                    && (!">".Equals(ch.ToString()))
                    && (!"/".Equals(ch.ToString()))
                    && (!"?".Equals(ch.ToString()))
                    && (!"_".Equals(ch.ToString()))
                   )
                {
                    // The first disallowed character ends the scan; for "ab c" the space at index
                    // 2 returns false and 'c' is never looked at.
                    return false;
                }
            }
            // Every char was in a range or listed; the number of character kinds is not checked
            // here, so "aaaa" passes.
            return true;
        }

    }

    /// <summary>
    /// ASM用のユーザパスワードチェック
    /// </summary>
    public class CheckASMUserPassword : CheckInputString
    {
        /// <summary>
        /// Set by CheckInputData so the caller can tell why a password failed. The base class
        /// returns only a bool.
        /// </summary>
        public enum CheckResultKind : int
        {
            OK = 0,
            LengthError = 1,
            /// <summary>
            /// UseWordError is set when a character is outside letters, digits and the 28 symbols;
            /// WordKindError when all characters are allowed but too few classes appear.
            /// </summary>
            UseWordError = 2,
            WordKindError = 3
        }

        /// <summary>
        /// Chooses how CheckRestriction groups characters: policy1 keeps lower and upper case apart
        /// for four classes, policy2 merges them into one letter class for three.
        /// </summary>
        public enum PolicyType : int
        {
            policy1 = 0,
            policy2 = 1
        }

        /// <summary>
        /// Reset to OK in the constructor. It always holds the result of the most recent
        /// CheckInputData call.
        /// </summary>
        protected CheckASMUserPassword.CheckResultKind checkResult = CheckResultKind.OK;

        /// <summary>
        /// 入力されたパスワードの結果
        /// </summary>
        public CheckResultKind CheckResult
        {
            // Read before any CheckInputData call, this returns the OK set by the constructor
            // rather than the outcome of a check.
            get { return checkResult; }
        }

        /// <summary>
        /// 何かの設定によって文字列の種類のカウント方法が変わる用のパラメータ
        /// </summary>
        private PolicyType _policy;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="target"></param>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <param name="policy"></param>
        public CheckASMUserPassword(string target, int min, int max, PolicyType policy)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
            // _policy is the only value the base constructor does not store; CheckRestriction
            // reads it on each call to choose the class ids and the required count.
            this._policy = policy;

            checkResult = CheckResultKind.OK;
        }

        /// <summary>
        /// コンストラクタ（ポリシー指定なし：policy1、4 種類中 3 種類以上。コンソール 017 の呼び出し形）
        /// </summary>
        public CheckASMUserPassword(string target, int min, int max)
            : this(target, min, max, PolicyType.policy1)
        {
        }

        /// <summary>
        /// 入力された文字列のの入力制限のチェックを行う
        /// </summary>
        protected override bool CheckRestriction()
        {
            // Holds the distinct class ids seen so far, so its Count is the number of character
            // classes present.
            System.Collections.Generic.List<int> count = new System.Collections.Generic.List<int>();

            // ポリシーが変わったらここが変わる
            int small = 0;
            // These starting values equal the policy2 ids, and the switch has no default, so a
            // PolicyType value other than the two named members, such as one cast from the int 5,
            // is checked as policy2.
            int large = 0;
            int number = 1;
            int enou = 2;
            int match = 2;

            PolicyType tmpPolicy  = this._policy;
            switch( tmpPolicy ){
            // Four distinct ids here. For example, "Abc123" covers lower, upper and digit, which
            // is 3 of 4 and passes with match 3.
            case PolicyType.policy1:
                // 小文字・大文字・数字・記号の４種類中３種類以上
                small = 1; // 小文字
                large = 2; // 大文字
                number = 3; // 数字
                enou = 4; // 記号	
                match = 3; // 必要な文字種の数
                break;

            case PolicyType.policy2:
                // 英字・数字・記号の３種類中２種類以上
                small = 0;
                // Lower and upper case both map to id 0, so they count as one letter class. For
                // example, "abcDEF" gives the list {0}, 1 of the needed 2, and fails with
                // WordKindError, while "abc123" gives {0, 1} and passes.
                large = 0;
                number = 1;
                enou = 2;
                match = 2;
                break;
            }

            // 入力された文字列の制限チェック


            string tmp = this.InputData;
            // Empty input skips the loop and leaves the list empty, which fails the match test
            // below with WordKindError, but CheckInputData stops it earlier with LengthError
            // whenever min is at least 1.
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // The branches are tried in the order lower, upper, digit, symbol, and each char
                // lands in at most one of them; ':', ';', space, '"' and '&' are in none and end
                // the check.
                if ((ch.CompareTo('a') >= 0
                        && ch.CompareTo('z') <= 0)
                        )
                {
                    // Contains before Add keeps each id in the list once, so repeated characters
                    // of one class add nothing more to Count; "aaaa1" leaves a list of two ids.
                    if (!count.Contains(small))
                    {
                        count.Add(small);
                    }
                }
                else if ((ch.CompareTo('A') >= 0
                                    && ch.CompareTo('Z') <= 0)
                        )
                {
                    // Under policy2 large equals small, so an upper-case letter after a lower-case
                    // one finds its id already present and adds nothing.
                    if (!count.Contains(large))
                    {
                        count.Add(large);
                    }
                }
                else if ((ch.CompareTo('0') >= 0
                                    && ch.CompareTo('9') <= 0)
                            )
                {
                    if (!count.Contains(number))
                    {
                        count.Add(number);
                    }
                }
                else if (("!".Equals(ch.ToString()))
                                || ("#".Equals(ch.ToString()))
                                || ("$".Equals(ch.ToString()))
                                || ("%".Equals(ch.ToString()))
                                || ("'".Equals(ch.ToString()))
                                || ("(".Equals(ch.ToString()))
                                || (")".Equals(ch.ToString()))
                                || ("-".Equals(ch.ToString()))
                                || ("=".Equals(ch.ToString()))
                                || ("^".Equals(ch.ToString()))
                                || ("~".Equals(ch.ToString()))
                                || ("\\".Equals(ch.ToString()))
                                || ("|".Equals(ch.ToString()))
                                || ("@".Equals(ch.ToString()))
                                || ("`".Equals(ch.ToString()))
                                || ("[".Equals(ch.ToString()))
                                || ("]".Equals(ch.ToString()))
                                || ("{".Equals(ch.ToString()))
                                || ("}".Equals(ch.ToString()))
                                || ("+".Equals(ch.ToString()))
                                || ("*".Equals(ch.ToString()))
                                || (",".Equals(ch.ToString()))
                                || (".".Equals(ch.ToString()))
                                || ("<".Equals(ch.ToString()))
                                || (">".Equals(ch.ToString()))
                                || ("/".Equals(ch.ToString()))
                                || ("?".Equals(ch.ToString()))
                                || ("_".Equals(ch.ToString()))
                        )
                {
                    if (!count.Contains(enou))
                    {
                        count.Add(enou);
                    }
                }
                else
                {
                    // A disallowed character stops the scan at once, so no class count is reported
                    // for that input.
                    checkResult = CheckResultKind.UseWordError;
                    return false;
                }
            }

            // 条件を満たしてない文字列のパターンを満たしているか
            if (count.Count < match)
            {
                // For example, under policy1 "abc!def" yields lower and symbol only, Count 2
                // against match 3, so it fails here.
                checkResult = CheckResultKind.WordKindError;
                return false;
            }

            // Success overwrites any reason left by an earlier call.
            checkResult = CheckResultKind.OK;
            return true;
        }

        /// <summary>
        /// 文字列が正しいか判定する 
        /// </summary>
        public override bool CheckInputData()
        {
            // Overridden only to record LengthError. The check order is the same as in the base
            // class.
            if( false == this.CheckLength( ))
            {
                // CheckRestriction is not run in this case, so the result names the length fault
                // even when the characters would also fail.
                checkResult = CheckResultKind.LengthError;
                return false ;
            }
            // No result is set here because each return path of CheckRestriction has already
            // written one.
            if( false == this.CheckRestriction() )
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// set policy用の文字種の組合せ
    /// </summary>
    public class CheckPolicyString : CheckInputString
    {
        public CheckPolicyString(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        /// <summary>
        /// Skips the length check, so min and max are ignored for this class.
        /// </summary>
        public override bool CheckInputData()
        {
            // With no length check in front, an empty string reaches CheckRestriction and fails
            // only on the class count, and a null input throws at tmp.Length instead of returning
            // false.
            if (false == this.CheckRestriction())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 文字種が３種類以上あるかをチェック
        /// </summary>
        protected override bool CheckRestriction()
        {
            // Fixed four-class rule needing 3 of 4, with no policy switch. Unlike the ASM check,
            // ':' and ';' count as symbols here.
            System.Collections.Generic.List<int> count = new System.Collections.Generic.List<int>();

            // カウント用
            int small = 1; // 小文字
            // Unlike the ASM version these ids are fixed, so upper and lower case always count as
            // separate classes.
            int large = 2; // 大文字
            int number = 3; // 数字
            int enou = 4; // 記号		


            // 入力された文字列の制限チェック
            int match = 3; // 必要な文字種の数

            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                if ((ch.CompareTo('a') >= 0
                        && ch.CompareTo('z') <= 0)
                        )
                {
                    if (!count.Contains(small))
                    {
                        count.Add(small);
                    }
                }
                else if ((ch.CompareTo('A') >= 0
                                    && ch.CompareTo('Z') <= 0)
                        )
                {
                    if (!count.Contains(large))
                    {
                        count.Add(large);
                    }
                }
                else if ((ch.CompareTo('0') >= 0
                                    && ch.CompareTo('9') <= 0)
                            )
                {
                    if (!count.Contains(number))
                    {
                        count.Add(number);
                    }
                }
                else if (("!".Equals(ch.ToString()))
                                || ("#".Equals(ch.ToString()))
                                || ("$".Equals(ch.ToString()))
                                || ("%".Equals(ch.ToString()))
                                || ("'".Equals(ch.ToString()))
                                || ("(".Equals(ch.ToString()))
                                || (")".Equals(ch.ToString()))
                                || ("-".Equals(ch.ToString()))
                                || ("=".Equals(ch.ToString()))
                                || ("^".Equals(ch.ToString()))
                                || ("~".Equals(ch.ToString()))
                                || ("\\".Equals(ch.ToString()))
                                || ("|".Equals(ch.ToString()))
                                || ("@".Equals(ch.ToString()))
                                || ("`".Equals(ch.ToString()))
                                || ("[".Equals(ch.ToString()))
                                || ("]".Equals(ch.ToString()))
                                || ("{".Equals(ch.ToString()))
                                || ("}".Equals(ch.ToString()))
                                || ("+".Equals(ch.ToString()))
                                || ("*".Equals(ch.ToString()))
                                || (",".Equals(ch.ToString()))
                                || (".".Equals(ch.ToString()))
                                || ("<".Equals(ch.ToString()))
                                || (">".Equals(ch.ToString()))
                                || ("/".Equals(ch.ToString()))
                                || ("?".Equals(ch.ToString()))
                                || ("_".Equals(ch.ToString()))
                                || (":".Equals(ch.ToString()))
                                || (";".Equals(ch.ToString()))
                        )
                {
                    if (!count.Contains(enou))
                    {
                        count.Add(enou);
                    }
                }
                else
                {
                    // A character outside the classes returns false with no reason recorded; this
                    // class has no result field, so a caller cannot tell this from a class-count
                    // failure.
                    return false;
                }
            }

            // 条件を満たしてない文字列のパターンを満たしているか
            if (count.Count < match)
            {
                // For example, "ab:;" gives lower and symbol, 2 of 3, and fails, while "aB1" gives
                // three classes and passes although it has no symbol.
                return false;
            }
            return true;
        }
    }
}
