/*
 * Classifies camera catalog names with static checks, each of which first passes the name through
 * CameraNameConverter.ConvertShortName and then tests only the converted result. Two of the checks
 * compare the converted name case-insensitively against fixed lists of codes. The third looks at a
 * single character position. The methods share no state, so they can be called in any order.
 */
using System;
using System.Net.Sockets;
using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// カメラ共通機能クラス.
    /// </summary>
    public class CameraCommon
    {

        #region 機能

        /// <summary>
        /// 次世代ＰＴＺカメラかどうか判定する.
        /// </summary>
        /// <param name="catalogName"> カタログ名 </param>
        /// <returns> true:次世代ＰＴＺカメラ / false:次世代ＰＴＺカメラ以外 </returns>
        public static bool IsNextPtzCamera(string catalogName)
        {
            catalogName = CameraNameConverter.ConvertShortName(catalogName);

            // The name is upper-cased before each Equals, so the comparison ignores case. The list
            // holds fifteen fixed codes, and any other value, including an empty converted name,
            // falls through to false.
            if ( (catalogName.ToUpper().Equals("S65340")) ||
                 (catalogName.ToUpper().Equals("S61302")) ||
                 (catalogName.ToUpper().Equals("S61301")) ||
                 (catalogName.ToUpper().Equals("U65302")) ||
                 (catalogName.ToUpper().Equals("U65301")) ||
                 (catalogName.ToUpper().Equals("U61301")) ||
                 (catalogName.ToUpper().Equals("U65300")) ||
                 (catalogName.ToUpper().Equals("U61300")) ||
                 (catalogName.ToUpper().Equals("B65302")) ||
                 (catalogName.ToUpper().Equals("B65301")) ||
                 (catalogName.ToUpper().Equals("B65300")) ||
                 (catalogName.ToUpper().Equals("B61300")) ||
                 (catalogName.ToUpper().Equals("B61301")) ||
                 (catalogName.ToUpper().Equals("S61501")) ||
                 (catalogName.ToUpper().Equals("S65501"))
               )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 次世代ＰＴカメラかどうか判定する.
        /// </summary>
        /// <param name="catalogName"> カタログ名 </param>
        /// <returns> true:次世代ＰＴカメラ / false:次世代ＰＴカメラ以外 </returns>
        public static bool IsNextPtCamera(string catalogName)
        {
            // A null name returns false without reaching the converter.
            if (catalogName != null)
            {
                catalogName = CameraNameConverter.ConvertShortName(catalogName);

                // There are only two codes here, compared case-insensitively after conversion, the
                // same way as in IsNextPtzCamera.
                if ((catalogName.ToUpper().Equals("B51300")) ||
                    (catalogName.ToUpper().Equals("B54300"))
                    )
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// PanTiltありのカメラかどうか判定する.
        /// </summary>
        /// <param name="catalogName"> カタログ名 </param>
        /// <returns> true:PanTiltありのカメラ / false:PanTiltありのカメラ以外 </returns>
        public static bool IsPanTiltEnable(string catalogName)
        {
            if (catalogName != null)
            {
                catalogName = CameraNameConverter.ConvertShortName(catalogName);

                // A converted name shorter than six characters returns false without any character
                // being looked at. For longer names only the character at index 1 decides. For
                // example, a six-character name with '6' at index 1 returns true, and one with '3'
                // there returns false. No upper-casing is needed because only digits are tested.
                if (catalogName.Length >= 6)
                {
                    switch (catalogName[1])
                    {                                                                                                 
                        case '5':
                        case '6':
                            {
                                return true;
                            }
                    }
                }
            }

            return false;
        }

        #endregion 機能

    }//public class CameraCommon
}
