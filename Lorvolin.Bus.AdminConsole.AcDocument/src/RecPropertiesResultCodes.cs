namespace Lorvolin.Bus.AdminConsole.AcDocument
{
    /// <summary>
    /// 文字列入力制限・選択肢取得の結果（0:正常）
    /// </summary>
    public enum ApiErrorCode
    {
        API_ERROR_CODE_NORMAL = 0,
        /// <summary>固定値の項目（変更不可）</summary>
        API_ERROR_CODE_PROPERTY_FIXED = 1,
    }

    /// <summary>
    /// 文字列→値変換・テーブル処理の結果（0:正常）
    /// </summary>
    public enum AcErrorCode
    {
        AcErr_OK = 0,
        ParseSucceeded = 0,
    }

    /// <summary>
    /// HD600 プロパティ処理の結果（0:正常）
    /// </summary>
    public enum RecPropResult
    {
        OK = 0,
    }

    /// <summary>
    /// 値チェックの詳細コード。RC_ERR_NONE(0) が正常、RC_ERR_OK は「任意項目が未入力」を表す。
    /// </summary>
    public enum ErrAcCommon
    {
        RC_ERR_NONE = 0,
        // ChkStrings' empty optional field: the string checks in RecProperties.ServerNetworkUserCheckers.cs and RecProperties.UserLevelCheckersAndOptions.cs compare against it.
        RC_ERR_OK = 46,
        RC_ERR_UNKNOWN = 2,
        RC_ERR_NODEF,
        RC_ERR_TYPE,
        RC_ERR_LEN,
        RC_ERR_RANGE,
        RC_ERR_OUTOFRANGE,
        RC_ERR_VALUE,
        RC_ERR_DIFFPARAM,
        RC_ERR_INUSE,
        RC_ERR_UNTREATING_0,
        RC_ERR_UNTREATING_1,
        RC_ERR_UNTREATING_0_1,
        RC_ERR_UNTREATING_0_4,
        RC_ERR_UNTREATING_1_4,
        RC_ERR_UNTREATING_0_1_4,
        RC_ERR_INCLASS_1,
        RC_ERR_INCLASS_2,
        RC_ERR_INCLASS_3,
        RC_ERR_INCLASS_4,
        RC_ERR_INCLASS_5,
        RC_ERR_INCLASS_6,
        RC_ERR_INCLASS_7,
        RC_ERR_INCLASS_8,
    }

    /// <summary>
    /// ND400 系プロパティ処理の結果（0:正常）
    /// </summary>
    public enum ErrorCode
    {
        OK = 0,
        CMPLTS_RSULT = 0,
        ERR_INVALID = 1,
        // PropEditor's HD600 audio page and RS485 camera dialog name these
        None = OK,
        GeneralError = ERR_INVALID,
    }

    /// <summary>
    /// ND400 系の値チェック結果（0:正常）
    /// </summary>
    public enum ErrCodeProperty
    {
        PRMCHK_OK = 0,
        PRMCHK_FIELDKIND,
        PRMCHK_RESERVED,
        // The port checks pass these to ChkPortNum as the property kind of the port they check.
        PRMCHK_VALNETHTTPPORT = (int)RecProperties.PropRecKind.NetHttpProt,
        PRMCHK_VALNETFTPPORT = (int)RecProperties.PropRecKind.NetFtpProt,
        PRMCHK_VALEVESITEALMPORT = (int)RecProperties.PropRecKind.EveSiteAlmPort,
        // ChkValUsrHostIpAdr passes ADR1/ADR2/ADR4 to ChkStrings as the kinds of the first, middle and last octets.
        PRMCHK_VALUSERHOSTIPADR1 = (int)RecProperties.PropRecKind.UsrHostIpAdr1Oct,
        PRMCHK_VALUSERHOSTIPADR2 = (int)RecProperties.PropRecKind.UsrHostIpAdr,
        PRMCHK_VALUSERHOSTIPADR3 = 8,
        PRMCHK_VALUSERHOSTIPADR4 = (int)RecProperties.PropRecKind.UsrHostIpAdr4Oct,
        // ChkValUsrHostIpAdr reads ChkStrings' empty optional octet under this name.
        PRMCHK_VALUSERHOSTIPADR6 = (int)ErrAcCommon.RC_ERR_OK,
    }

    /// <summary>
    /// IPアドレスチェック（*_OK/*_NG は CheckParam の戻り値、IP_ADDR_* は値チェックの結果）と、
    /// 設定ファイル処理の結果（ERR_AC_*：eErrDetails と同じ値）。
    /// </summary>
    public static class ErrCode
    {
        public const int IP_OK = 0;
        public const int IP_FORMAT_OK = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetFormatV4;
        public const int IP_NETSAME_OK = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkIpRet.RetOk;
        public const int IP_ALLONE_NG = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkIpRet.RetAll1;
        public const int IP_CLSD_NG = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkIpRet.RetClassD;
        public const int IP_CLSE_NG = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkIpRet.RetClassE;
        public const int IP_LOOP_NG = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkIpRet.RetLoopBack;
        public const int IP_HASTZERO_NG = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkIpRet.RetHostAddrZero;
        public const int IP_HASTONE_NG = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkIpRet.RetHostAddrOne;
        public const int IP_ADDR_ALLONE = 101;
        public const int IP_ADDR_CLASS_D = 102;
        public const int IP_ADDR_CLASS_E = 103;
        public const int IP_ADDR_LOOP_BACK = 104;
        public const int IP_ADDR_ZERO = 105;
        public const int IP_ADDR_ONE = 106;
        public const int IP_NETWORK_KIND = 107;

        /// <summary>設定ファイル処理：正常</summary>
        public const int ERR_AC_NORMAL = 3000;
        /// <summary>設定ファイル処理：ファイルサイズが不正</summary>
        public const int ERR_AC_SETUP_SIZE = 3026;
        /// <summary>設定ファイル処理：バージョンが不正</summary>
        public const int ERR_AC_SETUP_INVALID = 3028;
    }

    /// <summary>
    /// CheckParam.IpFormat / ProtocolPortNum の戻り値
    /// </summary>
    public enum DefNetErr
    {
        NET_IP_ERR_IP = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetFormatV4,
        NET_IP_ERR_IPB = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetFormatV6,
        NET_IP_ERR_OTHER = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetFormatHost,
        NET_PORT_ERR_OTHER = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetPortNum,
    }

    /// <summary>
    /// 入力文字種のビット（TextProperty.CharMode と同じ）
    /// </summary>
    public enum EnTextProPattenMode
    {
        TPPMB_ALPHABET = (int)TextProperty.CharMode.Alpha,
        TPPMB_NUMBER = (int)TextProperty.CharMode.Numeric,
        TPPMB_KATAKANA = (int)TextProperty.CharMode.KanaHalf,
    }

    /// <summary>
    /// NV3 の値チェック定数
    /// </summary>
    public static class Def
    {
        /// <summary>IPv4 アドレスの区切り数</summary>
        public const int IP_ADR_BASE = 4;
        /// <summary>CheckParam.MailAddrFormat の正常値</summary>
        public const int MAIL_ADD_VALID = (int)Lorvolin.Bus.AdminConsole.AcCommon.CheckParam.ChkRet.RetFormatMail;

        /// <summary>文字列チェックの結果</summary>
        public enum STRING_CHECK
        {
            OK = 0,
            EMPTY = (int)ErrAcCommon.RC_ERR_OK,
        }
    }

    /// <summary>NV3 値チェックの結果（0:正常）</summary>
    public static class ChkError
    {
        public const int CHK_OK = 0;
    }

    /// <summary>カメラ共通処理の結果（0:正常）</summary>
    public static class SaCamCmnCom
    {
        public const int cERR_OK = 0;
    }

    /// <summary>ND400 V2.5x 処理の結果（0:正常）</summary>
    public enum ReturnCode
    {
        Success = 0,
    }

    /// <summary>NX4 値チェックの結果（0:正常）</summary>
    public static class Acdef
    {
        public const int AC_NORMAL = 0;
    }

    /// <summary>
    /// RecProperties の値の設定／取得の結果と、テーブル未登録の詳細
    /// </summary>
    public static class AcDeclare
    {
        public enum RetCode
        {
            Ac_OK = 0,
            Ac_Prop_PropNoTable,
            Ac_Prop_ItemNoTable,
            Ac_Prop_InValidOptCondStatus,
        }
    }
}
