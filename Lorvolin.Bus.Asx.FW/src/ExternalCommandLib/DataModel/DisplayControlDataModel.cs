using Lorvolin.Bus.Asx.FW.HttpCommandLib;
using System;
using System.Collections.Generic;

namespace Lorvolin.Bus.Asx.FW.ExternalCommandLib.DataModel
{
  /// <summary>
  /// 画面分割（表示系）制御データモデル
  /// </summary>
  public class DisplayControlDataModel
    {
        /// <summary>
        /// 外部制御コマンド
        /// </summary>
        public HttpCommandType CommandType { get; set; }

        /// <summary>
        /// 画面数
        /// </summary>
        public int ScreenCount { get; set; }

        /// <summary>
        /// グループ
        /// </summary>
        public int GroupNo { get; set; }

        /// <summary>
        /// シーケンス
        /// </summary>
        public int SequenceNo { get; set; }

        /// <summary>
        /// ポジションリスト
        /// </summary>
        public List<PosInfo> PosInfos { get; set; } = new List<PosInfo>();

        /// <summary>
        /// 切替間隔
        /// </summary>
        public int Interval { get; set; } = -1;

        /// <summary>
        /// 画面判定タイプ
        /// </summary>
        public int JudgeScreenType { get; set; } = -1;

        /// <summary>
        /// アラームフレーム情報
        /// </summary>
        public List<AlarmFrameInfo> AlarmFrameInfos { get; set; } = new List<AlarmFrameInfo>();

        /// <summary>
        /// 外部制御解析処理の開始日時
        /// </summary>
        public DateTime PlayDate { get; set; } = DateTime.Now;
    }
}
