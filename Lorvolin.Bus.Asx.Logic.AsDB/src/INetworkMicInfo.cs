using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    /// ネットワークマイク情報取得インターフェース
    /// </summary>
    public interface INetworkMicInfo : ICommand
    {
        /// <summary>
        /// ネットワークマイク情報を取得する
        /// </summary>
        /// <param name="networkMicID">ネットワークマイク設備ID</param>
        /// <param name="micInfo">ネットワークマイク情報</param>
        /// <returns></returns>
        int GetNetworkMicInfo(int networkMicID, out EquipmentModel micInfo);

        /// <summary>
        /// ネットワークマイク／カメラ紐付け情報取得する
        /// </summary>
        /// <param name="id">マイク／カメラの設備ID</param>
        /// <param name="micLinkageCamInfo">ネットワークマイク紐付け情報</param>
        /// <param name="isMic">マイクの番号か判定するフラグ</param>
        /// <returns></returns>
        int GetMicLinkageInfo(int id, out NetworkMicModel micLinkageCamInfo,bool isMic);

        /// <summary>
        /// ネットワークマイク／カメラ紐付け情報取得する
        /// </summary>
        /// <param name="micLinkageCamInfo">ネットワークマイク紐付け情報</param>
        /// <returns></returns>
        int GetMicLinkageInfo(out Dictionary<int,NetworkMicModel> micLinkageCamInfo);
    }
}
