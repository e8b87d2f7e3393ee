using System;
using System.Collections.Generic;
using Heatmap.Common;

namespace Heatmap.Data
{
	/// <summary>
	/// グラフの1時間枠のデータを保持するクラス
	/// </summary>
	public class GraphBaseData
	{
		/// <summary>開始時刻(UTC)</summary>
		public DateTime UtcStartDateTime { get; set; }
		/// <summary>終了時刻(UTC)</summary>
		public DateTime UtcEndDateTime { get; set; }
		/// <summary>表示用開始時刻</summary>
		public DateTime DispStartDateTime { get; set; }
		/// <summary>表示用終了時刻</summary>
		public DateTime DispEndDateTime { get; set; }
		/// <summary>夏時間フラグ</summary>
		public bool SummerTime { get; set; }
		/// <summary>タイムゾーン補正値(分)</summary>
		public double TimezoneForMinute { get; set; }
		/// <summary>画像のパス</summary>
		public string JpegPath { get; set; }
		/// <summary>時刻に対応するデータ</summary>
		public List<int> DataList { get; set; }
		/// <summary>CSVのパス一覧</summary>
		public List<string> CsvPathList { get; set; }
		/// <summary>状態</summary>
		public SystemEnum.CsvManagerState CsvState { get; set; }

		/// <summary>
		/// A point of a graph: the time (UTC) is the start and end of the slot, and the display time
		/// is it plus the zone offset.
		/// </summary>
		public GraphBaseData(DateTime datetime, List<int> datas, bool summertime, double timezone)
			: this(datetime, datetime, datetime.AddMinutes(timezone), datetime.AddMinutes(timezone), summertime, timezone, string.Empty, datas, new List<string>(), SystemEnum.CsvManagerState.OkData)
		{
		}

		public GraphBaseData(DateTime utcStartDateTime, DateTime utcEndDateTime, DateTime dispStartDateTime, DateTime dispEndDateTime, bool summertime, double timezone, string jpegPath, List<int> dataList, List<string> csvPathList, SystemEnum.CsvManagerState state)
		{
			UtcStartDateTime = utcStartDateTime;
			UtcEndDateTime = utcEndDateTime;
			DispStartDateTime = dispStartDateTime;
			DispEndDateTime = dispEndDateTime;
			SummerTime = summertime;
			TimezoneForMinute = timezone;
			JpegPath = jpegPath;
			DataList = dataList;
			CsvPathList = csvPathList;
			CsvState = state;
		}
	}
}
