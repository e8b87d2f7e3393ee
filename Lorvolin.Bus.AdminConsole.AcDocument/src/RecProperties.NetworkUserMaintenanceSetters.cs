/*
 * Supplies RecProperties' per-item setters for network, authentication, maintenance, configuration
 * and recorder-info settings, plus the value checks applied to candidate settings. Every setter
 * returns an int result code. Some narrow the argument into a field and return RC_ERR_NONE, others
 * store nothing and return RC_ERR_NODEF, and being virtual, either kind can be overridden by a
 * derived class. The checks form their own chain: ChkPreset, ChkPortNum and ChkDevAddress each
 * call ChkStrings first. They turn its RC_ERR_OK for an empty optional value into RC_ERR_NONE,
 * pass other failure codes straight back, and only then apply their own rule. CheckingOpt and
 * ChkDateAndTimes stand alone.
 */
using System;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using Lorvolin.Bus.AdminConsole.AcCommon;

namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// レコーダプロパティの基底クラス
    /// </summary>
    public partial class RecProperties
    {
        #region ネットワーク情報-IPv6設定(カメラ用)(直接アクセス型)
        ///
        /// <summary>
        /// カメラ用IPｱﾄﾞﾚｽ所得方法の格納
        /// </summary>
        ///
        /// <param name="value">カメラ用ﾙｰﾀｰIP取得方法</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6CamAuto(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:カメラ用ﾙｰﾀｰIP取得方法
        {
            // The base version ignores the flag and writes no field, so its only effect is the
            // RC_ERR_NODEF result. The DDNS, SNMP and authentication setters further down instead
            // store the value and return RC_ERR_NONE. Being virtual, a derived class can override
            // this to keep the value. The U1 attribute only shapes the bool as one byte when a
            // call crosses into unmanaged code.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ用IPｱﾄﾞﾚｽの格納
        /// </summary>
        ///
        /// <param name="value">カメラ用IPｱﾄﾞﾚｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6CamIpAdr(
            byte[] value)//in:カメラ用IPｱﾄﾞﾚｽ
        {
            // The address bytes are never read, so neither the array length nor a null reference
            // is checked or rejected here. Any input, null included, yields RC_ERR_NODEF.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽの格納
        /// </summary>
        ///
        /// <param name="value">カメラ用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6CamPrefix(
            int value)//in:カメラ用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽ
        {
            // No range test is made on the prefix length, so every int, negative or oversized,
            // gets the same RC_ERR_NODEF result.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ用ｹﾞｰﾄｳｪｲの格納
        /// </summary>
        ///
        /// <param name="value">カメラ用ｹﾞｰﾄｳｪｲ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6CamGateway(
            byte[] value)//in:カメラ用ｹﾞｰﾄｳｪｲ
        {
            // As with the camera address setter, the gateway array is neither read nor
            // length-checked, and nothing is kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion ネットワーク情報-IPv6設定(カメラ用)(直接アクセス型)

        #region ネットワーク情報-IPv6設定(クライアント用)(直接アクセス型)
        ///
        /// <summary>
        /// ｸﾗｲｱﾝﾄ用IPｱﾄﾞﾚｽ所得方法の格納
        /// </summary>
        ///
        /// <param name="value">ｸﾗｲｱﾝﾄ用ﾙｰﾀｰIP取得方法</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6PcAuto(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:ｸﾗｲｱﾝﾄ用ﾙｰﾀｰIP取得方法
        {
            // Client counterpart of the camera acquisition flag: the flag is discarded and
            // RC_ERR_NODEF is returned whether it is true or false.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ｸﾗｲｱﾝﾄ用IPｱﾄﾞﾚｽの格納
        /// </summary>
        ///
        /// <param name="value">ｸﾗｲｱﾝﾄ用IPｱﾄﾞﾚｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6PcIpAdr(
            byte[] value)//in:ｸﾗｲｱﾝﾄ用IPｱﾄﾞﾚｽ
        {
            // The client address array is ignored, so a null or short array causes no exception
            // because it is never dereferenced.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ｸﾗｲｱﾝﾄ用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽの格納
        /// </summary>
        ///
        /// <param name="value">ｸﾗｲｱﾝﾄ用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6PcPrefix(
            int value)//in:ｸﾗｲｱﾝﾄ用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽ
        {
            // The client prefix value is neither stored nor range-checked, and the result is
            // RC_ERR_NODEF for every input.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ｸﾗｲｱﾝﾄ用ｹﾞｰﾄｳｪｲの格納
        /// </summary>
        ///
        /// <param name="value">ｸﾗｲｱﾝﾄ用ｹﾞｰﾄｳｪｲ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6PcGateway(
            byte[] value)//in:ｸﾗｲｱﾝﾄ用ｹﾞｰﾄｳｪｲ
        {
            // Client gateway bytes are discarded unread, with RC_ERR_NODEF as the only outcome.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion ネットワーク情報-IPv6設定(クライアント用)(直接アクセス型)

        #region ネットワーク情報-IPv6設定(マウント用)(直接アクセス型)
        ///
        /// <summary>
        /// マウント用ﾙｰﾀｰIP取得方法の格納
        /// </summary>
        ///
        /// <param name="value">マウント用ﾙｰﾀｰIP取得方法</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6MntAuto(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:マウント用ﾙｰﾀｰIP取得方法
        {
            // Mount counterpart of the acquisition flag, with the same discard-and-RC_ERR_NODEF
            // behaviour as the camera and client versions. An override is needed before this item
            // can be kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// マウント用IPｱﾄﾞﾚｽの格納
        /// </summary>
        ///
        /// <param name="value">マウント用IPｱﾄﾞﾚｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6MntIpAdr(
            byte[] value)//in:マウント用IPｱﾄﾞﾚｽ
        {
            // The mount address array is neither read nor kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// マウント用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽの格納
        /// </summary>
        ///
        /// <param name="value">マウント用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6MntPrefix(
            int value)//in:マウント用ﾌﾟﾚﾌｨｯｸｽﾚﾝｸﾞｽ
        {
            // The mount prefix length has no range check and is not stored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// マウント用ｹﾞｰﾄｳｪｲの格納
        /// </summary>
        ///
        /// <param name="value">マウント用ｹﾞｰﾄｳｪｲ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetIpv6MntGateway(
            byte[] value)//in:マウント用ｹﾞｰﾄｳｪｲ
        {
            // The mount gateway array is ignored and RC_ERR_NODEF returned. This closes the twelve
            // IPv6 setters (camera, client and mount, four each), none of which store anything at
            // this level.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion ネットワーク情報-IPv6設定(マウント用)(直接アクセス型)

        #region ネットワーク情報-DDNS設定
        ///
        /// <summary>
        /// DDNS使用の格納
        /// </summary>
        ///
        /// <param name="value">DDNS使用</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdns(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:DDNS使用
        {
            // Stores the flag as a byte, true as 1 and false as 0. This writes the lower-case
            // m_netDdnsMode field. SetValNetDdnsMode further down writes m_NetDdnsMode, which is a
            // separate field because C# names are case-sensitive, so setting one leaves the other
            // unchanged.
            m_netDdnsMode = (byte)(value ? 1 : 0);
            // Nothing in the body can fail, so the result is RC_ERR_NONE for both true and false.
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// ユーザ名の格納
        /// </summary>
        ///
        /// <param name="value">ユーザ名</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsUserName(
            string value)//in:ユーザ名
        {
            // Keeps the caller's string reference as is: null or empty is accepted, and no length
            // or character rule is applied. Those rules live in ChkStrings, which this setter does
            // not call.
            m_netDdnsUserName = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// パスワードの格納
        /// </summary>
        ///
        /// <param name="value">パスワード</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsPassword(
            string value)//in:パスワード
        {
            // The password is stored unchanged, with no length, character or null check, and
            // success is reported whatever its content.
            m_netDdnsPassword = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 更新間隔の格納
        /// </summary>
        ///
        /// <param name="value">更新間隔</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsInterrval(
            int value)//in:更新間隔
        {
            // The int is narrowed to a byte in the default unchecked context, so only the low
            // eight bits survive: 30 stays 30, 300 becomes 44 and -1 becomes 255. Callers needing
            // a value outside 0 to 255 must range-check first. The ushort-sized interval fields
            // further down keep up to 65535.
            m_netDdnsAccessInterval = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// ホスト名の格納
        /// </summary>
        ///
        /// <param name="value">ホスト名</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsHostName(
            string value)//in:ホスト名
        {
            // The host name reference is stored without validation, and a later call simply
            // replaces it.
            m_netDdnsHostName = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }
        #endregion ネットワーク情報-DDNS設定

        #region ネットワーク情報-SNMP設定
        ///
        /// <summary>
        /// コミュニティ名の格納
        /// </summary>
        ///
        /// <param name="value">コミュニティ名</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetSnmpCommunity(
            string value)//in:コミュニティ名
        {
            // The community string is kept as given, with empty and null values stored like any
            // other.
            m_netSnmpCommunity = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 連絡先の格納
        /// </summary>
        ///
        /// <param name="value">連絡先</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetSnmpContact(
            string value)//in:連絡先
        {
            // Contact text is stored unchanged and success returned.
            m_netSnmpContact = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// システム名の格納
        /// </summary>
        ///
        /// <param name="value">システム名</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetSnmpSystemName(
            string value)//in:システム名
        {
            // The system name is stored as given, with no length limit applied.
            m_netSnmpSystemName = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 設置場所名の格納
        /// </summary>
        ///
        /// <param name="value">設置場所名</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetSnmpLocation(
            string value)//in:設置場所名
        {
            // Writes the field named m_netSnmpLoacation, the fourth of the SNMP text values kept
            // by this group, again without any check.
            m_netSnmpLoacation = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }
        #endregion ネットワーク情報-SNMP設定

        #region ネットワーク情報-Lorvolin設定
        ///
        /// <summary>
        /// ﾎﾟｰﾄ番号の格納
        /// </summary>
        ///
        /// <param name="value">ﾎﾟｰﾄ番号</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetPanpPort(
            int value)//in:ﾎﾟｰﾄ番号
        {
            // Narrows to ushort, keeping the low 16 bits: 8080 stays 8080, 70000 becomes 4464 and
            // -1 becomes 65535. No reserved-port test is made here; ChkPortNum is the separate
            // check for that.
            m_netPanpProtNum = (ushort)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// リトライ回数の格納
        /// </summary>
        ///
        /// <param name="value">リトライ回数</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetPanpRetryCnt(
            int value)//in:リトライ回数
        {
            // The retry count is narrowed to a byte: 3 stays 3, while 256 becomes 0.
            m_netPanpReTryCnt = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 宛先に保存するデータの格納
        /// </summary>
        ///
        /// <param name="index">宛先のindex</param> 
        /// <param name="value">宛先</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetPanpAddress(
            int index, //in:設定する宛先のindex
            string value)//in:宛先
        {
            // Neither the index nor the address text is used, so an index past the end of any
            // table raises no error and the result is RC_ERR_NODEF.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion ネットワーク情報-Lorvolin設定

        #region ネットワーク情報-Lorvolin_トランスレーション設定
        ///
        /// <summary>
        /// ﾗｲﾌﾞ映像解像度の格納
        /// </summary>
        ///
        /// <param name="value">ﾗｲﾌﾞ映像解像度</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetTrnsLiveVideoResolution(
            int value)//in:ﾗｲﾌﾞ映像解像度
        {
            // The live resolution value is dropped; none of the four translation setters in this
            // group store anything at this level.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 記録映像解像度(映像ﾚｰﾄ優先)の格納
        /// </summary>
        ///
        /// <param name="value">記録映像解像度(映像ﾚｰﾄ優先)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetTrnsLiveVideoRateRecResolution(
            int value)//in:記録映像解像度(映像ﾚｰﾄ優先)
        {
            // The recorded resolution for the rate-priority case is discarded, and RC_ERR_NODEF is
            // the only result.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 記録映像解像度(画質優先)の格納
        /// </summary>
        ///
        /// <param name="value">記録映像解像度(画質優先)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetTrnsLiveVideoQualityRecResolution(
            int value)//in:記録映像解像度(画質優先)
        {
            // Quality-priority counterpart of the previous setter, with the same
            // discard-and-RC_ERR_NODEF behaviour.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ﾗｲﾌﾞ映像解像度QVGA固定時のﾚｰﾄの格納
        /// </summary>
        ///
        /// <param name="value">ﾗｲﾌﾞ映像解像度QVGA固定時のﾚｰﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetTrnsLiveVideoRateQVGA(
            int value)//in:ﾗｲﾌﾞ映像解像度QVGA固定時のﾚｰﾄ
        {
            // The QVGA rate is neither stored nor checked.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion ネットワーク情報-Lorvolin_トランスレーション設定

        #region 認証設定-基本認証設定
        ///
        /// <summary>
        /// ﾕｰｻﾞ認証利用する設定のデータ格納
        /// </summary>
        ///
        /// <param name="value">ﾕｰｻﾞ認証利用する設定</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrBaseAuthUser(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:ﾕｰｻﾞ認証利用する設定
        {
            // The user-authentication flag is kept as a byte: 1 for true, 0 for false.
            m_athUserAuth = (byte)(value ? 1 : 0);
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// ﾎｽﾄ認証利用する設定のデータ格納
        /// </summary>
        ///
        /// <param name="value">ﾎｽﾄ認証利用する設定</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrBaseAuthHost(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:ﾎｽﾄ認証利用する設定
        {
            // The host-authentication flag is encoded as 1 or 0 in its own byte, independent of
            // the user-authentication flag.
            m_athHostAuth = (byte)(value ? 1 : 0);
            return (int)ErrAcCommon.RC_ERR_NONE;
        }
        #endregion 認証設定-基本認証設定

        #region 認証設定-管理者認証設定
        ///
        /// <summary>
        /// ﾕｰｻﾞ名のデータの格納
        /// </summary>
        ///
        /// <param name="value">ﾕｰｻﾞ名</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminName(
            string value)//in:ﾕｰｻﾞ名
        {
            // Writes the UserName member of m_athAdmin. Unlike the per-user and per-host setters
            // further down, no index is taken, since the admin data sits in one record.
            m_athAdmin.UserName = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// パスワードのデータ格納
        /// </summary>
        ///
        /// <param name="value">パスワード</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminPassword(
            string value)//in:パスワード
        {
            // The admin password is stored unchanged in the same record, with no length or
            // character checks.
            m_athAdmin.Password = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }
        
        ///
        /// <summary>
        /// ﾕｰｻﾞﾚﾍﾞﾙのデータ格納
        /// </summary>
        ///
        /// <param name="value">ﾕｰｻﾞﾚﾍﾞﾙ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminLevel(
            int value)//in:ﾕｰｻﾞﾚﾍﾞﾙ
        {
            // The level is narrowed to a byte: 2 stays 2, and 258 also becomes 2, since only the
            // low eight bits are kept.
            m_athAdmin.Level = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 優先権利のデータ格納
        /// </summary>
        ///
        /// <param name="value">優先権利</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminPriority(
            int value)//in:優先権利
        {
            // The priority is narrowed to a byte with the same truncation, so 511 becomes 255.
            m_athAdmin.Priority = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 監視画面選択のデータ格納
        /// </summary>
        ///
        /// <param name="value">監視画面選択</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminStartMoni(
            int value)//in:監視画面選択
        {
            // The start-monitor selection is narrowed to a byte and kept in the admin record
            // beside level and priority.
            m_athAdmin.StartMonitor = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// カメラ選択(分割)のデータ格納
        /// </summary>
        ///
        /// <param name="index">カメラ選択(分割)index</param> 
        /// <param name="value">カメラ選択(分割)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminCamPart(
            int index, //in:カメラ選択(分割)index
            int value)//in:カメラ選択(分割)
        {
            // Admin camera-division selection: the index is not bounds-checked and neither
            // argument is kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ表示許可のデータ格納
        /// </summary>
        ///
        /// <param name="index">カメラ表示許可index</param> 
        /// <param name="value">カメラ表示許可</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminCamDisp(
            int index, //in:カメラ表示許可index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:カメラ表示許可
        {
            // The admin camera display permission is discarded together with its index.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ操作許可のデータ格納
        /// </summary>
        ///
        /// <param name="index">カメラ操作許可index</param> 
        /// <param name="value">カメラ操作許可</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrAdminCamCtrl(
            int index, //in:カメラ操作許可index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:カメラ操作許可
        {
            // The admin camera control permission is discarded. This and the two preceding setters
            // are the admin's indexed items, and all three return RC_ERR_NODEF.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion 認証設定-管理者認証設定

        #region 認証設定-ユーザ認証設定
        ///
        /// <summary>
        /// ユーザ名のデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">ユーザ名</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserName(
            int index, //in:ユーザ認証index
            string value)//in:ユーザ名
        {
            // Per-user name setter: the index is meant to select a user entry but is neither
            // range-checked nor used, and the name is not stored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// パスワードのデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">パスワード</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserPassword(
            int index, //in:ユーザ認証index
            string value)//in:パスワード
        {
            // The user password and its index are ignored, and RC_ERR_NODEF is returned.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// パスワード変更ﾌﾗｸﾞのデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">パスワード変更ﾌﾗｸﾞ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserChgPass(
            int index, //in:ユーザ認証index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:パスワード変更ﾌﾗｸﾞ
        {
            // The password-change flag for a user entry is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// パスワード変更日のデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">パスワード変更日</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserChgPassDate(
            int index, //in:ユーザ認証index
            int value)//in:パスワード変更日
        {
            // The change-date int is neither interpreted nor stored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 登録情報のデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">登録情報</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserRegFlg(
            int index, //in:ユーザ認証index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:登録情報
        {
            // The registration flag for a user entry is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ユーザレベルのデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">ユーザレベル</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserLevel(
            int index, //in:ユーザ認証index
            int value)//in:ユーザレベル
        {
            // The user level is ignored here, unlike SetValUsrAdminLevel, which stores a byte for
            // the admin.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 優先権利のデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">優先権利</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserPriority(
            int index, //in:ユーザ認証index
            int value)//in:優先権利
        {
            // The user priority is ignored, in contrast to the stored admin priority.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 監視画面選択のデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="value">監視画面選択</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserStartMoni(
            int index, //in:ユーザ認証index
            int value)//in:監視画面選択
        {
            // The user start-monitor selection is ignored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ選択(分割)のデータの格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="index2">カメラ選択(分割)index</param> 
        /// <param name="value">カメラ選択(分割)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserCamPart(
            int index, //in:ユーザ認証index
            int index2, //in:カメラ選択(分割)index
            int value)//in:カメラ選択(分割)
        {
            // Takes two indexes, the user entry and then the camera slot; neither is checked and
            // nothing is stored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ表示許可のデータ格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="index2">カメラ表示許可index</param> 
        /// <param name="value">カメラ表示許可</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserCamDisp(
            int index, //in:ユーザ認証index
            int index2, //in:カメラ表示許可index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:カメラ表示許可
        {
            // Two-level display permission: both indexes and the flag are discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ操作許可のデータ格納
        /// </summary>
        ///
        /// <param name="index">ユーザ認証index</param> 
        /// <param name="index2">カメラ操作許可index</param> 
        /// <param name="value">カメラ操作許可</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrUserCamCtrl(
            int index, //in:ユーザ認証index
            int index2, //in:カメラ操作許可index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:カメラ操作許可
        {
            // Two-level control permission, discarded with RC_ERR_NODEF. This closes the user
            // group, none of whose setters store anything at this level.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion 認証設定-ユーザ認証設定

        #region 認証設定-ホスト認証設定
        ///
        /// <summary>
        /// IPｱﾄﾞﾚｽのデータの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="value">IPｱﾄﾞﾚｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostIpAdr(
            int index, //in:ホスト認証index
            string value)//in:IPｱﾄﾞﾚｽ
        {
            // The host entry's address text is neither parsed nor kept. ChkDevAddress is the
            // separate check for address strings.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 登録情報のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="value">登録情報</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostRegFlg(
            int index, //in:ホスト認証index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:登録情報
        {
            // The host registration flag is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

       ///
        /// <summary>
        /// ﾕｰｻﾞﾚﾍﾞﾙのﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="value">ﾕｰｻﾞﾚﾍﾞﾙ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostLevel(
            int index, //in:ホスト認証index
            int value)//in:ﾕｰｻﾞﾚﾍﾞﾙ
        {
            // The host level is ignored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 優先権利のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="value">優先権利</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostPriority(
            int index, //in:ホスト認証index
            int value)//in:優先権利
        {
            // The host priority is ignored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 監視画面選択のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="value">監視画面選択</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostStartMoni(
            int index, //in:ホスト認証index
            int value)//in:監視画面選択
        {
            // The host start-monitor selection is ignored.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ選択(分割)のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="index2">カメラ選択(分割)index</param> 
        /// <param name="value">カメラ選択(分割)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostCamPart(
            int index, //in:ホスト認証index
            int index2, //in:カメラ選択(分割)index
            int value)//in:カメラ選択(分割)
        {
            // Host camera division with two unchecked indexes; nothing is kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ表示許可のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="index2">カメラ表示許可index</param> 
        /// <param name="value">カメラ表示許可</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostCamDisp(
            int index, //in:ホスト認証index
            int index2, //in:カメラ表示許可index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:カメラ表示許可
        {
            // Host display permission with two indexes; nothing is kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ操作許可のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="index">ホスト認証index</param> 
        /// <param name="index2">カメラ操作許可index</param> 
        /// <param name="value">カメラ操作許可</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrHostCamCtrl(
            int index, //in:ホスト認証index
            int index2, //in:カメラ操作許可index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:カメラ操作許可
        {
            // Host control permission. Every setter in the host group returns RC_ERR_NODEF.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion 認証設定-ホスト認証設定

        #region 認証設定-ユーザレベル設定
        ///
        /// <summary>
        /// 各設定の格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetup(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The index would pick a user-level entry but is unused, and the flag is discarded.
            // All twenty setters in this user-level group share this form and result.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// かんたん設定モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetupSimple(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The simple-setup permission for a level is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ設定モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetupCam(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The camera-setup permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 通信設定モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetupComm(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The communication-setup permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// サーバ設定モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetupServer(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The server-setup permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ネットワーク設定モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetupNet(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The network-setup permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 認証設定モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetupUser(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The authentication-setup permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// メンテナンスモードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSetupMaint(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The maintenance permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// カメラ制御モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelCamCtrl(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The camera-control permission for a level is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// エラーログモードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelErrorLog(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The error-log permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// アクセスログモードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelAccessLog(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The access-log permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// イベントログモードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelEventLog(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The event-log permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ネットワークログモードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelNetworkLog(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The network-log permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// アラーム解除の格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelAlarmReset(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The alarm-reset permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// エラー解除モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelErrorReset(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The error-reset permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// アラーム出力停止モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelAlarmSpnd(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The alarm-output stop permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// マニュアル記録モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelManualRec(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The manual-record permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 再生モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelPlay(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The playback permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// SD記録モードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelSdRec(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The SD-record permission is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 記録データコピーモードの格納
        /// </summary>
        ///
        /// <param name="index">ユーザレベル設定index</param> 
        /// <param name="value">各モードの可否</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValUsrLevelCopy(
            int index, //in:ユーザレベル設定index
            [MarshalAs(UnmanagedType.U1)]bool value)//in:各モードの可否
        {
            // The copy permission is discarded; this is the last of the twenty level setters.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion 認証設定-ユーザレベル設定

        #region メンテナンス-ディスク情報
        ///
        /// <summary>
        /// 通常記録ｲﾍﾞﾝﾄのデータの格納
        /// </summary>
        ///
        /// <param name="value">通常記録ｲﾍﾞﾝﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskEndNomal(
            int value)//in:通常記録ｲﾍﾞﾝﾄ
        {
            // The end-event value for normal recording is discarded. Every disk setter in this
            // group returns RC_ERR_NODEF except the hour-meter setter, which stores its value.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 事件記録ｲﾍﾞﾝﾄのデータの格納
        /// </summary>
        ///
        /// <param name="value">事件記録ｲﾍﾞﾝﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskEndEvent(
            int value)//in:事件記録ｲﾍﾞﾝﾄ
        {
            // The end-event value for event recording is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 記録ﾃﾞｰﾀ更新ｲﾍﾞﾝﾄのデータの格納
        /// </summary>
        ///
        /// <param name="value">記録ﾃﾞｰﾀ更新ｲﾍﾞﾝﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskEndCopy(
            int value)//in:記録ﾃﾞｰﾀ更新ｲﾍﾞﾝﾄ
        {
            // The copy end-event value is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// BUD100装着時の記録完了ｲﾍﾞﾝﾄのデータの格納
        /// </summary>
        ///
        /// <param name="value">BUD100装着時の記録完了ｲﾍﾞﾝﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskEnd(
            int value)//in:BUD100装着時の記録完了ｲﾍﾞﾝﾄ
        {
            // The general end-event value is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 残り容量設定_通常_通常記録ｲﾍﾞﾝﾄのデータの格納
        /// </summary>
        ///
        /// <param name="value">残り容量設定_通常_通常記録ｲﾍﾞﾝﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskRestNomal(
            int value)//in:残り容量設定_通常_通常記録ｲﾍﾞﾝﾄ
        {
            // The remaining-capacity setting for normal recording is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 残り容量設定_通常_事件記録ｲﾍﾞﾝﾄのデータの格納
        /// </summary>
        ///
        /// <param name="value">残り容量設定_通常_事件記録ｲﾍﾞﾝﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskRestEvent(
            int value)//in:残り容量設定_通常_事件記録ｲﾍﾞﾝﾄ
        {
            // The remaining-capacity setting for event recording is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 残り容量設定_通常_ｺﾋﾟｰｲﾍﾞﾝﾄのデータの格納
        /// </summary>
        ///
        /// <param name="value">残り容量設定_通常_ｺﾋﾟｰｲﾍﾞﾝﾄ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskRestCopy(
            int value)//in:残り容量設定_通常_ｺﾋﾟｰｲﾍﾞﾝﾄ
        {
            // The remaining-capacity setting for copy is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// BUD100使用時の残り容量設定値のデータ格納
        /// </summary>
        ///
        /// <param name="value">BUD100使用時の残り容量設定値</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskRest(
            int value)//in:BUD100使用時の残り容量設定値
        {
            // The general remaining-capacity value is not kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// HDD稼動ﾌﾞｻﾞｰ警告値のデータ格納
        /// </summary>
        ///
        /// <param name="value">HDD稼動ﾌﾞｻﾞｰ警告値</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskHourMeter(
            int value)//in:HDD稼動ﾌﾞｻﾞｰ警告値
        {
            // The only stored item in the disk group. The warning value is narrowed to a byte, so
            // 100 stays 100 but 1000 becomes 232.
            m_mainHourMeterWarn = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 安全記録のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="value">安全記録</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskSafetyMode(
            int value)//in:安全記録
        {
            // The safety-mode value is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// 自動削除の格納
        /// </summary>
        ///
        /// <param name="value">自動削除</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValMntDiskDelAuto(
            int value)//in:自動削除
        {
            // The auto-delete value is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion メンテナンス-ディスク情報

        #region 形態情報-機能選択
        ///
        /// <summary>
        /// 暗号化パスワード設定のレコードへの格納
        /// </summary>
        ///
        /// <param name="value">暗号化パスワード設定</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValConfEncrypt(
            int value)//in:暗号化パスワード設定
        {
            // The encryption setting is narrowed to a byte: 1 stays 1, and 257 also becomes 1.
            m_confEncrypt = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// 暗号化パスワード格納
        /// </summary>
        ///
        /// <param name="value">暗号化パスワード</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValConfEncryptPass(
            string value)//in:暗号化パスワード
        {
            // The encryption password string is stored unchanged, null included.
            m_confEncryptPass = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }
        #endregion 形態情報-機能選択

        #region 形態情報-SAルート
        ///
        /// <summary>
        /// SAﾙｰﾄﾌﾗｸﾞのデータの格納
        /// </summary>
        ///
        /// <param name="index">SAﾙｰﾄindex</param> 
        /// <param name="value">SAﾙｰﾄﾌﾗｸﾞ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValSRootFlag(
            int index, //in:SAﾙｰﾄindex
            [MarshalAs(UnmanagedType.U1)]bool value)//in:SAﾙｰﾄﾌﾗｸﾞ
        {
            // Flag for a route entry: the index is unchecked and the flag is discarded.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// SAﾙｰﾄIPｱﾄﾞﾚｽのデータの格納
        /// </summary>
        ///
        /// <param name="index">SAﾙｰﾄindex</param> 
        /// <param name="value">SAﾙｰﾄIPｱﾄﾞﾚｽ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValSRootIPAdr(
            int index, //in:SAﾙｰﾄindex
            string value)//in:SAﾙｰﾄIPｱﾄﾞﾚｽ
        {
            // The route address text is neither parsed nor kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ｻﾌﾞﾈｯﾄﾏｽｸのデータの格納
        /// </summary>
        ///
        /// <param name="index">SAﾙｰﾄindex</param> 
        /// <param name="value">ｻﾌﾞﾈｯﾄﾏｽｸ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValSRootNetMask(
            int index, //in:SAﾙｰﾄindex
            string value)//in:ｻﾌﾞﾈｯﾄﾏｽｸ
        {
            // The netmask text is neither parsed nor kept.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        ///
        /// <summary>
        /// ｹﾞｰﾄｳｪｲのデータの格納
        /// </summary>
        ///
        /// <param name="index">SAﾙｰﾄindex</param> 
        /// <param name="value">ｹﾞｰﾄｳｪｲ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValSRootGateway(
            int index, //in:SAﾙｰﾄindex
            string value)//in:ｹﾞｰﾄｳｪｲ
        {
            // The route gateway text is discarded. All four route setters return RC_ERR_NODEF.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }
        #endregion 形態情報-SAルート

        #region 形態情報-情報
        ///
        /// <summary>
        /// 書込み可否のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="value">書込み可否フラグ</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValInfoWriteFlag(
            int value)//in:書込み可否フラグ
        {
            // The write flag is narrowed to a byte, so any int is accepted and only its low eight
            // bits are kept.
            m_writeFlag = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// ﾚｺｰﾀﾞ機種のﾚｺｰﾄﾞへの格納
        /// </summary>
        ///
        /// <param name="value">ﾚｺｰﾀﾞ機種</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValInfoNdrModel(
            int value)//in:ﾚｺｰﾀﾞ機種
        {
            // The model code is narrowed to a byte: 0 to 255 are kept as is, and larger values
            // wrap.
            m_ndrModel = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// セットアップバージョンの格納
        /// </summary>
        ///
        /// <param name="value">セットアップバージョン</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValInfoSetUpVer(
            int value)//in:セットアップバージョン
        {
            // The setup version is narrowed to ushort: 65535 stays, and 65536 becomes 0.
            m_setupVer = (ushort)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// セットアップチェックサムの格納
        /// </summary>
        ///
        /// <param name="value">セットアップチェックサム</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValInfoSetUpVerSum(
            int value)//in:セットアップチェックサム
        {
            // The checksum is narrowed to ushort by the same low-16-bit rule, so 0x1FFFF becomes
            // 0xFFFF.
            m_setupVerSum = (ushort)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }
        #endregion 形態情報-情報

        #region システム設定_基本
        ///
        /// <summary>
        /// ｱｽﾍﾟｸﾄ比のデータ格納
        /// </summary>
        /// 
        /// <param name="value">ｱｽﾍﾟｸﾄ比</param> 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected virtual int SetValSysBasAspectRatio(
            int value)// in: ｱｽﾍﾟｸﾄ比
        {
            // The aspect ratio is not stored, and every value gets RC_ERR_NODEF.
            return (int)ErrAcCommon.RC_ERR_NODEF;
        }

        #endregion システム設定_基本

        #region ネットワーク情報-DDNS設定
        ///
        /// <summary>
        /// DDNS使用の格納
        /// </summary>
        ///
        /// <param name="value">DDNS使用</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsMode(
            int value)//in:DDNS使用
        {
            // Unlike SetValNetDdns, which stores only 0 or 1, this takes an int mode and keeps its
            // low eight bits in m_NetDdnsMode. So 2 stays 2 and 258 also becomes 2.
            m_NetDdnsMode = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS利用(遠隔管理対応機器)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS利用(遠隔管理対応機器)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsTr069Enable(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:DDNS利用(遠隔管理対応機器)
        {
            // The remote-management enable flag is kept as 1 or 0.
            m_NetDdnsTr069Enable = (byte)(value ? 1 : 0);
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS利用(ViewNET DDNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS利用(ViewNET DDNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsViewNetEnable(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:DDNS利用(ViewNET DDNS)
        {
            // Encodes the flag as 1 or 0 in its own field, independent of the other two DDNS
            // enable flags.
            m_NetDdnsViewNetEnable = (byte)(value ? 1 : 0);
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS利用(動的DNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS利用(動的DNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsUpdateEnable(
            [MarshalAs(UnmanagedType.U1)]bool value)//in:DDNS利用(動的DNS)
        {
            // The dynamic DNS update flag is kept as 1 or 0.
            m_NetDdnsUpdateEnable = (byte)(value ? 1 : 0);
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 更新間隔(遠隔管理対応機器)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 更新間隔(遠隔管理対応機器)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsTr069AccessInterval(
            int value)//in:DDNS 更新間隔(遠隔管理対応機器)
        {
            // This interval is a ushort, so 300 is kept intact where the byte-sized
            // m_netDdnsAccessInterval would turn it into 44. A value of 70000 still wraps, to
            // 4464.
            m_NetDdnsTr069AccessInterval = (ushort)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 登録状態(遠隔管理対応機器)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 登録状態(遠隔管理対応機器)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsTr069RegistStatus(
            int value)//in:DDNS 登録状態(遠隔管理対応機器)
        {
            // The registration status is narrowed to a byte.
            m_NetDdnsTr069RegistStatus = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 登録ドメイン取得URL(遠隔管理対応機器)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 登録ドメイン取得URL(遠隔管理対応機器)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsTr069RecorderURL(
            string value)//in:DDNS 登録ドメイン取得URL(遠隔管理対応機器)
        {
            // The URL string is stored unchanged, with no format check.
            m_NetDdnsTr069RecorderURL = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 登録用サービスURL(遠隔管理対応機器)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 登録用サービスURL(遠隔管理対応機器)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsTr069ServiceURL(
            string value)//in:DDNS 登録用サービスURL(遠隔管理対応機器)
        {
            // The service URL is stored unchanged.
            m_NetDdnsTr069ServiceURL = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 更新間隔(ViewNET DDNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 更新間隔(ViewNET DDNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsViewNetAccessInterval(
            int value)//in:DDNS 更新間隔(ViewNET DDNS)
        {
            // A ushort interval, with the same 16-bit truncation as the remote-management
            // interval.
            m_NetDdnsViewNetAccessInterval = (ushort)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 登録状態(ViewNET DDNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 登録状態(ViewNET DDNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsViewNetRegistStatus(
            int value)//in:DDNS 登録状態(ViewNET DDNS)
        {
            // The status is narrowed to a byte.
            m_NetDdnsViewNetRegistStatus = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 登録ドメイン取得URL(ViewNET DDNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 登録ドメイン取得URL(ViewNET DDNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsViewNetRecorderURL(
            string value)//in:DDNS 登録ドメイン取得URL(ViewNET DDNS)
        {
            // The URL is stored as given.
            m_NetDdnsViewNetRecorderURL = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 登録用サービスURL(ViewNET DDNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 登録用サービスURL(ViewNET DDNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsViewNetServiceURL(
            string value)//in:DDNS 登録用サービスURL(ViewNET DDNS)
        {
            // The service URL is stored as given.
            m_NetDdnsViewNetServiceURL = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 更新間隔(動的DNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 更新間隔(動的DNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsUpdateAccessInterval(
            int value)//in:DDNS 更新間隔(動的DNS)
        {
            // A ushort interval for dynamic DNS updates: 0 to 65535 are kept, and larger values
            // wrap.
            m_NetDdnsUpdateAccessInterval = (ushort)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS 登録状態(動的DNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS 登録状態(動的DNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsUpdateRegistStatus(
            int value)//in:DDNS 登録状態(動的DNS)
        {
            // The update status is narrowed to a byte.
            m_NetDdnsUpdateRegistStatus = (byte)value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }

        ///
        /// <summary>
        /// DDNS ホスト名(動的DNS)の格納
        /// </summary>
        ///
        /// <param name="value">DDNS ホスト名(動的DNS)</param> 
        /// <returns>処理結果の詳細コード</returns>
        ///
        protected virtual int SetValNetDdnsUpdateHostName(
            string value)//in:DDNS ホスト名(動的DNS)
        {
            // Kept in m_NetDdnsUpdateHostName, which is separate from m_netDdnsHostName written by
            // SetValNetDdnsHostName.
            m_NetDdnsUpdateHostName = value;
            return (int)ErrAcCommon.RC_ERR_NONE;
        }
        #endregion ネットワーク情報-DDNS設定

        #region プロパティ妥当性チェック
        ///
        /// <summary>
        /// 設定値の妥当性チェック(数値型)
        /// </summary>
        /// 
        /// <param name="propertyKind">データ種類</param>
        /// <param name="itemValue">チェックするプロパティの値</param>
        /// <param name="optArray">マトリックスデータより作成したプロパティデータ設定可能数値リスト</param>
        /// <param name="funcName">呼び出し元の関数名</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int CheckingOpt(
            int propertyKind, //in:データ種類
            Single itemValue, //in:チェックするプロパティの値
            Single[] optArray, //in:マトリックスデータより作成したプロパティデータ設定可能数値リスト
            String funcName)//in:呼び出し元の関数名
        {
            // i walks optArray. The code starts as RC_ERR_UNKNOWN, so an empty list and a value
            // with no match both return that code.
            int i;
            int code = (int)ErrAcCommon.RC_ERR_UNKNOWN;

            // A missing list is reported by throwing RecPropertiesException with the caller's name
            // and the kind, not by a result code, so callers must be prepared for the exception.
            if (null == optArray)
            {
                // 出力対象のプロパティ配列がnullの場合
                throw new RecPropertiesException(funcName, propertyKind);
            }

            // 妥当性チェック
            i = 0;
            // The guard is required because a do-while runs its body once before testing. Without
            // it, an empty array would be indexed at 0 and throw IndexOutOfRangeException.
            if (0 < optArray.Length)
            {
                do
                {
                    // Exact float equality. With the list {1, 2.5, 5} and 2.5f, the match is at i
                    // = 1 and the result is RC_ERR_NONE; 2.4999f matches nothing and gives
                    // RC_ERR_UNKNOWN. NaN never matches, since NaN is unequal to everything.
                    if (itemValue == optArray[i])
                    {
                        code = (int)ErrAcCommon.RC_ERR_NONE;
                        // The first match stops the scan, so duplicate entries in the list change
                        // nothing.
                        break;
                    }
                    i++;
                } while (i < optArray.Length);
            }

            // Outside the exception, the result is only ever RC_ERR_NONE or RC_ERR_UNKNOWN.
            return code;
        }

        ///
        /// <summary>
        /// 設定値の妥当性チェック(数値型)
        /// </summary>
        /// 
        /// <param name="propertyKind">データ種類</param>
        /// <param name="itemValue">チェックするプロパティの値</param>
        /// <param name="optArray">マトリックスデータより作成したプロパティデータ設定可能数値リスト</param>
        /// <param name="funcName">呼び出し元の関数名</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int CheckingOpt(
            int propertyKind, //in:データ種類
            int itemValue, //in:チェックするプロパティの値
            int[] optArray, //in:マトリックスデータより作成したプロパティデータ設定可能数値リスト
            String funcName)//in:呼び出し元の関数名
        {
            // Integer twin of the float overload, with the same flow: a null list throws, an empty
            // list or no match yields RC_ERR_UNKNOWN.
            int i;
            int code = (int)ErrAcCommon.RC_ERR_UNKNOWN;

            // The exception carries funcName so the report names the calling method, not this
            // helper.
            if (null == optArray)
            {
                // 出力対象のプロパティ配列がnullの場合
                throw new RecPropertiesException(funcName, propertyKind);
            }

            // 妥当性チェック
            i = 0;
            // Guards the do-while against indexing an empty array.
            if (0 < optArray.Length)
            {
                do
                {
                    // With the list {0, 1, 2}, the value 1 matches at i = 1, while 3 runs off the
                    // end and leaves RC_ERR_UNKNOWN.
                    if (itemValue == optArray[i])
                    {
                        code = (int)ErrAcCommon.RC_ERR_NONE;
                        // Stops at the first hit; later entries are not examined.
                        break;
                    }
                    i++;
                } while (i < optArray.Length);
            }

            // Returns RC_ERR_NONE on a match, otherwise RC_ERR_UNKNOWN.
            return code;
        }

        ///
        /// <summary>
        /// 設定値の妥当性チェック(Bool値)
        /// </summary>
        /// 
        /// <param name="propertyKind">データ種類</param>
        /// <param name="value">チェックするプロパティの値</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int ChkBools(
            int propertyKind, //in:データ種類
            [MarshalAs(UnmanagedType.U1)]bool value)//in:チェックするプロパティ
        {
            // Maps true to 1 and false to 0 and hands the pair to CheckOption, so a bool is judged
            // by the same allowed-value rule as an int of that kind; the result code comes
            // straight from CheckOption.
            return CheckOption(propertyKind, value ? 1 : 0);
        }

        ///
        /// <summary>
        /// 設定値の妥当性チェック(複合型)
        /// </summary>
        /// 
        /// <param name="propertyKind">データ種類</param>
        /// <param name="value">チェックするプロパティ</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int ChkStrings(
            int propertyKind, //in:プロパティのデータ種類
            String value)//in:データ
        {

            // 妥当性チェック対象プロパティを取得
            TextProperty valProperty= null;
            // GetTextProperty fills valProperty through ref with the length, character-class and
            // numeric limits for propertyKind. valProperty starts as null, so a lookup that leaves
            // it unset is caught by the next test.
            GetTextProperty(
                propertyKind,
                ref valProperty);//out:プロパティ文字のデータ

            // Throws with a fixed method signature text instead of funcName. From here on,
            // value.Length is read, so value must not be null or a NullReferenceException results.
            if (null == valProperty)
            {
                // プロパティ配列取得エラーの場合
                throw new RecPropertiesException("int __clrcall Lorvolin::Bus::AdminConsole::AcDocument::RecProperties::ChkStrings(int,class System::String ^)", propertyKind);
            }

            // 設定可能(任意)項目かを確認
            if ((0 == valProperty.MinLen) &&
                (0 == value.Length))
            {
                // 設定可能(任意)項目の場合
                return ((int)ErrAcCommon.RC_ERR_OK);
            }

            // An empty value with MinLen 0 has already returned RC_ERR_OK. The length bounds are
            // inclusive, so with MinLen 1 and MaxLen 8, lengths 1 to 8 go on to the character test
            // and anything else returns RC_ERR_LEN.
            if ((valProperty.MinLen <= value.Length) &&
                (value.Length <= valProperty.MaxLen))
            {
                // 確認
                String tChrs = String.Empty;
                // 許可された正規表現文字の分類
                if (0 != (valProperty.PattenMode & (int)EnTextProPattenMode.TPPMB_ALPHABET))
                {
                    // PattenMode is a bit set, and each set bit appends one range to tChrs.
                    // Alphabet plus number with RegexChar "_" builds the class "[A-Za-z0-9_]".
                    tChrs = tChrs + "A-Za-z";
                }
                if (0 != (valProperty.PattenMode & (int)EnTextProPattenMode.TPPMB_NUMBER))
                {
                    // Digits are appended after letters; order inside a character class does not
                    // change what it matches.
                    tChrs = tChrs + "0-9";
                }
                if (0 != (valProperty.PattenMode & (int)EnTextProPattenMode.TPPMB_KATAKANA))
                {
                    // Adds the half-width katakana block as a range. RegexChar is then appended
                    // unescaped inside the brackets, so it must already be valid class syntax.
                    // Each match of a one-character class is a single char, so the match count
                    // equals the number of value characters that fall in the class.
                    tChrs = tChrs + "｡-ﾟ";
                }
                // valProperty.RegexCharに許可された正規表現文字を定義
                tChrs = "[" + tChrs + valProperty.RegexChar + "]";

                // チェック文字をRegex文字を用いて、分別
                MatchCollection col = Regex.Matches(
                    value,
                    tChrs);

                // 分別数の違いを確認
                if (valProperty.LimitedMode)
                {
                    // 文字列内容の全文字が指定種類文字の場合
                    if (col.Count != value.Length)
                    {
                        // このエラー処理が発生した場合、マトリックスデータの内容
                        //   をバグデータ、又はプログラムのバグがある
                        return ((int)ErrAcCommon.RC_ERR_RANGE);
                    }
                }
                else
                {
                    // 文字列内容に指定種類文字ではない文字が含んだ場合
                    if (0 != col.Count)
                    {
                        // 指定種類文字ではないため、エラー
                        return ((int)ErrAcCommon.RC_ERR_RANGE);
                    }
                }
                // 数字チェック
                if (
                    ((int)EnTextProPattenMode.TPPMB_NUMBER == valProperty.PattenMode)
                        &&
                    (-1 != valProperty.MaxVal)
                    )
                {
                    // Reached only when PattenMode is exactly the number bit with no other bit,
                    // and MaxVal is not -1. A MaxVal of -1 therefore switches the numeric range
                    // check off. In LimitedMode, every character had to be in the class; otherwise
                    // any character in the class rejected the value with RC_ERR_RANGE.
                    int c = 0;
                    // 特殊文字かの確認
                    if (0 < valProperty.PattenChar.Length)
                    {
                        // Guards the do-while so an empty PattenChar is never indexed.
                        do
                        {
                            // If any special character from PattenChar occurs anywhere in value,
                            // the value is accepted without parsing. Such a string would not be a
                            // plain number.
                            if (-1 != value.IndexOf(
                                        valProperty.PattenChar[c]))
                            {
                                // Accepts before the range test, so the MinVal/MaxVal limits do
                                // not apply to such values.
                                return ((int)ErrAcCommon.RC_ERR_NONE);
                            }
                            // Moves to the next special character; the loop ends after the last
                            // one with no hit.
                            c++;
                        } while (c < valProperty.PattenChar.Length);
                    }
                    // 任意の数値が設定値であるかの確認
                    Int32 val = Int32.Parse(value);
                    // Int32.Parse throws for text beyond the int range, such as eleven nines. The
                    // second clause reduces to val > MaxVal. With MinVal 1 and MaxVal 64, "0" and
                    // "65" fail, while "1" and "64" pass.
                    if ((valProperty.MinVal > val) ||
                        ((val > valProperty.MaxVal) &&
                        (val != valProperty.MaxVal)))
                    {
                        // A well-formed number outside MinVal..MaxVal yields RC_ERR_VALUE,
                        // distinct from RC_ERR_LEN and RC_ERR_RANGE.
                        return ((int)ErrAcCommon.RC_ERR_VALUE);
                    }
                }
                // Length and character rules passed, and either no numeric rule applied or the
                // value was inside its range.
                return ((int)ErrAcCommon.RC_ERR_NONE);
            }
            // Reached only when the length is outside MinLen..MaxLen.
            return ((int)ErrAcCommon.RC_ERR_LEN);
        }

        ///
        /// <summary>
        /// 設定値の妥当性チェック(システム時刻)
        /// </summary>
        /// 
        /// <param name="value">設定値</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int ChkDateAndTimes(
            DateAndTime value)//in:年月日時分秒のデータ
        {
            // A null record is treated as a caller error and thrown, not turned into a result
            // code.
            if (null == value)
            {
                // 必須パラメータチェック
                throw new System.ArgumentNullException("value");
            }

            // When year, month, day, hour and minute are all 99, the record counts as not set and
            // passes with no date test.
            if ((99 == value.TimeYear) &&
                (99 == value.TimeMonth) &&
                (99 == value.TimeDay) &&
                (99 == value.TimeHour) &&
                (99 == value.TimeMinute))
            {
                // 未接続状態かどうかの確認
                return ((int)ErrAcCommon.RC_ERR_NONE);
            }
            // When none of the five fields is 99, the date is tested. A record mixing 99 with real
            // values, such as year 99 and month 3, falls past this block to RC_ERR_OUTOFRANGE.
            if ((99 != value.TimeYear) &&
                (99 != value.TimeMonth) &&
                (99 != value.TimeDay) &&
                (99 != value.TimeHour) &&
                (99 != value.TimeMinute))
            {
                // 設定値確認
                try
                {
                    // The DateTime constructor is used only as a validator, and the object is
                    // discarded. The second is fixed at 0. Month 13, day 31 in April, or February
                    // 29 in a non-leap year throw ArgumentOutOfRangeException, which is caught
                    // below.
                    DateTime dt = new DateTime(
                        value.TimeYear,
                        value.TimeMonth,
                        value.TimeDay,
                        value.TimeHour,
                        value.TimeMinute,
                        0);
                }
                catch (System.ArgumentOutOfRangeException)
                {
                    // 原則的には、不正な値が設定されることはない
                    return ((int)ErrAcCommon.RC_ERR_OUTOFRANGE);
                }
                // All five fields form a real calendar date and time.
                return ((int)ErrAcCommon.RC_ERR_NONE);
            }
            // Mixed 99 and non-99 fields are rejected.
            return ((int)ErrAcCommon.RC_ERR_OUTOFRANGE);
        }

        ///
        /// <summary>
        /// 設定値の妥当性チェック(プリセット番号)
        /// </summary>
        /// 
        /// <param name="propertyKind">データ種類</param>
        /// <param name="recCam">カメラ制御可否</param>
        /// <param name="value">プリセット番号(文字列)</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int ChkPreset(
            int propertyKind, //in:プロパティのデータ種類
            int recCam, //in:カメラ制御可否
            String value)//in:データ
        {
            // The text rules for propertyKind run first, and their result decides whether the
            // preset test is reached.
            int code = ChkStrings(propertyKind, value);
            // An empty optional value is accepted as no preset at all.
            if ((int)ErrAcCommon.RC_ERR_OK == code)
            {
                return ((int)ErrAcCommon.RC_ERR_NONE);
            }
            // Any other failure, such as RC_ERR_LEN, RC_ERR_RANGE or RC_ERR_VALUE, is returned
            // unchanged.
            if ((int)ErrAcCommon.RC_ERR_NONE != code)
            {
                return (code);
            }

            // 文字列を数値に変換
            int itemPreset;
            // Null or empty text maps to preset 0, which the exclusivity test below treats as no
            // preset.
            if (String.IsNullOrEmpty(value))
            {
                itemPreset = 0;
            }
            else
            {
                // Convert.ToInt32 parses the digits that ChkStrings accepted, so "12" gives 12.
                itemPreset = Convert.ToInt32(value);
            }

            // カメラ制御に係るレコーダとの排他チェック
            if ((0 == recCam) && (0 != itemPreset))
            {
                // A recorder flag of 0 with a preset other than 0 is a conflicting pair. With
                // recCam 0, "3" gives RC_ERR_DIFFPARAM while "0" passes; with recCam 1, "3"
                // passes.
                return ((int)ErrAcCommon.RC_ERR_DIFFPARAM);
            }
            // Either camera control is allowed or no preset was requested.
            return ((int)ErrAcCommon.RC_ERR_NONE);
        }

        ///
        /// <summary>
        /// 設定値の妥当性チェック(ポート番号)
        /// </summary>
        /// 
        /// <param name="propertyKind">データ種類</param>
        /// <param name="listReservedPort">予約済み番号リスト</param>
        /// <param name="value">ポート番号(文字列)</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int ChkPortNum(
            int propertyKind, //in:プロパティのデータ種類
            int[] listReservedPort, //in:予約済み番号リスト
            String value)//in:チェック対象
        {
            // Holds the raw result of the protocol port check.
            int recVal;

            // 各項目共通チェック
            int recCode = ChkStrings(propertyKind, value);
            // An empty optional port is accepted without the reserved-list test.
            if ((int)ErrAcCommon.RC_ERR_OK == recCode)
            {
                    return ((int)ErrAcCommon.RC_ERR_NONE);
            }
            // Text-rule failures are returned as they are, before any number conversion.
            if ((int)ErrAcCommon.RC_ERR_NONE != recCode)
            {
                    return (recCode);
            }

            // 特殊チェック
            recVal = CheckParam.ProtocolPortNum(
                Convert.ToInt32(value),
                listReservedPort);

            // Only NET_PORT_ERR_OTHER is turned into RC_ERR_INUSE; any other result from
            // ProtocolPortNum is treated as a pass.
            if ((int)DefNetErr.NET_PORT_ERR_OTHER == recVal)
            {
                // ポート番号エラーチェック
                return ((int)ErrAcCommon.RC_ERR_INUSE);//エラーコード
            }

            // The port passed the text rules and was not flagged against listReservedPort.
            return ((int)ErrAcCommon.RC_ERR_NONE);
        }

        ///
        /// <summary>
        /// 設定値の妥当性チェック(IPアドレス)
        /// </summary>
        /// 
        /// <param name="propertyKind">データ種類</param>
        /// <param name="chkFlg">IPアドレスチェックフラグ</param>
        /// <param name="value">チェックするプロパティ</param>
        /// 
        /// <returns>処理結果の詳細コード</returns>
        /// 
        protected int ChkDevAddress(
            int propertyKind, //in:プロパティのデータ種類
            CheckParam.ChkIpFlags chkFlg, //in:IPアドレスチェックフラグ
            String value)//in:プロパティ文字のデータ
        {
            // Receives each flag helper's result, where any nonzero value means that test rejected
            // the address.
            int sVal;
            // Set only after the format test succeeds; the flag tests read it.
            int address = 0;

            // The text rules run first, as in ChkPreset and ChkPortNum.
            int code = ChkStrings(propertyKind, value);
            if ((int)ErrAcCommon.RC_ERR_OK == code)
            {
                // IPアドレスが設定可能(任意)項目であり、かつ
                // IPアドレスにnullが指定された場合
                return ((int)ErrAcCommon.RC_ERR_NONE);
            }
            // Any nonzero result of ChkStrings is returned unchanged.
            if (0 != code)
            {
                // クリアなエラーが発生した場合
                return (code);
            }

            // OKかどうかのチェック
            code = (int)ErrAcCommon.RC_ERR_NONE;
            // Flags are combined with OR and each is tested with AND on the int value. Without
            // CIP_ADDRESS, no format or flag test runs and the method returns RC_ERR_NONE.
            if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_ADDRESS))
            {
                // IPアドレスの構文を確認
                code = CheckParam.IpFormat(value);
                // Only this format result proceeds to the flag tests, after ConvertIp.ToInt turns
                // the text into the integer they all take.
                if ((int)DefNetErr.NET_IP_ERR_IP == code)
                {
                    // IPアドレスの構文が正しい場合
                    address = ConvertIp.ToInt(value);
                    // IPアドレスのか値確認
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_ZERO))
                    {
                        // 全ビット0が設定された場合
                        sVal = CheckParam.IpAllZero(address);
                        // The tests run in the order written, and the first nonzero result ends
                        // the method. With CIP_ZERO and CIP_CLASSD both set and both helpers
                        // nonzero, the code is RC_ERR_UNTREATING_0, not RC_ERR_INCLASS_1.
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_UNTREATING_0);
                        }
                    }
                    // Skipped entirely unless CIP_ONE is set.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_ONE))
                    {
                        // 全ビット1が設定された場合
                        sVal = CheckParam.IpAllOne(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_UNTREATING_1);
                        }
                    }
                    // A nonzero IpOctet1Zero result maps to RC_ERR_UNTREATING_0_1.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_OCTET1ZERO))
                    {
                        // 第1オクテットに全ビット0が設定された場合
                        sVal = CheckParam.IpOctet1Zero(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_UNTREATING_0_1);
                        }
                    }
                    // Maps to RC_ERR_UNTREATING_0_4.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_OCTET4ZERO))
                    {
                        // 第4オクテットに全ビット0が設定された場合
                        sVal = CheckParam.IpOctet4Zero(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_UNTREATING_0_4);
                        }
                    }
                    // Maps to RC_ERR_UNTREATING_1_4.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_OCTET4ONE))
                    {
                        // 第4オクテットに全ビット1が設定された場合
                        sVal = CheckParam.IpOctet4One(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_UNTREATING_1_4);
                        }
                    }
                    // The combined first-and-fourth octet test has its own code,
                    // RC_ERR_UNTREATING_0_1_4, separate from the single-octet codes above.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_OCTET1ZERO_OCTET4ONE))
                    {
                        // 第1オクテットに全ビット0
                        // かつ第4オクテットに全ビット1が設定された場合
                        sVal = CheckParam.IpOctet1ZeroOctet4AllOne(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_UNTREATING_0_1_4);
                        }
                    }
                    // The class tests that follow map in sequence to RC_ERR_INCLASS_1 through
                    // RC_ERR_INCLASS_8.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_CLASSD))
                    {
                        // クラスDのIPアドレスを設定できない引数が指定された場合
                        sVal = CheckParam.IpClassD(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_1);
                        }
                    }
                    // Maps to RC_ERR_INCLASS_2.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_CLASSD_OCTET4ZERO))
                    {
                        // クラスDの第4オクテットに全ビット0を
                        // 設定できない引数が指定された場合
                        sVal = CheckParam.IpClassDOct4Zero(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_2);
                        }
                    }
                    // Maps to RC_ERR_INCLASS_3.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_CLASSD_OCTET4ONE))
                    {
                        // クラスDの第4オクテットに全ビット1を
                        // 設定できない引数が指定された場合
                        sVal = CheckParam.IpClassDOct4AllOne(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_3);
                        }
                    }
                    // Maps to RC_ERR_INCLASS_4.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_CLASSE))
                    {
                        // クラスEのIPアドレスを設定できない引数が指定された場合
                        sVal = CheckParam.IpClassE(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_4);
                        }
                    }
                    // Maps to RC_ERR_INCLASS_5.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_CLASSE_OCTET4ZERO))
                    {
                        // クラスEの第4オクテットに全ビット0を
                        // 設定できない引数が指定された場合
                        sVal = CheckParam.IpClassEOct4Zero(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_5);
                        }
                    }
                    // Maps to RC_ERR_INCLASS_6.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_CLASSE_OCTET4ONE))
                    {
                        // クラスEの第4オクテットに全ビット1を
                        // 設定できない引数が指定された場合
                        sVal = CheckParam.IpClassEOct4AllOne(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_6);
                        }
                    }
                    // Maps to RC_ERR_INCLASS_7.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_LOOPBACK))
                    {
                        // ループバックアドレスを設定できない引数が指定された場合
                        sVal = CheckParam.IpLoopBack(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_7);
                        }
                    }
                    // The last test in the chain, mapping to RC_ERR_INCLASS_8.
                    if (0 != ((int)chkFlg & (int)CheckParam.ChkIpFlags.CIP_LINKLOCALADDR))
                    {
                        // リンクローカルアドレスを設定できない引数が指定された場合
                        sVal = CheckParam.IpLinkLocal(address);
                        if (0 != sVal)
                        {
                            // クリアではない
                            return ((int)ErrAcCommon.RC_ERR_INCLASS_8);
                        }
                    }
                    // Every enabled flag test returned 0.
                    return ((int)ErrAcCommon.RC_ERR_NONE);
                }
                else if (((int)DefNetErr.NET_IP_ERR_IPB) == code)
                {
                    // IPブロードキャストアドレス
                    code = ((int)ErrAcCommon.RC_ERR_NONE);
                }
                else
                {
                    // For format results other than NET_IP_ERR_IP and NET_IP_ERR_IPB,
                    // NET_IP_ERR_OTHER yields RC_ERR_NONE and any remaining result yields
                    // RC_ERR_TYPE. No flag test runs on these paths.
                    if (((int)DefNetErr.NET_IP_ERR_OTHER) != code)
                    {
                        // Maps the remaining format results to RC_ERR_TYPE.
                        code = ((int)ErrAcCommon.RC_ERR_TYPE);
                    }
                    else
                    {
                        // NET_IP_ERR_OTHER passes without any flag test.
                        code = ((int)ErrAcCommon.RC_ERR_NONE);
                    }
                }
            }
            // Returns RC_ERR_NONE when CIP_ADDRESS was not set, for the IPB and OTHER format
            // results, and RC_ERR_TYPE for the rest.
            return (code);
        }
        #endregion プロパティ妥当性チェック
    }
}
