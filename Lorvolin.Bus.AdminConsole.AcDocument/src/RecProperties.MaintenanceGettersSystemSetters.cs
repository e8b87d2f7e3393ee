/*
 * Holds the base virtual accessors that read and write the device properties kept in RecProperties
 * fields. The getters either copy a stored field into their ref parameter and return
 * AcErrorCode.ParseSucceeded, or return 49 without writing the parameter at all. The setters
 * either narrow the incoming value into a field, usually a byte, UInt16, string or float, and
 * report success with no range check, or drop the value and return 49. SetValSysDateTimeFormat
 * also rebuilds entry 25 of m_tblStrings from m_wordCtrl, so the stored time format and its cached
 * hour labels are replaced together. Because every member is virtual, any of these answers can be
 * overridden.
 */
using System;
using System.Runtime.InteropServices;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    public partial class RecProperties
    {
#region get属性のvirtual関数
        /// <summary>
        /// MntAlarmResetUsrLevel属性の取得
        /// </summary>
        protected virtual int GetValUsrLevelAlarmReset(int index, ref bool value)
        {
            // The index argument is never read and value is never assigned. For any index,
            // including a negative or out-of-range one, the caller's bool comes back exactly as it
            // was passed in, next to the 49 result. A caller must therefore test the return code
            // before trusting value.
            return 49; //未サポート
        }

        /// <summary>
        /// MntErrResetUsrLevel属性の取得
        /// </summary>
        protected virtual int GetValUsrLevelErrorReset(int index, ref bool value)
        {
            // This base version answers every index with 49 and leaves value untouched. A default
            // of false that the caller set before the call survives it unchanged.
            return 49; //未サポート
        }

        /// <summary>
        /// MntAlarmSpndUsrLevel属性の取得
        /// </summary>
        protected virtual int GetValUsrLevelAlarmSpnd(int index, ref bool value)
        {
            // It returns the same 49 as the neighbouring user-level getters. An override that
            // supports this attribute has to assign value itself, because nothing here prepares
            // it.
            return 49; //未サポート
        }

        /// <summary>
        /// MntManualRecUsrLevel属性の取得
        /// </summary>
        protected virtual int GetValUsrLevelManualRec(int index, ref bool value)
        {
            // index is unused. A caller looping over several indexes gets 49 on every pass, and no
            // per-index state is kept or consulted.
            return 49; //未サポート
        }

        /// <summary>
        /// MntReplayUsrLevel属性の取得
        /// </summary>
        protected virtual int GetValUsrLevelPlay(int index, ref bool value)
        {
            // This is the same unsupported path: the bool passed by reference is left as the
            // caller supplied it.
            return 49; //未サポート
        }

        /// <summary>
        /// MntScheduleRecUsrLevel属性の取得
        /// </summary>
        protected virtual int GetValUsrLevelSdRec(int index, ref bool value)
        {
            // The scheduled-recording user level follows the same rule: 49, with value unchanged
            // whatever index is given.
            return 49; //未サポート
        }

        /// <summary>
        /// MntBackupUsrLevel属性の取得
        /// </summary>
        protected virtual int GetValUsrLevelCopy(int index, ref bool value)
        {
            // This is the last of the user-level getters, and it also ignores index and leaves
            // value as passed.
            return 49; //未サポート
        }

        /// <summary>
        /// MntNormalEndTime属性の取得
        /// </summary>
        protected virtual int GetValMntDiskEndNomal(ref int value)
        {
            // None of the disk end-time getters write value. A caller that passes 0 still holds 0
            // after the call, so 49 is the only sign that no real time was read.
            return 49; //未サポート
        }

        /// <summary>
        /// MntEventEndTime属性の取得
        /// </summary>
        protected virtual int GetValMntDiskEndEvent(ref int value)
        {
            // This getter takes no index. The single int passed by reference is left as it was and
            // 49 is returned.
            return 49; //未サポート
        }

        /// <summary>
        /// MntBackupEndTime属性の取得
        /// </summary>
        protected virtual int GetValMntDiskEndCopy(ref int value)
        {
            // It behaves like the normal and event end-time getters: value is unchanged and the
            // result is 49.
            return 49; //未サポート
        }

        /// <summary>
        /// MntRemainEnd属性の取得
        /// </summary>
        protected virtual int GetValMntDiskEnd(ref int value)
        {
            // The overall remain-end getter is also unsupported here and returns 49 without
            // touching value.
            return 49; //未サポート
        }

        /// <summary>
        /// MntNormalAvailableTime属性の取得
        /// </summary>
        protected virtual int GetValMntDiskRestNomal(ref int value)
        {
            // The available-time getters repeat the unsupported pattern, so value keeps the
            // caller's prior contents.
            return 49; //未サポート
        }

        /// <summary>
        /// MntEventAvailableTime属性の取得
        /// </summary>
        protected virtual int GetValMntDiskRestEvent(ref int value)
        {
            // It returns 49. The int passed by reference is not reset, so a stale number from an
            // earlier supported read would still be visible.
            return 49; //未サポート
        }

        /// <summary>
        /// MntBackupAvailableTime属性の取得
        /// </summary>
        protected virtual int GetValMntDiskRestCopy(ref int value)
        {
            // Like the other available-time getters, it returns 49 and value is not written.
            return 49; //未サポート
        }

        /// <summary>
        /// MntRemainAvailable属性の取得
        /// </summary>
        protected virtual int GetValMntDiskRest(ref int value)
        {
            // The overall remaining-available getter returns 49 and leaves value as supplied.
            return 49; //未サポート
        }

        /// <summary>
        /// MntWorkTime属性の取得
        /// </summary>
        protected virtual int GetValMntDiskHourMeter(ref int value)
        {
            // Unlike the disk end and remain getters around it, this one is supported. It copies
            // m_mainHourMeterWarn into value with no range check, so whatever the field holds,
            // including 0 or a negative number, is passed straight through.
            value = m_mainHourMeterWarn;
            // The enum is cast to int so it shares the int return channel with the literal 49 used
            // by unsupported members. Callers compare the result against
            // (int)AcErrorCode.ParseSucceeded.
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// MntSafetyMod属性の取得
        /// </summary>
        protected virtual int GetValMntDiskSafetyMode(ref int value)
        {
            // The safety-mode getter is unsupported in this base class. It returns 49 and value is
            // unchanged.
            return 49; //未サポート
        }

        /// <summary>
        /// MntAutoDelDay属性の取得
        /// </summary>
        protected virtual int GetValMntDiskDelAuto(ref int value)
        {
            // The auto-delete day getter also returns 49 without assigning value.
            return 49; //未サポート
        }

        /// <summary>
        /// CnfgEnc属性の取得
        /// </summary>
        protected virtual int GetValConfEncrypt(ref int value)
        {
            // value receives the field's current number. Later changes to m_confEncrypt do not
            // affect the int already handed to the caller.
            value = m_confEncrypt;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// CnfgEncPs属性の取得
        /// </summary>
        protected virtual int GetValConfEncryptPass(ref string value)
        {
            // Strings are immutable references, so value ends up referring to the same string as
            // m_confEncryptPass. If the field is null, value becomes null and ParseSucceeded is
            // still returned.
            value = m_confEncryptPass;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SRootEn属性の取得
        /// </summary>
        protected virtual int GetValSRootFlag(int index, ref bool value)
        {
            // The SRoot getters take an index that is never read. Every index returns 49, and the
            // bool is not written.
            return 49; //未サポート
        }

        /// <summary>
        /// SRootIpAdr属性の取得
        /// </summary>
        protected virtual int GetValSRootIPAdr(int index, ref string value)
        {
            // value is a string passed by reference that is left alone, so a null passed in stays
            // null after the 49 result.
            return 49; //未サポート
        }

        /// <summary>
        /// SRootMask属性の取得
        /// </summary>
        protected virtual int GetValSRootNetMask(int index, ref string value)
        {
            // The net-mask getter matches the IP-address getter: index is ignored, value is
            // untouched, and the result is 49.
            return 49; //未サポート
        }

        /// <summary>
        /// SRootGtway属性の取得
        /// </summary>
        protected virtual int GetValSRootGateway(int index, ref string value)
        {
            // The gateway getter returns 49 for every index and leaves value as the caller passed
            // it.
            return 49; //未サポート
        }

        /// <summary>
        /// NdrFormat属性の取得
        /// </summary>
        protected virtual int GetValInfoWriteFlag(ref int value)
        {
            // It copies m_writeFlag as stored, with no mapping to a bool. Any number the field
            // holds, not only 0 or 1, reaches the caller.
            value = m_writeFlag;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NdrInf属性の取得
        /// </summary>
        protected virtual int GetValInfoNdrModel(ref int value)
        {
            // value gets m_ndrModel as is, and success is reported even if the field was never set
            // from another source and still holds its default.
            value = m_ndrModel;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NdrVerInf属性の取得
        /// </summary>
        protected virtual int GetValInfoSetUpVer(ref int value)
        {
            // It returns m_setupVer without interpretation. The caller receives the raw int.
            value = m_setupVer;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NdrVerInfSum属性の取得
        /// </summary>
        protected virtual int GetValInfoSetUpVerSum(ref int value)
        {
            // It copies m_setupVerSum unchanged. No comparison against m_setupVer happens here.
            value = m_setupVerSum;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysBasAspectRatio属性の取得
        /// </summary>
        protected virtual int GetValSysBasAspectRatio(ref int value)
        {
            // The aspect-ratio getter is unsupported in this base class. It returns 49 and value
            // is not written.
            return 49; //未サポート
        }

        /// <summary>
        /// NetDdnsMode属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsMode(ref int value)
        {
            // The DDNS mode is passed out as the raw int field. Unlike the three enable getters
            // that follow, no conversion to bool is done.
            value = m_NetDdnsMode;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsTr069Enable属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsTr069Enable(ref bool value)
        {
            // Only a stored value of exactly 1 maps to true. 0, and any other number such as 2,
            // give false, so a field holding a nonzero value other than 1 reads as disabled.
            value = (1 == m_NetDdnsTr069Enable);
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsViewNetEnable属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsViewNetEnable(ref bool value)
        {
            // It uses the same exact-1 test as the TR-069 flag. For example, a stored 1 reads as
            // true and a stored 255 reads as false.
            value = (1 == m_NetDdnsViewNetEnable);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetDdnsUpdateEnable属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsUpdateEnable(ref bool value)
        {
            // It uses the same exact-1 rule, so this getter and the two before it agree on how a
            // stored flag becomes a bool.
            value = (1 == m_NetDdnsUpdateEnable);
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsTr069AccessInterval属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsTr069AccessInterval(ref int value)
        {
            // The interval is copied as stored. No unit conversion or bounds check is applied on
            // the way out.
            value = m_NetDdnsTr069AccessInterval;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsTr069RegistStatus属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsTr069RegistStatus(ref int value)
        {
            // The registration status is passed through as its raw int code.
            value = m_NetDdnsTr069RegistStatus;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsTr069RecorderURL属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsTr069RecorderURL(ref string value)
        {
            // value is given the field's string reference. A null or empty URL is returned with
            // ParseSucceeded like any other.
            value = m_NetDdnsTr069RecorderURL;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsTr069ServiceURL属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsTr069ServiceURL(ref string value)
        {
            // The service URL string is handed out as stored, null included.
            value = m_NetDdnsTr069ServiceURL;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsViewNetAccessInterval属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsViewNetAccessInterval(ref int value)
        {
            // The ViewNet interval is copied unchanged, like the TR-069 interval above.
            value = m_NetDdnsViewNetAccessInterval;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsViewNetRegistStatus属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsViewNetRegistStatus(ref int value)
        {
            // It passes out the ViewNet status code as stored.
            value = m_NetDdnsViewNetRegistStatus;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsViewNetRecorderURL属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsViewNetRecorderURL(ref string value)
        {
            // It returns the field's string reference. The getter does not check that it is a
            // well-formed URL.
            value = m_NetDdnsViewNetRecorderURL;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsViewNetServiceURL属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsViewNetServiceURL(ref string value)
        {
            // The ViewNet service URL is handed out as stored, null included.
            value = m_NetDdnsViewNetServiceURL;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsUpdateAccessInterval属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsUpdateAccessInterval(ref int value)
        {
            // The update interval is passed through as the raw field value.
            value = m_NetDdnsUpdateAccessInterval;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsUpdateRegistStatus属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsUpdateRegistStatus(ref int value)
        {
            // It passes out the update status code unchanged.
            value = m_NetDdnsUpdateRegistStatus;
            return (int)AcErrorCode.ParseSucceeded;
        }
        /// <summary>
        /// NetDdnsUpdateHostName属性の取得
        /// </summary>
        protected virtual int GetValNetDdnsUpdateHostName(ref string value)
        {
            // The host-name string is returned as stored. An empty or null name still yields
            // ParseSucceeded.
            value = m_NetDdnsUpdateHostName;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// MntFormatMode属性の取得
        /// </summary>
        protected virtual int GetValMntDiskFormatMode(ref int value)
        {
            // The format-mode getter is unsupported here. It returns 49, value is unchanged, and
            // the setter, check and options members below give matching answers.
            return 49; //未サポート
        }
#endregion

#region set属性のvirtual関数
        /// <summary>
        /// MntFormatMode属性の設定
        /// </summary>
        protected virtual int SetValMntDiskFormatMode(int value)
        {
            // value is discarded and no field changes. A later GetValMntDiskFormatMode therefore
            // still returns 49, so a set followed by a get does not round-trip here.
            return 49;
        }

        /// <summary>
        /// MntFormatMode属性の設定値チェック
        /// </summary>
        protected virtual int ChkValMntDiskFormatMode(int value)
        {
            // The check reports through PropRecRet.RetNotAvailable, an enum different from both
            // AcErrorCode and the literal 49 used by the get and set paths, so callers of this
            // check must compare against PropRecRet values. Every input gets the same answer
            // whether or not it would be a valid mode.
            return (int)PropRecRet.RetNotAvailable;
        }

        /// <summary>
        /// MntFormatMode属性の選択肢取得
        /// </summary>
        protected virtual int GetOptMntDiskFormatMode(ref int[] propOptions)
        {
            // propOptions is passed by reference but is neither replaced nor filled. The caller's
            // array reference, including null, comes back as passed, together with 49.
            return 49;
        }

        /// <summary>
        /// CmnTelevisionEncodingType属性の設定
        /// </summary>
        protected virtual int SetValCmnTelevisionEncodingType(int value)
        {
            // The int is narrowed to byte with no range check. In an unchecked context only the
            // low 8 bits survive, so 300 is stored as 44 and -1 as 255, and ParseSucceeded is
            // returned either way.
            m_CmnTelevisionEncodingType = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysBasRecording属性の設定
        /// </summary>
        protected virtual int SetValSysBasRecording([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // A bool is stored as byte 1 or 0. A field kept in this form reads back correctly with
            // an exact 1 == field test, like the one the DDNS getters use.
            m_sysRecStatus = (byte)(value ? 1 : 0);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysBasAutoLock属性の設定
        /// </summary>
        protected virtual int SetValSysBasAutoLock([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The U1 marshaling attribute on the parameter only matters for calls across an
            // interop boundary. Here value is ignored and 49 is returned.
            return 49;	// 未サポート
        }

        /// <summary>
        /// SysBasLockPass属性の設定
        /// </summary>
        protected virtual int SetValSysBasLockPass(string value)
        {
            // The string is neither stored nor inspected. A null argument is accepted without an
            // exception and still gets 49.
            return 49;	// 未サポート
        }

        /// <summary>
        /// SysBasLanguage属性の設定
        /// </summary>
        protected virtual int SetValSysBasLanguage(int value)
        {
            // The language selection is truncated to a byte and stored with no validation. The
            // caller learns nothing about whether the number names a real language.
            m_sysLangage = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysBasWhenBootUp属性の設定
        /// </summary>
        protected virtual int SetValSysBasGoToLastMode(int value)
        {
            // The boot-up behaviour code is narrowed to byte, so values above 255 wrap rather than
            // fail.
            m_sysGoToLastMode = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysBasErrBeep属性の設定
        /// </summary>
        protected virtual int SetValSysBasErrorBuzzer(int value)
        {
            // The buzzer setting is stored as a byte. For example, 256 becomes 0 in an unchecked
            // context and still reports success.
            m_sysErrorBuzzer = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysBasErrOutTime属性の設定
        /// </summary>
        protected virtual int SetValSysBasErrorTime(int value)
        {
            // The error output time setter is unsupported: value is not stored and 49 is returned.
            return 49;	// 未サポート
        }

        /// <summary>
        /// SysBasBlkOut属性の設定
        /// </summary>
        protected virtual int SetValSysBasBlackOut(int value)
        {
            // The blackout setting follows the same byte narrowing and unconditional success as
            // the other system setters.
            m_sysBlackOut = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// MntAutoCopyStart属性の設定
        /// </summary>
        protected virtual int SetValSysBasAutoCopy([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The auto-copy flag is not stored. 49 is returned regardless of true or false.
            return 49;	// 未サポート
        }

        /// <summary>
        /// SysBasAutoPowDn属性の設定
        /// </summary>
        protected virtual int SetValSysBasPowerCtrl([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The auto power-down flag is dropped and 49 is returned.
            return 49;	// 未サポート
        }

        /// <summary>
        /// SysDateDate属性の設定
        /// </summary>
        protected virtual int SetValSysDateDateTime(DateAndTime value)
        {
            // The date and time are stored as given. No part of it is validated here, and
            // ParseSucceeded is returned for any value.
            m_sysDateTime = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysDateDateDispType属性の設定
        /// </summary>
        protected virtual int SetValSysDateDateFormat(int value)
        {
            // The date display format code is truncated to a byte and stored without checking that
            // it is a known format.
            m_sysDateDispFormat = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysDateTimeDispType属性の設定
        /// </summary>
        protected virtual int SetValSysDateTimeFormat(int value)
        {
            // Stays true and is compared with ContainsKey below, so that test is true exactly when
            // key 25 is already in the cache.
            // The format is stored before the cache is touched, so it is kept even when
            // m_tblStrings is null and no labels are rebuilt; only the low 8 bits survive, so 268
            // is stored as 12.
            m_sysTimeDispFormat = (byte)value;

            // m_tblStringsキャッシュを更新
            if (null != m_tblStrings)
            {
                // A fresh table is built on each call rather than the cached one being edited. The
                // entry at key 25 is swapped as a whole, so any holder of the previous table keeps
                // its old labels.
                System.Collections.Hashtable ht = new System.Collections.Hashtable();

                // The test uses the original int, not the narrowed byte. So 12 selects word
                // labels, while 268, although stored as 12, falls through to the digit branch.
                if (12 == value)
                {
                    // Keys 0 to 23 are filled from m_wordCtrl.GetWord with consecutive IDs, so key
                    // k reads ID 2281200 plus k. For example, key 5 reads 2281205 and key 23 reads
                    // 2281223.
                    ht.Add(0, m_wordCtrl.GetWord(2281200));
                    ht.Add(1, m_wordCtrl.GetWord(2281201));
                    ht.Add(2, m_wordCtrl.GetWord(2281202));
                    ht.Add(3, m_wordCtrl.GetWord(2281203));
                    ht.Add(4, m_wordCtrl.GetWord(2281204));
                    ht.Add(5, m_wordCtrl.GetWord(2281205));
                    ht.Add(6, m_wordCtrl.GetWord(2281206));
                    ht.Add(7, m_wordCtrl.GetWord(2281207));
                    ht.Add(8, m_wordCtrl.GetWord(2281208));
                    ht.Add(9, m_wordCtrl.GetWord(2281209));
                    ht.Add(10, m_wordCtrl.GetWord(2281210));
                    ht.Add(11, m_wordCtrl.GetWord(2281211));
                    ht.Add(12, m_wordCtrl.GetWord(2281212));
                    ht.Add(13, m_wordCtrl.GetWord(2281213));
                    ht.Add(14, m_wordCtrl.GetWord(2281214));
                    ht.Add(15, m_wordCtrl.GetWord(2281215));
                    ht.Add(16, m_wordCtrl.GetWord(2281216));
                    ht.Add(17, m_wordCtrl.GetWord(2281217));
                    ht.Add(18, m_wordCtrl.GetWord(2281218));
                    ht.Add(19, m_wordCtrl.GetWord(2281219));
                    ht.Add(20, m_wordCtrl.GetWord(2281220));
                    ht.Add(21, m_wordCtrl.GetWord(2281221));
                    ht.Add(22, m_wordCtrl.GetWord(2281222));
                    // The last key added is 23, giving 24 entries, the same count the digit branch
                    // produces. Readers of entry 25 therefore see keys 0 to 23 in both formats.
                    ht.Add(23, m_wordCtrl.GetWord(2281223));
                }
                else
                {
                    // Any value other than 12, including 0 or 24, gives plain decimal labels. Key
                    // 0 maps to "0" and key 23 to "23", with no leading zero, because int.ToString
                    // is called without a format string.
                    ht.Add(0, 0.ToString());
                    ht.Add(1, 1.ToString());
                    ht.Add(2, 2.ToString());
                    ht.Add(3, 3.ToString());
                    ht.Add(4, 4.ToString());
                    ht.Add(5, 5.ToString());
                    ht.Add(6, 6.ToString());
                    ht.Add(7, 7.ToString());
                    ht.Add(8, 8.ToString());
                    ht.Add(9, 9.ToString());
                    ht.Add(10, 10.ToString());
                    ht.Add(11, 11.ToString());
                    ht.Add(12, 12.ToString());
                    ht.Add(13, 13.ToString());
                    ht.Add(14, 14.ToString());
                    ht.Add(15, 15.ToString());
                    ht.Add(16, 16.ToString());
                    ht.Add(17, 17.ToString());
                    ht.Add(18, 18.ToString());
                    ht.Add(19, 19.ToString());
                    ht.Add(20, 20.ToString());
                    ht.Add(21, 21.ToString());
                    ht.Add(22, 22.ToString());
                    ht.Add(23, 23.ToString());
                }
                // Checking first makes a repeated call replace the table stored under key 25
                // instead of calling Add a second time for a key that is already there.
                if (m_tblStrings.ContainsKey(25))
                {
                    // The previous hour-label table is replaced by reference. Switching between 12
                    // and another value swaps the whole label set in one assignment.
                    m_tblStrings[25] = ht;
                }
                else
                {
                    // On the first call after m_tblStrings is created, key 25 is absent, so the
                    // new table is added.
                    m_tblStrings.Add(25, ht);
                }
            }

            // Success is returned whether or not m_tblStrings existed. A null cache is not
            // reported to the caller, and the format byte is stored in either case.
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysDateTimeZone属性の設定
        /// </summary>
        protected virtual int SetValSysDateTimeZone(int value)
        {
            // The time zone index is narrowed to byte with no range check.
            m_sysNDRTimeZone = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysDateTimeAdjMode属性の設定
        /// </summary>
        protected virtual int SetValSysDateTimeAdjMode(int value)
        {
            // The auto time adjust mode is stored as a byte, and any int value reports success.
            m_sysAutoTimeAdjMode = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysDateMasterHour属性の設定
        /// </summary>
        protected virtual int SetValSysDateMasterHour(int value)
        {
            // The master hour is truncated to a byte and not limited to 0 to 23. For example, 25
            // is stored as 25.
            m_sysTimeAdjMasterHour = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysDateSummerTimeSw属性の設定
        /// </summary>
        protected virtual int SetValSysDateSummerTimeSw(int value)
        {
            // The summer-time switch is kept as a byte code, not a bool, so values other than 0
            // and 1 are stored as given.
            m_sysSummerTimeChgMode = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SysDateInYear属性の設定
        /// </summary>
        protected virtual int SetValSysDateInYear(int index, int value)
        {
            // The summer-time start and end setters take an index that is never read. Every index
            // gets 49 and nothing is stored.
            return 49;
        }

        /// <summary>
        /// SysDateInMonth属性の設定
        /// </summary>
        protected virtual int SetValSysDateInMonth(int index, int value)
        {
            // The start month is not stored. The result is 49 for any index and value.
            return 49;
        }

        /// <summary>
        /// SysDateInDay属性の設定
        /// </summary>
        protected virtual int SetValSysDateInDay(int index, int value)
        {
            // The start day is dropped, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// SysDateInHour属性の設定
        /// </summary>
        protected virtual int SetValSysDateInHour(int index, int value)
        {
            // The start hour is discarded along with index.
            return 49;
        }

        /// <summary>
        /// SysDateInMinute属性の設定
        /// </summary>
        protected virtual int SetValSysDateInMinute(int index, int value)
        {
            // The start minute is not kept, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// SysDateOutYear属性の設定
        /// </summary>
        protected virtual int SetValSysDateOutYear(int index, int value)
        {
            // The end-side setters behave like the start-side ones: value is ignored and the
            // result is 49.
            return 49;
        }

        /// <summary>
        /// SysDateOutMonth属性の設定
        /// </summary>
        protected virtual int SetValSysDateOutMonth(int index, int value)
        {
            // The end month is not stored.
            return 49;
        }

        /// <summary>
        /// SysDateOutDay属性の設定
        /// </summary>
        protected virtual int SetValSysDateOutDay(int index, int value)
        {
            // The end day is not stored.
            return 49;
        }

        /// <summary>
        /// SysDateOutHour属性の設定
        /// </summary>
        protected virtual int SetValSysDateOutHour(int index, int value)
        {
            // The end hour is dropped, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// SysDateOutMinute属性の設定
        /// </summary>
        protected virtual int SetValSysDateOutMinute(int index, int value)
        {
            // The end minute is not kept, so none of the summer-time fields change through this
            // class.
            return 49;
        }

        /// <summary>
        /// RecBasRecType属性の設定
        /// </summary>
        protected virtual int SetValRecBasRecType([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The recording-type flag is not stored, and 49 is returned.
            return 49;	// 未サポート
        }

        /// <summary>
        /// RecBasPowerManReccord属性の設定
        /// </summary>
        protected virtual int SetValRecBasPowerManRec([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The power-on manual recording flag is ignored.
            return 49;	// 未サポート
        }

        /// <summary>
        /// RecBasEmbeddedTitle属性の設定
        /// </summary>
        protected virtual int SetValRecBasEmbeddedTitle(int value)
        {
            // The embedded title setting is unsupported and not kept.
            return 49;	// 未サポート
        }

        /// <summary>
        /// RecBasEmbeddedTimeDate属性の設定
        /// </summary>
        protected virtual int SetValRecBasEmbeddedTimeDate(int value)
        {
            // The embedded date-time setting is unsupported and returns 49.
            return 49;	// 未サポート
        }

        /// <summary>
        /// AudioAudio1属性の設定
        /// </summary>
        protected virtual int SetValAudioAudio1(int value)
        {
            // The audio channel setters all ignore value and return 49.
            return 49;
        }

        /// <summary>
        /// AudioAudio2属性の設定
        /// </summary>
        protected virtual int SetValAudioAudio2(int value)
        {
            return 49;
        }

        /// <summary>
        /// AudioAudio3属性の設定
        /// </summary>
        protected virtual int SetValAudioAudio3(int value)
        {
            return 49;
        }

        /// <summary>
        /// AudioAudio4属性の設定
        /// </summary>
        protected virtual int SetValAudioAudio4(int value)
        {
            return 49;
        }

        /// <summary>
        /// AudioRcvIntForPC属性の設定
        /// </summary>
        protected virtual int SetValAudioRcvIntForPC(int value)
        {
            // The PC receive interval is not stored.
            return 49;
        }

        /// <summary>
        /// EmergenRecTime属性の設定
        /// </summary>
        protected virtual int SetValEmeRecTime(int value)
        {
            // The emergency recording time is narrowed to byte, so a time above 255 wraps instead
            // of being rejected.
            m_emeRecTime = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// EmergenRecRes属性の設定
        /// </summary>
        protected virtual int SetValEmeRecResolution(int value)
        {
            // The emergency resolution is unsupported here, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// EmergenRecRate属性の設定
        /// </summary>
        protected virtual int SetValEmeCamRecRate(int index, int value)
        {
            // The per-camera emergency setters ignore both the camera index and value.
            return 49;
        }

        /// <summary>
        /// EmergenRecAudio属性の設定
        /// </summary>
        protected virtual int SetValEmeCamRecAudio(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// EmergenRecSd属性の設定
        /// </summary>
        protected virtual int SetValEmeCamRecSd(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvAlarmOutTime属性の設定
        /// </summary>
        protected virtual int SetValEveAlmOutTime(int value)
        {
            // The alarm output time is truncated to a byte and stored with no check.
            m_eveAlmOutTime = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// EvAlarmBeep属性の設定
        /// </summary>
        protected virtual int SetValEveAlmBuzzer(int value)
        {
            // The alarm buzzer code is kept as a byte. ParseSucceeded is returned for any int.
            m_eveAlmBuzz = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// EvAlarmAutoReset属性の設定
        /// </summary>
        protected virtual int SetValEveAlarmAutoReset(int value)
        {
            // The auto-reset setting is unsupported and not stored.
            return 49;
        }

        /// <summary>
        /// EvAlarmSpndTim属性の設定
        /// </summary>
        protected virtual int SetValEveAlarmDisarmTime(int value)
        {
            return 49;
        }

        /// <summary>
        /// EvTrmCh属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmCh(int index, int value)
        {
            // The terminal event setters ignore their index and return 49 without changing any
            // field.
            return 49;
        }

        /// <summary>
        /// EvTrmCallPs属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmPreset(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvTrmCallPsDisp属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmPresetDisp(int index, string value)
        {
            // The preset display string is not stored, and a null argument is accepted.
            return 49;
        }

        /// <summary>
        /// EvTrmOut属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmOutput(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvTrmSetup属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmTerminalSetup(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvTrmMode属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmOperationMode(int value)
        {
            return 49;
        }

        /// <summary>
        /// EvTrmMonAct属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmMonitorAction(int camIndex, int monitorNo, int value)
        {
            // camIndex and monitorNo are both ignored, so no combination of indexes changes stored
            // state.
            return 49;
        }

        /// <summary>
        /// EvTrmRecCam属性の設定
        /// </summary>
        protected virtual int SetValEveTermTrmRecCam(int trmIndex, int camNo, int value)
        {
            // trmIndex and camNo are unused, and the result is 49.
            return 49;
        }

        /// <summary>
        /// EvSiteMode属性の設定
        /// </summary>
        protected virtual int SetValEveSiteAlmMode([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The site alarm mode is stored as 1 or 0 from the bool, the same encoding the other
            // flag setters use.
            m_eveSiteAlmMode = (byte)(value ? 1 : 0);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// EvSitePort属性の設定
        /// </summary>
        protected virtual int SetValEveSiteAlmPort(int value)
        {
            // The port is narrowed to UInt16. In an unchecked context 70000 becomes 4464 and -1
            // becomes 65535, with no port-range check.
            m_eveSiteAlmPort = (UInt16)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// EvSiteCamCh属性の設定
        /// </summary>
        protected virtual int SetValEveSiteCamCh(int siteIndex, int value)
        {
            // The per-site setters ignore siteIndex and value and return 49.
            return 49;
        }

        /// <summary>
        /// EvSiteCallPs属性の設定
        /// </summary>
        protected virtual int SetValEveSiteCamPreset(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvSiteCallPsDisp属性の設定
        /// </summary>
        protected virtual int SetValEveSiteCamPresetDisp(int index, string value)
        {
            return 49;
        }

        /// <summary>
        /// EvSiteOut属性の設定
        /// </summary>
        protected virtual int SetValEveSiteCamOutput(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvSiteMode属性の設定
        /// </summary>
        protected virtual int SetValEveSiteOperationMode(int value)
        {
            // The site operation mode is not stored, unlike the site alarm mode and port above.
            return 49;
        }

        /// <summary>
        /// EvSiteMonAct属性の設定
        /// </summary>
        protected virtual int SetValEveSiteMonitorAction(int siteIndex, int monitorNo, int value)
        {
            // siteIndex and monitorNo are ignored, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// EvSiteRecCam属性の設定
        /// </summary>
        protected virtual int SetValEveSiteRecCam(int siteIndex, int camNo, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvCamCh属性の設定
        /// </summary>
        protected virtual int SetValEveCmdCamCh(int index, int value)
        {
            // The command camera setters take an index that is never read. Nothing is stored.
            return 49;
        }

        /// <summary>
        /// EvCallPs属性の設定
        /// </summary>
        protected virtual int SetValEveCmdCamPreset(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// EvCallPsDisp属性の設定
        /// </summary>
        protected virtual int SetValEveCmdCamPresetDisp(int index, string value)
        {
            return 49;
        }

        /// <summary>
        /// EvOut属性の設定
        /// </summary>
        protected virtual int SetValEveCmdCamOutput(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeStartHour属性の設定
        /// </summary>
        protected virtual int SetValSchTimeStartHour(int index, int index2, int value)
        {
            // The schedule setters take two indexes, and both are ignored. Every combination of
            // index and index2 yields 49 and no field changes.
            return 49;
        }

        /// <summary>
        /// SdTimeStartMin属性の設定
        /// </summary>
        protected virtual int SetValSchTimeStartMin(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeEndHour属性の設定
        /// </summary>
        protected virtual int SetValSchTimeEndHour(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeEndMin属性の設定
        /// </summary>
        protected virtual int SetValSchTimeEndMin(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeProgram属性の設定
        /// </summary>
        protected virtual int SetValSchTimeProgram(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeEvent属性の設定
        /// </summary>
        protected virtual int SetValSchTimeEvent(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The bool schedule flags are dropped just like the int ones. The U1 attribute has no
            // effect on managed calls.
            return 49;
        }

        /// <summary>
        /// SdTimeAlmMode属性の設定
        /// </summary>
        protected virtual int SetValSchTimeAlarmMode(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeFtpIntSend属性の設定
        /// </summary>
        protected virtual int SetValSchTimeFtpIntSend(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeFtpAlmSend属性の設定
        /// </summary>
        protected virtual int SetValSchTimeFtpAlmSend(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeAlmPopup属性の設定
        /// </summary>
        protected virtual int SetValSchTimeAlmPopup(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimePanpSend属性の設定
        /// </summary>
        protected virtual int SetValSchTimePanpSend(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeAlmMailSend属性の設定
        /// </summary>
        protected virtual int SetValSchTimeAlmMailSend(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdTimeErrMailSend属性の設定
        /// </summary>
        protected virtual int SetValSchTimeErrMailSend(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdLiveRate属性の設定
        /// </summary>
        protected virtual int SetValSchCamLiveRate(int index, int index2, int value)
        {
            // The per-camera schedule rate and audio setters also ignore both indexes and return
            // 49.
            return 49;
        }

        /// <summary>
        /// SdLiveAudio属性の設定
        /// </summary>
        protected virtual int SetValSchCamLiveAudio(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdManualRate属性の設定
        /// </summary>
        protected virtual int SetValSchCamManualRate(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdScheduleRate属性の設定
        /// </summary>
        protected virtual int SetValSchCamScheduleRate(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdEvPreFpsSpeed属性の設定
        /// </summary>
        protected virtual int SetValSchCamEvtPreRate(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdEvPreSec属性の設定
        /// </summary>
        protected virtual int SetValSchCamEvtPreTime(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdEvPostFpsSpeed属性の設定
        /// </summary>
        protected virtual int SetValSchCamEvtPostRate(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdEvPostSec属性の設定
        /// </summary>
        protected virtual int SetValSchCamEvtPostTime(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdAudio属性の設定
        /// </summary>
        protected virtual int SetValSchCamAudio(int index, int index2, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SdSd属性の設定
        /// </summary>
        protected virtual int SetValSchCamSd(int index, int index2, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdSpMonth属性の設定
        /// </summary>
        protected virtual int SetValSchSpecialMonth(int index, int value)
        {
            // The special-day setters ignore index and value.
            return 49;
        }

        /// <summary>
        /// SdSpDay属性の設定
        /// </summary>
        protected virtual int SetValSchSpecialDay(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// SdSpDate属性の設定
        /// </summary>
        protected virtual int SetValSchSpecialDate(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CameraNoneIfNo属性の設定
        /// </summary>
        protected virtual int SetValCamIfNo(int index, int value)
        {
            // The camera interface and network setters take a camera index that is never read.
            // Each returns 49.
            return 49;
        }

        /// <summary>
        /// CamNwModelComp属性の設定
        /// </summary>
        protected virtual int SetValCamNetModelCompress(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CamNwAdr属性の設定
        /// </summary>
        protected virtual int SetValCamNetAddress(int index, string value)
        {
            // The address string is not stored, so null or malformed text gets the same 49 as a
            // valid address.
            return 49;
        }

        /// <summary>
        /// CamNwPort属性の設定
        /// </summary>
        protected virtual int SetValCamNetPort(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CamNwGroup属性の設定
        /// </summary>
        protected virtual int SetValCamNetGroup(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CamNwTtl属性の設定
        /// </summary>
        protected virtual int SetValCamNetTitle(int index, string value)
        {
            return 49;
        }

        /// <summary>
        /// CamNwUsr属性の設定
        /// </summary>
        protected virtual int SetValCamNetUser(int index, string value)
        {
            return 49;
        }

        /// <summary>
        /// CamNwPwd属性の設定
        /// </summary>
        protected virtual int SetValCamNetPassword(int index, string value)
        {
            // The password string is not kept anywhere by this base version.
            return 49;
        }

        /// <summary>
        /// CamNwTimeZone属性の設定
        /// </summary>
        protected virtual int SetValCamNetTimeZome(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CamNwGroupTtl属性の設定
        /// </summary>
        protected virtual int SetValCamGroupTitle(int index, string value)
        {
            // The group title is discarded with its index.
            return 49;
        }

        /// <summary>
        /// CamSeqModeType属性の設定
        /// </summary>
        protected virtual int SetValCamSequenceMode(int value)
        {
            // The sequence mode is the only camera setting here that is stored. It is narrowed to
            // byte with no validation.
            m_camNWSeqMode = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// CamStep1ScrNo属性の設定
        /// </summary>
        protected virtual int SetValCamStepScreen1seq(int index, int value)
        {
            // The step sequence setters ignore index and value and return 49.
            return 49;
        }

        /// <summary>
        /// CamStep1Preset属性の設定
        /// </summary>
        protected virtual int SetValCamStepPreset1seq(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CamStep1PresetDisp属性の設定
        /// </summary>
        protected virtual int SetValCamStepPresetDis1seq(int index, string value)
        {
            return 49;
        }

        /// <summary>
        /// CamStep1TmInterval属性の設定
        /// </summary>
        protected virtual int SetValCamStepInterval1seq(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CamStep4ScrNo属性の設定
        /// </summary>
        protected virtual int SetValCamStepScreen4seq(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// CamStep4TmInterval属性の設定
        /// </summary>
        protected virtual int SetValCamStepInterval4seq(int index, int value)
        {
            return 49;
        }

        /// <summary>
        /// SrvNtpChk属性の設定
        /// </summary>
        protected virtual int SetValSrvNtp([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The NTP enable flag is stored as byte 1 or 0.
            m_srvNtpMode = (byte)(value ? 1 : 0);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvNtpAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvNtpServerAddress(string value)
        {
            // The string reference is stored as given, null included. No address format check is
            // made.
            m_srvNtpAddress = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvNtpReq属性の設定
        /// </summary>
        protected virtual int SetValSrvNtpMethod(int value)
        {
            // The NTP request method is unsupported, so only the enable flag and the address are
            // kept.
            return 49;
        }

        /// <summary>
        /// SrvNtpPeridic属性の設定
        /// </summary>
        protected virtual int SetValSrvNtpReqInterval(int value)
        {
            // The request interval, hour and minute setters store nothing and return 49.
            return 49;
        }

        /// <summary>
        /// SrvNtpSpHour属性の設定
        /// </summary>
        protected virtual int SetValSrvNtpReqHour(int value)
        {
            return 49;
        }

        /// <summary>
        /// SrvNtpSpMnt属性の設定
        /// </summary>
        protected virtual int SetValSrvNtpReqMinute(int value)
        {
            return 49;
        }

        /// <summary>
        /// SrvFtpAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpServerAddress(string value)
        {
            // The FTP server address is kept as the given string reference, with no validation.
            m_srvFtpAddress = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpUsr属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpUserName(string value)
        {
            // The user name is stored as given, and an empty or null name still reports success.
            m_srvFtpUserName = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpPwd属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpPassword(string value)
        {
            // The password string is stored unchanged in m_srvFtpPassword.
            m_srvFtpPassword = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpCtrl属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpCtrlMode(int value)
        {
            // The control mode is truncated to a byte.
            m_srvFtpCtrlMode = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpIntDir属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpIntSrvDir(string value)
        {
            // The interval upload directory is stored as the given string.
            m_srvFtpIntDir = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpIntFn属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpIntSendFile(int value)
        {
            // The value is narrowed to byte and stored in m_srvFtpIntFileName. For example, 258
            // wraps to 2 in an unchecked context.
            m_srvFtpIntFileName = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpIntNum属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpIntervalNum(float value)
        {
            // Unlike its byte-narrowing neighbours, the float is stored without conversion.
            // Negative numbers and NaN are accepted and reported as success.
            m_srvFtpIntIntervalNum = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpIntUnit属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpIntervalUnit(int value)
        {
            // The interval unit is kept as a byte code, separate from the float count above.
            m_srvFtpIntIntervalUnit = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpIntCam属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpIntCamCh(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The per-camera FTP flag ignores index and value and returns 49.
            return 49;
        }

        /// <summary>
        /// SrvFtpAlmDir属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpAlmSrvDir(string value)
        {
            // The alarm upload directory string is stored as given.
            m_srvFtpAlmDir = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpAlmPreTime属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpAlmPreTime(int value)
        {
            // The pre-alarm time is narrowed to byte, so values above 255 wrap.
            m_srvFtpAlmPre = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpAlmPostTime属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpAlmPostTime(int value)
        {
            // The post-alarm time uses the same byte truncation as the pre-alarm time.
            m_srvFtpAlmPost = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvFtpChange属性の設定
        /// </summary>
        protected virtual int SetValSrvFtpAlter([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The switch flag is stored as 1 or 0.
            m_srvFtpAlter = (byte)(value ? 1 : 0);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvMailAnie属性の設定
        /// </summary>
        protected virtual int SetValSrvMailAttachedPic([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The picture attachment flag is stored as 1 or 0.
            m_srvMailPicAttach = (byte)(value ? 1 : 0);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvMailSmtpPort属性の設定
        /// </summary>
        protected virtual int SetValSrvMailSmtpPortNum(int value)
        {
            // The SMTP port, server addresses and authentication method are unsupported here. None
            // of them is stored.
            return 49;
        }

        /// <summary>
        /// SrvMailSmtpAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvMailSmtpSrvAdr(string value)
        {
            return 49;
        }

        /// <summary>
        /// SrvMailPopAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvMailPopSrvAdr(string value)
        {
            return 49;
        }

        /// <summary>
        /// SrvMailAuth属性の設定
        /// </summary>
        protected virtual int SetValSrvMailAuthMethod(int value)
        {
            return 49;
        }

        /// <summary>
        /// SrvMailAuthId属性の設定
        /// </summary>
        protected virtual int SetValSrvMailAuthUserName(string value)
        {
            // The mail user name is stored as the given string, even though the authentication
            // method itself is not settable here.
            m_srvMailUserName = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvMailAuthPass属性の設定
        /// </summary>
        protected virtual int SetValSrvMailAuthPassword(string value)
        {
            // The mail password string is kept unchanged.
            m_srvMailPassword = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvMailToAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvMailToAddress(int index, string value)
        {
            // The recipient setters ignore index and value, so no recipient list is kept by this
            // class.
            return 49;
        }

        /// <summary>
        /// SrvMailToErrAlm属性の設定
        /// </summary>
        protected virtual int SetValSrvMailErrMail(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SrvMailToAlm属性の設定
        /// </summary>
        protected virtual int SetValSrvMailAlmMail(int index, [MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// SrvMailFromAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvMailFromAddress(string value)
        {
            // The sender address is stored with no format check.
            m_srvMailFromAddress = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvMailPopBef属性の設定
        /// </summary>
        protected virtual int SetValSrvMailPopBefSmtp([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The POP-before-SMTP flag is not stored, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// SrvProxyChk属性の設定
        /// </summary>
        protected virtual int SetValSrvProxy([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The proxy enable flag is encoded as 1 or 0.
            m_srvProxyFlag = (byte)(value ? 1 : 0);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvProxyAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvProxySrvAddress(string value)
        {
            // The proxy address string is stored as given.
            m_srvProxyAddress = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvProxyPort属性の設定
        /// </summary>
        protected virtual int SetValSrvProxyPort(int value)
        {
            // The proxy port is narrowed to UInt16 like the site alarm port. -1 becomes 65535 in
            // an unchecked context.
            m_srvProxyPort = (UInt16)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// SrvProxyExcAdr属性の設定
        /// </summary>
        protected virtual int SetValSrvProxyExceptAdr(string value)
        {
            // The exception address string is stored unchanged.
            m_srvProxyExceptAdr = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetNwLinkChk属性の設定
        /// </summary>
        protected virtual int SetValNetNwLinkCheck([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The link check flag is encoded as 1 or 0.
            m_netNwLinkCheck = (byte)(value ? 1 : 0);
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetPortCtrlMode属性の設定
        /// </summary>
        protected virtual int SetValNetNetCtrl(int value)
        {
            // The network control mode is truncated to a byte.
            m_netNetCtrl = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetPortMode属性の設定
        /// </summary>
        protected virtual int SetValNetPortMode(int value)
        {
            // The port mode is unsupported and returns 49.
            return 49;
        }

        /// <summary>
        /// NetPortHttp属性の設定
        /// </summary>
        protected virtual int SetValNetHttpProt(int value)
        {
            // The HTTP port is narrowed to UInt16 with no range check, so 0 is stored and reported
            // as success.
            m_netHttpPort = (UInt16)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetPortFtp属性の設定
        /// </summary>
        protected virtual int SetValNetFtpProt(int value)
        {
            // The FTP port is narrowed the same way as the HTTP port.
            m_netFtpPort = (UInt16)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetIpv4CameraDhcp属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4CamDhcp([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // None of the IPv4 setters store anything. The DHCP flags and the byte-array addresses
            // are all dropped, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// NetIpv4CameraIpAdr属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4CamIpAdr(byte[] value)
        {
            // The byte array is neither read nor kept. Its length and contents, and whether it is
            // null, do not matter.
            return 49;
        }

        /// <summary>
        /// NetIpv4CameraMask属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4CamMask(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4CameraGway属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4CamGateway(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4PcDhcp属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4PcDhcp([MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4PcIpAdr属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4PcIpAdr(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4PcMask属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4PcMask(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4PcGway属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4PcGateway(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4NetworkDhcp属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4NetDhcp([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The network and maintenance IPv4 groups follow the same unsupported pattern as the
            // camera and PC groups.
            return 49;
        }

        /// <summary>
        /// NetIpv4NetworkIpAdr属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4NetIpAdr(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4NetworkMask属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4NetMask(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4NetworkGway属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4NetGateway(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4MntDhcp属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4MntDhcp([MarshalAs(UnmanagedType.U1)] bool value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4MntIpAdr属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4MntIpAdr(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4MntMask属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4MntMask(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetIpv4MntGway属性の設定
        /// </summary>
        protected virtual int SetValNetIpv4MntGateway(byte[] value)
        {
            return 49;
        }

        /// <summary>
        /// NetCommLineSpeed属性の設定
        /// </summary>
        protected virtual int SetValNetLineSpeed(int value)
        {
            // The line speed code is narrowed to byte.
            m_netComSpeed = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetManCommLineSpeed属性の設定
        /// </summary>
        protected virtual int SetValNetMntLineSpeed(int value)
        {
            // The maintenance line speed code is stored as a byte, separately from the main line
            // speed.
            m_netMntComSpeed = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetDns属性の設定
        /// </summary>
        protected virtual int SetValNetDns(int value)
        {
            // The DNS mode is kept as a byte code.
            m_netDnsMode = (byte)value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetDnsPrimary属性の設定
        /// </summary>
        protected virtual int SetValNetDnsPrimary(string value)
        {
            // The primary DNS string is stored as given, with no address parsing.
            m_netDnsPrimary = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetDnsSecondary属性の設定
        /// </summary>
        protected virtual int SetValNetDnsSecondary(string value)
        {
            // The secondary DNS string is stored unchanged, null included.
            m_netDnsSecondary = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetDnsDomainName属性の設定
        /// </summary>
        protected virtual int SetValNetDnsDomainName(string value)
        {
            // The domain name string is stored as given.
            m_netDnsDomainName = value;
            return (int)AcErrorCode.ParseSucceeded;
        }

        /// <summary>
        /// NetInternetMode属性の設定
        /// </summary>
        protected virtual int SetValNetInternetMode(int value)
        {
            // The internet mode is unsupported and not stored.
            return 49;
        }

        /// <summary>
        /// NetFec属性の設定
        /// </summary>
        protected virtual int SetValNetPortForwarding([MarshalAs(UnmanagedType.U1)] bool value)
        {
            // The port forwarding flag is dropped, and 49 is returned.
            return 49;
        }

        /// <summary>
        /// NetFecLchPort属性の設定
        /// </summary>
        protected virtual int SetValNetPortNumCam(int index, int value)
        {
            // index and value are both ignored, so no per-camera port number is kept by this base
            // version.
            return 49;
        }
#endregion
    }
}
