/*
 * Holds one group row of the external input device number settings: group id, name, screen count
 * and external id.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 外部入力装置用グループ設定データを保持するクラスです (051 SqlExternalNumberSetting)
    /// </summary>
    [Serializable()]
    public class ExternalGroupNumberSettingModel
    {
        public Int32 GroupId { get; set; }
        public String GroupName { get; set; }
        public Int32 ScreenCount { get; set; }
        public Int32 ExternalGroupId { get; set; }
    }
}
