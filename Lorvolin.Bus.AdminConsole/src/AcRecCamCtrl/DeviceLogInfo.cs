using Lorvolin.Bus.AdminConsole.AcProtocol;

namespace Lorvolin.Bus.AdminConsole.AcRecCamCtrl
{
    /// <summary>
    /// 機器ログ情報クラス
    /// </summary>
    public class DeviceLogInfo
    {
        private DeviceCtrl.UriSchemes m_uriScheme;
        private string m_SaveFileName;

        /// <summary>
        /// URIスキーマ種別プロパティ
        /// </summary>
        public DeviceCtrl.UriSchemes UriScheme
        {
            get { return m_uriScheme; }
        }
        /// <summary>
        /// 保存ファイル名プロパティ
        /// </summary>
        public string SaveFileName
        {
            get { return m_SaveFileName; }
        }

        /// <summary>
        /// 機器ログ情報クラス コンストラクタ
        /// </summary>
        /// <param name="uriScheme">URIスキーマ種別</param>
        /// <param name="saveFileName">保存ファイル名</param>
        public DeviceLogInfo(DeviceCtrl.UriSchemes uriScheme, string saveFileName)
        {
            // The values are stored unchanged; a null or empty saveFileName is not rejected here.
            m_uriScheme = uriScheme;
            m_SaveFileName = saveFileName;
        }
    }

    /// <summary>
    /// HTTP機器ログ情報クラス
    /// </summary>
    internal class LogInfoHttp : DeviceLogInfo
    {
        private CGITypes m_cgiType;
        private string m_cgiText;
        private StdProtocolCommon.ResponseTypes m_cgiResponseType;

        /// <summary>
        /// Both range fields stay 0 unless a constructor that takes noFrom and noTo was used.
        /// </summary>
        private int m_nRangeFrom;
        private int m_nRangeTo;

        private DeviceCtrl.eErrClasses m_ErrorClass;
        /// <summary>
        /// Null unless one of the constructors that takes a DelegateCheckCgiResult was used.
        /// </summary>
        private DelegateCheckCgiResult m_checkResult;

        /// <summary>
        /// 機器ログ取得用CGI種別
        /// </summary>
        public enum CGITypes
        {
            /// <summary>
            /// A Fixed entry sends its CGI text as given, while Range1 carries a numbered range in
            /// RangeFrom and RangeTo.
            /// </summary>
            Fixed,       // 定型
            Range1,      // Range型
        }

        /// <summary>
        /// 機器ログ取得用CGI戻り値処理結果
        /// </summary>
        public enum CGIResults
        {
            Ok,             // 正常
            Success = Ok,
            /// <summary>A full page: more entries follow on the next page.</summary>
            NumberOverflow = Ok,
            /// <summary>
            /// The check delegate returns one of these values to tell the caller how to treat a
            /// response.
            /// </summary>
            EmptyContents,  // 内容が空
            EndRange,       // 範囲終了
            NoLog,          // ログ無し
            Error,          // 予期せぬエラー
        }

        /// <summary>
        /// 機器ログ取得用CGI戻り値処理デリゲート
        /// </summary>
        /// <param name="http">HTTP通信</param>
        /// <param name="webRes">戻り値データ</param>
        /// <returns>処理結果</returns>
        public delegate CGIResults DelegateCheckCgiResult(ProtocolHttp http, WebResult webRes);

        /// <summary>
        /// CGI種別プロパティ
        /// </summary>
        public CGITypes CGIType
        {
            get { return m_cgiType; }
        }

        /// <summary>
        /// CGIテキスト
        /// </summary>
        public string CGIText
        {
            get { return m_cgiText; }
        }

        /// <summary>
        /// CGI戻り値種別プロパティ
        /// </summary>
        public StdProtocolCommon.ResponseTypes CGIResponseType
        {
            get { return m_cgiResponseType; }
        }
        /// <summary>
        /// 取得範囲の始点プロパティ
        /// </summary>
        public int RangeFrom
        {
            get { return m_nRangeFrom; }
        }
        /// <summary>
        /// 取得範囲の終点プロパティ
        /// </summary>
        public int RangeTo
        {
            get { return m_nRangeTo; }
        }

        /// <summary>
        /// ログ取得エラー種別用プロパティ
        /// </summary>
        public DeviceCtrl.eErrClasses ErrorClass
        {
            get { return m_ErrorClass; }
        }

        /// <summary>
        /// 機器ログ取得用CGI戻り値処理デリゲートプロパティ
        /// </summary>
        public LogInfoHttp.DelegateCheckCgiResult CheckCGIResult
        {
            get { return m_checkResult; }
        }

        /// <summary>
        /// HTTP機器ログ情報クラス コンストラクタ
        /// </summary>
        /// <param name="cgiType">CGI種別</param>
        /// <param name="cgiText">CGIテキスト</param>
        /// <param name="cgiResponseType">CGI戻り値種別</param>
        /// <param name="saveFileName">保存ファイル名</param>
        /// <param name="noFrom">取得範囲の始点(0開始)</param>
        /// <param name="noTo">取得範囲の終点</param>
        /// <param name="errorClass">エラー種別</param>
        public LogInfoHttp(CGITypes cgiType, string cgiText, StdProtocolCommon.ResponseTypes cgiResponseType, string saveFileName, int noFrom, int noTo, DeviceCtrl.eErrClasses errorClass)
            : base(DeviceCtrl.UriSchemes.Http, saveFileName)
        {
            // No check delegate is stored here, so CheckCGIResult is null for entries built with
            // this constructor.
            m_cgiType = cgiType;
            m_cgiText = cgiText;
            m_cgiResponseType = cgiResponseType;
            // The start of the range counts from 0; the values are stored as given, with no check
            // that noFrom is not greater than noTo.
            m_nRangeFrom = noFrom;
            m_nRangeTo = noTo;
            m_ErrorClass = errorClass;
        }

        /// <summary>
        /// HTTP機器ログ情報クラス コンストラクタ
        /// </summary>
        /// <param name="cgiType">CGI種別</param>
        /// <param name="cgiText">CGIテキスト</param>
        /// <param name="cgiResponseType">CGI戻り値種別</param>
        /// <param name="saveFileName">保存ファイル名</param>
        /// <param name="noFrom">取得範囲の始点(0開始)</param>
        /// <param name="noTo">取得範囲の終点</param>
        /// <param name="checkResult">CGI戻り値処理デリゲート</param>
        /// <param name="errorClass">エラー種別</param>
        public LogInfoHttp(CGITypes cgiType, string cgiText, StdProtocolCommon.ResponseTypes cgiResponseType, string saveFileName, int noFrom, int noTo
                                   , DelegateCheckCgiResult checkResult, DeviceCtrl.eErrClasses errorClass)
            : base(DeviceCtrl.UriSchemes.Http, saveFileName)
        {
            m_cgiType = cgiType;
            m_cgiText = cgiText;
            m_cgiResponseType = cgiResponseType;
            m_nRangeFrom = noFrom;
            m_nRangeTo = noTo;
            // A null checkResult is stored as is, which leaves this entry the same as one built
            // without a delegate.
            m_checkResult = checkResult;
            m_ErrorClass = errorClass;
        }

        /// <summary>
        /// HTTP機器ログ情報クラス コンストラクタ
        /// </summary>
        /// <param name="cgiType">CGI種別</param>
        /// <param name="cgiText">CGIテキスト</param>
        /// <param name="cgiResponseType">CGI戻り値種別</param>
        /// <param name="checkResult">CGI戻り値処理デリゲート</param>
        /// <param name="errorClass">エラー種別</param>
        public LogInfoHttp(CGITypes cgiType, string cgiText, StdProtocolCommon.ResponseTypes cgiResponseType, DelegateCheckCgiResult checkResult, DeviceCtrl.eErrClasses errorClass)
            : base(DeviceCtrl.UriSchemes.Http, string.Empty)
        {
            m_cgiType = cgiType;
            m_cgiText = cgiText;
            m_cgiResponseType = cgiResponseType;
            // The save file name is string.Empty and the range is 0 to 0; only the error class and
            // the check delegate are kept.
            m_checkResult = checkResult;
            m_ErrorClass = errorClass;
        }

        /// <summary>
        /// HTTP機器ログ情報クラス コンストラクタ
        /// </summary>
        /// <param name="cgiType">CGI種別</param>
        /// <param name="cgiText">CGIテキスト</param>
        /// <param name="cgiResponseType">CGI戻り値種別</param>
        /// <param name="errorClass">エラー種別</param>
        public LogInfoHttp(CGITypes cgiType, string cgiText, StdProtocolCommon.ResponseTypes cgiResponseType, DeviceCtrl.eErrClasses errorClass)
            : base(DeviceCtrl.UriSchemes.Http, string.Empty)
        {
            // With no check delegate, CheckCGIResult stays null, so callers must test it before
            // invoking it.
            m_cgiType = cgiType;
            m_cgiText = cgiText;
            m_cgiResponseType = cgiResponseType;
            m_ErrorClass = errorClass;
        }

        /// <summary>
        /// HTTP機器ログ情報クラス コンストラクタ
        /// </summary>
        /// <param name="cgiType">CGI種別</param>
        /// <param name="cgiText">CGIテキスト</param>
        /// <param name="cgiResponseType">CGI戻り値種別</param>
        /// <param name="saveFileName">保存ファイル名</param>
        /// <param name="errorClass">エラー種別</param>
        public LogInfoHttp(CGITypes cgiType, string cgiText, StdProtocolCommon.ResponseTypes cgiResponseType, string saveFileName, DeviceCtrl.eErrClasses errorClass)
            : base(DeviceCtrl.UriSchemes.Http, saveFileName)
        {
            // The range fields keep their default of 0, so RangeFrom and RangeTo are both 0 for
            // this entry.
            m_cgiType = cgiType;
            m_cgiText = cgiText;
            m_cgiResponseType = cgiResponseType;
            m_ErrorClass = errorClass;
        }
    }
}
