/*
 * Declares how to fetch every alarm linkage setting as a collection of AlarmLinkageModel, with an
 * int result code.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.SettingDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// アラーム連動情報の取得
    /// </summary>
    public interface IAlarmLinkageInfo : ICommand
    {
        int GetAlarmLinkageList(out Collection<AlarmLinkageModel> alInfoData);
    }
}
