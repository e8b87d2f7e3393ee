/*
 * Carries one personal group's sequence number for the group settings as a serializable object.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 個人グループ設定情報（カメラグループ枠）を保持するクラスです (T_MINDIVIDUAL_GRP)
    /// </summary>
    [Serializable()]
    public class IndividualGroupSettingModel
    {
        public Int32 GroupSeq { get; set; }
    }
}
