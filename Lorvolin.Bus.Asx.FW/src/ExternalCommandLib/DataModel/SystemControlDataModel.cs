using Lorvolin.Bus.Asx.FW.HttpCommandLib;

namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.DataModel
{
  /// <summary>
  /// システム制御データモデル
  /// </summary>
  public class SystemControlDataModel
    {
        /// <summary>
        /// 外部制御コマンド
        /// </summary>
        public HttpCommandType CommandType { get; set; }
    }
}
