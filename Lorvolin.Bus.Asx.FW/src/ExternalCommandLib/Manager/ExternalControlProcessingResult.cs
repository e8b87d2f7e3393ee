using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using System;

namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.Manager
{
  /// <summary>
  /// 外部制御解析結果
  /// </summary>
  [Serializable]
  public class ExternalControlProcessingResult
    {
        /// <summary>
        /// 方向性の判定モニタID
        /// </summary>
        public MoniterId MonId { get; set; } = MoniterId.Initialize;

        /// <summary>
        /// 解析結果
        /// </summary>
        public AnalyzedResult Result { get; set; }

        /// <summary>
        /// エラー内容
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 強制許可
        /// </summary>
        public bool ForcedExecution { get; set; }

    }
}
