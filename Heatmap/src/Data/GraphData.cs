/*
 * Collects graph rows for display. The first AddData overload records time points and tracks the
 * first and last added times. The second overload records time ranges with image and CSV paths and
 * a state. Both overloads append GraphBaseData entries to the same list, which DataList exposes
 * directly, and ClearData empties everything so the object can be reused.
 */
using System;
using System.Collections.Generic;
using Heatmap.Common;

namespace Heatmap.Data
{
	/// <summary>
	/// グラフのデータを保持するクラス
	/// </summary>
	public class GraphData : CsvBaseControl
	{
		/// <summary>CSVから取得したデータ</summary>
		private List<GraphBaseData> dataList = new List<GraphBaseData>();
		/// <summary>施設名配列</summary>
		private List<string> titleList = new List<string>();

		DateTime startDateTime;
		DateTime endDateTime;

		public int dataListIndex;	// dataList.Indexを示す一時的な変数

		/// <summary>開始時刻</summary>
		public DateTime StartDateTime
		{
			get { return startDateTime; }
			set { startDateTime = value; }
		}
		/// <summary>終了時刻</summary>
		public DateTime EndDateTime
		{
			get { return endDateTime; }
			set { endDateTime = value; }
		}
		/// <summary>CSVから取得したデータ</summary>
		public List<GraphBaseData> DataList
		{
			get { return dataList; }
			set { dataList = value; }
		}
		/// <summary>施設名</summary>
		public List<string> TitleList
		{
			get { return titleList; }
			set { titleList = value; }
		}


		/// <summary>
		/// データを追加する
		/// </summary>
		/// <param name="datetime">時刻</param>
		/// <param name="datas">時刻に対応するデータ</param>
		/// <param name="summertime">夏時間フラグ</param>
		/// <param name="timezone">タイムゾーン補正値</param>
		public void AddData(DateTime datetime, List<int> datas, bool summertime, double timezone)
		{
			// Only the first entry added to an empty list sets the start, while every call
			// overwrites the end. EndDateTime is therefore the last time added, which equals the
			// latest time only when callers add in time order.
			if (dataList.Count == 0)
			{
				startDateTime = datetime;
			}

			dataList.Add(new GraphBaseData(datetime, datas, summertime, timezone));

			endDateTime = datetime;
		}

		/// <summary>
		/// データを追加する
		/// </summary>
		/// <param name="utcStartDateTime">開始時刻(UTC)</param>
		/// <param name="utcEndDateTime">終了時刻(UTC)</param>
		/// <param name="dispStartDateTime">表示用開始時刻</param>
		/// <param name="dispEndDateTime">表示用終了時刻</param>
		/// <param name="summertime">夏時間フラグ</param>
		/// <param name="timezone">タイムゾーン補正値</param>
		/// <param name="jpegPath">画像のパス</param>
		/// <param name="dataList">時刻に対応するデータ</param>
		/// <param name="csvPathList">CSVのパス一覧</param>
		/// <param name="state">状態</param>
		public void AddData(DateTime utcStartDateTime, DateTime utcEndDateTime, DateTime dispStartDateTime, DateTime dispEndDateTime, bool summertime, double timezone, string jpegPath, List<int> dataList, List<string> csvPathList, SystemEnum.CsvManagerState state)
		{
			// The parameter named dataList hides the field, hence this.dataList; this overload
			// leaves StartDateTime and EndDateTime unchanged.
			this.dataList.Add(new GraphBaseData(utcStartDateTime, utcEndDateTime, dispStartDateTime, dispEndDateTime, summertime, timezone, jpegPath, dataList, csvPathList, state));
		}

		/// <summary>
		/// データをクリアする
		/// </summary>
		public void ClearData()
		{
			// Once the list is empty, the next first-overload AddData sets the start again; until
			// then both times read as MinValue.
			startDateTime = DateTime.MinValue;
			endDateTime = DateTime.MinValue;
			dataList.Clear();
			dataListIndex = 0;
			titleList.Clear();
		}

		public GraphData()
		{

		}
	}
}
