/*
 * Holds one sequence row of the external input device number settings: sequence number, name and
 * external id.
 */
using System;

namespace Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel
{
    /// <summary>
    /// 外部入力装置用シーケンス設定データを保持するクラスです (051 SqlExternalNumberSetting)
    /// </summary>
    [Serializable()]
    public class ExternalSequenceNumberSettingModel
    {
        public Int32 SequenceSeq { get; set; }
        public String SequenceName { get; set; }
        public Int32 ExternalSequenceId { get; set; }
    }
}
