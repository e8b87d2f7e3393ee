/*
 * Carries one of three kinds of error, chosen by the constructor used: an X status and error code
 * taken from a header, a free-form other code, or a server status. The Is…Error properties report
 * which kind it is. The X-code checks read only the header values, which stay empty for the other
 * two kinds.
 */
using System;

namespace PersonRegist
{
    /// <summary>
    /// エラー情報クラス企業IFのエラー情報を扱う
    /// </summary>
    public class ErrResult
    {
        /// <summary>
        /// エラー種別
        /// </summary>
        private enum ErrType
        {
            ASF900,     // 企業IF 
            OTHER,      // 企業IF以外 
            SVRSTS,     // サーバ状態エラー 
        }

        #region メンバ定数 string

        private string _XStatus = string.Empty;
        private string _XErrorCode = string.Empty;

        #endregion

        #region メンバ変数

        /// <summary>
        /// Defaults to ASF900; only the constructors change it.
        /// </summary>
        private ErrType _errType = ErrType.ASF900;
        private string _otherErrCode = string.Empty;
        private UCRegistFaceImage.SERVER_STATUS _svrStsErrCode = UCRegistFaceImage.SERVER_STATUS.SERVER_OK;

        #endregion

        #region プロパティ

        /// <summary>
        /// カメラ番号
        /// </summary>
        public int FMUnitNumber { get; set; }

        /// <summary>
        /// XStatus
        /// </summary>
        public string XStatus
        {
            get { return _XStatus; }
        }

        /// <summary>
        /// XErrorCode
        /// </summary>
        public string XErrorCode
        {
            get { return _XErrorCode; }
        }

        /// <summary>
        /// XErrorCode（int）
        /// </summary>
        public int XErrorCodeInt
        {
            // Parses XErrorCode as an integer and gives 0 when it is empty or not numeric; for
            // example "601" gives 601 and "E601" gives 0.
            get
            {
                int errorCodeInt = 0;
                try
                {
                    if (Int32.TryParse(_XErrorCode, out errorCodeInt))
                    {
                        return errorCodeInt;
                    }
                }
                catch
                {
                }

                return errorCodeInt;
            }
        }

        /// <summary>
        /// その他エラーコード
        /// </summary>
        public string OtherErrCode { get { return _otherErrCode; } }

        /// <summary>
        /// サーバ状態コード
        /// </summary>
        public UCRegistFaceImage.SERVER_STATUS ServerStsErrorCode { get { return _svrStsErrCode; } }

        /// <summary>
        /// Other判定
        /// </summary>
        public bool IsOtherError
        {
            get
            {
                return (_errType == ErrType.OTHER);
            }
        }

        /// <summary>
        /// 企業IF判定
        /// </summary>
        public bool IsASF900Error
        {
            get
            {
                return (_errType == ErrType.ASF900);
            }
        }

        /// <summary>
        /// サーバ状態判定
        /// </summary>
        public bool IsServerStsError
        {
            get
            {
                return (_errType == ErrType.SVRSTS);
            }
        }

        /// <summary>
        /// 認証エラー判定
        /// </summary>
        public bool IsXErrAuth
        {
            get
            {
                // 601 is compared as a number, so a code written as "0601" also counts.
                return (XErrorCodeInt == 601);
            }
        }

        public bool IsCertificateError
        {
            get
            {
                // Matches the certificate-error constant exactly, or any code that contains 0603
                // anywhere in the string.
                return (XErrorCode == FaceMatchingConst.REG_FACE_CERTIFICATION_ERRORS
                    || XErrorCode.Contains("0603"));
            }
        }

        public bool IsExpiredDate
        {
            get
            {
                return XErrorCode == FaceMatchingConst.REG_FACE_EXPIRED_DATE;
            }
        }

        public bool IsNameMismatch
        {
            get
            {
                return XErrorCode == FaceMatchingConst.REG_FACE_NAME_MISMATCH;
            }
        }
        #endregion

        #region コンストラクタ

        public ErrResult(int fmUnitNumber, InterfaceHeader header)
        {
            // Only the first element of each header array is used. FMUnitNumber is set before the
            // header is read, so a null header or an empty array is swallowed and the X values
            // stay empty. If XStatus reads fine but XErrorCode throws, XStatus is kept.
            try
            {
                _errType = ErrType.ASF900;
                this.FMUnitNumber = fmUnitNumber;

                _XStatus = (header.XStatus != null)
                        ? header.XStatus[0] : string.Empty;

                _XErrorCode = (header.XErrorCode != null)
                        ? header.XErrorCode[0] : string.Empty;
            }
            catch
            {
            }
        }

        public ErrResult(string otherErrCode)
        {
            // The X values stay empty here, so IsXErrAuth is false and ServerStsErrorCode stays
            // SERVER_OK.
            _errType = ErrType.OTHER;
            _otherErrCode = otherErrCode;
        }

        public ErrResult(UCRegistFaceImage.SERVER_STATUS svrSts)
        {
            // The X values and the other code stay empty for this kind.
            _errType = ErrType.SVRSTS;
            _svrStsErrCode = svrSts;
        }

        #endregion
    }
}
