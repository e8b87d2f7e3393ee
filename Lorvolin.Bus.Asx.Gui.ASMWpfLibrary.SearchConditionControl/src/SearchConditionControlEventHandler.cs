namespace Lorvolin.Bus.Asx.Gui.ASMWpfLibrary.SearchConditionControl
{
    #region using

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// 検索条件リスト生成イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">イベント</param>
    /// <returns>調整済み検索条件リスト</returns>
    public delegate List<string> AjustSearchConditionListEventHandler(object sender, AjustSearchConditionListEventArgs e);

    /// <summary>
    /// 検索条件コントロール表示時イベントハンドラ
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">イベント</param>
    /// <returns>表示するリスト</returns>
    public delegate List<string> SearchConditionControlEventHandler(object sender, SearchConditionControlEventArgs e);
}
