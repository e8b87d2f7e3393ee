/*
 * Holds files, each with a time taken from its name, in a list that keeps the order in which they
 * were added.
 */
using System;
using System.Collections.Generic;

namespace Heatmap.Data
{
	/// <summary>
	/// 時刻付きファイル1件
	/// </summary>
	public class FileBaseData
	{
		/// <summary>ファイル名から得た時刻</summary>
		public DateTime DateTime { get; set; }
		/// <summary>ファイルのパス</summary>
		public string FilePath { get; set; }

		public FileBaseData(DateTime dateTime, string filePath)
		{
			DateTime = dateTime;
			FilePath = filePath;
		}
	}

	/// <summary>
	/// 時刻付きファイルの一覧
	/// </summary>
	public class FileListData
	{
		private List<FileBaseData> dataList = new List<FileBaseData>();

		/// <summary>登録順のファイル一覧</summary>
		public List<FileBaseData> DataList
		{
			// Returns the live list rather than a copy, so changes a caller makes to it change
			// this object's data.
			get { return dataList; }
		}

		/// <summary>
		/// ファイルを追加する
		/// </summary>
		public void AddData(DateTime dateTime, string filePath)
		{
			// Nothing is sorted or deduplicated here; the same path can be added twice, and it
			// keeps its place in adding order.
			dataList.Add(new FileBaseData(dateTime, filePath));
		}

		/// <summary>
		/// 一覧をクリアする
		/// </summary>
		public void Clear()
		{
			dataList.Clear();
		}
	}
}
