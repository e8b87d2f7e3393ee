/*
 * Adds a search to ICommand: a caller starts it through Execute, can stop it through Cancel and
 * poll IsBusy, and since Execute returns nothing, results come back only through the two events.
 */
using System;
using Lorvolin.Bus.Asx.FW.Common;

namespace Lorvolin.Bus.Asx.Logic.Equipments
{
	/// <summary>
	///  録画の検索を表します（機器の "Search" コマンド）。結果は SearchProgress で少しずつ、
	///  終わりは SearchComplete で通知されます。
	/// </summary>
	public interface ISearch : ICommand
	{
		void Execute(SearchTargetEquipmentInfo targetEquipment, SearchCondition searchCondition);

		void Cancel();

		bool IsBusy { get; }

		int MaxSearchNum { get; set; }

		event EventHandler<SearchProgressEventArgs> SearchProgress;

		event EventHandler<SearchCompleteEventArgs> SearchComplete;
	}
}
