using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///     AsDBと連携するインターフェースクラス
    /// </summary>
    public interface IFMServerCameraInfo : ICommand
    {
        /// <summary>
        /// FileManagerServerの管理するカメラ情報を取得します。
        /// </summary>
        /// <param name="equipmentId">装置番号</param>
        /// <param name="fmsCamInfoData">FileManagerServerの管理するカメラ情報</param>
        /// <returns>処理区分</returns>
        int GetFMServerCameraList(int equipmentId, out Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData);

        /// <summary>
        /// FileManagerServerの管理するカメラ情報を取得します。
        /// </summary>
        /// <param name="fmsCamInfoData">FileManagerServerの管理するカメラ情報</param>
        /// <returns>処理区分</returns>
        int GetFMServerCameraList(out Collection<FMServerCameraInfoModel.FMSERVER_CAMERA_INFO> fmsCamInfoData);

        /// <summary>
        /// AED設定対象の設備情報、カメラ情報のカテゴリ、色コードのリストを取得をします。
        /// </summary>
        /// <param name="categoryList">カテゴリのリスト</param>
        /// <param name="colorList">色コードのリスト</param>
        /// <returns>処理区分</returns>
        int GetCategoryInfoList(out SortedList<int, string> categoryList, out SortedList<int, int[]> colorList);
    }
}
