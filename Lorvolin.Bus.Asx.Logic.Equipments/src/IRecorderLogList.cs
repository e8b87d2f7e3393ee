/*
 * Declares the RecorderLogList command. BeginGetLogList comes first. Then any of the four getters
 * fills a RecorderLog collection and returns an int code. EndGetLogList comes last.
 */
using System.Collections.ObjectModel;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  録画装置のログ一覧の取得を表します（機器の "RecorderLogList" コマンド）。
	///  BeginGetLogList でログオンし、各一覧を取得して EndGetLogList でログオフします。
	/// </summary>
	public interface IRecorderLogList : ICommand
	{
		int BeginGetLogList();

		int GetErrorLogList(out Collection<RecorderLog> logList);

		int GetAccessLogList(out Collection<RecorderLog> logList);

		int GetEventLogList(out Collection<RecorderLog> logList);

		int GetNetworkLogList(out Collection<RecorderLog> logList);

		void EndGetLogList();
	}
}
