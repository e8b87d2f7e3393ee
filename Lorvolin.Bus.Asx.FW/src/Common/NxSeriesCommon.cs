/*
 * Decides which recorder family a catalog or model name belongs to, using only substring tests on
 * the name. The first three checks upper-case the name first, so they ignore case; the two
 * two-port checks compare as written and are case-sensitive. A null name throws, because every
 * method calls a string method on it.
 */
using System;
using System.Linq;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public class NxSeriesCommon
    {
        public static bool IsNxSeries(string catalogName)
        {
            // Matches anywhere in the name, so "WJ-NX400K" gives true; "NX410" does not contain
            // "NX400" and is left to IsNxHighendSeries.
            if (catalogName.ToUpper().Contains("NX400") ||
              catalogName.ToUpper().Contains("NX200") ||   //20240303 キャタログ名の確認（"NX201"というカタログ名は無かった）
              catalogName.ToUpper().Contains("NX300") ||
              catalogName.ToUpper().Contains("NX100"))
            {
                return true;
            }
            return false;
        }

        public static bool IsNuSeries(string catalogName)
        {
            if (catalogName.ToUpper().Contains("NU101") ||
              catalogName.ToUpper().Contains("NU201") ||
              catalogName.ToUpper().Contains("NU300") ||
              catalogName.ToUpper().Contains("NU301"))
            {
                return true;
            }
            return false;
        }

        public static bool IsNxHighendSeries(string catalogName)
        {
            // The high-end names are distinct substrings, so none of them is reported by
            // IsNxSeries.
            if (catalogName.ToUpper().Contains("NX310") ||
              catalogName.ToUpper().Contains("NX410") ||
              catalogName.ToUpper().Contains("NX510"))
            {
                return true;
            }
            return false;
        }

        public static bool IsTwoPortRecoder(string modelName) {
            // Needs an upper-case "NX" somewhere and none of the excluded names; "NX300" gives
            // true, "NX100" false.
            if (modelName.IndexOf("NX") >= 0
                && !modelName.Contains("NX100")
                && !modelName.Contains("NU101")
                && !modelName.Contains("NU201")
                && !modelName.Contains("NU300")
                && !modelName.Contains("NU301")
                )
            {
                return true;
            }
            return false;
        }
        public static bool IsTwoPortRecoderNV(string modelName)
        {
            // Needs no "NX" at all, so any name lacking every listed substring, even an empty one,
            // gives true.
            if (!modelName.Contains("NV2")
                && !modelName.Contains("NX100")
                && !modelName.Contains("NU101")
                && !modelName.Contains("NU201")
                && !modelName.Contains("NU300")
                && !modelName.Contains("NU301")
                )
            {
                return true;
            }
            return false;
        }
    }
}
