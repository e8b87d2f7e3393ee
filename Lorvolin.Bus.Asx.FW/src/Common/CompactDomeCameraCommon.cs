/*
 * Tells whether a catalog name contains, ignoring case, any of eight fixed model codes. The check
 * is static and stateless, and a null name throws at ToUpper.
 */
using System;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class CompactDomeCameraCommon
    {
        /// <summary>
        /// 対象となるカメラか判定する
        /// </summary>
        /// <param name="catalogName">カメラカタログ名（設定上カメラ情報）</param>
        /// <returns>対象ならtrue、対象でなければfalse</returns>
        public static bool IsCompactDomeCamera( string catalogName)
        {
            // This is a substring match, so text around a code still counts: "xs3131-abc"
            // upper-cases to "XS3131-ABC" and matches.
            if (catalogName.ToUpper().Contains("S3131") || catalogName.ToUpper().Contains("S3130") ||
                catalogName.ToUpper().Contains("S3111") || catalogName.ToUpper().Contains("S3110") ||
                catalogName.ToUpper().Contains("S3531") || catalogName.ToUpper().Contains("S3530") ||
                catalogName.ToUpper().Contains("S3511") || catalogName.ToUpper().Contains("S3510"))
            {
                return true;
            }

            return false;
        }
    }
}
