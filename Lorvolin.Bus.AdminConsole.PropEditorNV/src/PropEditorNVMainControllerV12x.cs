/*
 * Keeps the older controller's categories and tabs, but with four schedule tabs in the record
 * category.
 */
namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// 1.2.0 以降の版のコントローラ：分類とタブは 1.2.0 より前と同じで、スケジュールが 4 つ
    /// （1.2.0 以降の 4 スケジュールの項目）。
    /// </summary>
    public class PropEditorNVMainControllerV12x : PropEditorNVMainControllerV10x
    {
        public PropEditorNVMainControllerV12x(Define.NvRecType recType, Define.NvRecVersion recVersion, Define.ActionMode actionMode)
            : base(recType, recVersion, actionMode)
        {
            // Replaces the list the base constructor built, so the record category holds five
            // tabs.
            _menuPages = MakeMenuPages(new[] { TabPageID.PageScheSchedule1View, TabPageID.PageScheSchedule2View,
                                               TabPageID.PageScheSchedule3View, TabPageID.PageScheSchedule4View });
        }
    }
}
