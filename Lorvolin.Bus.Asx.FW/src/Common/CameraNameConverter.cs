/*
 * Turns camera catalog model names into shorter forms with regular expressions, shortening only
 * models that the DeviceSettingCommon checks accept.
 */
using System;
using System.Text.RegularExpressions;
namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>Cameraの名称を変換する staticクラス </summary>
    public static class CameraNameConverter
    {
        /// <summary>
        ///カメラ名の先頭文字，末尾文字を除いた文字列にして返す</summary>
        /// <param name="catalogName">カメラのモデル名</param>
        public static string ConvertShortName(string catalogName)
        {
            string ret;
            // For a name that passes both checks, a leading two characters plus '-', or a leading
            // '*', is removed. Then, unless IsMultiPtzCameraShortName on the original name returns
            // 0 or more, everything from the first remaining '-' and one final letter are removed.
            // For example, "AB-C123L-X" becomes "C123L" and then "C123".
            if (DeviceSettingCommon.IsRegistrableCamera(catalogName)
                && !DeviceSettingCommon.IsI_PRO_Old(catalogName))
            {
                //新シリーズモデルは頭の２文字×-を除く
                ret = Regex.Replace(catalogName, @"^..-|^\*", "");
                //マルチセンサーPTZモデル以外は-以降と末尾のアルファベットを除く
                if (MultiSensorCameraCommon.IsMultiPtzCameraShortName(catalogName) < 0)
                {
                    //-以下を削除
                    ret = Regex.Replace(ret, "-.*$", "");

                    //末尾のアルファベットを削除
                    ret = Regex.Replace(ret, "[a-z]$|[A-Z]$", "");
                }
            }
            else
            {
                //旧世代モデルは"-"を上付き文字にしているため変換できない
                ret = catalogName;
            }
            return ret;
        }

        /// <summary>カメラ名の先頭文字を除いた文字列にして返す</summary>
        /// <param name="catalogName">変換前の文字列</param>
        public static string RemoveAlphabet(string catalogName)
        {
            // Removes only a first character that is an ASCII letter: "A123" gives "123", and
            // "1A23" is unchanged.
            return Regex.Replace(catalogName, "^[A-Za-z]", "");
        }
    }
}
