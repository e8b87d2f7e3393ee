/*
 * Decides whether a camera catalog name, after it passes through
 * CameraNameConverter.ConvertShortName, is one of three fixed model codes, ignoring case.
 */
using System;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class Camera4kStdCommon
    {
        #region メソッド
        /// <summary>
        /// 対象となるカメラか判定する
        /// </summary>
        /// <param name="catalogName">カメラカタログ名（設定上カメラ情報）</param>
        /// <returns>対象ならtrue、対象でなければfalse</returns>
        public static bool IsCamera4kStdCommon( string catalogName )
        {
            // カメラカタログ情報の変換
            catalogName = CameraNameConverter.ConvertShortName( catalogName );

            // Exact equality after upper-casing, unlike the substring checks in the other camera
            // classes: a converted "s1570" matches, while "S1570X" does not.
            if (catalogName.ToUpper().Equals("S1570") || catalogName.ToUpper().Equals("S2270") || catalogName.ToUpper().Equals("S2570"))
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
