/*
 * Validates recorder settings (system, date and summer time, recording, audio, events, schedules
 * and cameras) and reports each outcome as an int code from RecPropertyCheckError, where
 * NormalData means accepted. Most methods pass a fixed item number and the value to the shared
 * CheckOption or ChkStrings helpers, turning a bool into 1 or 0 first. A few combine several
 * fields: the summer-time and schedule windows, the period table, and the rate and audio checks,
 * which read a camera's model and compression through GetValue. In time and date fields, 99 marks
 * an unset entry. Only ChkIpv4Unit writes instance state here, storing a tagged detail code in
 * m_errIpCheck.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
        //==========================================================
        // Ipv4 AddressのErrorチェック
        //
        // 引数
        //     propertyKind        : ChkIpKind
        //     addr[]              : Ipデータ
        //     chkFlag             : チェック種別フラグ
        //             ChkIpCMN_COLLECTION    = 1      // IP ALLZERO, IPALL, 1BYTE_0, CLASS_D, CLASS_E, LOOPBACK, LINK_LOCAL
        //             ChkIpBNC_CHK           = 2
        //             ChkIpV4_UNIT_COL       = 4
        // 
        // 戻り値
        //      0                               : OK
        //      UTL_ERR_IPCHK_FORMAT 5          : IpアドレスFormatエラー
        //      UTL_ERR_IPCHK_FLAG 40           : フラグエラー
        //      other                           : 該当ipエラー座標

        protected int ChkIpv4Unit(int propertyKind, string[] addr, int chkFlag)
        {

            // A null array raises ArgumentNullException instead of returning an error code. An
            // empty array is not rejected here: it skips the loop and reaches the format check as
            // empty text.
            if (addr == null)
            {
                throw new System.ArgumentNullException("addr");
            }

            int buff;
            int i;
            System.Text.StringBuilder data;

            // Builds the dotted text that IpFormat and ConvertIp.ToInt both consume. Elements are
            // joined in array order, so addr[0] becomes the leftmost part of the address.
            data = new System.Text.StringBuilder();


            //文字列チェック
            for (i = 0; i < addr.Length; i++)
            {
                // Every element is checked with the same propertyKind, so all parts of the address
                // follow one string rule.
                buff = ChkStrings(propertyKind, addr[i]);
                // NeedNotInput from any element ends the whole call with 0 at once. Later
                // elements, the format check and the range checks are all skipped. For example, if
                // the second of four elements yields NeedNotInput, elements three and four are
                // never examined.
                if (buff == RecPropertyCheckError.NeedNotInput)
                {
                    return 0;
                }
                else if (buff != 0)
                {
                    // Any other nonzero code from ChkStrings is returned unchanged. The caller
                    // therefore sees the string error of the first failing element, not an IP
                    // error code.
                    return buff;
                }
                else
                {
                    // A dot goes before every element except the first, so four elements give
                    // three separators.
                    if (i != 0)
                    {
                        data.Append(".");
                    }
                    data.Append(addr[i]);
                }
            }
            string ipdata = data.ToString();

            // Only a result of exactly 5 from IpFormat counts as well formed. Every other result
            // becomes ChkIpFormat, and m_errIpCheck is left untouched on this path.
            if (5 != AcCommon.CheckParam.IpFormat(ipdata))
            {
                return RecPropertyCheckError.ChkIpFormat;
            }

            // IPアドレスの組み合わせチェック (保守ツールに合わせる)
            int iaddr;

            // The predicates below all take this integer form of the address, not the text.
            iaddr = AcCommon.ConvertIp.ToInt(ipdata);           // IPアドレスを数値に変換
            // chkFlag is compared as a whole value, not tested bit by bit. A combined value such
            // as 1|4 matches no case and falls to default, even though the documented flags are
            // powers of two.
            switch (chkFlag)
            {
                // Seven predicates run in a fixed order and the first nonzero result wins, so an
                // address that fails two tests is reported only for the earlier one. The code
                // treats a 0 result as a pass.
                case AcCommon.CheckParam.ChkIpCMN_COLLECTION:  // 項番2(=IP ALLZERO, 10進IPALL, 1オクテット0, Class D, Class E, LOOPBACK, LINK_LOCAL)
                    buff = AcCommon.CheckParam.IpAllZero(iaddr);
                    if (buff != 0)
                    {
                        // The stored detail ORs the predicate's own code with 0x01000000, which
                        // marks this rule set; a predicate result of 3 is stored as 0x01000003.
                        // The return value is the generic ChkIP, so a caller wanting the exact
                        // reason must read m_errIpCheck afterwards. The field is written only on
                        // failure, so a passing call leaves any earlier value in place.
                        m_errIpCheck = buff | 0x01000000; // (保守ツールに合わせる) NVR_DataManager[]で判別するので、  UTL_ERR_IPCHK_NETWORK_ADDR(IP ALLZERO) ==  1, UTL_ERR_IPCHK_IPALL(10進IPALL) == 2, UTL_ERR_IPCHK_OCTET1_ZERO(1オクテット0) == 3 
                        return RecPropertyCheckError.ChkIP;
                    }
                    // Reached only when the previous predicate returned 0; the same holds for each
                    // later test in this chain.
                    buff = AcCommon.CheckParam.IpAllOne(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x01000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpOctet1Zero(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x01000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpClassD(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x01000000; // (保守ツールに合わせる) CLASS_D ==  4
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpClassE(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x01000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpLoopBack(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x01000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpLinkLocal(iaddr);       
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x01000000; // (保守ツールに合わせる) LINK_LOCAL ==  8
                        return RecPropertyCheckError.ChkIP;
                    }
                    // Reached only when all seven predicates returned 0.
                    return RecPropertyCheckError.NormalData;

                // This rule set makes one IpValid call with the fixed extra arguments 0, 0 and 2
                // instead of running separate predicates. What those arguments select is decided
                // inside IpValid.
                case AcDataDefine.ChkIpBNC_CHK: // 項番1(IP ALLZERO, 10進IPALL, 1オクテット0)
                    buff = AcCommon.CheckParam.IpValid(0, iaddr, 0, 2);
                    if (buff != 0)
                    {
                        // Uses the marker 0x04000000, which keeps failures here apart from the
                        // other two rule sets; an IpValid result of 2 is stored as 0x04000002.
                        m_errIpCheck = buff | 0x04000000; // (保守ツールに合わせる) UTL_ERR_IPCHK_IPS_USER_TGT(IpValid関数を除いたら0x4000000はどの箇所からも使用しない)
                        return RecPropertyCheckError.ChkIP;
                    }
                    return RecPropertyCheckError.NormalData;

                // Runs the same seven predicates in the same order as the ChkIpCMN_COLLECTION
                // case. Both sets reject the same addresses and differ only in the marker a caller
                // reads back from m_errIpCheck.
                case AcDataDefine.ChkIpV4_UNIT_COL:  // 項番4
                    buff = AcCommon.CheckParam.IpAllZero(iaddr);
                    if (buff != 0)
                    {
                        // This set's marker is 0x08000000, so a predicate result of 7 is stored as
                        // 0x08000007.
                        m_errIpCheck = buff | 0x08000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpAllOne(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x08000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpOctet1Zero(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x08000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpClassD(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x08000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpClassE(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x08000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpLoopBack(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x08000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    buff = AcCommon.CheckParam.IpLinkLocal(iaddr);
                    if (buff != 0)
                    {
                        m_errIpCheck = buff | 0x08000000;
                        return RecPropertyCheckError.ChkIP;
                    }
                    // Reached only when all seven predicates returned 0.
                    return RecPropertyCheckError.NormalData;

                // An unknown chkFlag, including 0, gives ChkIpFlags only after the string and
                // format checks have passed. A bad flag is therefore reported only for well-formed
                // input, and input that stopped at NeedNotInput still returns 0.
                default:
                    return RecPropertyCheckError.ChkIpFlags;
            }
        }

        /// <summary>
        /// 録画設定のメディアバックアップ先画像総量のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCmnTelevisionEncodingType(int value)
        {
            // Like the other single-value wrappers here, this supplies only the item number that
            // selects a rule inside CheckOption and returns CheckOption's code unchanged.
            return CheckOption(1, value);
        }

        /// <summary>
        /// 万一停電時の動画録画のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasRecording([MarshalAs(UnmanagedType.U1)] bool value)
        {

            // CheckOption validates integers, so true becomes 1 and false becomes 0; every
            // bool-taking wrapper in this file uses the same mapping. The MarshalAs attribute
            // makes the parameter a one-byte bool when the method is called through interop.
            int swValue = value ? 1 : 0;

            return CheckOption(9, swValue);
        }

        /// <summary>
        /// 状態表示部ロックモードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasAutoLock([MarshalAs(UnmanagedType.U1)] bool value)
        {

            // Same 1 or 0 mapping as ChkValSysBasRecording, checked under item 10.
            int swValue = value ? 1 : 0;

            return CheckOption(10, swValue);
        }

        /// <summary>
        /// 状態表示部ロックパスワードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasLockPass(string value)
        {
            // ChkStrings decides both the length and the character rules for the lock password.
            int ret = ChkStrings(11, value);
            if (RecPropertyCheckError.NeedNotInput == ret)
              ret = RecPropertyCheckError.NormalData;
            return ret;
        }

        /// <summary>
        /// 状態表示部言語のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasLanguage(int value)
        {
            return CheckOption(12, value);
        }

        /// <summary>
        /// 最終表示モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasGoToLastMode(int value)
        {
            return CheckOption(13, value);
        }

        /// <summary>
        /// エラーブザーのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasErrorBuzzer(int value)
        {
            return CheckOption(14, value);
        }

        /// <summary>
        /// エラー発生時クリア時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasErrorTime(int value)
        {
            return CheckOption(15, value);
        }

        /// <summary>
        /// 画面表示のチェック
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasBlackOut(int value)
        {
            return CheckOption(16, value);
        }

        /// <summary>
        /// オートコピーのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasAutoCopy([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            return CheckOption(17, swValue);
        }

        /// <summary>
        /// 電源制御のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysBasPowerCtrl([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            return CheckOption(18, swValue);
        }

        /// <summary>
        /// 日付フォーマットのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateDateFormat(int value)
        {
            // The date-format, time and summer-time fields are checked one at a time through items
            // 20 to 36. Comparing the two summer-time moments is left to ChkValSysDateInOutDate.
            return CheckOption(20, value);
        }

        /// <summary>
        /// 時刻フォーマットのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateTimeFormat(int value)
        {
            return CheckOption(22, value);
        }

        /// <summary>
        /// タイムゾーンのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateTimeZone(int value)
        {
            return CheckOption(23, value);
        }

        /// <summary>
        /// 時刻調整モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateTimeAdjMode(int value)
        {
            return CheckOption(24, value);
        }

        /// <summary>
        /// 自動時刻アジャスト時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateMasterHour(int value)
        {
            return CheckOption(25, value);
        }

        /// <summary>
        /// サマータイム有効/無効のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateSummerTimeSw(int value)
        {
            return CheckOption(26, value);
        }

        /// <summary>
        /// 設定日付年1のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateInYear(int value)
        {
            // The summer-time start and end each have one wrapper per field, with items 27 to 31
            // for the start and 32 to 36 for the end.
            return CheckOption(27, value);
        }

        /// <summary>
        /// 設定日付月1のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateInMonth(int value)
        {
            return CheckOption(28, value);
        }

        /// <summary>
        /// 設定日付日1のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateInDay(int value)
        {
            return CheckOption(29, value);
        }

        /// <summary>
        /// 設定日付時間1のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateInHour(int value)
        {
            return CheckOption(30, value);
        }

        /// <summary>
        /// 設定日付分1のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateInMinute(int value)
        {
            return CheckOption(31, value);
        }

        /// <summary>
        /// 設定日付年2のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateOutYear(int value)
        {
            return CheckOption(32, value);
        }

        /// <summary>
        /// 設定日付月2のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateOutMonth(int value)
        {
            return CheckOption(33, value);
        }

        /// <summary>
        /// 設定日付日2のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateOutDay(int value)
        {
            return CheckOption(34, value);
        }

        /// <summary>
        /// 設定日付時2のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateOutHour(int value)
        {
            return CheckOption(35, value);
        }

        /// <summary>
        /// 設定日付分2のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateOutMinute(int value)
        {
            return CheckOption(36, value);
        }

        /// <summary>
        /// サマータイム運用日時の容量比較チェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateInDate(DateAndTime value)
        {
            // Both summer-time moments go through the same ChkDateAndTimes rule; this checks each
            // moment alone and does not relate it to the other.
            return ChkDateAndTimes(value);
        }

        /// <summary>
        /// サマータイム運用解除日時2のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateOutDate(DateAndTime value)
        {
            return ChkDateAndTimes(value);
        }

        /// <summary>
        /// サマータイム運用日時, 運用解除日時のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSysDateInOutDate(SummerTime value)
        {
            // All ten fields at 99 means summer time is not set. That is accepted without any date
            // arithmetic.
            if (99 == value.SummerIn.TimeYear && 99 == value.SummerIn.TimeMonth
                && 99 == value.SummerIn.TimeDay && 99 == value.SummerIn.TimeHour
                && 99 == value.SummerIn.TimeMinute && 99 == value.SummerOut.TimeYear
                && 99 == value.SummerOut.TimeMonth && 99 == value.SummerOut.TimeDay
                && 99 == value.SummerOut.TimeHour && 99 == value.SummerOut.TimeMinute)
                return RecPropertyCheckError.NormalData;

            // The two moments are compared only when all ten fields are set. Any mix of set and
            // unset fields goes to ChkSummerNoInput, for example a complete start whose end minute
            // is still 99.
            if (99 != value.SummerIn.TimeYear && 99 != value.SummerIn.TimeMonth
                && 99 != value.SummerIn.TimeDay && 99 != value.SummerIn.TimeHour
                && 99 != value.SummerIn.TimeMinute && 99 != value.SummerOut.TimeYear
                && 99 != value.SummerOut.TimeMonth && 99 != value.SummerOut.TimeDay
                && 99 != value.SummerOut.TimeHour && 99 != value.SummerOut.TimeMinute)
            {

                // Seconds are fixed at 0, so both moments are whole minutes. The DateTime
                // constructor throws ArgumentOutOfRangeException for an impossible field, such as
                // month 13 or day 31 in a 30-day month, so such input ends here in an exception
                // rather than an error code.
                System.DateTime dateFrom = new System.DateTime((int)value.SummerIn.TimeYear, (int)value.SummerIn.TimeMonth, (int)value.SummerIn.TimeDay, (int)value.SummerIn.TimeHour, (int)value.SummerIn.TimeMinute, 00);
                System.DateTime dateTo = new System.DateTime((int)value.SummerOut.TimeYear, (int)value.SummerOut.TimeMonth, (int)value.SummerOut.TimeDay, (int)value.SummerOut.TimeHour, (int)value.SummerOut.TimeMinute, 00);



                // Order is tested before span. Only a TimeSeries result of 2 counts as an ordering
                // error, and in that case the span test never runs.
                if (2 == AcCommon.CheckParam.TimeSeries(dateFrom, dateTo))
                {
                    return RecPropertyCheckError.ChkSummerTimeSeries;
                }

                // TimeRange gets the fixed limit 61, and only its result 3 rejects the span; any
                // other result falls through to NormalData.
                if (3 == AcCommon.CheckParam.TimeRange(dateFrom, dateTo, 61))
                {
                    return RecPropertyCheckError.ChkSummerTimeRange;
                }

                return RecPropertyCheckError.NormalData;

            }
            else
            {
                // Partly filled summer-time data is rejected as a whole, even if each set field is
                // valid on its own.
                return RecPropertyCheckError.ChkSummerNoInput;
            }


        }

        /// <summary>
        /// 万一停電時の動画録画のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValRecBasRecType([MarshalAs(UnmanagedType.U1)] bool value)
        {

            // Same 1 or 0 mapping as the other bool checks, here under item 45.
            int swValue = value ? 1 : 0;

            return CheckOption(45, swValue);
        }

        /// <summary>
        /// 停電検知録画のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValRecBasPowerManRec([MarshalAs(UnmanagedType.U1)] bool value)
        {

            // Same 1 or 0 mapping, checked under item 46.
            int swValue = value ? 1 : 0;

            return CheckOption(46, swValue);
        }

        /// <summary>
        /// 電子透かし埋込タイトルのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValRecBasEmbeddedTitle(int value)
        {
            // Items 47 to 55 are plain single-value checks for recording, audio and emergency
            // settings.
            return CheckOption(47, value);
        }

        /// <summary>
        /// 日付時刻電子透かし埋め込みのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValRecBasEmbeddedTimeDate(int value)
        {
            return CheckOption(48, value);
        }

        /// <summary>
        /// AUDIO1出力のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValAudioAudio1(int value)
        {
            return CheckOption(49, value);
        }

        /// <summary>
        /// AUDIO2出力のエラーチェック
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValAudioAudio2(int value)
        {
            return CheckOption(50, value);
        }

        /// <summary>
        /// AUDIO3出力のエラーチェック
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValAudioAudio3(int value)
        {
            return CheckOption(51, value);
        }

        /// <summary>
        /// AUDIO4出力のエラーチェック
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValAudioAudio4(int value)
        {
            return CheckOption(52, value);
        }

        /// <summary>
        /// PC向け配信音声のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValAudioRcvIntForPC(int value)
        {
            return CheckOption(53, value);
        }

        /// <summary>
        /// 記録時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEmeRecTime(int value)
        {
            return CheckOption(54, value);
        }

        /// <summary>
        /// 記録解像度のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEmeRecResolution(int value)
        {
            return CheckOption(55, value);
        }

        /// <summary>
        /// 画面切替え記録フレーム数のエラーチェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEmeCamRecRate(int condition, int value)
        {
            // The operating-mode condition goes to the two-argument CheckOption overload together
            // with the value, so CheckOption receives both.
            return CheckOption(56, condition, value);
        }

        /// <summary>
        /// 画面切替え記録音声のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEmeCamRecAudio(int index, EmeRecIO value)
        {
            int ret;
            int compress = 0;
            int video = 0;

            // The NetModel value is read into the local named compress and the NetCompress value
            // into video, and they are passed on under those names. The camera at index is the
            // source for both.
            GetValue(CamNetId.NetModel, index, ref compress);
            GetValue(CamNetId.NetCompress, index, ref video);
            // For any NetCompress value other than 6, the plain SDMemRate is checked. Only for 6
            // is the separate SDMemRateH264 field used instead.
            if (6 != video)
            {
                ret = IsSettableEmeAudio(compress, value.RecRate, value.SDMemRate);
            }
            else
            {
                ret = IsSettableEmeAudio(compress, value.RecRate, value.SDMemRateH264);
            }

            // The audio test is always evaluated, but its result counts only when value.Audio is
            // set. With audio off the check passes whatever the rates are.
            return !value.Audio ? RecPropertyCheckError.NormalData : ret;
        }

        /// <summary>
        /// 画面切替え記録フレーム数および音声の容量比較チェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEmeCamRecSd(int index, EmeRecIO value)
        {
            int back;
            int compress = 0;
            int video = 0;

            GetValue(CamNetId.NetModel, index, ref compress);
            GetValue(CamNetId.NetCompress, index, ref video);
            // Passes the model value and the compression value together with the record rate and
            // the audio flag.
            back = IsSettableEmeSd(compress, video, value.RecRate, value.Audio);

            // An SDMemRate of 0 makes the check pass regardless of back. Any nonzero rate returns
            // the IsSettableEmeSd result.
            return 0 != value.SDMemRate ? back : RecPropertyCheckError.NormalData;
        }

        /// <summary>
        /// アラーム出力時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveAlmOutTime(int value)
        {
            // Items 61 to 65 cover the alarm output, buzzer, auto-reset, disarm time and terminal
            // action through CheckOption.
            return CheckOption(61, value);
        }

        /// <summary>
        /// 状態表示部の過電流警告時のブザーのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveAlmBuzzer(int value)
        {
            return CheckOption(62, value);
        }

        /// <summary>
        /// アラーム自動リセットのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveAlarmAutoReset(int value)
        {
            return CheckOption(63, value);
        }

        /// <summary>
        /// アラーム自動解除時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveAlarmDisarmTime(int value)
        {
            return CheckOption(64, value);
        }

        /// <summary>
        /// 端子の接点入力ONのアクションのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveTermTrmCh(int value)
        {
            return CheckOption(65, value);
        }

        /// <summary>
        /// カメラプリセット位置番号のエラーチェック
        /// </summary>
        /// <param name="reccam"></param>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveTermTrmPreset(int recCam, string value)
        {
            // A recCam of 0 is the case the inline comments below call "no recording" (録画しない); the
            // preset is then constrained.
            const Int32 bit_zero = 0;

            int ret;
            Int32 tmp = 0;
            
            //入力なしチェック
            ret = ChkStrings(67, value);

            // NeedNotInput becomes NormalData, so an empty preset is accepted. Any other
            // non-normal code from ChkStrings stays in ret through the empty branch and is
            // returned unchanged.
            if (RecPropertyCheckError.NeedNotInput == ret)
            {
                ret = RecPropertyCheckError.NormalData;
            }
            else if (RecPropertyCheckError.NormalData != ret)
            {
                //不正なデータ
            }
            else
            {
                //録画しないでプリセット位置を入れていないかチェック
                if (true == string.IsNullOrEmpty(value))
                {
                    // Null or empty text counts as preset 0, which never triggers the no-camera
                    // error.
                    tmp = 0;
                }
                else
                {
                    // The parse runs only after ChkStrings returned NormalData. Convert.ToInt32
                    // throws FormatException for non-numeric text and OverflowException outside
                    // the int range, so the string rule for item 67 decides whether those can
                    // occur.
                    tmp = Convert.ToInt32(value);
                }

                //録画カメラに"録画しない"が選択されていて、入力値が 0以外がある場合、処理
                if ((bit_zero == recCam) && (bit_zero != tmp))
                {
                    // With recCam 0 and value "5" the result is ChkNoRecCam. With recCam 0 and "0"
                    // or "" the entry passes, and with recCam 3 and "5" it also passes. A nonzero
                    // preset is refused only when no camera is chosen.
                    ret = RecPropertyCheckError.ChkNoRecCam;
                }
                else
                {
                    ret = RecPropertyCheckError.NormalData;
                }
            }

            // Returns either the untouched ChkStrings error or one of the two outcomes set above.
            return ret;
        }

        /// <summary>
        /// カメラプリセット位置表示名のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveTermTrmPresetDisp(int recCam, string value)
        {
            // Follows the same flow as ChkValEveTermTrmPreset under item 68. The text here is also
            // parsed as an integer and compared with 0.
            const Int32 bit_zero = 0;

            int ret;
            Int32 tmp = 0;

            //入力なしチェック
            ret = ChkStrings(68, value);

            if (RecPropertyCheckError.NeedNotInput == ret)
            {
                ret = RecPropertyCheckError.NormalData;
            }
            else if (RecPropertyCheckError.NormalData != ret)
            {
                //不正なデータ
            }
            else
            {
                //録画しないでプリセット位置を入れていないかチェック
                if (true == string.IsNullOrEmpty(value))
                {
                    tmp = 0;
                }
                else
                {
                    // Parses with the same numeric rule as the preset number, so any text that
                    // passes item 68's string rule must also be a valid integer.
                    tmp = Convert.ToInt32(value);
                }

                //録画カメラに"録画しない"が選択されていて、入力値が 0以外がある場合、処理
                if ((bit_zero == recCam) && (bit_zero != tmp))
                {
                    // Triggered only by recCam 0 with a nonzero parsed value, exactly as in the
                    // preset-number check.
                    ret = RecPropertyCheckError.ChkNoRecCam;
                }
                else
                {
                    ret = RecPropertyCheckError.NormalData;
                }
            }

            return ret;
        }

        /// <summary>
        /// 同報の状態出力出力のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveTermTrmOutput(int value)      
        {
            // Checks the output setting for terminal events under item 69.
            return CheckOption(69, value);
        }

        /// <summary>
        /// サイトアラームモードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveSiteAlmMode([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // Same 1 or 0 mapping, checked under item 74.
            int swValue = value ? 1 : 0;

            return CheckOption(74, swValue);
        }

        /// <summary>
        /// サイトアラームポートのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveSiteAlmPort(string value)
        {
            // The input is ignored: every call returns PropRecRet.RetNotAvailable cast to int.
            // That code comes from a different enum than the RecPropertyCheckError values the
            // other checks return.
            return (int)PropRecRet.RetNotAvailable;
        }

        /// <summary>
        /// サイトアラーム時に切換えるカメラのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveSiteCamCh(int value)
        {
            // Checks the camera switched to on a site alarm under item 76.
            return CheckOption(76, value);
        }

        /// <summary>
        /// カメラプリセット位置番号のエラーチェック
        /// </summary>
        /// <param name="reccam"></param>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveSiteCamPreset(int recCam, string value)
        {
            // Follows the same flow as ChkValEveTermTrmPreset, here for the site-alarm camera
            // preset under item 78.
            const Int32 bit_zero = 0;
            
            int ret;
            Int32 tmp = 0;
            
            //入力なしチェック
            ret = ChkStrings(78, value);

            if (RecPropertyCheckError.NeedNotInput == ret)
            {
                ret = RecPropertyCheckError.NormalData;
            }
            else if (RecPropertyCheckError.NormalData != ret)
            {
                //不正なデータ
            }
            else
            {
                //録画しないでプリセット位置を入れていないかチェック
                if (true == string.IsNullOrEmpty(value))
                {
                    tmp = 0;
                }
                else
                {
                    tmp = Convert.ToInt32(value);
                }

                //録画カメラに"録画しない"が選択されていて、入力値が 0以外がある場合、処理
                if ((bit_zero == recCam) && (bit_zero != tmp))
                {
                    // A nonzero preset with recCam 0 gives ChkNoRecCam; for example, recCam 0 with
                    // "2" is rejected.
                    ret = RecPropertyCheckError.ChkNoRecCam;
                }
                else
                {
                    ret = RecPropertyCheckError.NormalData;
                }
            }

            return ret;
        }

        /// <summary>
        /// カメラプリセット位置表示名のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveSiteCamPresetDisp(int recCam, string value)
        {
            // Follows the same flow as the site-alarm preset number, under item 79.
            const Int32 bit_zero = 0;

            int ret;
            Int32 tmp = 0;

            //入力なしチェック
            ret = ChkStrings(79, value);

            if (RecPropertyCheckError.NeedNotInput == ret)
            {
                ret = RecPropertyCheckError.NormalData;
            }
            else if (RecPropertyCheckError.NormalData != ret)
            {
                //不正なデータ
            }
            else
            {
                //録画しないでプリセット位置を入れていないかチェック
                if (true == string.IsNullOrEmpty(value))
                {
                    tmp = 0;
                }
                else
                {
                    // The text is parsed as an integer here too, so non-numeric text that passes
                    // item 79's string rule would throw FormatException.
                    tmp = Convert.ToInt32(value);
                }

                //録画カメラに"録画しない"が選択されていて、入力値が 0以外がある場合、処理
                if ((bit_zero == recCam) && (bit_zero != tmp))
                {
                    ret = RecPropertyCheckError.ChkNoRecCam;
                }
                else
                {
                    ret = RecPropertyCheckError.NormalData;
                }
            }

            return ret;
        }

        /// <summary>
        /// 同報の状態出力出力のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveSiteCamOutput(int value)
        {
            // Checks the site-alarm output setting under item 80.
            return CheckOption(80, value);
        }

        /// <summary>
        /// サイトアラームポートのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveSiteOperationMode(int value)
        {
            // Checks the site operation mode under item 82.
            return CheckOption(82, value);
        }

        /// <summary>
        /// 遠隔操作で切換えるカメラのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveCmdCamCh(int value)
        {
            // Checks the camera switched to by remote command under item 103.
            return CheckOption(103, value);
        }

        /// <summary>
        /// カメラプリセット位置番号のエラーチェック
        /// </summary>
        /// <param name="reccam"></param>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveCmdCamPreset(int recCam, string value)
        {
            // Follows the same flow as the other preset checks, here for remote-command presets
            // under item 104.
            const Int32 bit_zero = 0;

            int ret;
            Int32 tmp = 0;

            //入力なしチェック
            ret = ChkStrings(104, value);

            if (RecPropertyCheckError.NeedNotInput == ret)
            {
                ret = RecPropertyCheckError.NormalData;
            }
            else if (RecPropertyCheckError.NormalData != ret)
            {
                //不正なデータ
            }
            else
            {
                //録画しないでプリセット位置を入れていないかチェック
                if (true == string.IsNullOrEmpty(value))
                {
                    tmp = 0;
                }
                else
                {
                    tmp = Convert.ToInt32(value);
                }

                //録画カメラに"録画しない"が選択されていて、入力値が 0以外がある場合、処理
                if ((bit_zero == recCam) && (bit_zero != tmp))
                {
                    // A nonzero preset without a recording camera is refused, exactly as in the
                    // terminal and site-alarm variants.
                    ret = RecPropertyCheckError.ChkNoRecCam;
                }
                else
                {
                    ret = RecPropertyCheckError.NormalData;
                }
            }

            return ret;
        }

        /// <summary>
        /// カメラプリセット位置表示名のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveCmdCamPresetDisp(int recCam, string value)
        {
            // Follows the same flow as ChkValEveCmdCamPreset, under item 105.
            const Int32 bit_zero = 0;

            int ret;
            Int32 tmp = 0;

            //入力なしチェック
            ret = ChkStrings(105, value);

            if (RecPropertyCheckError.NeedNotInput == ret)
            {
                ret = RecPropertyCheckError.NormalData;
            }
            else if (RecPropertyCheckError.NormalData != ret)
            {
                //不正なデータ
            }
            else
            {
                //録画しないでプリセット位置を入れていないかチェック
                if (true == string.IsNullOrEmpty(value))
                {
                    tmp = 0;
                }
                else
                {
                    // Parsed as an integer like the preset number, so it accepts only text that
                    // Convert.ToInt32 can read.
                    tmp = Convert.ToInt32(value);
                }

                //録画カメラに"録画しない"が選択されていて、入力値が 0以外がある場合、処理
                if ((bit_zero == recCam) && (bit_zero != tmp))
                {
                    ret = RecPropertyCheckError.ChkNoRecCam;
                }
                else
                {
                    ret = RecPropertyCheckError.NormalData;
                }
            }

            return ret;
        }

        /// <summary>
        /// 同報の状態出力出力のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValEveCmdCamOutput(int value)
        {
            // Checks the remote-command output setting under item 106.
            return CheckOption(106, value);
        }

        /// <summary>
        /// 開始時刻 時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeStartHour(int value)
        {
            // The start and end hour and minute are checked one field at a time through items 109
            // to 112. The start-end relation is checked in ChkValSchTimeStartEnd.
            return CheckOption(109, value);
        }

        /// <summary>
        /// 開始時刻 分のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeStartMin(int value)
        {
            return CheckOption(110, value);
        }

        /// <summary>
        /// 終了時刻 時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeEndHour(int value)
        {
            return CheckOption(111, value);
        }

        /// <summary>
        /// 終了時刻 分のエラーチェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeEndMin(int condition, int value)
        {
            // Unlike the other three time-field wrappers, this passes a condition to CheckOption
            // together with the minute.
            return CheckOption(112, condition, value);
        }

        /// <summary>
        /// 開始時刻日付の容量比較チェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeStart(TimeIO value)
        {
            // Both fields at 99 means no start time, which is accepted. If only one of them is 99,
            // the value still goes on to ChkDateAndTimes.
            if (99 == value.TimeHour && 99 == value.TimeMinute)
                return RecPropertyCheckError.NormalData;

            DateAndTime date = new DateAndTime();
            // The date part comes from the clock and only the hour and minute come from the input.
            // The call therefore always tests today's calendar date with the entered time.
            DateTime now = DateTime.Now;

            date.TimeYear = (ushort)now.Year;
            date.TimeMonth = (ushort)now.Month;
            date.TimeDay = (ushort)now.Day;
            // The hour and minute are cast to ushort to fit the DateAndTime fields.
            date.TimeHour = (ushort)value.TimeHour;
            date.TimeMinute = (ushort)value.TimeMinute;

            return ChkDateAndTimes(date);
        }

        /// <summary>
        /// 終了時刻日付の容量比較チェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeEnd(TimeIO value)
        {
            // As for the start time, the check is skipped only when both hour and minute are 99.
            if (99 == value.TimeHour && 99 == value.TimeMinute)
                return RecPropertyCheckError.NormalData;

            DateAndTime date = new DateAndTime();
            DateTime now = DateTime.Now;

            date.TimeYear = (ushort)now.Year;
            date.TimeMonth = (ushort)now.Month;
            date.TimeDay = (ushort)now.Day;
            date.TimeHour = (ushort)value.TimeHour;
            date.TimeMinute = (ushort)value.TimeMinute;

            // An end hour of 24 is allowed only as 24:00. For example, 24:30 returns ChkTimeOrder
            // before any date check.
            if (24 == value.TimeHour)
            {
                if (0 != value.TimeMinute)
                    return RecPropertyCheckError.ChkTimeOrder;

                // AddDays handles month and year rollover, so all three date fields are reloaded
                // from the shifted value rather than just incrementing TimeDay.
                now = now.AddDays(1);

                date.TimeYear = (ushort)now.Year;
                date.TimeMonth = (ushort)now.Month;
                date.TimeDay = (ushort)now.Day;
                // 24:00 is rewritten as 00:00 on the following day. TimeMinute is already 0
                // because of the check above.
                date.TimeHour = 0;
            }

            return ChkDateAndTimes(date);
        }

        /// <summary>
        /// 時刻別タイムテーブル開始と終了の容量比較チェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeStartEnd(TimeTable value)
        {
            // All four fields at 99 means the time-table row is empty, which is accepted.
            if (99 == value.StartHour && 99 == value.StartMin
                && 99 == value.StopHour && 99 == value.StopMin)
                return RecPropertyCheckError.NormalData;

            // The window is compared only when all four fields are set. A partly filled row falls
            // to ChkTimeOnly at the end.
            if (99 != value.StartHour && 99 != value.StartMin
                && 99 != value.StopHour && 99 != value.StopMin)
            {
                DateTime now = DateTime.Now;
                DateTime dateFrom, dateTo;

                int dayUp = 0;
                int stopHour = value.StopHour;

                // A stop hour of 24 means end of day: it becomes 0 and the end moves one day
                // forward. A start hour of 24 gets no such handling and would make the DateTime
                // constructor throw.
                if (24 == value.StopHour)
                {
                    dayUp = 1;
                    stopHour = 0;
                }

                dateFrom = new DateTime(now.Year, now.Month, now.Day, (int)value.StartHour, (int)value.StartMin, 00);
                dateTo = new DateTime(now.Year, now.Month, now.Day, stopHour, (int)value.StopMin, 00);
                // Worked cases: start 22:00 with stop 24:00 gives a window ending at next
                // midnight, 2 hours long. Start 09:00 with stop 17:30 stays on one day.
                dateTo = dateTo.AddDays(dayUp);

                // Order is tested first, and only a TimeSeries result of 2 is treated as an
                // ordering error.
                if (2 == AcCommon.CheckParam.TimeSeries(dateFrom, dateTo))
                {
                    return RecPropertyCheckError.ChkTimeSeries;
                }

                // TimeRange gets the fixed limit 15, and only its result 3 counts as a span error.
                if (3 == AcCommon.CheckParam.TimeRange(dateFrom, dateTo, 15))
                {
                    return RecPropertyCheckError.ChkTimeRange;
                }

                return RecPropertyCheckError.NormalData;
            }
            else
            {
                // For example, a row with start set and stop left at 99 returns ChkTimeOnly.
                return RecPropertyCheckError.ChkTimeOnly;
            }
        }

        /// <summary>
        /// 時刻別タイムテーブルの時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeProgram(int value)
        {
            // Checks the time-table program setting under item 116.
            return CheckOption(116, value);
        }

        /// <summary>
        /// イベント時優先動作のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeEvent([MarshalAs(UnmanagedType.U1)] bool value)
        {

            // Same 1 or 0 mapping. Items 117 to 124 are the schedule's on/off settings, each
            // checked through CheckOption the same way.
            int swValue = value ? 1 : 0;

            return CheckOption(117, swValue);
        }

        /// <summary>
        /// アラーム検知モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeAlarmMode([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            return CheckOption(118, swValue);
        }

        /// <summary>
        /// 定時送信モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeFtpIntSend([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            // Same 1 or 0 mapping, checked under item 119.
            return CheckOption(119, swValue);
        }

        /// <summary>
        /// アラーム送信モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeFtpAlmSend([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            return CheckOption(120, swValue);
        }

        /// <summary>
        /// ポップアップ通報モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeAlmPopup([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            // Same 1 or 0 mapping, checked under item 121.
            return CheckOption(121, swValue);
        }

        /// <summary>
        /// パンパト通報モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimePanpSend([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            return CheckOption(122, swValue);
        }

        /// <summary>
        /// メール通報モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeAlmMailSend([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            // Same 1 or 0 mapping, checked under item 123.
            return CheckOption(123, swValue);
        }

        /// <summary>
        /// エラー通報モードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimeErrMailSend([MarshalAs(UnmanagedType.U1)] bool value)
        {

            int swValue = value ? 1 : 0;

            return CheckOption(124, swValue);
        }

        /// <summary>
        /// 時刻別タイムテーブルの時間範囲のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchTimePeriodTbl(TimeTable[] value)
        {
            int val, val2;
            int[,] checkTbl;
            int count;
            int i;
            bool over = false;


            // value must not be null, since reading Length on a null array throws
            // NullReferenceException. An empty array skips the loop and returns NormalData.
            count = value.Length;
            // Each filled row's start goes in column 0 and its stop in column 1, both encoded as
            // hour*100+minute. Rows that are skipped keep 0 but are never compared.
            checkTbl = new int[count, 2];
            for (i = 0; i < count; ++i)
            {
                // Only StartHour decides whether a row counts as filled; the row's other fields
                // are not tested for 99.
                if (99 != value[i].StartHour && !over)
                {
                    int startTime;
                    int stopTime;

                    // For example, 9:30 becomes 930 and 24:00 becomes 2400, so plain integer
                    // comparison orders times within a day.
                    val = (int)value[i].StartHour * 100;
                    startTime = (int)value[i].StartMin + val;

                    val2 = (int)value[i].StopHour * 100;
                    stopTime = (int)value[i].StopMin + val2;

                    // 重複チェック
                    if (0 < i)
                    {
                        int j;


                        // A row's start must not be earlier than the stop of any earlier row, so
                        // filled rows must be in time order. 08:00-12:00 then 11:00-13:00 fails
                        // (1100 < 1200). 12:00-13:00 after it passes, since touching ends are
                        // allowed. 13:00-14:00 then 08:00-09:00 fails (800 < 1400).
                        for (j = 0; j < i; ++j)
                        {
                            if (startTime < checkTbl[j, 1])
                            {
                                return RecPropertyCheckError.ChkTimePeriodOverlap;
                            }
                        }
                    }
                    checkTbl[i, 0] = startTime;
                    checkTbl[i, 1] = stopTime;
                }
                else if (99 == value[i].StartHour && !over)
                {
                    // The first empty row starts the tail: from here on only empty rows are
                    // allowed, and they are skipped.
                    over = true;
                }
                else if (99 != value[i].StartHour && over)
                {
                    // A filled row after an empty one, such as the pattern filled, empty, filled,
                    // returns ChkTimePeriodOrder. All filled rows must come before all gaps.
                    return RecPropertyCheckError.ChkTimePeriodOrder;
                }
            }

            return RecPropertyCheckError.NormalData;
        }

        /// <summary>
        /// 画面切替え記録フレーム数のエラーチェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamLiveRate(int condition, int value)
        {
            // The condition goes to CheckOption together with the live rate, as in the other rate
            // wrappers.
            return CheckOption(132, condition, value);
        }

        /// <summary>
        /// 画面切替え記録音声のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamLiveAudio(int index, SchRecIO value)
        {
            int ret;
            int compress = 0;

            // Only the model value is read here; unlike the SD check, the NetCompress value plays
            // no part.
            GetValue(CamNetId.NetModel, index, ref compress);
            ret = IsSettableLiveAudio(compress, value.LiveRate, value.SDMemRate);

            // The live audio test is always evaluated, but its result matters only when LiveAudio
            // is set.
            return !value.LiveAudio ? RecPropertyCheckError.NormalData : ret;
        }

        /// <summary>
        /// 手動記録フレーム数のエラーチェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamManualRate(int condition, int value)
        {
            // Items 135 to 142 check the manual, scheduled, pre-event and post-event rates and
            // times. The rate wrappers pass a condition along with the value.
            return CheckOption(135, condition, value);
        }

        /// <summary>
        /// 定時記録フレーム数のエラーチェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamScheduleRate(int condition, int value)
        {
            return CheckOption(137, condition, value);
        }

        /// <summary>
        /// アラーム記録の記録フレーム数のエラーチェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamEvtPreRate(int condition, int value)
        {
            return CheckOption(138, condition, value);
        }

        /// <summary>
        /// アラーム記録プリバッファ時間範囲のエラーチェック
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamEvtPreTime(int value)
        {
            return CheckOption(139, value);
        }

        /// <summary>
        /// アラーム記録のポスト記録モードのエラーチェック
        /// </summary>
        /// <param name="condition">動作モード</param>_
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamEvtPostRate(int condition, int value)
        {
            return CheckOption(141, condition, value);
        }

        /// <summary>
        /// アラーム記録ポスト記録時間のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamEvtPostTime(int value)
        {
            return CheckOption(142, value);
        }

        /// <summary>
        /// 定時記録の音声のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamAudio(int index, SchRecIO value)
        {
            int ret;
            int compress = 0;

            GetValue(CamNetId.NetModel, index, ref compress);
            // The whole SchRecIO is passed, leaving IsSettableProgramAudio to pick the fields it
            // uses. The result counts only when Audio is set.
            ret = IsSettableProgramAudio(compress, value);

            return !value.Audio ? RecPropertyCheckError.NormalData : ret;
        }

        /// <summary>
        /// 定時記録フレーム数および音声の容量比較チェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchCamSd(int index, SchRecIO value)
        {
            int ret;
            int compress = 0;
            int video = 0;

            GetValue(CamNetId.NetModel, index, ref compress);
            GetValue(CamNetId.NetCompress, index, ref video);
            // The capacity rule comes first. The rate-order test runs only if IsSettableProgramSd
            // passed, so a capacity error wins over an order error.
            ret = IsSettableProgramSd(compress, video, value.Audio, value.LiveAudio);
            if (ret == RecPropertyCheckError.NormalData)
            {
                // An SD rate above the live rate is refused. For example, LiveRate 5 with
                // SDMemRate 10 gives ChkCamSd2, while equal rates pass.
                ret = (value.LiveRate < value.SDMemRate) ? RecPropertyCheckError.ChkCamSd2 : ret;
            }

            // With SDMemRate 0 every earlier result is discarded and the entry passes.
            return 0 != value.SDMemRate ? ret : RecPropertyCheckError.NormalData;
        }

        /// <summary>
        /// 特別日設定の月のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchSpecialMonth(int value)
        {
            // The special-day month and day are checked separately through items 149 and 150, then
            // together in ChkValSchSpecialMonthDay.
            return CheckOption(149, value);
        }

        /// <summary>
        /// 特別日設定の日にちのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchSpecialDay(int value)
        {
            return CheckOption(150, value);
        }

        /// <summary>
        /// 特別日設定の月・日の容量比較チェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchSpecialMonthDay(DateIO value)
        {
            // Both fields at 99 means no special day is set, which is accepted. One 99 alone still
            // goes to ChkDateAndTimes.
            if (99 == value.TimeMonth && 99 == value.TimeDay)
                return RecPropertyCheckError.NormalData;

            DateAndTime date = new DateAndTime();
            DateTime now = DateTime.Now;

            // The year is fixed at 2008, a leap year, so a pair such as month 2 day 29 is handed
            // on with a year in which that date exists, whatever the current year.
            date.TimeYear = 2008;
            date.TimeMonth = (ushort)value.TimeMonth;
            date.TimeDay = (ushort)value.TimeDay;
            // Hour and minute come from the clock, so only the month and day come from the input.
            date.TimeHour = (ushort)now.Hour;
            date.TimeMinute = (ushort)now.Minute;

            return ChkDateAndTimes(date);
        }

        /// <summary>
        /// 特別日設定のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValSchSpecialDate(int value)
        {
            return CheckOption(152, value);
        }

        /// <summary>
        /// I/Fポートのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamIfNo(int value)
        {
            // Items 189 to 193 check the interface port, maker, model and compression settings.
            // Model and compression also take conditions.
            return CheckOption(189, value);
        }

        /// <summary>
        /// カメラメーカーのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetMaker(int value)
        {
            return CheckOption(190, value);
        }

        /// <summary>
        /// カメラメーカー圧縮方式のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetModelCompress(int value)
        {
            return CheckOption(191, value);
        }

        /// <summary>
        /// カメラモデルのエラーチェック
        /// </summary>
        /// <param name="condition">IFのインデックス</param>
        /// <param name="condition2">この条件の時はエラーチェックをしない</param>_
        /// <param name="value">チェック値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetModel(int condition, int condition2, int value)
        {
            // Both conditions go to the three-argument CheckOption overload in the same order as
            // the parameters.
            return CheckOption(192, condition, condition2, value);
        }

        /// <summary>
        /// 圧縮方式のエラーチェック
        /// </summary>
        /// <param name="condition">この値はカメラメーカーの条件（タイプ）</param>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetCompress(int condition, int value)
        {
            // The condition sent with the compression value is the maker type, per the parameter
            // comment above.
            return CheckOption(193, condition, value);
        }

        /// <summary>
        /// IP アドレス or FQDN のエラーチェック
        /// </summary>
        /// <param name="value">チェック値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetAddress(string value)
        {
            // The address is checked as item 194 by ChkDevAddress with one mask built by OR-ing
            // six ChkIpFlags members. Adding or removing a member changes which tests are
            // requested.
            return ChkDevAddress(194, AcCommon.CheckParam.ChkIpFlags.ChkIpFmt_MUST | AcCommon.CheckParam.ChkIpFlags.ChkIpHost | AcCommon.CheckParam.ChkIpFlags.ChkIpBroad | AcCommon.CheckParam.ChkIpFlags.ChkIpMcast | AcCommon.CheckParam.ChkIpFlags.ChkIpLoopBack | AcCommon.CheckParam.ChkIpFlags.ChkIpLinkLocal, value);
        }

        /// <summary>
        /// ポート番号のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetPort(string value)
        {
            int ret;
            int[] validData;

            // An empty array is passed to ProtocolPortNum as its validData argument.
            validData = new int[0];
            ret = ChkStrings(195, value);
            if (RecPropertyCheckError.NeedNotInput == ret)
            {
                ret = RecPropertyCheckError.NormalData;
            }
            else if (RecPropertyCheckError.NormalData != ret)
            {
                // 不正なデータ
            }
            else
            {
                // Convert.ToInt32 runs only after ChkStrings returned NormalData. The port is
                // rejected as ChkIPPortInside only when ProtocolPortNum returns exactly
                // RetPortNum; every other result passes.
                if ((int)AcCommon.CheckParam.ChkRet.RetPortNum == AcCommon.CheckParam.ProtocolPortNum(Convert.ToInt32(value), validData))
                {
                    ret = RecPropertyCheckError.ChkIPPortInside;
                }
                else
                {
                    ret = RecPropertyCheckError.NormalData;
                }
            }

            return ret;
        }

        /// <summary>
        /// 端子の接点入力ONのアクションのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetGroup(int value)
        {
            // Checks the camera group setting under item 196.
            return CheckOption(196, value);
        }

        /// <summary>
        /// カメララベルのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetTitle(string value)
        {
            // Unlike the user, password and group-title checks, NeedNotInput is not converted
            // here, so the caller receives it exactly as ChkStrings returned it.
            return ChkStrings(197, value);
        }

        /// <summary>
        /// カメラユーザのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetUser(string value)
        {
            int ret;

            ret = ChkStrings(198, value);

            // NeedNotInput becomes NormalData, so an omitted user name is accepted while other
            // string errors pass through.
            return RecPropertyCheckError.NeedNotInput != ret ? ret : RecPropertyCheckError.NormalData;
        }

        /// <summary>
        /// カメラパスワードのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetPassword(string value)
        {
            int ret;

            ret = ChkStrings(199, value);

            // Same mapping as the user name check: an omitted password is accepted and real string
            // errors are returned.
            return RecPropertyCheckError.NeedNotInput != ret ? ret : RecPropertyCheckError.NormalData;
        }

        /// <summary>
        /// カメラのタイムゾーンのエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamNetTimeZome(int value)
        {
            // Checks the camera time zone under item 200.
            return CheckOption(200, value);
        }

        /// <summary>
        /// グループ名のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamGroupTitle(string value)
        {
            int ret;

            ret = ChkStrings(202, value);

            // Same NeedNotInput-to-NormalData mapping, so an empty group title is accepted under
            // item 202.
            return RecPropertyCheckError.NeedNotInput != ret ? ret : RecPropertyCheckError.NormalData;
        }

        /// <summary>
        /// グループ再生及びシーケンス再生のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamSequenceMode(int value)
        {
            // Sequence mode and the step count below are plain CheckOption checks under items 205
            // and 206.
            return CheckOption(205, value);
        }

        /// <summary>
        /// 数量 回目のエラーチェック
        /// </summary>
        /// <param name="value">チェックする値</param>
        /// <returns>処理の結果</returns>
        protected virtual int ChkValCamStepScreen1seq(int value)
        {
            return CheckOption(206, value);
        }
    }
}
