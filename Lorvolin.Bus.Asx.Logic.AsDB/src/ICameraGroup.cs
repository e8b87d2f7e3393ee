using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// カメラグループ一覧取得（コマンド "CameraGroup"）: the group panels of the main windows and the
    /// full-screen views (009) and the search form ask for the camera groups through it.
    /// </summary>
    public interface ICameraGroup
    {
        /// <returns>0:取得 1:該当なし</returns>
        int GetGroupList(out Collection<CameraGroupModel> cameraGroups);
    }
}
