/*
 * Holds the start and end times and the HTTP status taken from one getRecordingSummary response,
 * and is passed by ref to ICameraFtpDownload.getRecordingSummary to be filled. A new or cleared
 * instance has empty times and InternalServerError, so a caller that never sets StatusCode reads a
 * failure rather than a success.
 */
using System;
using System.Net;

namespace Lorvolin.Bus.Asx.Logic.Equipments.Common
{
    /// <summary>
    /// getRecordingSummaryメソッドのレスポンスから取得する記録済み期間の情報のクラス
    /// </summary>
    public class GetRecordingSummaryInfoCommon
    {
        /// <summary>
        /// 期間の開始時刻(head)
        /// </summary>
        private String _dataFrom;

        /// <summary>
        /// 期間の終了時刻(head)
        /// </summary>
        private String _dataTo;

        /// <summary>
        /// レスポンスのステータスコード
        /// </summary>
        private HttpStatusCode _statusCode;

        /// <summary>
        /// <para>期間の開始時刻(head)を取得/設定します。</para>
        /// </summary>
        public String DataFrom
        {
            get { return _dataFrom; }
            set { _dataFrom = value; }
        }

        /// <summary>
        /// <para>期間の終了時刻(head)を取得/設定します。</para>
        /// </summary>
        public String DataTo
        {
            get { return _dataTo; }
            set { _dataTo = value; }
        }

        public HttpStatusCode StatusCode
        {
            get { return _statusCode; }
            set { _statusCode = value; }
        }

        /// <summary>
        /// GetRecordingSummaryInfoCommonクラスのデフォルトコンストラクタ
        /// </summary>
        public GetRecordingSummaryInfoCommon()
        {
            _dataFrom = "";
            _dataTo = "";
            _statusCode = HttpStatusCode.InternalServerError;
        }

        /// <summary>
        /// Puts the instance back into exactly the constructor's state, so one object can be reused
        /// for another request without keeping the last request's times or an OK status.
        /// </summary>
        public void GetRecordingSummaryInfoDataClear()
        {
            _dataFrom = "";
            _dataTo = "";
            _statusCode = HttpStatusCode.InternalServerError;
        }
    }
}
