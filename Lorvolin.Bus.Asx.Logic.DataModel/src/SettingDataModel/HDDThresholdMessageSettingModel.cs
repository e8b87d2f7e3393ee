/*
 * Holds two threshold notice message texts stored under one ID.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// HDD閾値通知メッセージ設定を保持するクラスです (T_MHDD_SMART_NOTICE_MESSAGE)
    /// </summary>
    [Serializable()]
    public class HDDThresholdMessageSettingModel
    {
        public Int32 ID { get; set; }
        public String ThresholdMessage1 { get; set; }
        public String ThresholdMessage2 { get; set; }
    }
}
