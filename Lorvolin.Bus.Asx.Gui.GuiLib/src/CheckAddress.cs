/*
 * Validates host or proxy address text through the CheckInputString pipeline, where CheckInputData
 * runs the length bounds first and then CheckRestriction. The restriction accepts only ASCII
 * digits, ASCII letters, '.' and '-', so host names pass as well as dotted numbers. eliminateZero
 * is a separate call that rewrites the stored input in place and hands the result back through its
 * ref argument, so InputData shows the rewritten text afterwards. CheckProxyAddress reuses the
 * same restriction in the same length-then-restriction order.
 */
using System;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// IPアドレスをチェックするクラス
    /// アドレス記式は［数値］．［数値］．［数値］．［数値］（半角記号はドット）
    /// 数値は0 ～ 255
    /// </summary>
    public class CheckAddress : CheckInputString
    {

        public CheckAddress(string target, int min, int max)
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
                // Each comparison is ordinal on the char value, so only ASCII digits and letters
                // fall in these ranges; full-width digits, accented letters, spaces and other
                // symbols fail, while an empty string passes this loop.
                if ((ch.CompareTo('0') < 0
                    || ch.CompareTo('9') > 0)
                    && (ch.CompareTo('a') < 0
                    || ch.CompareTo('z') > 0)
                    && (ch.CompareTo('A') < 0
                    || ch.CompareTo('Z') > 0)
                    && (!ch.Equals('.'))
                    && (!ch.Equals('-'))
                   )
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// IPアドレスの冗長な０を取り除く
        /// </summary>
        /// <param name="outStr"></param>
        public bool eliminateZero(ref string outStr)
        {
            bool ret = true;

            string[] strList = this.inputData.Split(new char[] { '.' } );

            // IPアドレスの桁数チェック
            if (strList.Length != 4)
            {
                ret = false;
            }
            else
            {
                string strIpAdr = "";

                int count = 1;
                foreach (string word in strList)
                {
                    // 数値にキャストできるかチェック
                    try
                    {
                        // 無駄な０を削除
                        int octet = int.Parse(word);
                        strIpAdr += octet.ToString();
                        if (count != strList.Length)
                        {
                            strIpAdr += ".";
                        }
                        count++;
                    }
                    catch
                    {
                        // Any part int.Parse cannot read, such as the empty part in "1..2.3",
                        // makes the whole result false and stops the loop.
                        ret = false;
                        break;
                    }
                }

                if (!strIpAdr.Equals(""))
                {
                    this.inputData = strIpAdr;
                }
            }

            // 引数に無駄な０を削除したアドレスを格納
            outStr = inputData;

            // outStr is filled on every path, so callers must check the return value before using
            // it.
            return ret;
        }
    }


    /// <summary>
    /// プロキシサーバのIPアドレスおよびドメインアドレスをチェックするクラス
    /// </summary>
    public class CheckProxyAddress : CheckAddress
    {
        public CheckProxyAddress(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        /// <summary>
        /// Same length-then-restriction order as the base CheckInputData, with CheckAddress's
        /// restriction.
        /// </summary>
        public override bool CheckInputData()
        {
            if (false == this.CheckLength())
            {
                return false;
            }
            if (false == this.CheckRestriction())
            {
                return false;
            }
            return true;
        }
    }
}
