/*
 * Stores user-level permission flags and disk maintenance settings into byte fields, checks
 * network ports, DNS addresses and host IP patterns, and supplies the lists of allowed values for
 * many recorder settings. The setters map their input to a byte and write it into m_athLevel
 * entries or the m_main* fields, and each returns 0. The checkers return 0 when the value is
 * accepted and an ErrCodeProperty or ErrCode value otherwise. The port checkers share one pattern:
 * copy m_listPortNums, add the other configured ports, and hand the result to ChkPortNum. The
 * option getters hand back a fixed new array, a shared field array such as m_optOnOff, or an int[]
 * looked up in a keyed table such as m_tblRateType1. A lookup with an unknown key returns
 * PRMCHK_RESERVED.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーダ物理プロパティ能力クラス
    /// 
    /// プロパティの詳細は、以下の資料を参照してください。
    /// ND-4V10xレコーダ機能追加 基本設計書
    /// ・入出力データ仕様
    ///  ライブラリID　=　18：レコーダ物理プロパティ能力
    ///   ライブラリサブID　=　01：内容取得
    ///   ライブラリサブID　=　02：内容設定
    /// </summary>
    public partial class RecPropertiesV10 : RecPropertiesNd400
    {
        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelSetupCam(int index, bool value)
        {
            // Maps true to 1 and false to 0 before storing, so CamSetup only ever gets 0 or 1 from
            // this method. index is not range-checked here; a bad index fails inside the
            // m_athLevel indexer instead of producing a nonzero return.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].CamSetup = btwk;

            // Always 0, because this setter has no failure path of its own. The same holds for
            // every permission setter below.
            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelSetupServer(int index, bool value)
        {
            // Same 1/0 mapping, written to ServerSetup of the entry chosen by index. The other
            // permission fields of that entry keep their values.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].ServerSetup = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelSetupNet(int index, bool value)
        {
            // Same 1/0 mapping, stored in NwSetup of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].NwSetup = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelSetupUser(int index, bool value)
        {
            // Same 1/0 mapping, stored in UserSetup of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].UserSetup = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelSetupMaint(int index, bool value)
        {
            // Same 1/0 mapping, stored in Maintenance of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].Maintenance = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelCamCtrl(int index, bool value)
        {
            // Same 1/0 mapping, stored in CamCtrl of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].CamCtrl = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelErrorLog(int index, bool value)
        {
            // Same 1/0 mapping, stored in ErrorLog of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].ErrorLog = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelAccessLog(int index, bool value)
        {
            // Same 1/0 mapping, stored in AccessLog of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].AccessLog = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelEventLog(int index, bool value)
        {
            // Same 1/0 mapping, stored in EventLog of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].EventLog = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelNetworkLog(int index, bool value)
        {
            // Same 1/0 mapping, stored in NWLog of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].NWLog = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelAlarmReset(int index, bool value)
        {
            // Same 1/0 mapping, stored in AlarmReset of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].AlarmReset = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelErrorReset(int index, bool value)
        {
            // Same 1/0 mapping, stored in ErrorReset of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].ErrorReset = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelAlarmSpnd(int index, bool value)
        {
            // Same 1/0 mapping, stored in AlarmSpnd of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].AlarmSpnd = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelManualRec(int index, bool value)
        {
            // Same 1/0 mapping, stored in ManualRec of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].ManualRec = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelPlay(int index, bool value)
        {
            // Same 1/0 mapping, stored in Play of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].Play = btwk;

            return 0;
        }

        /// <summary>
        /// アクセスレベル設定値の設定 を行う
        /// </summary>
        /// <param name="index">アクセスレベルの添え字</param>
        /// <param name="value">設定値(true:可、false:不可)</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValUsrLevelCopy(int index, bool value)
        {
            // Same 1/0 mapping, stored in Copy of the selected entry.
            byte btwk;
            btwk = (byte)(value ? 1 : 0);
            m_athLevel[index].Copy = btwk;

            return 0;

        }

        /// <summary>
        /// エンド用 通常録画部設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskEndNomal(int value)
        {
            // The explicit cast keeps only the low 8 bits in the default unchecked context, so 300
            // would be stored as 44 and -1 as 255. Values from 0 to 255 pass through unchanged,
            // and 0 is returned in every case.
            this.m_mainEndNormalPartition = (byte)value;
            return 0;
        }

        /// <summary>
        /// エンド用 イベント録画アラーム部設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskEndEvent(int value)
        {
            // Same byte truncation as the normal-partition setter; no range check is made before
            // storing.
            this.m_mainEndAlmPartition = (byte)value;
            return 0;
        }

        /// <summary>
        /// エンド用 コピー部設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskEndCopy(int value)
        {
            // Same byte truncation; the copy-partition value is stored without any check.
            this.m_mainEndCopyPartition = (byte)value;
            return 0;

        }

        /// <summary>
        /// 残量通知用 通常録画部設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskRestNomal(int value)
        {
            // Same byte truncation, applied to the remaining-capacity value for the normal
            // partition.
            this.m_mainRestNormalPartition = (byte)value;
            return 0;

        }

        /// <summary>
        /// 残量通知用 イベント録画アラーム部設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskRestEvent(int value)
        {
            // Same byte truncation, applied to the remaining-capacity value for the alarm
            // partition.
            this.m_mainRestAlmPartition = (byte)value;
            return 0;

        }

        /// <summary>
        /// 残量通知用 コピー部設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskRestCopy(int value)
        {
            // Same byte truncation, applied to the remaining-capacity value for the copy
            // partition.
            this.m_mainRestCopyPartition = (byte)value;
            return 0;

        }

        /// <summary>
        /// 安全作業モード設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値（0：しない 1：する）</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskSafetyMode(int value)
        {
            // Stored as given. The 0/1 meaning in the summary is not enforced, so 2 would also be
            // stored.
            this.m_mainSafetyMode = (byte)value;
            return 0;

        }

        /// <summary>
        /// HDD削除設定値の設定 を行う
        /// </summary>
        /// <param name="value">設定値（0：しない 1：する）</param>
        /// <returns>0:正常、0以外:失敗</returns>
        protected override int SetValMntDiskDelAuto(int value)
        {
            // Stored as given after the byte cast, with no check that the value is 0 or 1.
            this.m_mainHDDAutoDel = (byte)value;
            return 0;
        }



        /// <summary>
        /// ＤＮＳアドレスのチェックを行う
        /// </summary>
        /// <param name="propertyKind">エラー表示用項目名取得 プロパティコード</param>
        /// <param name="condition">チェック条件（IPモード）</param>
        /// <param name="value">チェック対象</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected int ChkDnsAddress(int propertyKind, IPv4AddrIO[] condition, string value)
        {
            // A null value or condition throws instead of returning an error code, so callers must
            // pass both. condition also needs at least three entries, because indexes 0, 1 and 2
            // are read below and fewer throw IndexOutOfRangeException.
            if (null == value)
            {
                throw new ArgumentNullException("value");
            }
            if (null == condition)
            {
                throw new ArgumentNullException("condition");
            }
            int ret;
            int iwk;
            int iNetwork;
            int ncmask;
            int nmask2;
            int iMain;
            int ncmask2;
            int iSub;

            // Split keeps empty fields, so "10.0.0" gives 3 parts and "10.0.0.1." gives 5. Both
            // return PRMCHK_FIELDKIND before any numeric check runs.
            string[] strIp = value.Split('.');
            if (4 != strIp.Length)
            {
                return (int)ErrCodeProperty.PRMCHK_FIELDKIND;
            }
            for (int j = 0; j < strIp.Length; j++)
            {
                // Each part goes through ChkStrings with the caller's propertyKind. The first part
                // that fails ends the check and returns ChkStrings' own code.
                ret = ChkStrings(propertyKind, strIp[j]);
                if ((int)ErrCodeProperty.PRMCHK_OK != ret)
                {
                    return ret;
                }
            }
            // The address tests below run only when CheckParam.IpFormat reports IP_FORMAT_OK for
            // the whole string.
            if (ErrCode.IP_FORMAT_OK
                == CheckParam.IpFormat(value))
            {
                // The address is converted to an int once, so each CheckParam test works on the
                // same numeric form. The tests run in a fixed order (all-ones, class D, class E,
                // loopback), and the first failing one decides the returned code.
                iwk = ConvertIp.ToInt(value);
                if (ErrCode.IP_ALLONE_NG
                    == CheckParam.IpAllOne(iwk))
                {
                    return ErrCode.IP_ADDR_ALLONE;
                }
                if (ErrCode.IP_CLSD_NG
                  == CheckParam.IpClassD(iwk))
                {
                    return ErrCode.IP_ADDR_CLASS_D;
                }
                if (ErrCode.IP_CLSE_NG
                    == CheckParam.IpClassE(iwk))
                {
                    return ErrCode.IP_ADDR_CLASS_E;
                }
                if (ErrCode.IP_LOOP_NG
                    == CheckParam.IpLoopBack(iwk))
                {
                    return ErrCode.IP_ADDR_LOOP_BACK;
                }

                // Each condition entry supplies an address and a mask. The addresses are converted
                // first so the DNS value can be compared with them as ints.
                iNetwork = ConvertIp.ToInt(condition[0].IpAddress);
                iMain = ConvertIp.ToInt(condition[1].IpAddress);
                iSub = ConvertIp.ToInt(condition[2].IpAddress);


                // The network checks run only when the DNS address differs from all three
                // condition addresses. An equal address skips them and leads to IP_NETWORK_KIND
                // below.
                if ((iwk != iNetwork) && (iwk != iMain) && (iwk != iSub))
                {

                    // Each mask is paired by index with the address converted above: entry 0 with
                    // iNetwork, 1 with iMain, 2 with iSub.
                    ncmask = ConvertIp.ToInt(condition[0].NetMask);
                    nmask2 = ConvertIp.ToInt(condition[1].NetMask);
                    ncmask2 = ConvertIp.ToInt(condition[2].NetMask);


                    // For each condition network the DNS address shares, its host part is tested
                    // against that network's mask, and a failure returns at once. A network the
                    // address does not share is passed over. For example, if only condition[1]
                    // shares the network, only the second block can reject it.
                    if (ErrCode.IP_NETSAME_OK
                        == CheckParam.IpSameNetwork(iwk, iNetwork, ncmask))
                    {
                        if (ErrCode.IP_HASTZERO_NG
                            == CheckParam.IpHostAddrZero(iwk, ncmask))
                        {
                            return ErrCode.IP_ADDR_ZERO;
                        }
                        if (ErrCode.IP_HASTONE_NG
                            == CheckParam.IpHostAddrOne(iwk, ncmask))
                        {
                            return ErrCode.IP_ADDR_ONE;
                        }
                    }

                    // Second network, checked with nmask2. Zero is tested before all-ones, as in
                    // the first block.
                    if (ErrCode.IP_NETSAME_OK
                      == CheckParam.IpSameNetwork(iwk, iMain, nmask2))
                    {
                        if (ErrCode.IP_HASTZERO_NG
                            == CheckParam.IpHostAddrZero(iwk, nmask2))
                        {
                            return ErrCode.IP_ADDR_ZERO;
                        }
                        if (ErrCode.IP_HASTONE_NG
                            == CheckParam.IpHostAddrOne(iwk, nmask2))
                        {
                            return ErrCode.IP_ADDR_ONE;
                        }
                    }
                    // The third network puts both tests into combined conditions and calls
                    // IpSameNetwork twice. The outcome matches the blocks above: host part zero is
                    // checked before host part all-ones.
                    if (ErrCode.IP_NETSAME_OK
                        == CheckParam.IpSameNetwork(iwk, iSub, ncmask2)
                        && ErrCode.IP_HASTZERO_NG
                        == CheckParam.IpHostAddrZero(iwk, ncmask2))
                    {
                        return ErrCode.IP_ADDR_ZERO;
                    }
                    if (ErrCode.IP_NETSAME_OK
                      == CheckParam.IpSameNetwork(iwk, iSub, ncmask2)
                      && ErrCode.IP_HASTONE_NG
                      == CheckParam.IpHostAddrOne(iwk, ncmask2))
                    {
                        return ErrCode.IP_ADDR_ONE;
                    }
                    // Reached when no shared network rejected the host part, including when the
                    // address shares none of the three networks.
                    return ErrCode.IP_OK;
                }
                // Returned when the DNS address equals one of the three condition addresses.
                return ErrCode.IP_NETWORK_KIND;
            }
            return ErrCode.IP_OK;
        }


        /// <summary>
        /// EveSiteの通報時ポート番号正当性をチェックする
        /// </summary>
        /// <param name="value">EveSiteの通報時ポート番号</param>
        /// <returns>
        /// 0:正常
        /// 0以外:異常
        /// </returns>
        protected override int ChkValEveSiteAlmPort(string value)
        {

            // Clone makes a shallow copy, so the Adds below leave m_listPortNums unchanged between
            // checks. The list collects the ports the alarm port must not clash with: the listed
            // ports, the http and ftp ports, and each forwarded port. m_eveSiteAlmPort itself is
            // not added, so the value is compared only with the other ports.
            ArrayList almPortNumsAllwk = (ArrayList)m_listPortNums.Clone();
            almPortNumsAllwk.Add((int)m_netHttpPort);
            almPortNumsAllwk.Add((int)m_netFtpPort);
            // Each entry of m_netPortFw is widened from ushort to int, so every added item is a
            // boxed int. A null m_netPortFw throws when Length is read.
            ushort[] forwardedPorts = m_netPortFw;
            for (int i = 0; i < forwardedPorts.Length; i++)
            {
                almPortNumsAllwk.Add((int)forwardedPorts[i]);
            }
            // The copy back into int[] unboxes each entry. This needs every element taken from
            // m_listPortNums to be a boxed int; any other type throws InvalidCastException.
            int[] almPortNums = new int[almPortNumsAllwk.Count];
            for (int i = 0; i < almPortNumsAllwk.Count; i++)
            {
                almPortNums[i] = (int)almPortNumsAllwk[i];
            }
            // ChkPortNum gets the error-display code, the collected ports and the candidate
            // string, and its result is returned unchanged.
            return ChkPortNum((int)ErrCodeProperty.PRMCHK_VALEVESITEALMPORT, almPortNums, value);

        }


        /// <summary>
        /// NETのhttpサーバポート番号正当性をチェックする
        /// </summary>
        /// <param name="value">NETのhttpサーバポート番号</param>
        /// <returns>
        /// 0:正常
        /// 0以外:異常
        /// </returns>
        protected override int ChkValNetHttpProt(string value)
        {
            // Like the alarm-port check, but the list holds the alarm port and the forwarded
            // ports. It leaves out both m_netHttpPort and m_netFtpPort.
            ArrayList netHttpPortAllwk = (ArrayList)m_listPortNums.Clone();
            netHttpPortAllwk.Add((int)m_eveSiteAlmPort);
            ushort[] forwardedPorts = m_netPortFw;
            for (int i = 0; i < forwardedPorts.Length; i++)
            {
                netHttpPortAllwk.Add((int)forwardedPorts[i]);
            }
            // ArrayList.Remove drops only the first entry equal to 80 and does nothing when there
            // is none, so a second 80 would still be in the list. For example, with listed ports
            // {80, 8080} the value is checked against {8080} plus the added ports.
            netHttpPortAllwk.Remove(80);
            int[] netHttpPort = new int[netHttpPortAllwk.Count];
            for (int i = 0; i < netHttpPortAllwk.Count; i++)
            {
                netHttpPort[i] = (int)netHttpPortAllwk[i];
            }
            return ChkPortNum((int)ErrCodeProperty.PRMCHK_VALNETHTTPPORT, netHttpPort, value);
        }

        /// <summary>
        /// NETのftpサーバポート番号正当性をチェックする
        /// </summary>
        /// <param name="value">NETのftpサーバポート番号</param>
        /// <returns>
        /// 0:正常
        /// 0以外:異常
        /// </returns>
        protected override int ChkValNetFtpProt(string value)
        {
            // Same construction as the http check: listed ports, the alarm port and the forwarded
            // ports. Neither the http nor the ftp port is added.
            ArrayList netFtpPortAllwk = (ArrayList)m_listPortNums.Clone();
            netFtpPortAllwk.Add((int)m_eveSiteAlmPort);
            ushort[] forwardedPorts = m_netPortFw;
            for (int i = 0; i < forwardedPorts.Length; i++)
            {
                netFtpPortAllwk.Add((int)forwardedPorts[i]);
            }
            // Removes only the first entry equal to 21, the same way the http check removes 80.
            netFtpPortAllwk.Remove(21);
            int[] netFtpPort = new int[netFtpPortAllwk.Count];
            for (int i = 0; i < netFtpPortAllwk.Count; i++)
            {
                netFtpPort[i] = (int)netFtpPortAllwk[i];
            }
            return ChkPortNum((int)ErrCodeProperty.PRMCHK_VALNETFTPPORT, netFtpPort, value);
        }

        /// <summary>
        /// NETのプライマリDNS正当性をチェックする
        /// </summary>
        /// <param name="condition">チェック条件（IPモード）</param>
        /// <param name="condition2">DNS自動取得</param>
        /// <param name="value">プライマリdnsサーバアドレス</param>
        /// <returns>
        /// 0:正常
        /// 0以外:異常
        /// </returns>
        protected override int ChkValNetDnsPrimary(IPv4AddrIO[] condition, int condition2, string value)
        {
            // A condition2 of 2 accepts the value without looking at it. In that case neither null
            // check in ChkDnsAddress runs, so a null value or condition passes here.
            if (2 == condition2)
            {
                return (int)ErrCodeProperty.PRMCHK_OK;
            }
            // Any other condition2 goes to ChkDnsAddress with property code 277, which
            // ChkDnsAddress hands to ChkStrings when checking the fields.
            return ChkDnsAddress(277, condition, value);
        }
        /// <summary>
        /// NETのセカンダリDNS正当性をチェックする
        /// </summary>
        /// <param name="condition">チェック条件（IPモード）</param>
        /// <param name="condition2">DNS自動取得</param>
        /// <param name="value">セカンダリdnsサーバアドレス</param>
        /// <returns>
        /// 0:正常
        /// 0以外:異常
        /// </returns>
        protected override int ChkValNetDnsSecondary(IPv4AddrIO[] condition, int condition2, string value)
        {
            // Same early acceptance for condition2 equal to 2 as in the primary check.
            if (2 == condition2)
            {
                return (int)ErrCodeProperty.PRMCHK_OK;
            }
            // Same as the primary check but with property code 278, so field errors are reported
            // against a different item.
            return ChkDnsAddress(278, condition, value);
        }


        /// <summary>
        /// NETのカメラポート番号の正当性をチェックする
        /// </summary>
        /// <param name="value">NETのカメラポート番号</param>
        /// <returns>
        /// 0:正常
        /// 0以外:異常
        /// </returns>
        protected override int ChkValNetPortNumCam(string value)
        {
            // The camera port list holds the listed ports plus the alarm, http and ftp ports.
            // Unlike the http and ftp checks, the forwarded ports from m_netPortFw are not added
            // and no entry is removed.
            ArrayList netPortNumCam = (ArrayList)m_listPortNums.Clone();
            netPortNumCam.Add((int)m_eveSiteAlmPort);
            netPortNumCam.Add((int)m_netHttpPort);
            netPortNumCam.Add((int)m_netFtpPort);
            int[] netPortNums = new int[netPortNumCam.Count];
            for (int i = 0; i < netPortNumCam.Count; i++)
            {
                netPortNums[i] = (int)netPortNumCam[i];
            }
            // 282 is passed as the property code, in the place where the other port checks pass an
            // ErrCodeProperty value.
            return ChkPortNum(282, netPortNums, value);
        }


        /// <summary>
        /// ホストIDのIPｱﾄﾞﾚｽ 正当性をチェックする
        /// </summary>
        /// <param name="value">チェック対象のIPアドレス</param>
        /// <returns>
        /// 0:正常
        /// 0以外:異常
        /// </returns>
        protected override int ChkValUsrHostIpAdr(string value)
        {
            // Passes this instance's ChkStrings as the delegate, so the static check applies this
            // model's own field rules.
            return ChkHostIpAdr(ChkStrings, value);
        }

        /// <summary>
        /// The host address check, shared with HD600/HD700 (RecPropertiesHd600v10x), which hold the
        /// same octet rules; chkStrings is the model's ChkStrings.
        /// </summary>
        internal static int ChkHostIpAdr(Func<int, string, int> chkStrings, string value)
        {
            // A null value throws NullReferenceException at Split. Exactly four dot-separated
            // fields are required, the same rule as in ChkDnsAddress.
            string[] strIp = value.Split('.');
            if (4 != strIp.Length)
            {
                return (int)ErrCodeProperty.PRMCHK_FIELDKIND;
            }
            // If chkStrings returns PRMCHK_VALUSERHOSTIPADR6 for any field, the check ends with
            // PRMCHK_OK and skips all later fields and the wildcard and all-zero tests. Any other
            // nonzero result is returned as is.
            int ret = chkStrings((int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR1, strIp[0]);
            if ((int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR6 == ret)
            {
                return (int)ErrCodeProperty.PRMCHK_OK;
            }
            else if ((int)ErrCodeProperty.PRMCHK_OK != ret)
            {
                return ret;
            }
            // The two middle fields use the ADR2 kind. A field that contains '*' but is not
            // exactly "*" returns PRMCHK_VALUSERHOSTIPADR3, so "1*" is refused and "*" is allowed.
            for (int i = 1; i < strIp.Length - 1; i++)
            {
                ret = chkStrings((int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR2, strIp[i]);
                {
                    if ((int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR6 == ret)
                    {
                        return (int)ErrCodeProperty.PRMCHK_OK;
                    }
                    else if ((int)ErrCodeProperty.PRMCHK_OK != ret)
                    {
                        return ret;
                    }
                    if ((-1 != strIp[i].IndexOf('*')) && ("*" != strIp[i]))
                    {
                        return (int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR3;
                    }
                }
            }
            // The last field is checked with the ADR4 kind and the same partial-wildcard rule as
            // the middle fields.
            ret = chkStrings((int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR4, strIp[3]);
            if ((int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR6 == ret)
            {
                return (int)ErrCodeProperty.PRMCHK_OK;
            }
            else if ((int)ErrCodeProperty.PRMCHK_OK != ret)
            {
                return ret;
            }
            if ((-1 != strIp[3].IndexOf('*')) && ("*" != strIp[3]))
            {
                return (int)ErrCodeProperty.PRMCHK_VALUSERHOSTIPADR3;
            }

            // Wildcards must run through to the end: "*" in field 1 needs "*" in field 2, and "*"
            // in field 2 needs "*" in field 3. So "192.168.*.*" passes these tests, while
            // "192.*.1.*" returns PRMCHK_FIELDKIND.
            if (("*" == strIp[1]) && ("*" != strIp[2]))
            {
                return (int)ErrCodeProperty.PRMCHK_FIELDKIND;
            }
            if (("*" == strIp[2]) && ("*" != strIp[3]))
            {
                return (int)ErrCodeProperty.PRMCHK_FIELDKIND;
            }
            // isAllZero stays true only when every field parses as the byte 0. Any "*", any nonzero
            // value, or a field Convert.ToByte cannot parse clears it and stops the loop.
            bool isAllZero = true;
            foreach (string dst in strIp)
            {
                try
                {
                    if ((("*" == dst))
                        || (0 != Convert.ToByte(dst)))
                    {
                        isAllZero = false;
                        break;
                    }
                }
                catch (Exception)
                {
                    isAllZero = false;
                    break;
                }
            }
            return (isAllZero ? (int)ErrCodeProperty.PRMCHK_FIELDKIND : ((int)ErrCodeProperty.PRMCHK_OK));
        }

        /// <summary>
        /// 基本設定 自動錠
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSysBasAutoLock(ref int[] propOptions)
        {
            // Assigns the shared m_optOnOff array itself, not a copy. A caller that writes into
            // propOptions changes what every getter returning m_optOnOff hands out later.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// 基本設定 エラーブザー間隔
        /// 現状 オプション文字列を持たない
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSysBasErrorBuzzer(ref int[] propOptions)
        {
            // A new array is built on every call, so callers may change it freely. The option
            // index is the array position, and the element is the value for that index.
            propOptions = new int[] { 
            0,/* 0:しない */ 2,/* 1:2秒 */ 5,/* 2:5秒 */ 
            10,/* 3:10秒 */ 20,/* 4:20秒 */ 30,/* 5:30秒 */ 
            33,/* 6:33秒 */ 38/* 7:38秒 */  
            };
            return 0;
        }

        /// <summary>
        /// 基本設定 エラーモニタ時間
        /// 現状 オプション文字列を持たない
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSysBasErrorTime(ref int[] propOptions)
        {
            // Same eight values as the error buzzer list, but in a separate array instance.
            propOptions = new int[] { 
            0,/* 0:しない */ 2,/* 1:2秒 */ 5,/* 2:5秒 */ 
            10,/* 3:10秒 */ 20,/* 4:20秒 */ 30,/* 5:30秒 */ 
            33,/* 6:33秒 */ 38/* 7:38秒  */ 
            };
            return 0;
        }

        /// <summary>
        /// サマータイム設定
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSysDateSummerTimeSw(ref int[] propOptions)
        {
            // Index 0 maps to 0 and index 1 maps to 2; the value 1 does not occur in this list.
            propOptions = new int[] { 
                0, /* 0:設定無効 */ 2,  /* 1:設定有効 */ 
            };

            return 0;
        }

        /// <summary>
        /// 非常時録画間隔
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEmeRecTime(ref int[] propOptions)
        {
            // Twelve ascending values, built fresh on each call, so index 11 holds 30.
            propOptions = new int[] { 
                2,  /* 0:2秒 */     5,  /* 1:5秒 */ 
                10, /* 2:10秒 */    11, /* 3:11秒 */                
                12, /* 4:12秒 */    13, /* 5:13秒 */                
                15, /* 6:15秒 */    17, /* 7:17秒 */                
                22, /* 8:22秒 */    25, /* 9:25秒 */                
                29, /* 10:29秒 */    30, /* 11:30秒 */                
            };
            return 0;
        }

        /// <summary>
        /// 非常時録画 カメラ 録画画質
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEmeCamRecRate(int condition, ref int[] propOptions)
        {
            // Looks up the table by the compression method in condition. An unknown key returns
            // PRMCHK_RESERVED and leaves propOptions as the caller passed it. On a hit the table's
            // own int[] is returned and shared with later callers; a stored value that is not
            // int[] throws InvalidCastException.
            if (!m_tblRateType1.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateType1[condition];
            return 0;

        }

        /// <summary>
        /// 非常時録画 カメラ 音声録音
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEmeCamRecAudio(int condition, ref int[] propOptions)
        {
            // Same lookup pattern on m_tblCamAudio; on a hit the returned array is the one stored
            // in the table.
            if (!m_tblCamAudio.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblCamAudio[condition];
            return 0;

        }

        /// <summary>
        /// 非常時録画 カメラ SD参照
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="condition2">カメラ有りSD無</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEmeCamRecSd(int condition, int condition2, ref int[] propOptions)
        {

            // Packs both conditions into one key, condition in the upper 16 bits and condition2 in
            // the lower. For example, condition 2 and condition2 1 give 0x20001 (131073). << binds
            // tighter than |, and condition2 must lie between 0 and 65535, because a negative or
            // larger value spills into the upper half and can match another pair's key.
            int condition1_2 = condition << 16 | condition2;
            if (!m_tblRateType3.Contains(condition1_2))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateType3[condition1_2];
            return 0;
        }

        /// <summary>
        /// イベント アラーム出力継続時間
        /// 現状 オプション文字列を持たない
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveAlmOutTime(ref int[] propOptions)
        {
            // Nine values, one more than the error buzzer list, ending with 39.
            propOptions = new int[] { 
            0,/* 0:しない */ 2,/* 1:2秒 */ 5,/* 2:5秒 */ 
            10,/* 3:10秒 */ 20,/* 4:20秒 */ 30,/* 5:30秒 */ 
            33,/* 6:33秒 */ 38,/* 7:38秒 */  39/* 8:39秒  */ 
            };
            return 0;
        }
        /// <summary>
        /// イベント アラーム ブザー継続時間
        /// 現状 オプション文字列を持たない
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveAlmBuzzer(ref int[] propOptions)
        {
            // The same nine values as the alarm output list, in a separate instance built on each
            // call.
            propOptions = new int[] { 
            0,/* 0:しない */ 2,/* 1:2秒 */ 5,/* 2:5秒 */ 
            10,/* 3:10秒 */ 20,/* 4:20秒 */ 30,/* 5:30秒 */ 
            33,/* 6:33秒 */ 38,/* 7:38秒 */  39/* 8:39秒  */ 
            };
            return 0;
        }

        /// <summary>
        /// イベント 端子 選択ch
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveTermTrmCh(ref int[] propOptions)
        {
            // Returns the shared m_optCamChannel array itself, so changes made by the caller are
            // seen by every getter that returns it.
            propOptions = this.m_optCamChannel;
            return 0;
        }

        /// <summary>
        /// イベント 端子 出力対象
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveTermTrmOutput(ref int[] propOptions)
        {
            // Shared m_optOnOff reference, as in GetOptSysBasAutoLock.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// イベント 通報先設定 選択ch
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveSiteCamCh(ref int[] propOptions)
        {
            // Shared m_optCamChannel reference, the same array as the terminal channel list.
            propOptions = this.m_optCamChannel;
            return 0;
        }

        /// <summary>
        /// イベント 通報先設定 出力対象
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveSiteCamOutput(ref int[] propOptions)
        {
            // Shared m_optOnOff reference.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// イベント 外部制御 選択ch
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveCmdCamCh(ref int[] propOptions)
        {
            // Shared m_optCamChannel reference.
            propOptions = this.m_optCamChannel;
            return 0;
        }

        /// <summary>
        /// イベント 外部制御 出力対象
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptEveCmdCamOutput(ref int[] propOptions)
        {
            // Shared m_optOnOff reference.
            propOptions = m_optOnOff;
            return 0;

        }

        /// <summary>
        /// タイマー 番組の選択肢
        /// 現状 オプション文字列を持っていない
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchTimeProgram(ref int[] propOptions)
        {
            // Returns the shared m_optProgram array; GetOptSchCamCopyPg builds its own copy from
            // this same field.
            propOptions = m_optProgram;
            return 0;
        }

        /// <summary>
        /// イベント 通常録画
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchTimeEvent(ref int[] propOptions)
        {
            // Shared m_optOnOff reference.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// マニュアル 録画タイミング コピー元番組
        /// </summary>
        /// <param name="condition">番組番号</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamCopyPg(int condition, ref int[] propOptions)
        {
            // The ArrayList constructor copies the elements of m_optProgram, so the removal below
            // never changes the field.
            ArrayList wrkOpt = new ArrayList(m_optProgram);

            // Only the first entry equal to condition is removed, and the full list comes back
            // when it is absent. For example, programs {1, 2, 3} with condition 2 give {1, 3}.
            int ptr = wrkOpt.IndexOf(condition);
            if (-1 != ptr)
            {
                wrkOpt.RemoveAt(ptr);
            }
            // Unboxing into a new int[] gives the caller its own array, separate from
            // m_optProgram.
            propOptions = new int[wrkOpt.Count];
            for (int i = 0; i < wrkOpt.Count; i++)
            {
                propOptions[i] = (int)wrkOpt[i];
            }
            return 0;
        }

        /// <summary>
        /// マニュアル LIVE録画 録画画質
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamLiveRate(int condition, ref int[] propOptions)
        {
            // Uses the m_tblRateTypeLive table keyed by compression method; an unknown key returns
            // PRMCHK_RESERVED.
            if (!m_tblRateTypeLive.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateTypeLive[condition];
            return 0;
        }

        /// <summary>
        /// マニュアル LIVE録画 音声録音
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamLiveAudio(int condition, ref int[] propOptions)
        {
            // Same m_tblCamAudio lookup as the emergency-recording audio getter.
            if (!m_tblCamAudio.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblCamAudio[condition];
            return 0;
        }

        /// <summary>
        /// マニュアル 手動録画 録画画質
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamManualRate(int condition, ref int[] propOptions)
        {
            // Uses m_tblRateType2; the scheduled-save getter below reads the same table, so both
            // return the same array for a given key.
            if (!m_tblRateType2.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateType2[condition];
            return 0;
        }

        /// <summary>
        /// マニュアル 定期保存 録画画質
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamScheduleRate(int condition, ref int[] propOptions)
        {
            // Same table and key as the manual-recording rate, so the result is identical for
            // equal condition.
            if (!m_tblRateType2.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateType2[condition];
            return 0;
        }

        /// <summary>
        /// マニュアル イベント受信前 録画画質
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamEvtPreRate(int condition, ref int[] propOptions)
        {
            // Uses m_tblRateType4, a table no other getter here reads.
            if (!m_tblRateType4.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateType4[condition];
            return 0;

        }

        /// <summary>
        /// マニュアル イベント受信前 時間
        /// 現状 オプション文字列を持たない
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamEvtPreTime(ref int[] propOptions)
        {
            // Ten values, the last being 23; a new array is built per call.
            propOptions = new int[] { 
                2,  /* 0:2秒 */ 5,  /* 1:5秒 */ 
                10, /* 2:10秒 */ 11, /* 3:11秒 */ 
                12, /* 4:12秒 */ 13, /* 5:13秒 */ 
                15, /* 6:15秒 */ 17, /* 7:17秒 */ 
                22, /* 8:22秒 */ 23, /* 9:23秒 */ 
                
            };
            return 0;
        }

        /// <summary>
        /// マニュアル イベント受信後 録画画質
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamEvtPostRate(int condition, ref int[] propOptions)
        {
            // Uses the same m_tblRateType1 table as the emergency camera rate, so both return one
            // shared array for a given key.
            if (!m_tblRateType1.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateType1[condition];
            return 0;

        }

        /// <summary>
        /// マニュアル イベント受信後 時間
        /// 現状 オプション文字列を持たない
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamEvtPostTime(ref int[] propOptions)
        {
            // Thirteen ascending values from 2 to 30. The list includes 14 and 29, which the
            // pre-event list does not have.
            propOptions = new int[] { 
            2,  /* 0:2秒 */ 5,  /* 1:5秒 */ 
            10, /* 2:10秒 */ 11, /* 3:11秒 */ 
            12, /* 4:12秒 */ 13, /* 5:13秒 */ 
            14, /* 6:14秒 */ 15, /* 7:15秒 */ 
            17, /* 8:17秒 */ 22, /* 9:22秒 */ 
            23, /* 10:23秒 */ 29, /* 11:29秒 */ 
            30, /* 12:30秒 */
            };
            return 0;
        }

        /// <summary>
        /// マニュアル カメラ 音声録音
        /// 現状 オプション文字列を持っている
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamAudio(int condition, ref int[] propOptions)
        {
            // Same m_tblCamAudio lookup as the other audio getters.
            if (!m_tblCamAudio.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblCamAudio[condition];
            return 0;
        }

        /// <summary>
        /// マニュアル カメラ SD参照
        /// </summary>
        /// <param name="condition">カメラ圧縮方式</param>
        /// <param name="condition2">カメラ有りSD無</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchCamSd(int condition, int condition2, ref int[] propOptions)
        {

            // Same key packing as GetOptEmeCamRecSd: condition in the upper 16 bits, condition2 in
            // the lower, looked up in the same table.
            int condition1_2 = condition << 16 | condition2;
            if (!m_tblRateType3.Contains(condition1_2))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRateType3[condition1_2];
            return 0;
        }

        /// <summary>
        /// 特別日の選択肢
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSchSpecialDate(ref int[] propOptions)
        {
            // The list always starts with SpecialCircumstances as an int, so the result has at
            // least one entry even when no day qualifies.
            ArrayList wrkOpt = new ArrayList();
            wrkOpt.Add((int)CommUtility.CalenderCfg.SpecialCircumstances);
            bool bWeek;
            for (int i = 0;
                i < (int)CommUtility.CalenderCfg.SpecialDayCnt;
                i++)
            {
                // bWeek is reset before each day because it is passed by ref, and otherwise the
                // previous day's final value would carry over.
                bWeek = false;
                for (int j = 0;
                    j < (int)CommUtility.CalenderCfg.SpecialTableDispCnt;
                    j++)
                {
                    // The return value is ignored; only bWeek matters. When one position j leaves
                    // it false, day number i + 1 (counted from 1) is added and the inner loop
                    // stops, so each day is added at most once. A day where every j sets bWeek
                    // true is left out. When SpecialTableDispCnt is 0, every day is left out.
                    IsEmptySchTimePeriodTblDisp(i, j, ref bWeek);
                    if (false == bWeek)
                    {
                        wrkOpt.Add(i + 1);
                        break;
                    }

                }
            }
            // Unboxes into a new int[] sized to the collected count.
            propOptions = new int[wrkOpt.Count];
            for (int i = 0; i < wrkOpt.Count; i++)
            {
                propOptions[i] = (int)wrkOpt[i];
            }
            return 0;
        }

        /// <summary>
        /// カメラ IF
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamIfNo(ref int[] propOptions)
        {
            // A fixed list of 58 entries, starting with 0 and containing repeated values. A new
            // array is built per call.
            propOptions = new int[]
            {
                0,
                17, 18, 17, 18, 17, 18, 17, 18,
                17, 18, 17, 18, 17, 18, 17, 18,
                21, 22, 23, 24, 25, 26, 27, 28,
                21, 22, 23, 24, 25, 26, 27, 28,
                17, 18, 17, 18,
                1, 19, 3, 4, 3, 4, 3, 4,
                20, 20, 20, 20,
                6, 12, 13, 14, 15, 6, 6,
                63, 63,
            };
            return 0;
        }

        /// <summary>
        /// カメラ登録 メーカー
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamNetMaker(ref int[] propOptions)
        {
            // Two values, 0 and 1, in a new array each call.
            propOptions = new int[]
            {
                0,
                1,
            };
            return 0;
        }

        /// <summary>
        /// カメラ登録のカメラ名にセットすべき候補リスト
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamNetModelCompress(ref int[] propOptions)
        {
            // A fixed list of 56 entries starting with 0, two fewer than the GetOptCamIfNo list.
            propOptions = new int[] { 
                0,
                108, 109, 10, 11, 13, 14, 16, 17,
                110, 111, 120, 121, 18, 19, 122, 123,
                100, 101, 102, 103, 104, 105, 106, 107,
                112, 113, 114, 115, 116, 117, 118, 119,
                124, 125, 126, 127,
                1, 15, 3, 4, 5, 6, 7, 8,
                205, 206, 208, 207,
                23, 24, 25, 26, 27, 20, 28,
            };
            return 0;
        }

        /// <summary>
        /// カメラ登録のカメラ名にセットすべき候補リスト
        /// </summary>
        /// <param name="condition">圧縮形式1</param>
        /// <param name="condition2">圧縮形式2</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamNetModel(int condition, int condition2, ref int[] propOptions)
        {
            // Any nonzero condition becomes 1, so the upper half of the key is only 0 or 1. For
            // example, condition 5 with condition2 3 gives 0x10003 (65539), and condition 0 with
            // condition2 3 gives 3. condition2 must fit in 0 to 65535 to stay in the lower half.
            if (0 != condition)
            {
                condition = 1;
            }

            int condition1_2 = condition << 16 | condition2;
            if (!m_tblRegCameras.Contains(condition1_2))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRegCameras[condition1_2];
            return 0;
        }


        /// <summary>
        /// カメラ登録の圧縮形式にセット可能な候補リスト
        /// </summary>
        /// <param name="condition">カメラ選択しているモデル名の値</param>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamNetCompress(int condition, ref int[] propOptions)
        {
            // Keyed directly by the model value, without packing; an unknown model returns
            // PRMCHK_RESERVED and leaves propOptions untouched.
            if (!m_tblRegCamComp.Contains(condition))
            {
                return (int)ErrCodeProperty.PRMCHK_RESERVED;
            }
            propOptions = (int[])m_tblRegCamComp[condition];
            return 0;
        }


        /// <summary>
        /// カメラ 登録済カメラ 表示グループリスト
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamNetGroup(ref int[] propOptions)
        {
            // Eight group numbers, 1 to 8, in a new array.
            propOptions = new int[] { 
                1, 2, 3, 4, 5, 6, 7, 8,
            };
            return 0;
        }

        /// <summary>
        /// カメラ ステップ画面 1同時表示 表示機x
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamStepScreen1seq(ref int[] propOptions)
        {
            // Shared m_optCamChannel reference, the same array as the event channel lists.
            propOptions = m_optCamChannel;
            return 0;
        }


        /// <summary>
        /// カメラ ステップ画面 1同時表示 切り替え時間
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamStepInterval1seq(ref int[] propOptions)
        {
            // Five ascending intervals, built per call.
            propOptions = new int[] { 
                2, 3, 5, 10, 20,
            };
            return 0;
        }

        /// <summary>
        /// カメラ ステップ画面 4同時表示 表示機x
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamStepScreen4seq(ref int[] propOptions)
        {
            // Seventeen consecutive values, 65 to 81, built per call.
            propOptions = new int[] { 
                65, 66, 67, 68, 69, 70, 71, 72,
                73, 74, 75, 76, 77, 78, 79, 80,
                81,
            };
            return 0;
        }

        /// <summary>
        /// カメラ ステップ画面 4同時表示 切り替え時間
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptCamStepInterval4seq(ref int[] propOptions)
        {
            // Same five values as the one-screen interval list, in a separate instance.
            propOptions = new int[] { 
                2, 3, 5, 10, 20,
            };
            return 0;
        }
        /// <summary>
        /// ファイル送信サーバー関連事項 送信周期間隔数値
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSrvFtpIntervalNum(int condition,ref float[] propOptions)
        {
            // Counting in float stays exact here because every integer up to 2^24 is
            // representable. The loop therefore yields exactly 1440 values, 1 through 1440, with
            // no rounding drift.
            float i = 1;
            List<float> NumAry = new List<float>();
            
            //1～1440
            do
            {
                NumAry.Add(i);
                i += 1;
            } while (i <= 1440);


            // ToArray returns a new array on each call, and the contents are the same whatever
            // condition is passed.
            propOptions = NumAry.ToArray();
            return 0;
        }
        /// <summary>
        /// メール送信サーバー関連事項 認証方式
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSrvMailAuthMethod(ref int[] propOptions)
        {
            // Three values, 0 to 2, in a new array.
            propOptions = new int[] {
                0,
                1,
                2,
            };
            return 0;
        }
        /// <summary>
        /// エラーメール送信 選択肢
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSrvMailErrMail(ref int[] propOptions)
        {
            // Shared m_optOnOff reference.
            propOptions = m_optOnOff;
            return 0;
        }


        /// <summary>
        /// アラームメール送信 選択肢
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptSrvMailAlmMail(ref int[] propOptions)
        {
            // Shared m_optOnOff reference, the same array as the error-mail list.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// カメラ IPv4 DHCP
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptNetIpv4CamDhcp(ref int[] propOptions)
        {
            // Shared m_optOnOff reference.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// コンソールPC IPv4 DHCP
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptNetIpv4PcDhcp(ref int[] propOptions)
        {
            // Shared m_optOnOff reference.
            propOptions = m_optOnOff;
            return 0;
        }

        /// <summary>
        /// ネットワーク IPv4 DHCP
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptNetIpv4NetDhcp(ref int[] propOptions)
        {
            // Shared m_optOnOff reference.
            propOptions = m_optOnOff;
            return 0;
        }
        /// <summary>
        /// メンテナンス IPv4 DHCP
        /// </summary>
        /// <param name="propOptions">取得値</param>
        /// <returns>0:正常、0以外:異常</returns>
        protected override int GetOptNetIpv4MntDhcp(ref int[] propOptions)
        {
            // Shared m_optOnOff reference, so all four DHCP getters return one and the same array.
            propOptions = m_optOnOff;
            return 0;
        }

    }
}
