using Lorvolin.Bus.Asx.FW.Common;
using Lorvolin.Bus.Asx.Logic.DataModel.OperationDataModel;
using System.Collections.ObjectModel;
using System.IO;

namespace Lorvolin.Bus.Asx.Logic.AsDB
{
    /// <summary>
    ///     AsDBと連携するインターフェースクラス
    /// </summary>
    public interface IMapMonitor : ICommand
    {
        /// <summary>
        /// 指定したシーケンスの背景画像ファイルを取得します
        /// </summary>
        /// <param name="sequenceSeq">シーケンス番号</param>
        /// <param name="mapImage">背景画像情報を格納するストリーム</param>
        /// <returns></returns>
        int GetMapImage(int sequenceSeq, out MemoryStream mapImage);

        /// <summary>
        /// 指定した配置情報のアイコン画像ファイルを取得します
        /// </summary>
        /// <param name="arrangeSeq">配置番号</param>
        /// <param name="iconImage">アイコン画像情報を格納するストリーム</param>
        /// <returns></returns>
        int GetIconImage(int arrangeSeq, out MemoryStream iconImage);

        /// <summary>
        /// マップコンボボックスの設定に使用するリストを取得します
        /// </summary>
        /// <param name="mapData">シーケンス情報</param>
        /// <returns></returns>
        int GetMapList(out Collection<MapMonitorInfoModel> mapData);
    }
}
