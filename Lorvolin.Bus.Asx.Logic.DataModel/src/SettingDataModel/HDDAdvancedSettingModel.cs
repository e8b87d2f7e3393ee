/*
 * Holds one HDD threshold row keyed by model name and SMART ID, with two warning switches, each
 * paired with a 64-bit threshold.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// HDD詳細設定（型番・SMART ID ごとの閾値）を保持するクラスです (T_MHDD_SMART_THRESHOLD_INFO)
    /// </summary>
    [Serializable()]
    public class HDDAdvancedSettingModel
    {
        public String ModelName { get; set; }
        public Int32 ID { get; set; }
        public Boolean Warning1 { get; set; }
        public Int64 Threshold1 { get; set; }
        public Boolean Warning2 { get; set; }
        public Int64 Threshold2 { get; set; }
    }
}
