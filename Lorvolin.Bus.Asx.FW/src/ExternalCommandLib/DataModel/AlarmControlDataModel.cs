using Lorvolin.Bus.Asx.FW.HttpCommandLib;

namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.DataModel
{
  /// <summary>
  /// アラーム制御データモデル
  /// </summary>
  public class AlarmControlDataModel
  {
        /// <summary>
        /// 外部制御コマンド
        /// </summary>
        public HttpCommandType CommandType { get; set; }

        /// <summary>
        /// サウンド
        /// </summary>
        public bool Sound { get; set; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; } = "";

        /// <summary>
        /// メッセージ
        /// </summary>
        public string Message { get; set; } = "";

        /// <summary>
        /// 日付
        /// </summary>
        public string Date { get; set; } = "";

        /// <summary>
        /// 下部メッセージ
        /// </summary>
        public string BottomMessage { get; set; } = "";
    }
}
