using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// アラームログの取得（AlarmLog コマンド）: the main windows' alarm notice list (009 MainForm,
    /// MainForm_4K) reads the alarm log as it reads the network and hardware error logs; LogInfo
    /// answers it.
    /// </summary>
    public interface IAlarmLog : ICommand
    {
        /// <summary>
        /// アラームログを取得する
        /// </summary>
        /// <param name="logAll">全件取得</param>
        /// <param name="logData">ログデータ</param>
        int GetAlarmLog(bool logAll, out Collection<LogInfoModel> logData);

        /// <summary>
        /// 指定した機器のアラームログを取得する
        /// </summary>
        /// <param name="equipmentIds">機器ID</param>
        /// <param name="logData">ログデータ</param>
        int GetAlarmLog(int[] equipmentIds, out Collection<LogInfoModel> logData);
    }
}
