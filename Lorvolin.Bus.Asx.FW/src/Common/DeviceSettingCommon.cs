/*
 * Static helpers that work on camera catalog names by plain substring operations. One strips fixed
 * prefixes and variant tags to leave a bare model number, one rejects names that contain any token
 * on a fixed list, and one flags names that contain one of a fixed set of i-PRO_ tokens. Nothing
 * here trims or changes case, so every match is case-sensitive and literal. A null name throws at
 * the first string call, after the log line.
 */
using System;
using System.Linq;

using Lorvolin.Bus.Asx.FW.APLogLib;

namespace Lorvolin.Bus.Asx.FW.Common
{
    public static class DeviceSettingCommon
    {
        /// <summary>
        /// カメラのモデル名から型番部分のみ取り出す
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <returns></returns>
        public static string SplitCameraModelName(string dispCatalogName)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "Before model name = " + dispCatalogName);
            string modelName = dispCatalogName;

            // Prefixes are stripped before the "-1" to "-4" removals further down, and that order
            // matters. With the opposite order, "WV-1234" would lose "-1" and become "WV234"; as
            // written it becomes "1234".
            modelName = modelName.Replace("DG-", "");
            modelName = modelName.Replace("WV-", "");
            modelName = modelName.Replace("WJ-", "");
            modelName = modelName.Replace("BB-", "");
            modelName = modelName.Replace("RP-", "");
            modelName = modelName.Replace("**-", "");
            // After "**-" is removed, asterisks are deleted everywhere, but only when the name
            // starts with one. So "*S1132*" becomes "S1132", while "S1*32" keeps its asterisk.
            if (modelName.StartsWith("*"))
            {
                modelName = modelName.Replace("*", "");
            }
            // Tags are removed as exact substrings, in this order. For example, "WV-S1132(FE+4)"
            // becomes "S1132(FE+4)" after the prefix step. "(FE)" does not match it, and "(FE+4)"
            // then leaves "S1132".
            modelName = modelName.Replace("(FE)", "");
            modelName = modelName.Replace("(FE+4)", "");
            modelName = modelName.Replace("(FE+4PTZ)", "");
            modelName = modelName.Replace("(FE+DP)", "");
            modelName = modelName.Replace("(FE+P)", "");
            modelName = modelName.Replace("(4PTZ)", "");
            modelName = modelName.Replace("(1PTZ)", "");
            modelName = modelName.Replace("(DP)", "");
            modelName = modelName.Replace("(P)", "");
            // Each of these replacements removes every occurrence anywhere in the string, not only
            // at the end. For example, "S1132-2(30ips)" becomes "S1132(30ips)" here and "S1132"
            // after the last step.
            modelName = modelName.Replace("-1", "");
            modelName = modelName.Replace("-2", "");
            modelName = modelName.Replace("-3", "");
            modelName = modelName.Replace("-4", "");
            modelName = modelName.Replace("(1)", "");
            modelName = modelName.Replace("(2)", "");
            modelName = modelName.Replace("(30ips)", "");

            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "After model name = " + modelName);

            return modelName;
        }

        /// <summary>
        /// 対応カメラか否かを判断する
        /// </summary>
        /// <param name="dispCatalogName"></param>
        /// <returns> true:対応カメラ</returns>
        public static bool IsRegistrableCamera(string dispCatalogName)
        {
            APLog.PrintEx("ASM300", APLog.LogLevel.Debug, "model name = " + dispCatalogName);
            var ret = true;

            // Any listed token anywhere in the raw name makes the result false, so "xxHCM701yy" is
            // rejected. Asterisks in tokens such as "HCM7**" are literal characters, not
            // wildcards. An empty name contains none of the tokens and is reported registrable.
            if (
                dispCatalogName.Contains("AXIS") ||
                dispCatalogName.Contains("ONVIF") ||
                dispCatalogName.Contains("HCM701") ||
                dispCatalogName.Contains("HCM705") ||
                dispCatalogName.Contains("HCM715") ||
                dispCatalogName.Contains("HCM735") ||
                dispCatalogName.Contains("HCM7**") ||
                dispCatalogName.Contains("HCM7xx") ||
                dispCatalogName.Contains("AXIS241S(U)") ||
                dispCatalogName.Contains("AXIS241S(M)") ||
                dispCatalogName.Contains("AXIS241Q-1(U)") ||
                dispCatalogName.Contains("AXIS241Q-2(U)") ||
                dispCatalogName.Contains("AXIS241Q-3(U)") ||
                dispCatalogName.Contains("AXIS241Q-4(U)") ||
                dispCatalogName.Contains("AXIS241Q-1(M)") ||
                dispCatalogName.Contains("AXIS241Q-2(M)") ||
                dispCatalogName.Contains("AXIS241Q-3(M)") ||
                dispCatalogName.Contains("AXIS241Q-4(M)") ||
                dispCatalogName.Contains("i-PRO(St1Only)") ||
                dispCatalogName.Contains("i-PRO2_HD") ||
                dispCatalogName.Contains("i-PRO(Unknown)") ||
                dispCatalogName.Contains("i-PRO3") ||
                dispCatalogName.Contains("i-PRO(Old)") ||
                dispCatalogName.Contains("i-PRO1") ||
                // i-PRO Aliasに登録する型番
                dispCatalogName.Contains("M7001") ||
                dispCatalogName.Contains("HCE481") ||
                dispCatalogName.Contains("HCM100") ||
                dispCatalogName.Contains("HCM110") ||
                dispCatalogName.Contains("HCM371") ||
                dispCatalogName.Contains("HCM381") ||
                dispCatalogName.Contains("HCM3**") ||
                dispCatalogName.Contains("HCM511") ||
                dispCatalogName.Contains("HCM527") ||
                dispCatalogName.Contains("HCM531") ||
                dispCatalogName.Contains("HCM541") ||
                dispCatalogName.Contains("HCM547") ||
                dispCatalogName.Contains("HCM580") ||
                dispCatalogName.Contains("HCM581") ||
                dispCatalogName.Contains("HCM5**") ||
                //データベースとの関係上以下のパターンあり
                dispCatalogName.Contains("AXIS210") ||
                dispCatalogName.Contains("AXIS23*D") ||
                dispCatalogName.Contains("AXIS241S") ||
                dispCatalogName.Contains("AXIS241Q-1") ||
                dispCatalogName.Contains("AXIS241Q-2") ||
                dispCatalogName.Contains("AXIS241Q-3") ||
                dispCatalogName.Contains("AXIS241Q-4") ||
                dispCatalogName.Contains("NM100") ||
                dispCatalogName.Contains("NM210F") ||
                dispCatalogName.Contains("NP472") ||
                dispCatalogName.Contains("NS32*") ||
                dispCatalogName.Contains("NW47*"))
            {
                ret = false;
            }
            return ret;
        }

        public static bool IsI_PRO_Old(string dispCatalogName)
        {
            var ret = false;
            // Because this is a substring match, "i-PRO_B_1" also matches longer names such as
            // "i-PRO_B_12". Only names containing one of these exact, case-sensitive tokens return
            // true.
            if (//DVCV50s_090のProductnameMapping.xmlから取ってきたi-PRO_Old(推奨カメラ)
                dispCatalogName.Contains("i-PRO_A_FIX") || dispCatalogName.Contains("i-PRO_A_PTZ") ||
                dispCatalogName.Contains("i-PRO_B_FIX") || dispCatalogName.Contains("i-PRO_B_PTZ") || dispCatalogName.Contains("i-PRO_B_FE") || 
                dispCatalogName.Contains("i-PRO_B_1") || dispCatalogName.Contains("i-PRO_B_2") || dispCatalogName.Contains("i-PRO_B_3") || dispCatalogName.Contains("i-PRO_B_4") ||
                dispCatalogName.Contains("i-PRO_C_FIX") || dispCatalogName.Contains("i-PRO_D_FIX") || dispCatalogName.Contains("i-PRO_D_PTZ") || dispCatalogName.Contains("i-PRO_D_FE") ||
                dispCatalogName.Contains("i-PRO_D_1") || dispCatalogName.Contains("i-PRO_D_2") || dispCatalogName.Contains("i-PRO_D_3") || dispCatalogName.Contains("i-PRO_D_4"))
            {
                ret = true;
            }
            return ret;
        }
    }
}
