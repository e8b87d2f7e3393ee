using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// 機器情報取得インターフェース（コマンド "EquipmentInfo"、EquipmentInfo が実装する）
    /// </summary>
    public interface IEquipmentInfo : ICommand
    {
        /// <summary>
        /// 機器情報一覧を取得する（0:取得 1:該当なし）
        /// </summary>
        int GetEquipmentList(out Collection<EquipmentModel> equipmentData);

        /// <summary>
        /// 機器情報を取得する（0:取得 1:該当なし）
        /// </summary>
        int GetEquipmentInfo(int equipmentId, out EquipmentModel equipmentData);
    }
}
