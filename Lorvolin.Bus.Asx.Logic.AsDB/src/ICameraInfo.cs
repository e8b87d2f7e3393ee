using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// カメラ情報取得インターフェース（コマンド "CameraInfo"、Camera が実装する）
    /// </summary>
    public interface ICameraInfo : ICommand
    {
        /// <summary>
        /// カメラ情報を取得する（0:取得 1:該当なし）
        /// </summary>
        int GetCameraInfo(int cameraId, out CameraModel cameraModel);

        /// <summary>
        /// 機器配下のカメラ一覧を取得する（0:取得 1:該当なし）
        /// </summary>
        int GetCameraList(int equipmentId, out Collection<CameraModel> cameraData);
    }
}
