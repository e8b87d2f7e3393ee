/*
 * Shared codes for the face-matching client. Each value is a string, so callers compare them with
 * string equality against text fields.
 */
namespace PersonRegist
{
    /// <summary>
    /// 顔照合アプリ共通定数クラス
    /// </summary>
    public static class FaceMatchingConst
    {
        /// <summary>
        /// Gender codes: MAN is "0", WOMAN is "1" and UNKNOWN is "-1".
        /// </summary>
        public static readonly string MAN = "0";
        public static readonly string WOMAN = "1";
        public static readonly string UNKNOWN = "-1";
        /// <summary>
        /// Category codes, numbered from "0" (CATEGORY_MOST_IMPORTANT) up to "2"
        /// (CATEGORY_ATTENTION).
        /// </summary>
        public static readonly string CATEGORY_MOST_IMPORTANT = "0";
        public static readonly string CATEGORY_IMPORTANT = "1";
        public static readonly string CATEGORY_ATTENTION = "2";
        /// <summary>
        /// Class codes run from "1" (CLASS_MIN) to "6" (CLASS_MAX); "-1" means unknown.
        /// </summary>
        public static readonly string CLASS_MIN = "1";
        public static readonly string CLASS_2ND = "2";
        public static readonly string CLASS_3RD = "3";
        public static readonly string CLASS_4TH = "4";
        public static readonly string CLASS_5TH = "5";
        public static readonly string CLASS_MAX = "6";
        public static readonly string CLASS_UNKNOWN = "-1";
        /// <summary>
        /// Result codes: "0" is OK, "-1" is NG and "-9" is busy.
        /// </summary>
        public static readonly string RES_OK = "0";
        public static readonly string RES_NG = "-1";
        public static readonly string RES_BUSY = "-9";
        /// <summary>
        /// Outcomes of the registration-maximum check: in range, over the limit, or an error during
        /// the check.
        /// </summary>
        public static readonly string REG_MAX_CHK_INRANGE = "0";
        public static readonly string REG_MAX_CHK_OVER = "-1";
        public static readonly string REG_MAX_CHK_ERROR = "-2";
        // X-Error-code that PostJson gives a request refused by the server certificate check
        // (CertValidation's SslPolicyErrorsJsonCustom value).
        public static readonly string REG_FACE_CERTIFICATION_ERRORS = ((int)CertValidation.SslPolicyErrorsJsonCustom.CertificateErrors).ToString();
        /// <summary>
        /// Each of these converts a CertValidation enum member to its integer value in text. They
        /// only stay in step with the server codes if the enum values do.
        /// </summary>
        public static readonly string REG_FACE_EXPIRED_DATE = ((int)CertValidation.SslPolicyErrorsJsonCustom.ExpiredDate).ToString();
        public static readonly string REG_FACE_NAME_MISMATCH = ((int)CertValidation.SslPolicyErrorsJsonCustom.NameMismatch).ToString();
        // Names the face-matching server's health check (036) reads: the certificate error, and the
        // status of an HTTPS connection the server refused.
        public static readonly string REG_FACE_CERTIFICATION_ERROS = REG_FACE_CERTIFICATION_ERRORS;
        public static readonly string REG_FACE_HTTPS_CONNECTION_REFUSED = ((int)CertValidation.SslPolicyErrorsJsonCustom.HttpsConnectionRefused).ToString();
        
    }
}
