/*
 * Classifies camera catalog names by case-insensitive substring search against fixed lists of
 * model codes. One list defines a broader group, and a two-entry list defines the with-mic
 * variant. Both methods are static and keep no state. A null name throws at the first ToUpper
 * call.
 */
using System;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class CameraCatalogNameManager
    {
        #region メソッド
        /// <summary>
        /// 各カメラの共通処理を判定し、適切な結果を返す
        /// </summary>
        /// <param name="catalogName">カメラのカテゴリ名</param>
        /// <returns>真偽値</returns>
        public static bool IsMiddleLowCamera(string catalogName)
        {
            // Uses Contains, not Equals, so a name holding one of these codes anywhere matches;
            // for example "XU1114-A" counts. "U1130" and "U2130" here also match every name that
            // IsMiddleLowCameraWithMic accepts, so that group is a subset of this one.
            if (catalogName.ToUpper().Contains( "U1114" ) || catalogName.ToUpper().Contains( "U1134" ) ||
                catalogName.ToUpper().Contains( "U1132" ) || catalogName.ToUpper().Contains( "U1142" ) ||
                catalogName.ToUpper().Contains( "U2114" ) || catalogName.ToUpper().Contains( "U2134" ) ||
                catalogName.ToUpper().Contains( "U2132" ) || catalogName.ToUpper().Contains( "U2142" ) ||
                catalogName.ToUpper().Contains( "U1532" ) || catalogName.ToUpper().Contains( "U1542" ) ||
                catalogName.ToUpper().Contains( "U2532" ) || catalogName.ToUpper().Contains( "U2542" ) ||
                catalogName.ToUpper().Contains("U1113") || catalogName.ToUpper().Contains("U1133") ||
                catalogName.ToUpper().Contains("U1130") || catalogName.ToUpper().Contains("U2130") ||
                catalogName.ToUpper().Contains("U2140") || catalogName.ToUpper().Contains("U1533") ||
                catalogName.ToUpper().Contains("U2530") || catalogName.ToUpper().Contains("U2540"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// マイク端子付きの各カメラの共通処理を判定し、適切な結果を返す
        /// </summary>
        /// <param name="catalogName">カメラのカテゴリ名</param>
        /// <returns>真偽値</returns>
        public static bool IsMiddleLowCameraWithMic(string catalogName)
        {
            // These are six-character codes: a name such as "U1130A" contains "U1130" but not
            // "U11300", so it is true in the broader check above and false here.
            if (catalogName.ToUpper().Contains("U11300") || catalogName.ToUpper().Contains("U21300"))
            {
                return true;
            }
            return false;
        }

        #endregion    
    }
}
