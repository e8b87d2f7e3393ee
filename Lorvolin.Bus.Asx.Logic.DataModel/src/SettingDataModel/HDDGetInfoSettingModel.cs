/*
 * Carries two HDD system setting values as integers: the information-gathering setting and the
 * retention period.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// HDD情報取得時の設定を保持するクラスです (T_MSYSTEM_SETTING HDD_GET_INFO, HDD_INFO_RETENTION_PERIOD)
    /// </summary>
    [Serializable()]
    public class HDDGetInfoSettingModel
    {
        public Int32 HDDGetInfo { get; set; }
        public Int32 HDDRetentionPeriod { get; set; }
    }
}
