/*
 * Validates port numbers for several screens: each check requires all ASCII digits and, when the
 * text is not empty, a value from 1 to 65535. CheckInputData runs the length bounds first, so
 * those bounds decide whether an empty field is allowed and how many digits reach int.Parse. The
 * single-screen classes inherit the restriction from the equipment classes and override
 * CheckInputData with the same order.
 */
using System;
using System.Globalization;

namespace Lorvolin.Bus.Asx.Gui.GuiLib
{

    /// <summary>
    /// 機器登録画面におけるポート番号をチェックするクラス
    /// ポート番号は1～65535
    /// </summary>
    public class CheckEquipmentHttpPortNo : CheckInputString
    {
        public CheckEquipmentHttpPortNo(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // 数値以外ではない
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                // Any non-digit, including a sign, space or full-width digit, fails before
                // parsing, so int.Parse only sees ASCII digits.
                if (ch.CompareTo('0') < 0 || ch.CompareTo('9') > 0)
                {
                    return false;
                }
            }

            // ﾎﾟｰﾄ番号の入力がない場合はﾁｪｯｸを行わない
            if (!String.IsNullOrEmpty(InputData))
            {
                // ﾎﾟｰﾄ番号は1〜65535
                if ((int.Parse(InputData, CultureInfo.InvariantCulture) < 1) || (int.Parse(InputData, CultureInfo.InvariantCulture) > 65535))
                {
                    // For an empty string the range test is skipped and the method returns true;
                    // otherwise "0" and "65536" end here while "1" and "65535" pass. A maximum
                    // length of DefaultRange.EQ_HTTP_MAX, 5, keeps the text within int range for
                    // int.Parse.
                    return false;
                }
            }

            return true;
        }

    }
    /// <summary>
    /// 機器登録画面におけるポート番号をチェックするクラス
    /// ポート番号は1～65535
    /// </summary>
    public class CheckEquipmentFtpPortNo : CheckInputString
    {
        public CheckEquipmentFtpPortNo(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // 数値以外ではない
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                if (ch.CompareTo('0') < 0 || ch.CompareTo('9') > 0)
                {
                    return false;
                }
            }

            // ﾎﾟｰﾄ番号の入力がない場合はﾁｪｯｸを行わない
            if (!String.IsNullOrEmpty(InputData))
            {
                // ﾎﾟｰﾄ番号は1〜65535
                if ((int.Parse(InputData, CultureInfo.InvariantCulture) < 1) || (int.Parse(InputData, CultureInfo.InvariantCulture) > 65535))
                {
                    // This range test is repeated in each port class here, so changing the allowed
                    // range means editing every copy.
                    return false;
                }
            }

            return true;
        }

    }

    /// <summary>
    /// 単独画面におけるポート番号をチェックするクラス
    /// ポート番号は1～65535
    /// </summary>
    public class CheckHttpPortNo : CheckEquipmentHttpPortNo
    {
        public CheckHttpPortNo(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        /// <summary>
        /// Same CheckLength-then-CheckRestriction order as the base, with CheckRestriction
        /// inherited from CheckEquipmentHttpPortNo.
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
    /// <summary>
    /// 単独画面におけるポート番号をチェックするクラス
    /// ポート番号は1～65535
    /// </summary>
    public class CheckFtpPortNo : CheckEquipmentFtpPortNo
    {
        public CheckFtpPortNo(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        /// <summary>
        /// Likewise, with CheckRestriction inherited from CheckEquipmentFtpPortNo.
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

    /// <summary>
    /// 外部制御画面におけるポート番号をチェックするクラス
    /// ポート番号は1～65535
    /// </summary>
    public class CheckOuterInterfaceHttpPortNo : CheckInputString
    {
        public CheckOuterInterfaceHttpPortNo(string target, int min, int max)
            : base(target, min, max)
        {
            this.inputData = target;
            this.intMinLength = min;
            this.intMaxLength = max;
        }

        protected override bool CheckRestriction()
        {
            // 数値以外ではない
            string tmp = this.InputData;
            for (int i = 0; i < tmp.Length; i++)
            {
                char ch = tmp[i];
                if (ch.CompareTo('0') < 0 || ch.CompareTo('9') > 0)
                {
                    // Here too an empty string gets past the digit scan and skips the range test
                    // below.
                    return false;
                }
            }

            // ﾎﾟｰﾄ番号の入力がない場合はﾁｪｯｸを行わない
            if (!String.IsNullOrEmpty(InputData))
            {
                // ﾎﾟｰﾄ番号は1〜65535
                if ((int.Parse(InputData, CultureInfo.InvariantCulture) < 1) || (int.Parse(InputData, CultureInfo.InvariantCulture) > 65535))
                {
                    return false;
                }
            }

            return true;
        }
    }
}
