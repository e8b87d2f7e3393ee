using Lorvolin.Bus.Asx.FW.HttpCommandLib;

namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.DataModel
{
  /// <summary>
  /// アプリ制御データモデル
  /// <remarks>
  /// ※現時点ではコマンド情報のみ。
  /// </remarks>
  /// </summary>
  public class ApplicationControlDataModel
    {
    /// <summary>
    /// 外部制御コマンド
    /// </summary>
    public HttpCommandType CommandType { get; set; }


    }
}
