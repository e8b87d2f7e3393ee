/*
 * Classifies a camera catalogue name into model families with static string tests and keeps no
 * state, so the methods can be called in any order. IsMultiSensorCamera accepts exactly the union
 * of the IsOldMultiSensorCamera and IsNextMultiSensorCamera entries. IsSetImagePatternCamera and
 * IsMultiSensorCamera2Eyes each accept a subset of those, and IsMultiPtzCameraLongName holds the
 * _MULTI entries of the next-generation list. IsMultiPtzCameraShortName differs from the rest by
 * returning a position inside the name rather than a yes or no.
 */
using System;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    /// <summary>
    /// Sorts camera models into multi-sensor families by substrings of their catalogue names; every
    /// check compares upper-case text, so lower-case names also match.
    /// </summary>
    public class MultiSensorCameraCommon
    {
        /// <summary>
        /// Each entry is tested against a fresh upper-case copy of the name, and the chain stops at
        /// the first match; for example "wv-s8530" becomes "WV-S8530" and succeeds on the second
        /// entry.
        /// </summary>
        public static bool IsMultiSensorCamera(string catalogName)
        {
            // Null and empty names are turned away here, before ToUpper could be called on a null
            // reference.
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            // Contains matches anywhere in the name, so each entry also accepts longer names such
            // as one with a suffix; the "_MULTI-n" entries are already covered by the plain
            // "_MULTI" entry above them.
            if (catalogName.ToUpper().Contains("X8570")
                || catalogName.ToUpper().Contains("S8530")
                || catalogName.ToUpper().Contains("X8571")
                || catalogName.ToUpper().Contains("S8531")
                || catalogName.ToUpper().Contains("S8543")
                || catalogName.ToUpper().Contains("S8544")
                || catalogName.ToUpper().Contains("S8563")
                || catalogName.ToUpper().Contains("S8564")
                || catalogName.ToUpper().Contains("S8573")
                || catalogName.ToUpper().Contains("S8574")
                || catalogName.ToUpper().Contains("S85702")
                || catalogName.ToUpper().Contains("S85402")
                || catalogName.ToUpper().Contains("U85402")
                || catalogName.ToUpper().Contains("X86531_MULTI")
                || catalogName.ToUpper().Contains("X86531_MULTI-1")
                || catalogName.ToUpper().Contains("X86531_MULTI-2")
                || catalogName.ToUpper().Contains("X86531_MULTI-3")
                || catalogName.ToUpper().Contains("X86531_MULTI-4")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-1")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-2")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-3")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-4")
                || catalogName.ToUpper().Contains("X86530_MULTI")
                || catalogName.ToUpper().Contains("X86530_MULTI-1")
                || catalogName.ToUpper().Contains("X86530_MULTI-2")
                || catalogName.ToUpper().Contains("X86530_MULTI-3")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-1")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-2")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-3")
                )
            {
                return true;
            }


            // Reached only when no entry occurs anywhere in the name, for example "X8572", which
            // contains none of the listed strings.
            return false;
        }

        /// <summary>
        /// Unlike the other checks, this one is case-sensitive and throws on null rather than
        /// returning false.
        /// </summary>
        public static bool IsMultiSensorCatalogName(string catalogName)
        {
            // 「MULTISENSOR_CAMERA」が含まれているか
            return catalogName.Contains("MULTISENSOR_CAMERA");
        }

        //パターン設定可能な次世代マルチカメラ
        public static bool IsSetImagePatternCamera(string catalogName)
        {
            // As in the other predicates, a null or empty name gives false instead of an
            // exception.
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            // Only the two S853x models match, and both are also accepted by
            // IsOldMultiSensorCamera; a longer name such as "S85301" also matches because it
            // contains "S8530".
            if (catalogName.ToUpper().Contains("S8530")
                 || catalogName.ToUpper().Contains("S8531")
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// "X86530" also matches every "X86530_MULTI" and "X86530-Z2_MULTI" name, so those count as
        /// three-sensor.
        /// </summary>
        public static bool IsMultiSensorCamera3Eyes(string catalogName)
        {
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            // The S85x3 entries pick three-sensor models from the next-generation list, so "S8544"
            // fails here. "X86531" names also fail, since they do not contain "X86530".
            if (catalogName.ToUpper().Contains("S8543")
                || catalogName.ToUpper().Contains("S8563")
                || catalogName.ToUpper().Contains("S8573")
                || catalogName.ToUpper().Contains("X86530")
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks the two-sensor models S85402, S85702 and U85402; none of these three strings
        /// contains any entry of IsMultiSensorCamera3Eyes.
        /// </summary>
        public static bool IsMultiSensorCamera2Eyes(string catalogName)
        {
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            if (catalogName.ToUpper().Contains("S85402")
               || catalogName.ToUpper().Contains("S85702")
               || catalogName.ToUpper().Contains("U85402"))
            {
                return true;
            }
            return false;
        }

        //「マルチセンサーカメラ」はモデル名に結合して出力
        //「次世代マルチセンサーカメラ」は空白を作ることでモデル名を分けて出力する
        public static bool IsNextMultiSensorCamera(string catalogName)
        {
            // Null or empty names return false, which IsAiMultiSensorCamera passes on unchanged.
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            // Same list as IsMultiSensorCamera minus the four X857x/S853x entries that
            // IsOldMultiSensorCamera tests, so a name satisfies both predicates only if it
            // contains entries from both lists.
            if (catalogName.ToUpper().Contains("S8543")
                || catalogName.ToUpper().Contains("S8544")
                || catalogName.ToUpper().Contains("S8563")
                || catalogName.ToUpper().Contains("S8564")
                || catalogName.ToUpper().Contains("S8573")
                || catalogName.ToUpper().Contains("S8574")
                || catalogName.ToUpper().Contains("S85702")
                || catalogName.ToUpper().Contains("S85402")
                || catalogName.ToUpper().Contains("U85402")
                || catalogName.ToUpper().Contains("X86531_MULTI")
                || catalogName.ToUpper().Contains("X86531_MULTI-1")
                || catalogName.ToUpper().Contains("X86531_MULTI-2")
                || catalogName.ToUpper().Contains("X86531_MULTI-3")
                || catalogName.ToUpper().Contains("X86531_MULTI-4")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-1")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-2")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-3")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-4")
                || catalogName.ToUpper().Contains("X86530_MULTI")
                || catalogName.ToUpper().Contains("X86530_MULTI-1")
                || catalogName.ToUpper().Contains("X86530_MULTI-2")
                || catalogName.ToUpper().Contains("X86530_MULTI-3")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-1")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-2")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-3")
                )
            {
                return true;
            }

            return false;
        }

        //次世代マルチセンサーカメラ
        public static int IsMultiPtzCameraShortName(string catalogName)
        {
            // Starts at -1 so that the null-or-empty path and the not-found path report the same
            // value.
            int retIdx = -1;
            if (string.IsNullOrEmpty(catalogName))
            {
                return retIdx;
            }
            // X86531 is tried first; a name containing both would report the X86531 position.
            retIdx = catalogName.ToUpper().IndexOf("X86531");
            // IndexOf gives -1 when the text is absent, so only a real hit enters this branch.
            if (retIdx >= 0)
            {
                // Moves past the prefix: for "WV-X86531_MULTI" the hit is at 3, and 3 plus 6 gives
                // 9, the index of the "_" after the model number.
                retIdx = retIdx + "X86531".Length;
                return retIdx;
            }
            // Reached only when "X86531" is absent; the same offset rule applies, so "X86530-Z2"
            // gives 0 plus 6, which is 6 and points at the "-".
            retIdx = catalogName.ToUpper().IndexOf("X86530");
            if (retIdx >= 0)
            {
                retIdx = retIdx + "X86530".Length;
                return retIdx;
            }
            // At this point retIdx still holds the -1 returned by the last IndexOf.
            return retIdx;
        }

        /// <summary>
        /// Uses the same _MULTI entries that end the IsNextMultiSensorCamera list, so every true
        /// result here is also true there. A bare "X86531" without "_MULTI" fails here, although
        /// IsMultiPtzCameraShortName still finds it.
        /// </summary>
        public static bool IsMultiPtzCameraLongName(string catalogName)
        {
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            // Because matching is by Contains, "X86531_MULTI" alone already accepts every
            // "X86531_MULTI-n" name, and the same holds for the other three _MULTI bases.
            if (catalogName.ToUpper().Contains("X86531_MULTI")
                || catalogName.ToUpper().Contains("X86531_MULTI-1")
                || catalogName.ToUpper().Contains("X86531_MULTI-2")
                || catalogName.ToUpper().Contains("X86531_MULTI-3")
                || catalogName.ToUpper().Contains("X86531_MULTI-4")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-1")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-2")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-3")
                || catalogName.ToUpper().Contains("X86531-Z2_MULTI-4")
                || catalogName.ToUpper().Contains("X86530_MULTI")
                || catalogName.ToUpper().Contains("X86530_MULTI-1")
                || catalogName.ToUpper().Contains("X86530_MULTI-2")
                || catalogName.ToUpper().Contains("X86530_MULTI-3")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-1")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-2")
                || catalogName.ToUpper().Contains("X86530-Z2_MULTI-3")
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Matches the four entries that IsMultiSensorCamera accepts beyond the next-generation
        /// list.
        /// </summary>
        public static bool IsOldMultiSensorCamera(string catalogName)
        {
            if (string.IsNullOrEmpty(catalogName))
            {
                return false;
            }
            // "X8570" does not match "S85702", because the leading letter differs, so the S85702
            // two-sensor model stays outside this group.
            if (catalogName.ToUpper().Contains("X8570")
                || catalogName.ToUpper().Contains("S8530")
                || catalogName.ToUpper().Contains("X8571")
                || catalogName.ToUpper().Contains("S8531")
                )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// AI マルチセンサーカメラ（機器登録 051 が切り出しモードを機器の設定に合わせる機種）: 上の
        /// 次世代マルチセンサーカメラと同じ機種。
        /// </summary>
        public static bool IsAiMultiSensorCamera(string catalogName)
        {
            // Delegates the whole test, so any change to the next-generation list changes this
            // result too, including the false returned for a null or empty name.
            return IsNextMultiSensorCamera(catalogName);
        }
    }
}
